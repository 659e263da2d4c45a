/*
 * Business event tied to one invoice, identified by IdLogisticInvoice, with null returned while it
 * is unset. FillReplacements loads the invoice through FacturaCompraBLL to fill #DocumentNumber#
 * and #DocumentURL#.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class LogisticBillingServiceDetailsCostDifferentToServiceQuote : BusinessEventRuntime
    {
        public int? IdLogisticInvoice;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            return IdLogisticInvoice.HasValue
                ? new DocumentIdentifier() { IdLogisticInvoice = IdLogisticInvoice.Value } : null;
        }
        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            var li = GetLoginInfo();
            var bll = new FacturaCompraBLL(li);

            var factura = bll.Select(IdLogisticInvoice.Value);

            replacements.Set("#DocumentNumber#", factura.NumeroFactura);
            // The URL uses the loaded invoice's own IdFactura and IdCompania, not the event's id
            // field.
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewInvoice(factura.IdFactura, factura.IdCompania));
        }
    }
}
