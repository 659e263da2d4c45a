// Written for the build: no first-commit file holds DocumentBLO. Pop_ServiceDetailPurchaseInvDet.aspx.cs passes
// (int)DocumentBLO.TipoDocumento.ServiceOrder with the IdFactura of a purchase invoice to
// FacturaBLL.isDocumentRelatedToAnotherInvoiceOfTheSameSupplier (ST_IsDocumentRelatedToSCMInvoice). The number is the
// IdTipoDocumento a service detail related to a purchase invoice carries (RelFacturaDetalleServicioDocumento): 4, as
// InvoiceServiceDetailBLL.insertServiceDetailPurchaseInvoice, FacturaDetalleServicioBLL.SelectRelationsInvoices and
// Out_AddPurchaseInvoiceServiceDetails write it (see also Added/Factura/DocumentTypeEnums.cs, Documents.PurchaseInvoice).
namespace SupplyTrack.BLL
{
    public static class DocumentBLO
    {
        /// <summary>Document types a service invoice line is related to (IdTipoDocumento).</summary>
        public enum TipoDocumento
        {
            /// <summary>The purchase invoice (service order) the service detail is charged against.</summary>
            ServiceOrder = 4
        }
    }
}
