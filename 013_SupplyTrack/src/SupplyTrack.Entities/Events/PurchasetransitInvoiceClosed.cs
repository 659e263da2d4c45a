/*
 * Builds the placeholder values for a notification that a purchase invoice was closed. The event
 * holds the invoice id and exposes it as the document identifier. It loads the invoice and the
 * logged-in user through BLL objects bound to the event's login, then fills the document number,
 * the view link and the user name.
 */
using System.Collections.Generic;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class PurchasetransitInvoiceClosed : BusinessEventRuntime
    {
        public int? IdPurchaseInvoice;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            return IdPurchaseInvoice.HasValue ? new DocumentIdentifier { IdPurchaseInvoice = IdPurchaseInvoice.Value } : null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo loginInfo = GetLoginInfo();

            FacturaCompraBLL facturaCompraBLL = new FacturaCompraBLL(loginInfo);
            UserBLL userBLL = new UserBLL(loginInfo);
            User user = new User();

            user = userBLL.Select(loginInfo.Login);

            // IdPurchaseInvoice must be set before this runs, because .Value throws
            // InvalidOperationException when it is null.
            FacturaCompra so = facturaCompraBLL.Select(IdPurchaseInvoice.Value);

            replacements.Set("#DocumentNumber#", so.NumeroFactura);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewInvoice(so.IdFactura, so.IdCompania));
            replacements.Set("#UserName#", user.Name);
        }

    }
}
