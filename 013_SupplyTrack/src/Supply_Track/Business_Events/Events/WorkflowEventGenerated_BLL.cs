/*
 * Supplies the placeholder values for a business event about a purchase invoice. The event's
 * document is identified by the invoice id. When replacements are requested, the invoice is loaded
 * and its COVE number, invoice number and view link are set as the values.
 */
using System.Collections.Generic;
using System.Linq;
using Resources;
using SupplyTrack.BLL;
using SupplyTrack.Enums;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class PurchaseInvoiceCOVEGenerated : BusinessEventRuntime
    {
        public int? IdPurchaseInvoice;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            // Without an invoice id the event has no document, so null is returned in place of an
            // identifier.
            if (IdPurchaseInvoice.HasValue)
                return new DocumentIdentifier { IdPurchaseInvoice = IdPurchaseInvoice.Value };
            else return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo loginInfo = GetLoginInfo();
            FacturaCompraBLL facturaCompraBLL = new FacturaCompraBLL(loginInfo);
            // If IdPurchaseInvoice is unset, the .Value here throws InvalidOperationException.
            FacturaCompra l_FacturaCompra = facturaCompraBLL.Select(IdPurchaseInvoice.Value);
            replacements.Set("#NumberofCOVE#", l_FacturaCompra.EDocument);
            replacements.Set("#DocumentNumber#", l_FacturaCompra.NumeroFactura);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewInvoice(l_FacturaCompra.IdFactura, l_FacturaCompra.IdCompania));
        }
    }
}
