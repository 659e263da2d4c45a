// Written for the build: business event raised when a transit purchase invoice is canceled (FacturaBLL, next to
// PurchaseFiscalInvoiceCanceled and PurchaseInvoiceCanceled); no first-commit file holds it. Same form as
// PurchasetransitInvoiceCreated.
using System.Collections.Generic;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class PurchasetransitInvoiceCanceled : BusinessEventRuntime
    {
        public int? IdPurchaseInvoice;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdPurchaseInvoice.HasValue)
                return new DocumentIdentifier { IdPurchaseInvoice = IdPurchaseInvoice.Value };
            return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo login = GetLoginInfo();
            FacturaCompraBLL facturaCompraBLL = new FacturaCompraBLL(login);
            UserBLL userBLL = new UserBLL(login);
            User user = userBLL.Select(login.Login);
            FacturaCompra fac = facturaCompraBLL.Select(IdPurchaseInvoice.Value);
            replacements.Set("#DocumentNumber#", fac.NumeroFactura);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewInvoice(fac.IdFactura, fac.IdCompania));
            replacements.Set("#UserName#", user.Name);
        }
    }
}
