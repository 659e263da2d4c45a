/*
 * Backs a business event tied to one purchase invoice whose id is held in IdPurchaseInvoice.
 * GetDocumentIdentifier reports that id. FillReplacements loads the invoice through
 * FacturaCompraBLL and a user through UserBLL, both under the same login, to fill the
 * #DocumentNumber#, #DocumentURL# and #UserName# placeholders.
 */
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class PurchaseInvoiceClosed : BusinessEventRuntime
    {
        public int? IdPurchaseInvoice = null;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            // An unset IdPurchaseInvoice yields null, so no document identifier is attached to the
            // event.
            if (IdPurchaseInvoice != null)
            {
                return new DocumentIdentifier()
                {
                    IdPurchaseInvoice = IdPurchaseInvoice.Value
                };
            }

            return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo loginInfo = GetLoginInfo();

            FacturaCompraBLL PurchaseBLL = new FacturaCompraBLL(loginInfo);

            UserBLL UsrBLL = new UserBLL(loginInfo);
            User UserInformation = new User();
            // The user is found by the session's login, so #UserName# comes from the current
            // session rather than from the invoice.
            UserInformation = UsrBLL.Select(loginInfo.Login);


            // Throws InvalidOperationException if IdPurchaseInvoice was never set.
            FacturaCompra FacturaCompraData = PurchaseBLL.Select(IdPurchaseInvoice.Value);

            replacements.Set("#DocumentNumber#", FacturaCompraData.NumeroFactura);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewInvoice(
                FacturaCompraData.IdFactura,
                FacturaCompraData.IdCompania)
                );

            replacements.Set("#UserName#", UserInformation.Name);
        }
    }
}
