/*
 * Fetches OperationDataClass rows from the SQL map, either by one integer document id or by an
 * OperationDataFinder. Each method calls the inherited SetMapper before touching mapper, then runs
 * one named statement and returns its list unchanged. The constructor only sets the select and
 * update statement names that the inherited generic operations read.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class OperationDataDAL : GenericDAL<OperationDataClass, int, OperationDataFinder>
    {
        public OperationDataDAL()
            : base()
        {
            // Only the select and update names are assigned, so the other inherited statement
            // fields keep whatever the base constructor set.
            this.selectString = "SelectObjectOperationData";
            this.updateString = "UpdateOperationData";
        }

        public IList<OperationDataClass> SelectByReleaseEvent(int IdReleaseEvent)
        {
            // SetMapper has to run first, because the inherited mapper field is read on the very
            // next line.
            this.SetMapper();
            return mapper.QueryForList<OperationDataClass>("SelectByReleaseEvent", IdReleaseEvent);
        }

        public IList<OperationDataClass> SelectByOrderDetail(int idOrderDetail)
        {
            this.SetMapper();
            // The statement is named SelectODByOrderDetail, not after the method.
            return mapper.QueryForList<OperationDataClass>("SelectODByOrderDetail", idOrderDetail);
        }

        public IList<OperationDataClass> SelectByRelease(int idRelease)
        {
            this.SetMapper();
            return mapper.QueryForList<OperationDataClass>("SelectByRelease", idRelease);
        }

        public IList<OperationDataClass> SelectByOrder(int idOrder)
        {
            this.SetMapper();
            return mapper.QueryForList<OperationDataClass>("SelectByOrder", idOrder);
        }

        public IList<OperationDataClass> SelectByInvoice(int idInvoice)
        {
            this.SetMapper();
            return mapper.QueryForList<OperationDataClass>("SelectByInvoice", idInvoice);
        }

        public IList<OperationDataClass> SelectByTransportDocument(int idTransportDocument)
        {
            this.SetMapper();
            return mapper.QueryForList<OperationDataClass>("SelectByTransportDocument", idTransportDocument);
        }

        public IList<OperationDataClass> SelectByWarehouseReception(int idReception)
        {
            this.SetMapper();
            return mapper.QueryForList<OperationDataClass>("SelectByWarehouseReception", idReception);
        }

        public IList<OperationDataClass> EnsureOperationDataOfReleaseEvent(OperationDataFinder objOperationData)
        {
            this.SetMapper();
            // The three Ensure methods take a finder rather than an id and only run a list query,
            // so they write nothing themselves.
            return mapper.QueryForList<OperationDataClass>("EnsureOperationDataOfReleaseEvent", objOperationData);
        }

        public IList<OperationDataClass> EnsureOperationDataOfOrderDetail(OperationDataFinder objOperationData)
        {
            this.SetMapper();
            return mapper.QueryForList<OperationDataClass>("EnsureOperationDataOfOrderDetail", objOperationData);
        }

        public IList<OperationDataClass> EnsureOperationDataOfOrder(OperationDataFinder objOperationData)
        {
            this.SetMapper();
            return mapper.QueryForList<OperationDataClass>("EnsureOperationDataOfOrder", objOperationData);
        }

        public IList<OperationDataClass> SelectByDocument(OperationDataFinder objOperationDataFinder)
        {
            this.SetMapper();
            // This uses the OperationDataByDoc statement, whose name does not follow the method
            // name.
            return mapper.QueryForList<OperationDataClass>("OperationDataByDoc", objOperationDataFinder);

        }
    }
}
