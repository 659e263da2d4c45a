/*
 * Carries search criteria for tracking records: ids, company and transport names, a date range, a
 * waybill number and a culture. Each criterion is a plain get/set property with no validation and
 * no link between properties.
 */
using System;
using System.Data.SqlClient;
using SupplyTrack.Tools;
using System.Data.SqlTypes;
namespace SupplyTrack.Objects
{
    /// <summary>
	///	represents the business entity GT_Tracking 
	///</summary>
    public class TrackingFinder
    {
        #region Fields

        /// <summary>
        /// Integer criteria start at -1, so an unset id reads as -1 rather than 0.
        /// </summary>
        protected int idTracking = -1;
        protected string companyNumber = string.Empty;
        protected string transportCompany = string.Empty;
        protected int idCompany = -1;
        protected int idTransportCompany = -1;
        /// <summary>
        /// The date range is two independent nullable values. Nothing here checks that DateFrom
        /// precedes DateTo or that both are set together.
        /// </summary>
        protected DateTime? dateFrom = null;
        protected DateTime? dateTo = null;
        /// <summary>
        /// Unlike the other strings, wayBillNumber starts as null rather than string.Empty, so
        /// readers must allow for null.
        /// </summary>
        protected string wayBillNumber = null;
        protected int idDocumentoTransporte = -1;

        protected string culture = string.Empty;

        #endregion

        #region Constructors
        /// <summary>
        /// Leaves every field at its starting value: -1, empty string or null.
        /// </summary>
        public TrackingFinder()
        {
        }
        #endregion

        #region Properities
        public int IdTracking
        {
            get { return idTracking; }
            set { idTracking = value; }
        }
        public string CompanyNumber
        {
            get { return companyNumber; }
            set { companyNumber = value; }
        }
        public string TransportCompany
        {
            get { return transportCompany; }
            set { transportCompany = value; }
        }
        public int IdCompany
        {
            get { return idCompany; }
            set { idCompany = value; }
        }
        public int IdTransportCompany
        {
            get { return idTransportCompany; }
            set { idTransportCompany = value; }
        }
        public DateTime? DateFrom
        {
            get { return dateFrom; }
            set { dateFrom = value; }
        }
        public DateTime? DateTo
        {
            get { return dateTo; }
            set { dateTo = value; }
        }
        public string WayBillNumber
        {
            get { return wayBillNumber; }
            set { wayBillNumber = value; }
        }
        public int IdDocumentoTransporte
        {
            get { return idDocumentoTransporte; }
            set { idDocumentoTransporte = value; }
        }

        public string Culture
        {
            get { return culture; }
            set { culture = value; }
        }

        #endregion
    }
}
