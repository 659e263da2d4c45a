/*
 * Business logic for invoice-to-purchase-order links. Each method builds its own
 * InvoiceXPurchaseOrderDAL, and all but the WMS insert point it at the shared mapper and run the
 * call inside a mapper transaction. That transaction is committed on success and rolled back on
 * failure when a session is open. The two reads wrap unexpected errors in
 * SupplyTrackUnhandledException, while the insert and physical delete rethrow the original
 * exception.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Web;

namespace SupplyTrack.BLL
{
    public class InvoiceXPurchaseOrderBLL : SupplyTrack.BLL.GenericBLL<SupplyTrack.Objects.InvoiceXPurchaseOrder, SupplyTrack.DAL.InvoiceXPurchaseOrderDAL, int, SupplyTrack.Objects.InvoiceXPurchaseOrderFinder>
    {
        public InvoiceXPurchaseOrderBLL(SupplyTrack.Objects.LoginInfo info) : base(info) { }

        /// <summary>
        /// DataObjectMethod lets data-source controls such as ObjectDataSource list this as a
        /// select method.
        /// </summary>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
        public virtual IList<SupplyTrack.Objects.InvoiceXPurchaseOrder> SelectService(SupplyTrack.Objects.InvoiceXPurchaseOrderFinder invXord)
        {
            SupplyTrack.DAL.InvoiceXPurchaseOrderDAL invoiceXOrderDAL = new SupplyTrack.DAL.InvoiceXPurchaseOrderDAL();
            invoiceXOrderDAL.Map = mapper;
            IList<SupplyTrack.Objects.InvoiceXPurchaseOrder> invoicesXOrder = null;
            try
            {
                mapper.BeginTransaction();
                invoicesXOrder = invoiceXOrderDAL.SelectService(invXord);
                mapper.CommitTransaction();
            }
            catch (SupplyTrack.Exceptions.SupplyTrackException e)
            {
                // SupplyTrackException passes through unchanged after the rollback, and only other
                // exception types are wrapped below.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw e;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                // The wrapper records the connection, the login and the current request URL, so
                // this path assumes an HTTP request is in progress.
                throw new SupplyTrack.Exceptions.SupplyTrackUnhandledException(e, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return (invoicesXOrder);
        }

        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
        public virtual IList<SupplyTrack.Objects.InvoiceXPurchaseOrder> SelectSmall(SupplyTrack.Objects.InvoiceXPurchaseOrderFinder invXord)
        {
            SupplyTrack.DAL.InvoiceXPurchaseOrderDAL invoiceXOrderDAL = new SupplyTrack.DAL.InvoiceXPurchaseOrderDAL();
            invoiceXOrderDAL.Map = mapper;
            IList<SupplyTrack.Objects.InvoiceXPurchaseOrder> invoicesXOrder = null;
            try
            {
                mapper.BeginTransaction();
                // Same flow as SelectService; only the DAL query differs.
                invoicesXOrder = invoiceXOrderDAL.SelectSmall(invXord);
                mapper.CommitTransaction();
            }
            catch (SupplyTrack.Exceptions.SupplyTrackException e)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw e;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrack.Exceptions.SupplyTrackUnhandledException(e, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return (invoicesXOrder);
        }

        /// <summary>
        /// The true argument marks this as the default insert method for data-source controls.
        /// </summary>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int InsertInvoiceXOrderService(SupplyTrack.Objects.InvoiceXPurchaseOrder invoiceXOrder)
        {
            SupplyTrack.DAL.InvoiceXPurchaseOrderDAL invoiceXOrderDAL = new SupplyTrack.DAL.InvoiceXPurchaseOrderDAL();
            invoiceXOrderDAL.Map = mapper;
            // Id starts at -1, but any failure rethrows, so a returned value always comes from the
            // DAL call.
            int Id = -1;
            try
            {
                mapper.BeginTransaction();
                Id = invoiceXOrderDAL.InsertInvoiceXOrderService(invoiceXOrder);
                mapper.CommitTransaction();
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw e;
            }
            return Id;
        }

        /// <summary>
        /// Runs the DAL's PhysicalDeleteInvoiceXPurchaseOrderService inside a transaction. It
        /// carries no DataObjectMethod attribute, so data-source controls do not list it.
        /// </summary>
        public virtual void PhysicalDeleteInvoiceXPurchaseOrderService(SupplyTrack.Objects.InvoiceXPurchaseOrder obj)
        {
            SupplyTrack.DAL.InvoiceXPurchaseOrderDAL invoiceXOrderDAL = new SupplyTrack.DAL.InvoiceXPurchaseOrderDAL();
            invoiceXOrderDAL.Map = mapper;

            try
            {
                mapper.BeginTransaction();
                invoiceXOrderDAL.PhysicalDeleteInvoiceXPurchaseOrderService(obj);
                mapper.CommitTransaction();
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw e;
            }
        }

        public int InsertInvoiceXPurchaseOrderFromWMS(InvoiceXPurchaseOrder invoiceXPurchaseOrder)
        {
            // This DAL gets no Map, and the call opens no transaction and catches nothing, so
            // Insert's result and any exception go straight to the caller.
            SupplyTrack.DAL.InvoiceXPurchaseOrderDAL invoiceXOrderDAL = new SupplyTrack.DAL.InvoiceXPurchaseOrderDAL();
            return invoiceXOrderDAL.Insert(invoiceXPurchaseOrder);
        }
    }
}
