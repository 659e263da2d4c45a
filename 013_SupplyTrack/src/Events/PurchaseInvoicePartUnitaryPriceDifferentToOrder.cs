/*
 * Represents the event for an invoiced part whose unit price differs from its order. It is
 * identified by the invoice detail alone. FillReplacements loads five records under one login: the
 * invoice detail, then its invoice header and part, and separately the order detail and its order
 * header. From these it fills the invoice number, order number, part number and item.
 */
using System.Collections.Generic;

using SupplyTrack.Objects;

namespace SupplyTrack.Events
{
    public class PurchaseInvoicePartUnitaryPriceDifferentToOrder : BusinessEventRuntime
    {
        public int? IdPurchaseInvoiceDetail;
        /// <summary>
        /// This field is a plain int, so it stays 0 until it is set. It is not part of the document
        /// identifier.
        /// </summary>
        public int IdPurchaseOrderDetail;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdPurchaseInvoiceDetail != null)
            {
                return new DocumentIdentifier {IdPurchaseInvoiceDetail = IdPurchaseInvoiceDetail};
            }
            return null;
        }

        public override void FillReplacements(SupplyTrack.Objects.ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo info = GetLoginInfo();

            BLL.FacturaDetalleCompraBLL factura_detalle_bll = new BLL.FacturaDetalleCompraBLL(info);
            BLL.FacturaCompraBLL factura_bll = new BLL.FacturaCompraBLL(info);
            BLL.OrdenDetalleBLL orden_detalle_bll = new BLL.OrdenDetalleBLL(info);
            BLL.OrdenCompraBLL orden_bll = new BLL.OrdenCompraBLL(info);
            BLL.ParteModeloBLL parte_bll = new BLL.ParteModeloBLL(info);
            // The invoice detail must be loaded first, because its IdFactura and IdParte drive the
            // header and part lookups.
            FacturaDetalleCompra factura_detalle = factura_detalle_bll.Select(IdPurchaseInvoiceDetail.Value);
            FacturaCompra factura = factura_bll.Select(factura_detalle.IdFactura);
            // The order side is reached through IdPurchaseOrderDetail directly, not through the
            // invoice detail.
            OrdenDetalle orden_detalle = orden_detalle_bll.Select(IdPurchaseOrderDetail);
            OrdenCompra orden = orden_bll.Select(orden_detalle.IdOrden);
            ParteModelo parte = parte_bll.Select(factura_detalle.IdParte);

            replacements.Set("#InvoiceNumber#", factura.NumeroFactura);
            // In this event #DocumentNumber# carries the purchase order number, while the invoice
            // number goes to #InvoiceNumber#.
            replacements.Set("#DocumentNumber#", orden.NumeroOrden);
            replacements.Set("#PartNumber#", parte.NumeroCompania);
            replacements.Set("#DocumentItem#", factura_detalle.Item);
        }

    }
}
