/*
 * Carries filter values for invoice-to-purchase-order queries and is passed to the mapper as the
 * statement parameter, as SelectService and SelectSmall do. It holds only fields and pass-through
 * properties that do no checks.
 */
using System;
using SupplyTrack.Exceptions;

namespace SupplyTrack.Objects
{
    public class InvoiceXPurchaseOrderFinder : Generic
    {
        #region Members
        /// <summary>
        /// Id fields start at -1 and quantities at 0 until a caller sets them.
        /// </summary>
        protected Int32 idInvoiceDetail = -1;

        protected Int32 idOrderDetail = -1;
        protected decimal quantity = 0;

        /// <summary>
        /// This field is never initialised, so it reads as DateTime.MinValue until set.
        /// </summary>
        protected DateTime applicationDate;

        protected decimal shippedQuantityUMP = 0;

        protected Int32 idReleaseDetail = -1;

        protected Int32 idMaxMinEvent = -1;
        #endregion Members

        #region Properties
        public int IdInvoiceDetail
        {
            get { return idInvoiceDetail; }
            set { idInvoiceDetail = value; }
        }
        public int IdOrderDetail
        {
            get { return idOrderDetail; }
            set { idOrderDetail = value; }
        }

        public decimal Quantity
        {
            get { return quantity; }
            set { quantity = value; }
        }

        public DateTime ApplicationDate
        {
            get { return applicationDate; }
            set { applicationDate = value; }
        }

        public decimal ShippedQuantityUMP
        {
            get { return shippedQuantityUMP; }
            set { shippedQuantityUMP = value; }
        }

        public int IdReleaseDetail
        {
            get { return idReleaseDetail; }
            set { idReleaseDetail = value; }
        }

        public int IdMaxMinEvent
        {
            get { return idMaxMinEvent; }
            set { idMaxMinEvent = value; }
        }
        #endregion
    }
}
