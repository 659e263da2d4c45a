/*
 * Business event for a purchase invoice: it identifies its document by IdPurchaseInvoice and fills
 * the document number, the view URL and the current user's name into the message placeholders.
 */
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.BLL;

namespace SupplyTrack.Events
{
    public class PurchaseInvoiceOpened : BusinessEventRuntime
    {
        public int? IdPurchaseInvoice;

        public override SupplyTrack.Objects.DocumentIdentifier GetDocumentIdentifier()
        {
            // Null is returned when no invoice id is set.
            if (IdPurchaseInvoice.HasValue)
            {
                return new SupplyTrack.Objects.DocumentIdentifier()
                {
                    IdPurchaseInvoice = IdPurchaseInvoice.Value
                };
            }
            return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo logininfo = this.GetLoginInfo();

            FacturaCompraBLL objFacturaCompraBLL = new FacturaCompraBLL(logininfo);
            UserBLL userBLL = new UserBLL(logininfo);

            User user = new User();
            // The user is loaded by the current login so that #UserName# carries that user's name.
            user = userBLL.Select(logininfo.Login);

            // IdPurchaseInvoice must be set, because .Value on a null id throws; the URL is built
            // from the loaded invoice's IdFactura and IdCompania.
            FacturaCompra factura = objFacturaCompraBLL.Select(IdPurchaseInvoice.Value);
            replacements.Set("#DocumentNumber#", factura.NumeroFactura);
            replacements.Set("#DocumentURL#", SupplyTrack.Tools.Urls.Brimelor_ViewInvoice(factura.IdFactura, factura.IdCompania));
            replacements.Set("#UserName#", user.Name);
        }
    }
}
