/*
 * Represents the event for a purchase invoice with a short part quantity. GetDocumentIdentifier
 * yields a purchase-invoice identifier only when IdPurchaseInvoice is set. FillReplacements loads
 * the invoice under the event's login and fills its number and view link.
 */
using System.Collections.Generic;

using SupplyTrack.Objects;

namespace SupplyTrack.Events
{
    public class PurchaseInvoiceDetailPartQuantityShort : BusinessEventRuntime
    {
        public int? IdPurchaseInvoice;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdPurchaseInvoice != null)
            {
                return new DocumentIdentifier { IdPurchaseInvoice = IdPurchaseInvoice.Value };
            }

            return null;
        }

        public override void FillReplacements(SupplyTrack.Objects.ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo info = GetLoginInfo();
            BLL.FacturaCompraBLL bll = new SupplyTrack.BLL.FacturaCompraBLL(info);
            FacturaCompra doc = bll.Select(IdPurchaseInvoice.Value);

            replacements.Set("#DocumentNumber#", doc.NumeroFactura);
            // The view link uses the invoice's IdFactura and IdCompania from the loaded row.
            replacements.Set("#DocumentURL#", Tools.Urls.Brimelor_ViewInvoice(doc.IdFactura, doc.IdCompania));
        }

    }
}
