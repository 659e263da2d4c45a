// Written for the build: business event raised when a fiscal purchase invoice is created (FacturaCompraBLL,
// FacturaBLL, Servicios/PurchaseInvoice); no first-commit file holds it. Same form as PurchaseFiscalInvoiceCanceled.
using System.Collections.Generic;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class PurchaseFiscalInvoiceCreated : BusinessEventRuntime
    {
        /// <summary>
        /// Must be set before FillReplacements runs: GetDocumentIdentifier tolerates null, but
        /// FillReplacements reads Value and throws InvalidOperationException when it is null.
        /// </summary>
        public int? IdPurchaseInvoice;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdPurchaseInvoice != null)
                return new DocumentIdentifier { IdPurchaseInvoice = IdPurchaseInvoice.Value };
            // Without an invoice id the event carries no document identifier.
            return null;
        }

        /// <summary>
        /// Sets all three placeholders whatever the required list holds: the invoice number, a link
        /// built from the invoice and company ids, and the logged-in user's name.
        /// </summary>
        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            // Both BLLs share this login, which also supplies the user looked up for the name.
            LoginInfo login = GetLoginInfo();
            FacturaCompraBLL facturaCompraBLL = new FacturaCompraBLL(login);
            UserBLL userBLL = new UserBLL(login);
            User user = userBLL.Select(login.Login);
            FacturaCompra facturaCompra = facturaCompraBLL.Select(IdPurchaseInvoice.Value);
            replacements.Set("#DocumentNumber#", facturaCompra.NumeroFactura);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewInvoice(facturaCompra.IdFactura, facturaCompra.IdCompania));
            replacements.Set("#UserName#", user.Name);
        }
    }
}
