/*
 * Carries a release together with the order, order line and invoice it is tied to, plus their
 * numbers, dates, culture and two document URLs.
 */
using System;

namespace SupplyTrack.Objects
{
    public class LocateTransactionReleaseDetail
    {
        /// <summary>
        /// Dedicated to find a transaction that used an item from a group of existing transaction. That means that the search can be
        /// according to a release.
        /// </summary>

        #region Members

        protected int idRelease;
        protected int idOrder;
        protected int idOrderDetail;
        /// <summary>
        /// Public field that the ReleaseNumber property also reads and writes, so both routes share
        /// one value.
        /// </summary>
        public string releaseNumber = string.Empty;
        /// <summary>
        /// The release date and invoice date start as null, the numbers and URLs as empty strings,
        /// and culture as null.
        /// </summary>
        public DateTime? releaseDate = null;
        /// <summary>
        /// Ids are plain ints and read 0 until they are set.
        /// </summary>
        protected int idInvoice;
        public string invoiceNumber = string.Empty;
        /// <summary>
        /// Like releaseDate and invoiceNumber, this field is public and shares storage with its
        /// property.
        /// </summary>
        public DateTime? invoiceDate = null;
        protected string culture;
        protected string documentRURL = string.Empty;
        protected string documentIURL = string.Empty;

        #endregion

        #region Properties

        public int IdRelease
        {
            get { return idRelease; }
            set { idRelease = value; }
        }

        public int IdOrder
        {
            get { return idOrder; }
            set { idOrder = value; }
        }

        public int IdOrderDetail
        {
            get { return idOrderDetail; }
            set { idOrderDetail = value; }
        }

        public string ReleaseNumber
        {
            get { return releaseNumber; }
            set { releaseNumber = value; }
        }

        public DateTime? ReleaseDate
        {
            get { return releaseDate; }
            set { releaseDate = value; }
        }

        public int IdInvoice
        {
            get { return idInvoice; }
            set { idInvoice = value; }
        }

        public string InvoiceNumber
        {
            get { return invoiceNumber; }
            set { invoiceNumber = value; }
        }

        public DateTime? InvoiceDate
        {
            get { return invoiceDate; }
            set { invoiceDate = value; }
        }

        public string Culture
        {
            get { return culture; }
            set { culture = value; }
        }

        /// <summary>
        /// The property names differ from their fields only in casing, such as DocumentRURL and
        /// documentRURL.
        /// </summary>
        public string DocumentRURL
        {
            get { return documentRURL; }
            set { documentRURL = value; }
        }

        public string DocumentIURL
        {
            get { return documentIURL; }
            set { documentIURL = value; }
        }



        #endregion


    }
}
