/*
 * Business layer for broker transfer invoice details that links each detail to an order. Inserting
 * writes the detail, then an invoice-to-order row and an order detail quantity update, in one
 * transaction; updating uses the inherited Update followed by the link update.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using Brimelor.Shared;
using Brimelor.Exceptions;
using Brimelor.Data;
using SupplyTrack.DAL;
using System.Web;

namespace SupplyTrack.BLL
{
    public class TransferInvoiceDetailBrokerBLL : GenericBLL<TransferInvoiceDetailBroker, TransferInvoiceDetailBrokerDAL, Int32, TransferInvoiceDetailBrokerFinder>
    {
        public TransferInvoiceDetailBrokerBLL(LoginInfo info)
            : base(info)
        {

        }
        public IList<TransferInvoiceDetailBroker> SelectOrderByInvoceDetail(Int32 IdInvoce)
        {
            // No mapper is handed to this DAL, unlike the insert and update paths.
            TransferInvoiceDetailBrokerDAL dal = new TransferInvoiceDetailBrokerDAL();
            IList<TransferInvoiceDetailBroker> list = dal.SelectOrderByInvoceDetail(IdInvoce);
            return list;
        }
        public int InsertInvoiceDetail(TransferInvoiceDetailBroker detail)
        {
            TransferInvoiceDetailBrokerDAL dal = new TransferInvoiceDetailBrokerDAL();
            dal.Map = mapper;
            int IdInvoiceDetail = -1;

            try
            {
                mapper.BeginTransaction();
                IdInvoiceDetail = dal.Insert(detail);
                // The new id must be on the detail before the next two calls, which receive the
                // same object.
                detail.IdInvoiceDetail = IdInvoiceDetail;
                dal.InsertInvoiceXOrder(detail);
                dal.UpdateOrderDetailQty(detail);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                // A failure in any of the three writes rolls back all of them and rethrows.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;                
            }
            return IdInvoiceDetail;
        }

        public void UpdateInvoiceDetail(TransferInvoiceDetailBroker detail)
        {
            Update(detail);
            TransferInvoiceDetailBrokerDAL dal = new TransferInvoiceDetailBrokerDAL();
            dal.Map = mapper;
            dal.UpdateInvoiceXOrder(detail);
            
        }
    }
}
