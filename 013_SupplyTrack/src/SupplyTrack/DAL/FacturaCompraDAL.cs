/*
 * Gives data access for purchase invoices on top of GenericDAL. The constructor names the base's
 * select, object select, insert, physical delete, logical delete and update statements. Every
 * other method forwards its argument to one named iBATIS.NET statement on the inherited mapper,
 * creating the mapper from Mapper.Instance() when it is null. The Select override picks one of
 * eleven list statements from the finder's flags and ids, testing them in a fixed order where the
 * first match wins. Six update methods write a log entry through LogActionBLL after their
 * statement runs, and a few methods reduce a mapped row to an id or a flag.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;
using SupplyTrack.BLL;

namespace SupplyTrack.DAL
{
    public class FacturaCompraDAL : GenericDAL<FacturaCompra, Int32, FacturaFinder>
    {
        public FacturaCompraDAL()
            : base()
        {
            // Each string names a mapped statement that the inherited GenericDAL members run for
            // this entity; the overridden Select below picks its own statement and does not read
            // selectString.
            this.selectString = "SelectFacturaCompra";
            this.selectObjectString = "SelectObjectFacturaCompra";
            this.insertString = "InsertObjectFacturaCompra";
            this.physicalDeleteString = "PhysicalDeleteObjectFacturaCompra";
            this.logicalDeleteString = "LogicalDeleteObjectFacturaCompra";
            this.updateString = "UpdateObjectFacturaCompra";
            
        }

        /// <summary>
        /// The Int32 is passed unchanged as the parameter object, and the statement's single value
        /// is returned as a decimal.
        /// </summary>
        public decimal SelectTotalAmountTransportDocument(Int32 param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<decimal>("SelectTotalAmountTransportDocument", param);
        }

        public decimal SelectTotalAmountQuoted(Int32 param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<decimal>("SelectTotalAmountQuoted", param);
        }

        public IList<FacturaCompra> SelectPurcharseInvoicesForCOVE(FacturaFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<FacturaCompra>("SelectPurcharseInvoicesForCOVE", param);
        }

        /// <summary>
        /// Chooses one list statement from the finder and runs it. The tests run top to bottom and
        /// the first true one wins, so a finder that sets several criteria is filtered only by the
        /// earliest. Example: SCM false, IdInsurance 0, LastInvoice null, IdYMSReception -1 and
        /// IdDocumentoTransporte 5 gives SelectFacturaCompraDocumento, even when WMSReception is
        /// also true.
        /// </summary>
        public override IList<FacturaCompra> Select(FacturaFinder param)
        {
            string SelectInvoiceString;

            // SCM together with SCMUnrelated must be tested before SCM alone, or the unrelated
            // statement could never be chosen.
            if (param.SCM == true && param.SCM == true && param.SCMUnrelated == true)
            {
                SelectInvoiceString = "SelectSCMInvoiceUnrelated";
            }
            else if (param.SCM == true && param.SCM == true)
            {
                SelectInvoiceString = "SelectSCMInvoice";
            }
            else if (param.IdInsurance > 0)
            {
                // Any insurance id above zero selects this statement; zero or a negative id falls
                // through.
                SelectInvoiceString = "SelectFacturaInsurance";
            }
            else if (param.LastInvoice != null)
            {
                SelectInvoiceString = "SelectFacturaLast";
            }
            else if (param.IdYMSReception != -1 && param.YmsReceived != null && param.YmsReceived == true)
            {
                // Needs a YMS reception id other than -1 and YmsReceived explicitly true; a null
                // or false YmsReceived falls through to the next test.
                SelectInvoiceString = "SelectFacturaCompraYMS";
            }
            else if (!param.IdDocumentoTransporte.Equals(-1))
            {
                // Here and in the withdrawal and cargo release tests below, -1 marks an id as
                // unset; any other value, including 0, selects the statement.
                SelectInvoiceString = "SelectFacturaCompraDocumento";
            }
            else if (param.WMSReception.Equals(true))
            {
                SelectInvoiceString = "SelectObjectFacturaCompraWMS";
            }
            else if (param.ConDetalleServicio.Equals(true))
            {
                SelectInvoiceString = "SelectObjectFacturaCompraDetalleServicio";
            }
            else if (!param.IdWWithdrawal.Equals(-1))
            {
                SelectInvoiceString = "SelectFacturaCompraWWithdrawal";
            }

            else if (!param.IdCargoRelease.Equals(-1))
            {
                SelectInvoiceString = "SelectFacturaCompraCargoRelease";
            }

            else
            {
                // Reached only when no earlier flag is true and every id tested above holds its
                // unset value.
                SelectInvoiceString = "SelectFacturaCompra";
            }

            // The mapper is created only once the statement name is known, just before the query
            // runs.
            if (mapper == null) { mapper = Mapper.Instance(); }
            var obj = mapper.QueryForList<FacturaCompra>(SelectInvoiceString, param);
            return obj;
        }

        // SupplyTrack R120
        public void UpdateTransitControlNumber(Factura invoice)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // The log entry below is written only after this update returns, so a throwing
            // statement leaves nothing logged. This entry is typed as Factura, while the other
            // logged updates here use FacturaCompra.
            mapper.Update("UpdateTransitControlNo", invoice);

            LogActionBLL.InsertLogAction(BLLAction.Update, typeof(Factura), invoice);


        }

        // SupplyTrack R120
        public void UpdateInformationRequestCove(FacturaCompra invoice)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // Same update-then-log order as the transit control update, with the entry typed as
            // FacturaCompra.
            mapper.Update("UpdateInformationRequestCove", invoice);

            LogActionBLL.InsertLogAction(BLLAction.Update, typeof(FacturaCompra), invoice);
        }

        // SupplyTrack R120
        public void UpdateeDocumentCove(FacturaCompra invoice)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Update("UpdateeDocumentCove", invoice);

            LogActionBLL.InsertLogAction(BLLAction.Update, typeof(FacturaCompra), invoice);
        }

        // SupplyTrack R120
        public void UpdateErrorCove(FacturaCompra invoice)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Update("UpdateErrorCove", invoice);

            LogActionBLL.InsertLogAction(BLLAction.Update, typeof(FacturaCompra), invoice);
        }

        //Supplytrack r120
        public void UpdatePurchaseInvoiceRelations(FacturaCompra invoice)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // The relations update is followed by a log entry, in the same order as the COVE
            // updates above.
            mapper.Update("UpdatePurchaseInvoiceRelations", invoice);
            LogActionBLL.InsertLogAction(BLLAction.Update, typeof(FacturaCompra), invoice);
        }

        // Supplytrack R120
        public Int32 SelectFacturaBySupplierAndNumber(Factura invoice)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<Int32>("SelectFacturaBySupplierAndNumber", invoice);
        }

        public Int32 SelectIdFacturaBySupplierAndNumber(Factura invoice)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<Int32>("SelectIdFacturaBySupplierAndNumber", invoice);
        }

        // SupplyTrack 2.7
        public Int32 SelectFacturaToUpdatePayment(FacturaFinder facturaFinder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            FacturaCompra result = mapper.QueryForObject<FacturaCompra>("SelectFacturaToUpdatePayment", facturaFinder);

            // A missing row is reported as -1 rather than null, so callers test for -1. Example:
            // no match gives -1, and a match with IdFactura 42 gives 42.
            return (result == null) ? -1 : result.IdFactura;
        }

        public FacturaCompra SelectCompanySubsidiary(FacturaFinder finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<FacturaCompra>("SelectCompanySubsidiary", finder);
        }

        //R136
        public FacturaCompra SelectStatusInvoiceErp(FacturaFinder finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<FacturaCompra>("SelectStatusInvoiceErp", finder);
        }
        //SupplyTrack 2.8
        public void DeleteInvoiceAndRelated(Factura param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("DeleteInvoiceAndRelated", param);
        }
        //SupplyTrack 2.8
        public Int32 InsertPurchaseInvoiceRebilling(FacturaCompra obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // The new id is read from the object the insert statement returns; if it returns no
            // row, reading IdFactura throws NullReferenceException.
            return mapper.QueryForObject<FacturaCompra>("InsertPurchaseInvoiceRebilling", obj).IdFactura;
        }

        public Int32 InsertPurchaseInvoiceCancel(FacturaCompra obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Same pattern as the rebilling insert: the returned row's IdFactura is the result.
            return mapper.QueryForObject<FacturaCompra>("InsertPurchaseInvoiceCancel", obj).IdFactura;
        }

        public Boolean ConsultarRelacionesFactura(FacturaCompra obj)
        {
            FacturaCompra tem = new FacturaCompra();
            if (mapper == null)
                mapper = Mapper.Instance();
            tem = mapper.QueryForObject<FacturaCompra>("ConsultarRelacionesFactura", obj);
            // True when either linked count is positive: detail 0 and header 3 gives true, and
            // both 0 gives false. A null row from the query makes this line throw.
            return (tem.LinkedDocsDetail > 0 || tem.LinkedDocsHeader > 0) ? true : false;
        }
        //SupplyTrack 2.8

        public FacturaCompra selectLimitDate(FacturaFinder finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<FacturaCompra>("selectLimitDate", finder);
        }

        public Int32 SelectAscendantInvoice(FacturaFinder finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // Returns the IdFactura of the returned row, and throws in the same way when no row
            // comes back.
            return mapper.QueryForObject<FacturaCompra>("SelectAscendantInvoice", finder).IdFactura;
        }

        public IList<User> SelectReceiversxNotification(FacturaFinder finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<User>("SelectReceiversxNotification", finder);
        }

        public Decimal SelectTipoCambioparaTolerancia(FacturaCompra fc)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<Decimal>("SelectTipoCambioparaTolerancia", fc);
        }

        public IList<FacturaDetalle> SelectDetallesFacturaparaTolerancia(int idFactura)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<FacturaDetalle>("SelectDetallesFacturaparaTolerancia",idFactura);

        }

        public OrdenDetalle SelectDetalleOrdenparaTolerancia(int idDetalleFactura)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<OrdenDetalle>("SelectDetalleOrdenparaTolerancia", idDetalleFactura);
        }

        public Int32 SelectIdDolar()
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // The statement takes no parameter, so null is passed as the parameter object.
            return mapper.QueryForObject<int>("SelectIdDolar", null);
        }

        public void UpdateAutorizacion(FacturaCompra obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Update("UpdateAutorizacion", obj);
        }


        public void UpdateIdFiscal(int idfiscal, int idproforma)
        {
            // Both ids go into one finder because the statement takes a single parameter object.
            // IdFactura carries the proforma id and IdFiscalInvoice carries the fiscal id.
            FacturaFinder finder = new FacturaFinder();
            finder.IdFactura = idproforma;
            finder.IdFiscalInvoice = idfiscal;

            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Update("UpdateIdFiscalInvoice", finder);
        }

        public IList<FacturaCompra> SelectProformasInvoicesFromInvoice(int id)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // The statement id differs from the method name; the int is passed as-is.
            return mapper.QueryForList<FacturaCompra>("SelectInvoicesforthisInvoice",id);
        }

        // SupplyTrack r136
        public IList<Factura> InvoiceAlreadyExists(FacturaFinder finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<Factura>("InvoiceAlreadyExists", finder);
        }

        public Int32 SelectDifferencesFromUnitaryPrice(FacturaFinder finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<Int32>("SelectDifferencesFromUnitaryPrice", finder);
        }

        public Int32 SelectDifferencesFromCUM(FacturaFinder finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<Int32>("SelectDifferencesFromCUM", finder);
        }

        public Int32 SelectServiceDifferencesFromCUM(FacturaFinder finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<Int32>("SelectServiceDifferencesFromCUM", finder);
        }

        public FacturaCompra SelectObjectFacturaCompraOfDetail(Int32 idInvoiceDetail)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<FacturaCompra>("SelectObjectFacturaCompraOfDetail", idInvoiceDetail);
        }

        public FacturaCompra SelectInvoiceRelatedPurchaseOrderClosed(FacturaFinder finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<FacturaCompra>("SelectInvoiceRelatedPurchaseOrderClosed", finder);
        }

        public IList<FacturaDetalleServicio> SelectDetallesFacturaServicioTolerancia(int idFactura)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<FacturaDetalleServicio>("SelectDetallesFacturaServicioTolerancia", idFactura);

        }


        
        public FacturaCompra SelectFacturaByNumber(FacturaCompra obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            
            // Takes a FacturaCompra rather than a finder as the parameter object.
            return mapper.QueryForObject<FacturaCompra>("selectFacturabyNumber", obj); 
                                                           
        }


        public IList<ObjectWS> SelectInvoiceNumberWS(FacturaFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<ObjectWS>("SelectInvoiceNumberWS", Finder);
        }
        public FacturaCompra SelectInvoiceXSupplierXNumber(FacturaFinder obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<FacturaCompra>("SelectInvoiceXSupplierXNumber", obj);

        }

        public FacturaCompra SelectInvoiceByPurchaseOrder(FacturaFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<FacturaCompra>("SelectInvoiceByPurchaseOrder", param);
        }

        public IList<ObjectWS> SelectLogisticBillingWS(FacturaFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<ObjectWS>("SelectLogisticBillingWS", Finder);
        }

        public IList<ObjectWS> SelectLogisticBillingExtraChargesWS(FacturaFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<ObjectWS>("SelectLogisticBillingExtraChargesWS", Finder);
        }

        public void LogicalDeleteDocumentReferenceRelation(int idDetalleFactura)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // Runs through Update rather than Delete, and only the detail id is passed.
            mapper.Update("LogicalDeleteDocumentReferenceRelation", idDetalleFactura);
        }


        /// <summary>
        /// R- 122 Totalmente todo
        /// </summary>
        /// <param name="finder"></param>
        /// <returns></returns>
        public IList<FacturaCompra> SelectTotallyAll(FacturaFinder finder)
        {
            // Applies no filtering of its own; whatever the finder sets goes to the
            // SelectTotallyAllPurchases statement.
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<FacturaCompra>("SelectTotallyAllPurchases", finder);

        }

        public IList<FacturaCompra> GetPurchaseInvoicesByidCargoRelease(FacturaFinder finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<FacturaCompra>("GetPurchaseInvoicesByidCargoRelease", finder);
        }

        public IList<FacturaCompra> GetDetalleFacturaServicio(int IdDocumentoTransporte)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<FacturaCompra>("GetDetalleFacturaServicio", IdDocumentoTransporte);
        }

        public void UpdateSello(FacturaCompra Param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Update("UpdateSello", Param);
            // Logged after the update, like the COVE updates above.
            LogActionBLL.InsertLogAction(BLLAction.Update, typeof(FacturaCompra), Param);
        }

        //SupplyTrack 2.8.2c (Tax Deductible)
        public Boolean checkDetailsForTaxDeductible(int idFactura)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // The statement's single value is mapped to Boolean.
            return mapper.QueryForObject<Boolean>("checkDetailsForTaxDeductible", idFactura);
        }

        public Boolean ConsultarPedimentoRelacionadoAFactura(int idFactura)
        {
            FacturaCompra tem = new FacturaCompra();
            if (mapper == null)
                mapper = Mapper.Instance();
            tem = mapper.QueryForObject<FacturaCompra>("ConsultarPedimentoRelacionadoAFactura", idFactura);
            return (tem.LinkedDocsDetail > 0 || tem.LinkedDocsHeader > 0) ? true : false;
        }

        /// <summary>
        /// Marked internal, so only code in this assembly can call it.
        /// </summary>
        internal bool CheckUMTNull(int IdInvoice)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<Boolean>("CheckUMTNullPurchaseInvoice", IdInvoice);
        }

        public Boolean VerificaRelacionFacturaCrossDock(int idDetalleFactura)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<Boolean>("VerificaRelacionFacturaCrossDock", idDetalleFactura);
        }

        public void UpdateWeightHeaderPurchaseInvoice(FacturaCompra param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Unlike UpdateSello, this update and the one after it write no log entry.
            mapper.Update("UpdateWeightHeaderPurchaseInvoice", param);
        }

        public void UpdateObjectFacturaCompraInvoiceDelivery(FacturaCompra param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateObjectFacturaCompraInvoiceDelivery", param);
        }

        public int GetDeliverTo(int param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("GetDeliverTo", param);
        }


        public IList<FacturaCompra> selectCloseInvoice()
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // The statement receives 0 as its parameter object, as does the statement in the next
            // method.
            return mapper.QueryForList<FacturaCompra>("selectClosePurchaseInvoice", 0);
        }
        public int selectIncompleteClosePurchaseInvoice()
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("selectIncompleteClosePurchaseInvoice", 0);
        }



    }
}
