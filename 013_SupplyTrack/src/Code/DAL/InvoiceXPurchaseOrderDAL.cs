using System.Collections;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// This class handles InvoiceXPurchaseOrder data access
    /// </summary>
    public class InvoiceXPurchaseOrderDAL : GenericDAL<InvoiceXPurchaseOrder, int,InvoiceXPurchaseOrderFinder>
    {

        /// <summary>
        /// Initializes a new InvoiceXPurchaseOrder DAL object (Select)
        /// </summary>
        public InvoiceXPurchaseOrderDAL()
        {
            selectString = "SelectInvoiceXPurchaseOrder";
            selectObjectString = "SelectObjectInvoiceXPurchaseOrder";
            insertString = "InsertInvoiceXPurchaseOrder";
            updateString = "UpdateInvoiceXPurchaseOrder";
            physicalDeleteObjectString = "DeleteObjectInvoiceXPurchaseOrder";
        }
        /// <summary>
        /// Select InvoiceXOrder Information for report "Invoice Service"
        /// </summary>
        /// <param name="invXord"></param>
        /// <returns></returns>
        public virtual IList<InvoiceXPurchaseOrder> SelectService(InvoiceXPurchaseOrderFinder invXord)
        {
            if (mapper == null) mapper = Mapper.Instance();
            IList<InvoiceXPurchaseOrder> multiplesInvoiceXOrders = mapper.QueryForList<InvoiceXPurchaseOrder>("SelectInvoiceXOrderService", invXord);
            return multiplesInvoiceXOrders;
        }
        /// <summary>
        /// Select InvoiceXOrder Information for report "Invoice Small"
        /// </summary>
        /// <param name="invXord"></param>
        /// <returns></returns>
        public virtual IList<InvoiceXPurchaseOrder> SelectSmall(InvoiceXPurchaseOrderFinder invXord)
        {
            if (mapper == null) mapper = Mapper.Instance();
            IList<InvoiceXPurchaseOrder> multiplesInvoiceXOrders = mapper.QueryForList<InvoiceXPurchaseOrder>("SelectInvoiceXPurchaseOrderSmall", invXord);
            return multiplesInvoiceXOrders;
        }
        /// <summary>
        /// Insert a InvoiceXOrder service, to manage service invoices
        /// </summary>
        /// <param name="invoiceXOrder"></param>
        /// <returns>idInvoiceXPurchase</returns>
        public virtual int InsertInvoiceXOrderService(InvoiceXPurchaseOrder invoiceXOrder)
        {
            if (mapper == null) mapper = Mapper.Instance();
            int idInvoiceXPurchase = (int)mapper.Insert("InsertInvoiceXOrderService", invoiceXOrder);
            LogActionBLL.InsertLogAction(BLLAction.Registered, typeof(InvoiceXPurchaseOrder), idInvoiceXPurchase);
            return idInvoiceXPurchase;
        }
        /// <summary>
        /// Delete  InvoiceXOrder services record,  no matter if is activ or not
        /// </summary>
        /// <param name="obj"></param>
        public void PhysicalDeleteInvoiceXPurchaseOrderService(InvoiceXPurchaseOrder obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Delete("DeleteInvoiceXPurchaseOrderService", obj);
            LogActionBLL.InsertLogAction(BLLAction.Erased, typeof(InvoiceXPurchaseOrder), obj);
        }
        /// <summary>
        /// Select InvoiceXOrder services related with PO,  no matter if is activ or not
        /// </summary>
        /// <param name="obj"></param>
        public int SelectObjectInvoiceXPurchase(InvoiceXPurchaseOrder obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("SelectObjectInvoiceXPurchase", obj);
        }
    }
}
