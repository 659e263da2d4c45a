// Written for the build: members of FacturaVentaBLL that its fragments call but no fragment defines: the relations
// between sale invoice details and sale order details, and the reads/updates they need, in the way of the sibling
// FacturaCompraBLL (SelectRelationsPurchaseDetailsOrdersDetails, FillPartsDetailFields, SelectOrderDetail, ...).
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public partial class FacturaVentaBLL
    {
        /// <summary>Sale invoices that match the finder (by insurance, company, invoice...).</summary>
        public IList<FacturaVenta> SelectSaleInvoice(FacturaFinder facturaFinder)
        {
            FacturaVentaDAL facturaVentaDAL = new FacturaVentaDAL();
            facturaVentaDAL.Map = mapper;
            try
            {
                // The finder is passed straight to the DAL, so which invoices match depends only
                // on the fields the caller set on it.
                return facturaVentaDAL.Select(facturaFinder);
            }
            catch (System.Exception Err0)
            {
                // On a failed read any open session of the mapper is rolled back before the
                // wrapped exception is thrown, which also ends a caller's transaction.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new System.Exception("Error - Tier:DAL; Location:FacturaVentaBLL.cs; Class:FacturaVentaDAL; " +
                    "Method:Select;\n" + Err0.Message);
            }
        }

        /// <summary>Relations between a sale invoice detail and the sale order details it comes from.</summary>
        private IList<FacturaDetalleOrdenDetalle> SelectRelationsSaleDetailsOrdersDetails(int idInvoiceDetail, int idSaleOrderDetail)
        {
            FacturaDetalleOrdenDetalleDAL dao = new FacturaDetalleOrdenDetalleDAL();
            dao.Map = mapper;
            FacturaDetalleOrdenDetalleFinder finder = new FacturaDetalleOrdenDetalleFinder();
            finder.IdDetalleFactura = idInvoiceDetail;
            // Both ids go into the finder, the sale order detail id under the IdPartesXOrdenCompra
            // field; a failure rolls back any open session as in SelectSaleInvoice.
            finder.IdPartesXOrdenCompra = idSaleOrderDetail;
            try
            {
                return dao.Select(finder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasVentaBLL.cs; Class:FacturaDetalleOrdenDetalleDAL; Method:Select;\n" + ex.Message);
            }
        }

        /// <summary>The sale order details related to a sale invoice detail (read in the caller's transaction, when there is
        /// one, as the purchase sibling SelectRelationsPurchaseOrdersDetails reads them).</summary>
        public IList<OrdenDetalle> SelectRelationsSaleOrdersDetails(int idInvoiceDetail, int idSaleOrderDetail)
        {
            // The result is never null: with no relations, or a null relation list, the empty list
            // is returned.
            IList<OrdenDetalle> list = new List<OrdenDetalle>();
            IList<FacturaDetalleOrdenDetalle> lstInvoiceDetailOrderDetail = SelectRelationsSaleDetailsOrdersDetails(idInvoiceDetail, idSaleOrderDetail);
            OrdenDetalleDAL dao = new OrdenDetalleDAL();
            dao.Map = mapper;
            if (lstInvoiceDetailOrderDetail != null)
            {
                foreach (FacturaDetalleOrdenDetalle fdod in lstInvoiceDetailOrderDetail)
                {
                    // One read per relation, by the order detail id it holds, with SoloDetalles
                    // true and Compra false; the detail is added only when exactly one row comes
                    // back, so a missing or duplicated row is skipped without error.
                    IList<OrdenDetalle> orderDetails = dao.Select(new OrdenDetalleFinder { IdPartesXOrdenCompra = fdod.IdPartesXOrdenCompra, Culture = this.culture, SoloDetalles = true, Compra = false });
                    if (orderDetails.Count == 1)
                        list.Add(orderDetails[0]);
                }
            }
            return list;
        }

        /// <summary>Fills a sale invoice model detail from the sale order detail it is related to.</summary>
        public void FillModelsDetailFields(FacturaDetalleVenta invoiceModelDetail, FacturaDetalleOrdenDetalle relationsInvoiceDetailSaleOrderDetail, int idInvoice, string SupplierUMC)
        {
            // The order detail named by the relation supplies the part and the measure units, and
            // through the part the tariff fraction and both descriptions.
            OrdenDetalle saleOrderDetail = SelectSaleOrderDetail(relationsInvoiceDetailSaleOrderDetail.IdPartesXOrdenCompra);
            ParteBLL partBLL = new ParteBLL(li);
            ParteUMTBLL umtBLL = new ParteUMTBLL(li);
            IList<ParteUMT> umt = umtBLL.SelectUMTGeneric(new ParteUMT() { IdParte = saleOrderDetail.IdParte });

            // The first UMT of the part is used; with none found IdUMT keeps whatever value the
            // detail already had.
            if (umt != null && umt.Count > 0)
                invoiceModelDetail.IdUMT = umt.ElementAt(0).IdUMT;
            invoiceModelDetail.IdDetalleFactura = int.MinValue;
            invoiceModelDetail.IdFactura = idInvoice;
            invoiceModelDetail.IdParte = saleOrderDetail.IdParte;
            Parte part = partBLL.Select(invoiceModelDetail.IdParte);
            invoiceModelDetail.IdFraccion = part.IdFraccion;
            // The quantity is the relation's Cantidad, the amount billed through this relation,
            // not a quantity taken from the order detail.
            invoiceModelDetail.CantidadUMC = relationsInvoiceDetailSaleOrderDetail.Cantidad;
            invoiceModelDetail.Descripcion = part.DescParte;
            invoiceModelDetail.DescripcionEN = part.DescParteIngles;
            invoiceModelDetail.IdUMP = saleOrderDetail.IdUMP;
            invoiceModelDetail.IdUMC = saleOrderDetail.IdUMC;
            // A supplier unit name, when given, replaces the order's IdUMC with the id of the
            // first catalog unit found under that name; with no match the order's unit stays.
            if (!string.IsNullOrEmpty(SupplierUMC))
            {
                CatalogFinder catFind = new CatalogFinder();
                catFind.Name = SupplierUMC;
                IList<CatMeasureUnit> measureUnits = new CatMeasureUnitBLL(li).Select(catFind);
                if (measureUnits.Count > 0)
                    invoiceModelDetail.IdUMC = (int)measureUnits[0].IdCatalog;
            }
            // The invoice header is read last to get the supplier and customer locations, and the
            // taxes for that pair replace the detail's Impuestos.
            FacturaVenta invoiceHeader = SelectInvoiceHeader(idInvoice);
            invoiceModelDetail.Impuestos = SelectLocationTaxs(invoiceHeader.IdUbicacionProveedor, invoiceHeader.IdUbicacionCliente, invoiceHeader);
        }

        private IList<FacturaDetalleOrdenDetalle> SelectInvoiceDetailOrderDetail(FacturaDetalleOrdenDetalleFinder finder)
        {
            try
            {
                FacturaDetalleOrdenDetalleDAL facturaDetalleOrdenDetalleDAL = new FacturaDetalleOrdenDetalleDAL();
                facturaDetalleOrdenDetalleDAL.Map = mapper;
                return facturaDetalleOrdenDetalleDAL.Select(finder);
            }
            catch (System.Exception Err0)
            {
                // Unlike SelectRelationsSaleDetailsOrdersDetails, a failure here is wrapped
                // without rolling back the mapper's session.
                throw new System.Exception("Error - Tier:DAL; Location: FacturaVentaBLL; " +
                    "Class: FacturaDetalleOrdenDetalleDAL; Method: Select; " + Err0.Message);
            }
        }

        public OrdenDetalle SelectOrderDetail(int id)
        {
            try
            {
                OrdenDetalleDAL ordenDetalleDAL = new OrdenDetalleDAL();
                ordenDetalleDAL.Map = mapper;
                // Reads one order detail by its id in the mapper's current session; errors are
                // wrapped with no rollback.
                return ordenDetalleDAL.Select(id);
            }
            catch (System.Exception Err0)
            {
                throw new System.Exception("Error - Tier:DAL; Location:FacturaVentaBLL.cs; Class:OrdenDetalleDAL; " +
                    "Method:Select;\n" + Err0.Message);
            }
        }

        public void UpdateOrderDetail(OrdenDetalle obj)
        {
            try
            {
                OrdenDetalleDAL ordenDetalleDAL = new OrdenDetalleDAL();
                ordenDetalleDAL.Map = mapper;
                // Opens and commits its own transaction only when none is open; inside a caller's
                // session the update joins it and the commit is left to the caller.
                if (!mapper.IsSessionStarted)
                {
                    mapper.BeginTransaction();
                    ordenDetalleDAL.Update(obj);
                    mapper.CommitTransaction();
                }
                else
                    ordenDetalleDAL.Update(obj);
            }
            catch (System.Exception Err0)
            {
                // The catch wraps and rethrows without calling RollBackTransaction, whether the
                // transaction was opened above or by the caller.
                throw new System.Exception("Error - Tier:DAL; Location:FacturaVentaBLL; Class:OrdenDetalleDAL; " +
                    "Method:Update; " + Err0.Message);
            }
        }

        private void PhysicalDeleteInvoiceDetailOrderDetail(FacturaDetalleOrdenDetalle obj)
        {
            try
            {
                FacturaDetalleOrdenDetalleDAL facturaDetalleOrdenDetalleDAL = new FacturaDetalleOrdenDetalleDAL();
                facturaDetalleOrdenDetalleDAL.Map = mapper;
                // Same transaction rule as UpdateOrderDetail: its own transaction only when no
                // session is open, and a failure is rethrown with no rollback.
                if (!mapper.IsSessionStarted)
                {
                    mapper.BeginTransaction();
                    facturaDetalleOrdenDetalleDAL.PhysicalDelete(obj);
                    mapper.CommitTransaction();
                }
                else
                    facturaDetalleOrdenDetalleDAL.PhysicalDelete(obj);
            }
            catch (System.Exception Err0)
            {
                throw new System.Exception("Error - Tier:DAL; Location:FacturaVentaBLL; Class:FacturaDetalleOrdenDetalleDAL; " +
                    "Method:PhysicalDelete; " + Err0.Message);
            }
        }

        private ReleaseDetail SelectReleaseDetail(int id)
        {
            try
            {
                ReleaseDetailDAL releaseDetailDAL = new ReleaseDetailDAL();
                releaseDetailDAL.Map = mapper;
                // One release detail by its id, read in the mapper's current session; a failure is
                // wrapped with no rollback.
                return releaseDetailDAL.Select(id);
            }
            catch (System.Exception Err0)
            {
                throw new System.Exception("Error - Tier:DAL; Location:FacturaVentaBLL.cs; Class:ReleaseDetailDAL; " +
                    "Method:Select;\n" + Err0.Message);
            }
        }

        private IList<User> SelectUser(UserFinder userFinder)
        {
            UserDAL userDAL = new UserDAL();
            userDAL.Map = this.mapper;
            try
            {
                return userDAL.Select(userFinder);
            }
            catch (Exception ex)
            {
                // As in SelectSaleInvoice, a failed user read rolls back any open session before
                // the wrapped exception is thrown.
                if (mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturaVentaBLL.cs; Class:UserDAL; Method:Select;\n" + ex.Message);
            }
        }
    }
}
