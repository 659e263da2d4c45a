/*
 * Holds one supplier release entry with up to three dated quantities, each matched by number to a
 * release detail id in slots 1 to 3. Properties are plain get and set, except IdRelease and the
 * three IdReleaseDetail properties, which turn any stored value of zero or below into -1 on read.
 * Dates are nullable and start null, quantities start at 0, and most ids start at -1, so an
 * unfilled slot shows null, 0 and -1 together.
 */
using System;

namespace SupplyTrack.Objects
{
    public  class NextReleaseEvent:Generic
    {
        #region Properties

        public bool Confirmed
        {
            get { return confirmed; }
            set { confirmed = value; }
        }

        public string Authorized
        {
            get { return authorized; }
            set { authorized = value; }
        }

        public string SupplierName
        {
            get { return supplierName; }
            set { supplierName = value; }
        }

        public string ReleaseNumber
        {
            get { return releaseNumber; }
            set { releaseNumber = value; }
        }

        public string CompanyPartNumber
        {
            get { return companyPartNumber; }
            set { companyPartNumber = value; }
        }

        public string SupplierPartNumber
        {
            get { return supplierPartNumber; }
            set { supplierPartNumber = value; }
        }

        public DateTime? Date1
        {
            get { return date1; }
            set { date1 = value; }
        }

        public DateTime? Date2
        {
            get { return date2; }
            set { date2 = value; }
        }

        public DateTime? Date3
        {
            get { return date3; }
            set { date3 = value; }
        }

        public decimal Quantity1
        {
            get { return quantity1; }
            set { quantity1 = value; }
        }

        public decimal Quantity2
        {
            get { return quantity2; }
            set { quantity2 = value; }
        }

        public decimal Quantity3
        {
            get { return quantity3; }
            set { quantity3 = value; }
        }

        /// <summary>
        /// Returns -1 for any stored value not above zero: storing 0 or -5 reads back as -1, while
        /// 42 reads as 42, so callers see a single marker for every non-positive id.
        /// </summary>
        public int IdRelease
        {
            get
            {
                return (idRelease > 0) ? idRelease : -1;
            }
            set
            {
                idRelease = value;
            }
        }

        /// <summary>
        /// IdSupplier has no such mapping and its field starts at 0 rather than -1, so an unset
        /// supplier reads 0.
        /// </summary>
        public int IdSupplier
        {
            get { return idSupplier; }
            set { idSupplier = value; }
        }

        /// <summary>
        /// Same non-positive-to-minus-one rule as IdRelease, applied per slot; slot n matches Date
        /// n and Quantity n only by name, and nothing here enforces that pairing.
        /// </summary>
        public int IdReleaseDetail1
        {
            get
            {
                return (idReleaseDetail1 > 0) ? idReleaseDetail1 : -1;
            }
            set
            {
                idReleaseDetail1 = value;
            }
        }

        public int IdReleaseDetail2
        {
            get
            {
                return (idReleaseDetail2 > 0) ? idReleaseDetail2 : -1;
            }
            set
            {
                idReleaseDetail2 = value;
            }
        }

        public int IdReleaseDetail3
        {
            get
            {
                return (idReleaseDetail3 > 0) ? idReleaseDetail3 : -1;
            }
            set
            {
                idReleaseDetail3 = value;
            }
        }

        #endregion

        protected int idRelease = -1;
        protected string releaseNumber = String.Empty;
        protected string companyPartNumber = String.Empty;
        protected string supplierPartNumber = String.Empty;
        protected string supplierName = String.Empty;
        protected int idReleaseDetail1 = -1;
        protected int idReleaseDetail2 = -1;
        protected int idReleaseDetail3 = -1;
        protected decimal quantity1 = 0.0M;
        protected decimal quantity2 = 0.0M;
        protected decimal quantity3 = 0.0M;
        /// <summary>
        /// confirmed starts false and authorized starts null, unlike the text fields above, which
        /// start as String.Empty.
        /// </summary>
        private bool confirmed;
        private string authorized;
       
        private DateTime? date1 = null;
        private DateTime? date2 = null;
        private DateTime? date3 = null;
        private int idSupplier;
    }
}
