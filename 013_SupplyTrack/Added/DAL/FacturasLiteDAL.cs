// Written for the build: data access of FacturasLite (its statements in the FacturasLite SqlMap), with the members its callers use.
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// The largest class here: FacturasLite headers, purchase and sale detail rows, sums, Ubicacion
    /// lookups and WS projections, each bound to one named statement. No member combines calls, so
    /// callers must order any multi-step save themselves.
    /// </summary>
    public class FacturasLiteDAL : GenericDAL<FacturasLite, int, FacturasLite>
    {
        public FacturasLiteDAL()
        {
            selectString = "SelectFacturasLite";
            selectObjectString = "SelectObjectFacturasLite";
            insertString = "InsertObjectFacturasLite";
            updateString = "UpdateObjectFacturasLite";
            physicalDeleteString = "PhysicalDeleteFacturasLite";
        }

        /// <summary>
        /// Sale details (FacturaDetalleVenta) and purchase details (FacturaDetalleCompra) each get
        /// an update and an insert. The inserts unbox the generated key to int, so their statements
        /// must return an Int32 key.
        /// </summary>
        public void UpdateSaleInvoiceDetail(FacturaDetalleVenta detail)
        {
            Map.Update("UpdateSaleInvoiceDetail", detail);
        }

        public int InsertSaleInvoiceDetail(FacturaDetalleVenta detail)
        {
            return (int)Map.Insert("InsertSaleInvoiceDetail", detail);
        }

        public void UpdatePurchaseInvoiceDetail(FacturaDetalleCompra detail)
        {
            Map.Update("UpdatePurchaseInvoiceDetail", detail);
        }

        public int InsertPurchaseInvoiceDetail(FacturaDetalleCompra detail)
        {
            return (int)Map.Insert("InsertPurchaseInvoiceDetail", detail);
        }

        public IList<ParteModeloWS> SelectPartModelWS(ParteModeloWS obj)
        {
            return Map.QueryForList<ParteModeloWS>("SelectPartModelWS", obj);
        }

        public IList<ParteModeloWS> SelectPartModelSupplierWS(ParteModeloWS obj)
        {
            return Map.QueryForList<ParteModeloWS>("SelectPartModelSupplierWS", obj);
        }

        /// <summary>
        /// UpdatePartsDetails takes a purchase detail and UpdateModelsDetails takes a sale detail,
        /// matching the two detail types above.
        /// </summary>
        public void UpdatePartsDetails(FacturaDetalleCompra detail)
        {
            Map.Update("UpdatePartsDetails", detail);
        }

        public void UpdateModelsDetails(FacturaDetalleVenta detail)
        {
            Map.Update("UpdateModelsDetails", detail);
        }

        /// <summary>
        /// Both detail reads take the same FacturaFinder, so one finder can load either side. The
        /// statement decides which rows match.
        /// </summary>
        public IList<FacturaDetalleCompra> GetPurchaseInvoiceDetails(FacturaFinder finder)
        {
            return Map.QueryForList<FacturaDetalleCompra>("GetPurchaseInvoiceDetails", finder);
        }

        public IList<FacturaDetalleVenta> GetSaleInvoiceDetails(FacturaFinder finder)
        {
            return Map.QueryForList<FacturaDetalleVenta>("GetSaleInvoiceDetails", finder);
        }

        public int getIdOrdenCompraDetalle(int idDetalleFactura)
        {
            return Map.QueryForObject<int>("getIdOrdenCompraDetalle", idDetalleFactura);
        }

        /// <summary>
        /// Updates a FacturasLogRK object even though it sits in this class. The statement, not the
        /// class, decides what is written.
        /// </summary>
        public void UpdateFacturasLogRKCreated(FacturasLogRK obj)
        {
            Map.Update("UpdateFacturasLogRKCreated", obj);
        }

        /// <summary>
        /// Two single-invoice reads by idFactura run different statements, so the fields filled on
        /// the returned FacturasLite can differ between them.
        /// </summary>
        public FacturasLite SelectInvoiceByIdFacturaForGenerateRK(int idFactura)
        {
            return Map.QueryForObject<FacturasLite>("SelectInvoiceByIdFacturaForGenerateRK", idFactura);
        }

        public FacturasLite SelectByIdFactura(int idFactura)
        {
            return Map.QueryForObject<FacturasLite>("SelectByIdFactura", idFactura);
        }

        /// <summary>
        /// The two ForTrafico queries and SelectFacturasLiteWS each take a FacturasLite as the
        /// filter and return FacturasLiteWS rows, shaped by their own statements.
        /// </summary>
        public IList<FacturasLiteWS> SelectFacturasForTraficoWS(FacturasLite obj)
        {
            return Map.QueryForList<FacturasLiteWS>("SelectFacturasForTraficoWS", obj);
        }

        public IList<FacturasLiteWS> SelectFacturasFullForTraficoWS(FacturasLite obj)
        {
            return Map.QueryForList<FacturasLiteWS>("SelectFacturasFullForTraficoWS", obj);
        }

        /// <summary>
        /// Returns a list rather than a bool, so a caller checks Count to see whether a matching
        /// invoice exists and can then inspect the matches.
        /// </summary>
        public IList<FacturasLite> InvoiceAlreadyExistsLite(FacturaFinder finder)
        {
            return Map.QueryForList<FacturasLite>("InvoiceAlreadyExistsLite", finder);
        }

        /// <summary>
        /// The four sums each read one decimal for one invoice. Which columns are added up is set
        /// in the statement.
        /// </summary>
        public decimal SelectSumAmount(int idFactura)
        {
            return Map.QueryForObject<decimal>("SelectSumAmount", idFactura);
        }

        public decimal SelectSumTaxes(int idFactura)
        {
            return Map.QueryForObject<decimal>("SelectSumTaxes", idFactura);
        }

        public decimal SelectSumTotal(int idFactura)
        {
            return Map.QueryForObject<decimal>("SelectSumTotal", idFactura);
        }

        public decimal SelectSumValorAgregadoUnitario(int idFactura)
        {
            return Map.QueryForObject<decimal>("SelectSumValorAgregadoUnitario", idFactura);
        }

        public IList<FacturasLiteWS> SelectFacturasLiteWS(FacturasLite obj)
        {
            return Map.QueryForList<FacturasLiteWS>("SelectFacturasLiteWS", obj);
        }

        /// <summary>
        /// SelectDefaultLocation returns one Ubicacion from an EntidadFinder, while the four lists
        /// below take an UbicacionFinder.
        /// </summary>
        public Ubicacion SelectDefaultLocation(EntidadFinder finder)
        {
            return Map.QueryForObject<Ubicacion>("SelectDefaultLocation", finder);
        }

        public IList<Ubicacion> SelectCustomerSaleInvoice(UbicacionFinder finder)
        {
            return Map.QueryForList<Ubicacion>("SelectCustomerSaleInvoice", finder);
        }

        public IList<Ubicacion> SelectSupplierPurchaseInvoice(UbicacionFinder finder)
        {
            return Map.QueryForList<Ubicacion>("SelectSupplierPurchaseInvoice", finder);
        }

        public IList<Ubicacion> SelectSupplierSaleCustomerPurchase(UbicacionFinder finder)
        {
            return Map.QueryForList<Ubicacion>("SelectSupplierSaleCustomerPurchase", finder);
        }

        public IList<Ubicacion> SelectPuertoESWS(UbicacionFinder finder)
        {
            return Map.QueryForList<Ubicacion>("SelectPuertoESWS", finder);
        }

        /// <summary>
        /// Matches on the passed object, so any property the statement reads must be set before the
        /// call.
        /// </summary>
        public FacturasLite SelectInvoiceComplete(FacturasLite obj)
        {
            return Map.QueryForObject<FacturasLite>("SelectInvoiceComplete", obj);
        }

        /// <summary>
        /// The new invoice's key is unboxed to int from Map.Insert. A statement that does not yield
        /// an Int32 key makes this cast throw.
        /// </summary>
        public int InsertFacturaLite(FacturasLite obj)
        {
            return (int)Map.Insert("InsertFacturaLite", obj);
        }

        /// <summary>
        /// Three narrow updates, using the StateCityDeliverTo, StateEmisor and StateCityReseptor
        /// statements, sit beside the wider UpdateFacturaLite. Each passes the whole object, and
        /// its statement chooses what to write.
        /// </summary>
        public void UpdateFacturaLiteStateCityDeliverTo(FacturasLite obj)
        {
            Map.Update("UpdateFacturaLiteStateCityDeliverTo", obj);
        }

        public void UpdateFacturaLiteStateEmisor(FacturasLite obj)
        {
            Map.Update("UpdateFacturaLiteStateEmisor", obj);
        }

        public void UpdateFacturaLiteStateCityReseptor(FacturasLite obj)
        {
            Map.Update("UpdateFacturaLiteStateCityReseptor", obj);
        }

        public void UpdateFacturaLite(FacturasLite obj)
        {
            Map.Update("UpdateFacturaLite", obj);
        }

        /// <summary>
        /// These bool reads each take the invoice id alone and return one value from the
        /// statement's result.
        /// </summary>
        public bool SelectInvoiceRelatedImpExpForm(int idFactura)
        {
            return Map.QueryForObject<bool>("SelectInvoiceRelatedImpExpForm", idFactura);
        }

        public bool SelectInvoiceRelatedToPartialShipment(int idFactura)
        {
            return Map.QueryForObject<bool>("SelectInvoiceRelatedToPartialShipment", idFactura);
        }

        /// <summary>
        /// Closing with authorization and cancelling are separate statements that take the whole
        /// object. Each drops the affected-row count.
        /// </summary>
        public void UpdateCloseAndAuthorizeFacturasLite(FacturasLite obj)
        {
            Map.Update("UpdateCloseAndAuthorizeFacturasLite", obj);
        }

        public void UpdateCancelFacturasLite(FacturasLite obj)
        {
            Map.Update("UpdateCancelFacturasLite", obj);
        }

        public bool IsZeroUnitaryPriceFromDetail(int idFactura)
        {
            return Map.QueryForObject<bool>("IsZeroUnitaryPriceFromDetail", idFactura);
        }

        public bool IsHazmat(int idFactura)
        {
            return Map.QueryForObject<bool>("IsHazmat", idFactura);
        }

        public IList<DetallesFacturaLite> SelectInvoiceDetailsLite(FacturasLite obj)
        {
            return Map.QueryForList<DetallesFacturaLite>("SelectInvoiceDetailsLite", obj);
        }

        /// <summary>
        /// The last two reads concern orders rather than invoice headers, each with its own
        /// parameter type.
        /// </summary>
        public IList<OrderLiteWS> SelectOrderLiteWS(OrderLiteWS obj)
        {
            return Map.QueryForList<OrderLiteWS>("SelectOrderLiteWS", obj);
        }

        public IList<DetailOrderLite> SelectOrderItems(OrdenDetalleFinder finder)
        {
            return Map.QueryForList<DetailOrderLite>("SelectOrderItems", finder);
        }
    }
}
