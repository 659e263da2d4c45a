/*
 * Describes an event tied to a sales invoice detail line. FillReplacements loads that line and its
 * invoice, a separately given sales order detail and its order, and the invoiced part, then sets
 * the invoice number, order number, part number and item placeholders.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
namespace SupplyTrack.Events
{
    public class SalesInvoicePartUnitaryPriceDifferentToOrder : BusinessEventRuntime
    {
        public int? IdSalesInvoiceDetail;
        /// <summary>
        /// Not nullable and independent of the invoice line: callers must set it to the matching
        /// order detail, or id 0 is looked up.
        /// </summary>
        public int IdSalesOrderDetail;
        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if ( IdSalesInvoiceDetail.HasValue ) {
                return new DocumentIdentifier() { IdSalesInvoiceDetail = IdSalesInvoiceDetail.Value };
            } else {
                return null;
            }
        }
        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            var l = GetLoginInfo();
            FacturaVentaBLL facturaVentaBLL = new FacturaVentaBLL(l);
            UserBLL uBLL = new UserBLL(l);
            User u = new User();
            FacturaDetalleBLL facturaDetalleBLL = new FacturaDetalleBLL(l);
            FacturaDetalle facturaDetalle = new FacturaDetalle();
            OrdenVentaBLL ordenVentaBLL = new OrdenVentaBLL(l);
            OrdenDetalleBLL ordenDetalleBLL = new OrdenDetalleBLL(l);
            ParteModeloBLL parteModeloBLL = new ParteModeloBLL(l);

            u = uBLL.Select(l.Login);
            // The (int) cast throws InvalidOperationException when IdSalesInvoiceDetail is null.
            // The invoice and the part both come from this line's IdFactura and IdParte.
            facturaDetalle = facturaDetalleBLL.Select((int)IdSalesInvoiceDetail);
            FacturaVenta facturaVenta = facturaVentaBLL.Select(facturaDetalle.IdFactura);
            // The order is reached only through IdSalesOrderDetail, so #DocumentNumber# reflects
            // whichever order detail the caller supplied.
            OrdenDetalle ordenDetalle = ordenDetalleBLL.Select(IdSalesOrderDetail);
            OrdenVenta ordenVenta = ordenVentaBLL.Select(ordenDetalle.IdOrden);
            ParteModelo parteModelo = parteModeloBLL.Select(facturaDetalle.IdParte);

            replacements.Set("#InvoiceNumber#", facturaVenta.NumeroFactura);
            replacements.Set("#DocumentNumber#", ordenVenta.NumeroOrden);
            replacements.Set("#PartNumber#", parteModelo.NumeroCompania);
            replacements.Set("#DocumentItem#", facturaDetalle.Item);
        }
    }
}
