// Written for the build: a purchase invoice read by its id comes with its part lines (Detalles) and service lines
// (DetallesServicios with their taxes, which Pag_AddPurchaseInvoice totals and CalculateInvoice recalculates), each part line
// with the order lines it bills (DetallesOrdenes, which the page's rows read), as the original map's
// nested list gave them (the IBatisNet stand-in has no nested selects); Pop_AddPreformaInvoices makes an invoice from
// the lines of the proformas it reads this way; and its carrier documents (DocumentosTransporte: the transport documents
// whose packing lists carry its lines, DocumentoTransporteDAL by IdFactura), which Show_Invoice's grdCarrierDocument lists.
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public partial class FacturaCompraBLL
    {
        public override FacturaCompra Select(int id)
        {
            FacturaCompra invoice = base.Select(id);
            if (invoice != null && invoice.Detalles == null)
                invoice.Detalles = new FacturaDetalleCompraDAL { Map = mapper }.Select(new FacturaDetalleFinder { IdFactura = id });
            if (invoice != null)
                foreach (FacturaDetalleCompra detail in invoice.Detalles) detail.DetallesOrdenes = detail.DetallesOrdenes ?? SelectRelationsPurchaseOrdersDetails(detail.IdDetalleFactura, -1, false);
            if (invoice != null && (invoice.DetallesServicios == null || invoice.DetallesServicios.Count == 0))
                invoice.DetallesServicios = SelectServiceDetails(id);
            if (invoice != null)
                invoice.DocumentosTransporte = new DocumentoTransporteDAL { Map = mapper }.Select(new DocumentoTransporteFinder { IdFactura = id });
            return invoice;
        }
    }
}
