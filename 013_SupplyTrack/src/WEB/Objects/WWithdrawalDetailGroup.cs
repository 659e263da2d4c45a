/*
 * Serializable container that groups a list of WWithdrawalDetails with the suppliers, customers,
 * purchase and sales orders, purchase and sales invoices and releases linked to them, along with
 * two ids and an equipment number. Every list starts as a new empty List, so its getter returns a
 * non-null collection unless a caller assigns null through the setter. The two id getters
 * normalise the stored value on read; the other properties pass values through unchanged.
 */
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Serializing this object with a formatter that honours [Serializable] also serializes every
    /// list field, so the element types stored in them must support that serialization too.
    /// </summary>
    [Serializable]
    public class WWithdrawalDetailGroup : Generic
    {
        #region Properties
        protected int idWWithdrawal = -1;
        protected int idPackinglist = -1;
        /// <summary>
        /// Starts as an empty string rather than null, so callers can read it without a null check
        /// until something assigns null.
        /// </summary>
        protected string equipmentNumber = string.Empty;
        /// <summary>
        /// The setter replaces the whole list reference and does not copy the elements, so the
        /// caller and this object share the same list afterwards.
        /// </summary>
        protected IList<WWithdrawalDetails> lstWWithdrawalDetails = new List<WWithdrawalDetails>();
        protected IList<Proveedor> lstSupplier = new List<Proveedor>();
        protected IList<Cliente> lstCustomer = new List<Cliente>();
        protected IList<OrdenCompra> lstPurcharseOrder = new List<OrdenCompra>();
        protected IList<OrdenVenta> lstSalesOrder = new List<OrdenVenta>();
        protected IList<FacturaCompra> lstPurcharseInvoice = new List<FacturaCompra>();
        protected IList<FacturaVenta> lstSalesInvoice = new List<FacturaVenta>();
        protected IList<Release> lstRelease = new List<Release>();

        public IList<Release> LstRelease
        {
            get { return lstRelease; }
            set { lstRelease = value; }
        }


        public IList<FacturaVenta> LstSalesInvoice
        {
            get { return lstSalesInvoice; }
            set { lstSalesInvoice = value; }
        }


        public IList<FacturaCompra> LstPurcharseInvoice
        {
            get { return lstPurcharseInvoice; }
            set { lstPurcharseInvoice = value; }
        }


        public IList<OrdenVenta> LstSalesOrder
        {
            get { return lstSalesOrder; }
            set { lstSalesOrder = value; }
        }


        public IList<OrdenCompra> LstPurcharseOrder
        {
            get { return lstPurcharseOrder; }
            set { lstPurcharseOrder = value; }
        }


        public IList<Cliente> LstCustomer
        {
            get { return lstCustomer; }
            set { lstCustomer = value; }
        }


        public IList<Proveedor> LstSupplier
        {
            get { return lstSupplier; }
            set { lstSupplier = value; }
        }


        public int IdWWithdrawal
        {
            // Any stored value of zero or below reads back as -1, while the field keeps what was
            // set. For example, setting 0 returns -1 and setting 7 returns 7.
            get { return idWWithdrawal > 0 ? idWWithdrawal : -1; }
            set { idWWithdrawal = value; }
        }

        public int IdPackinglist
        {
            // Uses the same normalisation as IdWWithdrawal: setting -5 or 0 reads back as -1.
            get { return idPackinglist > 0 ? idPackinglist : -1; }
            set { idPackinglist = value; }
        }

        public string EquipmentNumber
        {
            get { return equipmentNumber; }
            set { equipmentNumber = value; }
        }

        public IList<WWithdrawalDetails> LstWWithdrawalDetails
        {
            get { return lstWWithdrawalDetails; }
            set { lstWWithdrawalDetails = value; }
        }        
        #endregion
    }
}
