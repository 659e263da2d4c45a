/*
 * Builds the placeholder values for a notification that a sales invoice was opened. The event's
 * invoice id becomes its document identifier. The invoice and the current user are loaded under
 * the event's login, and they supply the document number, the view link and the user name.
 */
using System.Collections.Generic;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class SalesInvoiceOpened : BusinessEventRuntime
    {
        public int? IdSalesInvoice;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            return IdSalesInvoice.HasValue ? new DocumentIdentifier { IdSalesInvoice = IdSalesInvoice.Value } : null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo loginInfo = GetLoginInfo();

            FacturaVentaBLL facturaVentaBLL = new FacturaVentaBLL(loginInfo);
            UserBLL userBLL = new UserBLL(loginInfo);
            User user = new User();

            user = userBLL.Select(loginInfo.Login);

            // IdSalesInvoice must have a value, or .Value throws before any replacement is set.
            FacturaVenta so = facturaVentaBLL.Select(IdSalesInvoice.Value);

            replacements.Set("#DocumentNumber#", so.NumeroFactura);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewInvoice(so.IdFactura, so.IdCompania));
            replacements.Set("#UserName#", user.Name);
        }

    }
}
