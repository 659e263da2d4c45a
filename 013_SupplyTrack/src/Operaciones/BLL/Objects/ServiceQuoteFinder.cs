/*
 * Search criteria for service quotes: a property bag whose integer ids start at -1 and whose
 * strings start empty, with no validation in any setter. DateStart and DateEnd translate between
 * null and DateTime.MinValue, so callers always read a non-null date. The supplier date range
 * keeps real nulls.
 */
using System;
using System.Xml.Serialization;
using SupplyTrack.Tools;
using SupplyTrack.Exceptions;

namespace SupplyTrack.Objects
{
    public class ServiceQuoteFinder
    {
        /// <summary>
        /// Every integer id defaults to -1 rather than 0, so an unset id reads differently from an
        /// explicit zero.
        /// </summary>
        protected int idQuote = -1;
        protected int idCompany = -1;
        protected int idSupplier = -1;
        protected string culture = String.Empty;
        protected string quoteNumber = string.Empty;
        protected DateTime? dateStart = null;
        protected DateTime? dateEnd = null;
        /// <summary>
        /// Evaluated at construction, so it holds that day's date with a midnight time.
        /// </summary>
        protected DateTime date = DateTime.Today;
        protected string supplierName = string.Empty;
        protected int idServicio = -1;
        protected string anexo = string.Empty;
        protected int idTipoTransporte = -1;
        protected string supplierQuotation = string.Empty;
        protected DateTime? supplierDateStart = null;
        protected DateTime? supplierDateEnd = null;
        protected string premium = string.Empty;
        protected string relationship = string.Empty;
        /// <summary>
        /// It has no initializer, so it starts as '\0'.
        /// </summary>
        protected char statusQuote;
        protected int idLogisticRoute = -1;

        public ServiceQuoteFinder()
        {
            // The auto-property would otherwise start at 0; setting -1 here matches the other id
            // defaults.
            IdServicePart = -1;
        }
        public string SupplierName
        {
            get { return supplierName; }
            set { supplierName = value; }
        }
        public DateTime Date
        {
            get { return date; }
            set { date = value; }
        }
        /// <summary>
        /// Setting null or DateTime.MinValue stores null, and the getter turns null back into
        /// MinValue; for example, assigning null and then reading returns DateTime.MinValue, never
        /// null.
        /// </summary>
        public DateTime? DateStart
        {
            get { return dateStart ?? DateTime.MinValue; }
            set { dateStart = (value == DateTime.MinValue) ? null : value; }
        }

        /// <summary>
        /// This uses the same null and MinValue mapping as DateStart.
        /// </summary>
        public DateTime? DateEnd
        {
            get { return dateEnd ?? DateTime.MinValue; }
            set { dateEnd = (value == DateTime.MinValue) ? null : value; }
        }
        public int IdQuote
        {
            get { return idQuote; }
            set { idQuote = value; }
        }

        public int IdCompany
        {
            get { return idCompany; }
            set { idCompany = value; }
        }

        public int IdSupplier
        {
            get { return idSupplier; }
            set { idSupplier = value; }
        }
        public string QuoteNumber
        {
            get { return quoteNumber; }
            set { quoteNumber = value; }
        }
        public string Culture
        {
            get { return culture; }
            set { culture = value; }
        }
        public int IdServicio
        {
            get { return idServicio; }
            set { idServicio = value; }
        }
        public string Anexo
        {
            get { return anexo; }
            set { anexo = value; }
        }
        public int IdTipoTransporte
        {
            get { return idTipoTransporte; }
            set { idTipoTransporte = value; }
        }
        public string SupplierQuotation
        {
            get { return supplierQuotation; }
            set { supplierQuotation = value; }
        }
        /// <summary>
        /// Unlike DateStart, this passes null through unchanged, so an unset value reads as null.
        /// </summary>
        public DateTime? SupplierDateStart
        {
            get { return supplierDateStart; }
            set { supplierDateStart = value; }
        }
        public DateTime? SupplierDateEnd
        {
            get { return supplierDateEnd; }
            set { supplierDateEnd = value; }
        }
        public string Premium
        {
            get { return premium; }
            set { premium = value; }
        }
        public string Relationship
        {
            get { return relationship; }
            set { relationship = value; }
        }

        public char StatusQuote
        {
            get { return statusQuote; }
            set { statusQuote = value; }
        }
        public int IdServicePart { get; set; }
        public int IdLogisticRoute
        {
            get { return idLogisticRoute; }
            set { idLogisticRoute = value; }
        }
    }
}
