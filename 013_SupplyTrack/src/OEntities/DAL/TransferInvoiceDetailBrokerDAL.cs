/*
 * Manages broker transfer invoice detail rows through iBATIS, with the constructor naming the
 * statements GenericDAL uses for select, object select, insert and update. The extra methods
 * create the mapper from Mapper.Instance() when the base field is null, run one named statement,
 * and for writes add a LogActionBLL entry afterwards.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using Brimelor.Shared;
using Brimelor.Shared.Interfaces;
using SupplyTrack.Exceptions;

namespace SupplyTrack.DAL
{
    public class TransferInvoiceDetailBrokerDAL : GenericDAL<TransferInvoiceDetailBroker, int, TransferInvoiceDetailBrokerFinder>
    {
        #region Metodos
        public TransferInvoiceDetailBrokerDAL()
        {
            selectString = "SelectTransferInvoiceDetailBroker";
            selectObjectString = "SelectObjectTransferInvoiceDetailBroker";
            insertString = "InsertTransferInvoiceDetailBroker";
            updateString = "UpdateTransferInvoiceDetailBroker";
        }

        public virtual IList<TransferInvoiceDetailBroker> SelectOrderByInvoceDetail(int IdInvoce)
        {
                if (mapper == null) mapper = Mapper.Instance();

                // The invoice id is passed as the statement's single scalar parameter.
                return mapper.QueryForList<TransferInvoiceDetailBroker>("SelectOrderByInvoceDetailInvoiceBroker", IdInvoce);
        }

        public int InsertInvoiceXOrder(SupplyTrack.Objects.TransferInvoiceDetailBroker obj)
        {
            if (mapper == null) mapper = Mapper.Instance();

                // The mapped insert must return an int key, since the cast throws otherwise; that
                // key, not the object, is what gets logged.
                int newObject = (int)mapper.Insert("InsertInvoiceXOrder", obj);
                LogActionBLL.InsertLogAction(BLLAction.INSERT, typeof(TransferInvoiceDetailBroker), newObject);
                return newObject;            
        }

        public void UpdateInvoiceXOrder(TransferInvoiceDetailBroker obj)
        {
            if (mapper == null) mapper = Mapper.Instance();

                // Logs the whole object after the update, so an update that throws writes no log
                // entry.
                mapper.Update("UpdateInvoiceXOrder", obj);
                LogActionBLL.InsertLogAction(BLLAction.UPDATE, typeof(TransferInvoiceDetailBroker), obj);
        }

        public void UpdateOrderDetailQty(TransferInvoiceDetailBroker obj)
        {
            if (mapper == null) mapper = Mapper.Instance();

                mapper.Update("UpdateOrderDetailQty", obj);
                LogActionBLL.InsertLogAction(BLLAction.UPDATE, typeof(TransferInvoiceDetailBroker), obj);
        }
        #endregion
    }
}
