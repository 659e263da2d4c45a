/*
 * Reads and writes purchase orders (OrdenCompra) through the iBATIS.NET data mapper, with one
 * named mapped statement per method. Every query method first fills the inherited mapper field
 * from Mapper.Instance() when it is still null. It then hands its argument to QueryForList,
 * QueryForObject, Insert, Update or Delete; SelectLastId is the exception and passes a fresh
 * OrdenCompra. The Select override chooses among several statements depending on which finder
 * fields are set. Most write methods then record the change through LogActionBLL, and only
 * DeleteOrderReleaseInvoiceDetails runs inside an explicit transaction.
 */
using System.Collections.Generic;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using System;

namespace SupplyTrack.DAL
{
    public class OrdenCompraDAL : GenericDAL<OrdenCompra, int, OrdenFinder>
    {
        /// <summary>
        /// Stores statement ids in inherited fields, including selectAsCatalogue for the
        /// catalogue-style list query.
        /// </summary>
        public OrdenCompraDAL()
        {
            this.selectString = "SelectOrdenCompra";
            this.selectObjectString = "SelectObjectOrdenCompra";
            this.insertString = "InsertObjectOrdenCompra";
            this.physicalDeleteString = "PhysicalDeleteObjectOrdenCompra";
            this.updateString = "UpdateObjectOrdenCompra";
            this.selectAsCatalogue = "SelectOrdenCompraAsCatalogue";
        }

        /// <summary>
        /// Chooses one statement from the finder, where a value of -1 leaves that filter out of the
        /// choice. Each later test overwrites the earlier result, so precedence runs as follows:
        /// YMS (both conditions), IdDocumentoTransporte, WMSReception, IdFactura, IdWWithdrawal,
        /// IdCargoRelease, and finally the default SelectOrdenCompra. For example, IdCargoRelease 5
        /// with IdFactura 9 and the rest unset ends on SelectOrdenCompraIdFactura. A null param
        /// throws at the first field read.
        /// </summary>
        public override IList<OrdenCompra> Select(OrdenFinder param)
        {
            string strConsult = string.Empty;

            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            strConsult = "SelectOrdenCompra";

            if (!param.IdCargoRelease.Equals(-1))
                strConsult = "SelectOrdenCompraCargoRelease";

            if (!param.IdWWithdrawal.Equals(-1))
                strConsult = "SelectOrdenCompraWWithdrawal";

            if (!param.IdFactura.Equals(-1))
                strConsult = "SelectOrdenCompraIdFactura";

            if (param.WMSReception.Equals(true))
                strConsult = "SelectOrdenCompraWMS";

            if (!param.IdDocumentoTransporte.Equals(-1))
                strConsult = "SelectOrdenCompraDocumento";

            // Both parts must hold: an IdYMSReception other than -1 with YmsReceived not equal to
            // true leaves the earlier choice in place.
            if (param.IdYMSReception != -1 && true.Equals(param.YmsReceived))
                strConsult = "SelectOrdenCompraYMS";

            // The whole finder goes to the chosen statement, so only that one query runs, whatever
            // other filters are also set.
            return mapper.QueryForList<OrdenCompra>(strConsult, param);
        }



        /// <summary>
        /// Unlike Select, the statement here is fixed and takes an OrdenCompraFinder.
        /// </summary>
        public virtual IList<OrdenCompra> SelectByNumber(OrdenCompraFinder param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<OrdenCompra>("SelectByNumber", param);
        }

        public virtual IList<OrdenCompra> SelectOrdencompraByCompany(OrdenCompraFinder param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<OrdenCompra>("SelectOrdencompraByCompany", param);
        }

        /// <summary>
        /// Returns a list; SelectServiceByNumberCompanyProveedor further down returns a single
        /// order instead.
        /// </summary>
        public virtual IList<OrdenCompra> SelectServiceByNumber(OrdenCompraFinder param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<OrdenCompra>("SelectServiceByNumber", param);
        }

        /// <summary>
        /// Treats the object returned by Insert as the new id, logs it and returns it. The
        /// statement must yield an int key, because unboxing null or another type throws before
        /// anything is logged.
        /// </summary>
        public virtual int InsertPurchaseOrder(OrdenCompra obj)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            int id = (int)mapper.Insert("InsertPurchaseOrder", obj);
            LogActionBLL.InsertLogAction(BLLAction.Insert, typeof(OrdenCompra), id);
            return id;
        }

