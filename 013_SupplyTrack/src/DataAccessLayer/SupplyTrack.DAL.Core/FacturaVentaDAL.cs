using System;
using System.Collections.Generic;
using System.Linq;

using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Class FacturaVentaDAL
    /// </summary>
    public class FacturaVentaDAL : GenericDAL<FacturaVenta, int, FacturaFinder>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FacturaVentaDAL"/> class.
        /// </summary>
        public FacturaVentaDAL()
        {
            selectString = "SelectFacturaVenta";
            selectObjectString = "SelectObjectFacturaVenta";
            insertString = "InsertObjectFacturaVenta";
            physicalDeleteString = "PhysicalDeleteObjectFacturaVenta";
            logicalDeleteString = "LogicalDeleteObjectFacturaVenta";
            updateString = "UpdateObjectFacturaVenta";
            selectLatest = "SelectLatestSalesInvoice";

        }

        /// <summary>
        /// Selects the sales invoices for COVE.
        /// </summary>
        /// <param name="param">The param.</param>
        /// <returns>IList{FacturaVenta}.</returns>
        public IList<FacturaVenta> SelectSalesInvoicesForCOVE(FacturaFinder param)
        {
            mapper = mapper ?? Mapper.Instance();
            return mapper.QueryForList<FacturaVenta>("SelectSalesInvoicesForCOVE", param);
        }

        public bool SelectTemporaryStatus(int id)
        {
            mapper = mapper ?? Mapper.Instance();

            var factura = mapper.QueryForObject<FacturaVenta>("SelectTemporatyStatus", id);

            return factura.Temporary;
        }

        /// <summary>
        /// Deletes the invoice and related.
        /// </summary>
        /// <param name="param">The param.</param>
        public void DeleteInvoiceAndRelated(Factura param)
        {
            mapper = mapper ?? Mapper.Instance();
            mapper.Delete("DeleteSalesInvoiceAndRelated", param);
        }

        /// <summary>
        /// Selects the specified param.
        /// </summary>
        /// <param name="param">The param.</param>
        /// <returns>IList{FacturaVenta}.</returns>
        public override IList<FacturaVenta> Select(FacturaFinder param)
        {
            string sqlString = string.Empty;

            mapper = mapper ?? Mapper.Instance();
            sqlString = "SelectFacturaVenta";

            if (param.IdCargoRelease.Equals(-1) == false)
                sqlString = "SelectFacturaVentaCargoRelease";

            if (param.IdWWithdrawal.Equals(-1) == false)
                sqlString = "SelectFacturaVentaWWithdrawal";

            if (param.ConDetalleServicio.Equals(true))
                sqlString = "SelectObjectFacturaVentaDetalleServicio";

            if (param.WMSReception.Equals(true))
                sqlString = "SelectObjectFacturaVentaWMS";

            if (param.IdDocumentoTransporte.Equals(-1) == false)
                sqlString = "SelectFacturaVentaDocumento";

            if (param.IdYMSReception != -1 && param.YmsReceived != null && param.YmsReceived == true)
                sqlString = "SelectFacturaVentaYMS";

            if (param.LastInvoice != null)
                sqlString = "SelectLastInvoice";

            if (param.IdInsurance > 0)
                sqlString = "SelectFacturaVentaInsurance";

            return mapper.QueryForList<FacturaVenta>(sqlString, param);
        }

        /// <summary>
        /// Selects the totally all.
        /// </summary>
        /// <param name="finder">The finder.</param>
        /// <returns>IList{FacturaVenta}.</returns>
        public IList<FacturaVenta> SelectTotallyAll(FacturaFinder finder)
        {
            return mapper.QueryForList<FacturaVenta>("SelectTotallyAll", finder);
        }

        /// <summary>
        /// Selects the by finder id number.
        /// </summary>
        /// <param name="finder">The finder.</param>
        /// <returns>IList{FacturaVenta}.</returns>
        public IList<FacturaVenta> SelectByFinderIdNumber(FacturaFinder finder)
        {
            mapper = mapper ?? Mapper.Instance();
            return mapper.QueryForList<FacturaVenta>("SelectByFinderIdNumber", finder);
        }

        /// <summary>
        /// Selects the sale invoice WS.
        /// </summary>
        /// <param name="Finder">The finder.</param>
        /// <returns>IList{ObjectWS}.</returns>
        public IList<ObjectWS> SelectSaleInvoiceWS(FacturaFinder Finder)
        {
            mapper = mapper ?? Mapper.Instance();
            return mapper.QueryForList<ObjectWS>("SelectSaleInvoiceWS", Finder);
        }

        /// <summary>
        /// Selects the sales invoices from cargo release.
        /// </summary>
        /// <param name="finder">The finder.</param>
        /// <returns>IList{FacturaVenta}.</returns>
        public IList<FacturaVenta> GetSalesInvoicesByidCargoRelease(FacturaFinder finder)
        {
            mapper = mapper ?? Mapper.Instance();
            return mapper.QueryForList<FacturaVenta>("GetSalesInvoicesByidCargoRelease", finder);
        }

        /// <summary>
        /// Selects the invoice by number.
        /// </summary>
        /// <param name="obj">The obj.</param>
        /// <returns>FacturaVenta.</returns>
        public FacturaVenta SelectInvoiceByNumber(FacturaVenta obj)
        {
            mapper = mapper ?? Mapper.Instance();
            return mapper.QueryForObject<FacturaVenta>("SelectInvoiceByNumber", obj);
        }

        /// <summary>
        /// Finds the sales invoice by param.
        /// </summary>
        /// <param name="finder">The finder.</param>
        /// <returns>IList{FacturaVenta}.</returns>
        public IList<FacturaVenta> FindSalesInvoiceByParam(FacturaFinder finder)
        {
            mapper = mapper ?? Mapper.Instance();
            return mapper.QueryForList<FacturaVenta>("FindSalesInvoiceByParam", finder);
        }

        /// <summary>
        /// Imports the export form related invoice.
        /// </summary>
        /// <param name="idFactura">The id factura.</param>
        /// <returns><c>true</c> if the invoice has linked documents, <c>false</c> otherwise.</returns>
        public bool ImportExportFormRelatedInvoice(int idFactura)
        {
            FacturaVenta falsaFactura = new FacturaVenta();
            mapper = mapper ?? Mapper.Instance();
            falsaFactura = mapper.QueryForObject<FacturaVenta>("ImportExportFormRelatedInvoice", idFactura);


            return ((falsaFactura.LinkedDocsDetail <= 0 && falsaFactura.LinkedDocsHeader <= 0) ? 0 : 1) != 0 ? true : false;
        }

        /// <summary>
        /// Checks the UMT null.
        /// </summary>
        /// <param name="IdInvoice">The id invoice.</param>
        /// <returns>System.Boolean.</returns>
        internal bool CheckUMTNull(int IdInvoice)
        {
            mapper = mapper ?? Mapper.Instance();
            return mapper.QueryForObject<bool>("CheckUMTNullSaleInvoice", IdInvoice);
        }


        /// <summary>
        /// Verificas the relacion factura shipping.
        /// </summary>
        /// <param name="idDetalleFactura">The id detalle factura.</param>
        /// <returns>System.Boolean.</returns>
        public bool VerificaRelacionFacturaShipping(int idDetalleFactura)
        {
            mapper = mapper ?? Mapper.Instance();
            return mapper.QueryForObject<bool>("VerificaRelacionFacturaShipping", idDetalleFactura);
        }

        /// <summary>
        /// Updates the weight header.
        /// </summary>
        /// <param name="param">The param.</param>
        public void UpdateWeightHeader(FacturaVenta param)
        {
            mapper = mapper ?? Mapper.Instance();
            mapper.Update("UpdateWeightHeaderSaleInvoice", param);
        }

        /// <summary>
        /// Updates the object factura venta invoice delivery.
        /// </summary>
        /// <param name="param">The param.</param>
        public void UpdateObjectFacturaVentaInvocieDelivery(FacturaVenta param)
        {
            mapper = mapper ?? Mapper.Instance();
            mapper.Update("UpdateObjectFacturaVentaInvocieDelivery", param);
        }

        /// <summary>
        /// Sales the invoice already exists.
        /// </summary>
        /// <param name="finder">The finder.</param>
        /// <returns>IList{FacturaVenta}.</returns>
        public IList<FacturaVenta> SalesInvoiceAlreadyExists(FacturaVenta finder)
        {
            mapper = mapper ?? Mapper.Instance();
            return mapper.QueryForList<FacturaVenta>("SalesInvoiceAlreadyExists", finder);
        }

        public FacturaVenta GetIdyCompaniaImportInvoice(RequestImportPedimentoDataRequest obj)
        {
            mapper = mapper ?? Mapper.Instance();
            return mapper.QueryForObject<FacturaVenta>("GetIdyCompaniaImportInvoice", obj);
        }

        public ImportPedimentoDataResponse GetImportInvoiceByControlAndCompanyNumber(int idFactura)
        {
            mapper = mapper ?? Mapper.Instance();
            return mapper.QueryForObject<ImportPedimentoDataResponse>("GetImportInvoiceByControlAndCompanyNumber", idFactura);
        }

        public IList<FacturaVenta> GetFacturasCFDI(FacturaFinder finder)
        {
            mapper = mapper ?? Mapper.Instance();
            return mapper.QueryForList<FacturaVenta>("GetFacturasCFDI", finder);
        }

        public bool IsRelatedToAInvoice(FacturaVenta obj)
        {
            mapper = mapper ?? Mapper.Instance();
            return mapper.QueryForObject<bool>("IsRelatedToAInvoice", obj);
        }

        public void UpdateUUIDFromCFDI(FacturaVenta param)
        {
            mapper = mapper ?? Mapper.Instance();
            mapper.Update("UpdateUUIDFromCFDI", param);
        }

        public FacturaVenta SelectStatusAndCove(int IdFactura)
        {
            mapper = mapper ?? Mapper.Instance();
            return mapper.QueryForObject<FacturaVenta>("SelectStatusAndCove", IdFactura);
        }
        public IList<FacturaVenta> SelectUltimasFacturas(FacturaFinder finder)
        {
            mapper = mapper ?? Mapper.Instance();
            return mapper.QueryForList<FacturaVenta>("SelectUltimasFacturas", finder);
        }
        public IList<FacturaVenta> selectCloseInvoice()
        {
            mapper = mapper ?? Mapper.Instance();
            return mapper.QueryForList<FacturaVenta>("selectCloseSaleInvoice", 0);
        }
        public int selectIncompleteCloseSaleInvoice()
        {
            mapper = mapper ?? Mapper.Instance();
            return mapper.QueryForObject < int >("selectIncompleteCloseSaleInvoice", 0);
        }
    }
}
