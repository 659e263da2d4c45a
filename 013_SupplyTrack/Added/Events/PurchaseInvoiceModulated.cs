// Written for the build: business event raised when a purchase invoice is modulated (FacturaBLL, next to
// SalesInvoiceModulated for sales invoices); no first-commit file holds it. Same form as SalesInvoiceModulated.
using System.Collections.Generic;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class PurchaseInvoiceModulated : BusinessEventRuntime
    {
        public int? IdPurchaseInvoice;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            return IdPurchaseInvoice != null ? new DocumentIdentifier { IdPurchaseInvoice = IdPurchaseInvoice.Value } : null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo login = GetLoginInfo();
            FacturaCompraBLL facturaCompraBLL = new FacturaCompraBLL(login);
            UserBLL userBLL = new UserBLL(login);
            User user = userBLL.Select(login.Login);
            FacturaCompra factura = facturaCompraBLL.Select(IdPurchaseInvoice.Value);
            replacements.Set("#DocumentNumber#", factura.NumeroFactura);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewInvoice(factura.IdFactura, factura.IdCompania));
            replacements.Set("#UserName#", user.Name);
        }
    }
}