        /// <summary>
        /// Logs an Update for OrdenCompra with the object itself rather than an id; if the update
        /// throws, no log entry is written.
        /// </summary>
        public virtual void UpdateOrderAsSpotBuy(OrdenCompra obj)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Update("UpdateOrderAsSpotBuy", obj);
            LogActionBLL.InsertLogAction(BLLAction.Update, typeof(OrdenCompra), obj);
        }

        /// <summary>
        /// Same update-then-log order as UpdateOrderAsSpotBuy, using the UpdatePurchaseOrder
        /// statement.
        /// </summary>
        public virtual void UpdatePurchaseOrder(OrdenCompra obj)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Update("UpdatePurchaseOrder", obj);
            LogActionBLL.InsertLogAction(BLLAction.Update, typeof(OrdenCompra), obj);
        }

        public virtual IList<OrdenCompra> SelectOpenOrder(OrdenCompraFinder param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<OrdenCompra>("SelectOpenOrder", param);
        }




        /// <summary>
        /// Year-scoped list query that takes the finder unchanged.
        /// </summary>
        public IList<OrdenCompra> SelectPurchaseOrderXTransactionYear(OrdenCompraFinder objOrdenCompraFinder)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<OrdenCompra>("SelectPurchaseOrderXTransactionYear", objOrdenCompraFinder);
        }




        /// <summary>
        /// Executes InsertIdQuoteOnPurchase through mapper.Update, so the int logged with the
        /// Insert action is the value Update returns, which is the affected-row count.
        /// </summary>
        public void InsertIdQuoteOnPurchase(OrdenCompra obj)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            int id = (int)mapper.Update("InsertIdQuoteOnPurchase", obj);
            LogActionBLL.InsertLogAction(BLLAction.Insert, typeof(OrdenCompra), id);
        }




        /// <summary>
        /// Passes an empty new OrdenCompra as the parameter object, so the result rests entirely on
        /// the SelectLastId statement's own SQL.
        /// </summary>
        public OrdenCompra SelectLastId() 
        {
            OrdenCompra param = new OrdenCompra();
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<OrdenCompra>("SelectLastId", param);
        }




        /// <summary>
        /// The bare order id is both the statement parameter and the value logged, under
        /// typeof(int).
        /// </summary>
        public void UpdateNumberOfPrints(int id)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Update("UpdateNumberOfPrints", id);
            LogActionBLL.InsertLogAction(BLLAction.Update, typeof(int), id);
        }



        /// <summary>
        /// Runs through mapper.Update and logs under typeof(int) with the whole order object.
        /// </summary>
        public void InsertPurchaseClosed(OrdenCompra obj)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Update("InsertPurchaseClosed", obj);
            LogActionBLL.InsertLogAction(BLLAction.Update, typeof(int), obj);
        }


        /// <summary>
        /// Runs the DeleteAllOrdenCompraDetalle statement through mapper.Update with the order as
        /// parameter and writes no log entry.
        /// </summary>
        public void DeleteAllOrdenCompraDetalle(OrdenCompra obj)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Update("DeleteAllOrdenCompraDetalle", obj);
        }


        /// <summary>
        /// Reads the Service flag of the single row found for value; the statement must return a
        /// row, since the result is read without a null check.
        /// </summary>
        public bool IsServiceByIdPartesXOrdenCompra(int value)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

            OrdenCompra obj = mapper.QueryForObject<OrdenCompra>("SelectServiceStatus", value);

            return obj.Service;
        }



        /// <summary>
        /// Takes the same OrdenFinder type as Select but always runs the quote-based statement.
        /// </summary>
        public IList<OrdenCompra> SelectOrdenComprabyQuote(OrdenFinder param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<OrdenCompra>("SelectOrdenComprabyQuote", param);
        }





        /// <summary>
        /// Returns a single order for the finder.
        /// </summary>
        public OrdenCompra SelectOrdenCompraAuthorizedById(OrdenFinder param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<OrdenCompra>("SelectOrdenCompraAuthorizedById", param);
        }

        /// <summary>
        /// Update followed by a log entry under typeof(int) with the whole parameter object.
        /// </summary>
        public void UpdateAuthorizedPO(OrdenCompra param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Update("UpdateAuthorizedPO", param);
            LogActionBLL.InsertLogAction(BLLAction.Update, typeof(int), param);
        }


        /// <summary>
        /// Maps results to ObjectWS instead of OrdenCompra.
        /// </summary>
        public IList<ObjectWS> SelectOrdenCompraWS(OrdenCompraFinder Finder)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<ObjectWS>("SelectOrdenCompraWS", Finder);
        }


        /// <summary>
        /// Takes an OrdenCompra rather than a finder as its parameter and returns a single order.
        /// </summary>
        public OrdenCompra SelectNumOrdenCompanySupplier(OrdenCompra param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<OrdenCompra>("SelectNumOrdenCompanySupplier", param);
        }

        public OrdenCompra SelectServiceByNumberCompanyProveedor(OrdenCompraFinder param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<OrdenCompra>("SelectServiceByNumberCompanyProveedor", param);
        }

        /// <summary>
        /// Sends the raw id, not an object, to the SelectObjectPurchaseOrderByID statement and
        /// returns the single mapped order.
        /// </summary>
        public OrdenCompra SelectPurchaseOrderNumberById(int p_IdPurchaseOrder)
        {
            OrdenCompra param = new OrdenCompra();
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<OrdenCompra>("SelectObjectPurchaseOrderByID", p_IdPurchaseOrder);
        }

        /// <summary>
        /// This method and the next two pass a bare int id as the statement parameter and return
        /// every matching order as a list.
        /// </summary>
        public IList<OrdenCompra> SelectPurchaseOrderByTransportDocument(int IdTransportDocument)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<OrdenCompra>("SelectPurchaseOrderByTransportDocument", IdTransportDocument);
        }

        public IList<OrdenCompra> SelectPurchaseOrderByInvoice(int IdInvoice)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<OrdenCompra>("SelectPurchaseOrderByInvoice", IdInvoice);
        }

        public IList<OrdenCompra> SelectPurchaseOrderByRelease(int IdRelease)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<OrdenCompra>("SelectPurchaseOrderByRelease", IdRelease);
        }

        public IList<OrdenCompra> SelectOrderByCompanyAndSupplier(OrdenFinder param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<OrdenCompra>("SelectOrderByCompanyAndSupplier", param);
        }



        public IList<OrdenCompra> SelectPurchaseOrderByCompany(OrdenCompraFinder param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<OrdenCompra>("SelectPurchaseOrderByCompany", param);
        }


        /// <summary>
        /// Each of the three CheckRelationships methods returns the Boolean its statement yields
        /// for the RelationshipParam, covering order, release and invoice details respectively.
        /// </summary>
        public Boolean CheckRelationshipsOrderDetails(RelationshipParam param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<Boolean>("CheckRelationshipsOrderDetails", param);
        }


        public Boolean CheckRelationshipsReleaseDetails(RelationshipParam param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<Boolean>("CheckRelationshipsReleaseDetails", param);
        }

        public Boolean CheckRelationshipsInvoiceDetails(RelationshipParam param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<Boolean>("CheckRelationshipsInvoiceDetails", param);
        }



        /// <summary>
        /// Runs a single delete for the order id inside an explicit transaction. Any exception is
        /// swallowed and reported as false, so callers get no error details; true means the commit
        /// went through.
        /// </summary>
        public Boolean DeleteOrderReleaseInvoiceDetails(int PurchaseOrder)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

            try
            {
                mapper.BeginTransaction();
                mapper.Delete("DeleteOrderReleaseInvoiceDetails", PurchaseOrder);
                mapper.CommitTransaction();
            }
            catch (Exception)
            {
                // The rollback is attempted only when a session is open, as when Delete or Commit
                // failed after BeginTransaction succeeded.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                return false;
            }
            return true;
        }


        /// <summary>
        /// Like SelectOrdenCompraWS, maps rows to ObjectWS rather than OrdenCompra.
        /// </summary>
        public IList<ObjectWS> SelectLogisticPurchaseOrderWS(OrdenCompraFinder Finder)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<ObjectWS>("SelectLogisticPurchaseOrderWS", Finder);
        }



        public IList<OrdenCompra> SelectAllPurchaseOrderByNumber(OrdenCompraFinder param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<OrdenCompra>("SelectAllPurchaseOrderByNumber", param);
        }


        /// <summary>
        /// Typed as int? so that the material id can come back as null rather than a number.
        /// </summary>
        public int? SelectIdMaterialByOrdenCompra(OrdenCompraFinder param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<int?>("SelectIdMaterialByOrdenCompra", param);
        }


        /// <summary>
        /// Maps rows to Orden rather than OrdenCompra and takes the OrdenFinder used by Select.
        /// </summary>
        public IList<Orden> SelectParaAutocompletar(OrdenFinder param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<Orden>("SelectParaAutocompletar", param);
        }


        /// <summary>
        /// Returns a single order matched by the finder.
        /// </summary>
        public OrdenCompra SelectOrderByNumberAndIdInvoice(OrdenCompraFinder param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<OrdenCompra>("SelectOrderByNumberAndIdInvoice", param);
        }


    }
}
