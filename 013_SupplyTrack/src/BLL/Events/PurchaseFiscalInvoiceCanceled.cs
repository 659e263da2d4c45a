/*
 * Business event for a canceled purchase invoice, identified by IdPurchaseInvoice.
 * FillReplacements loads the invoice and the logged-in user to fill the invoice number, a link to
 * the invoice view and the user's name.
 */
using System.Collections.Generic;
using System.Linq;
using Brimelor.ServerTools.Logs;
using Brimelor.Shared.Tools;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Logic;
using SupplyTrack.BLL;
using SupplyTrack.Objects.SearchResult;
using SupplyTrack.Objects.SearchFilter;
using SupplyTrack.Resources;
using Brimelor.ServerTools.Emails;
using Brimelor.ServerTools.BusinessEvents;
using SupplyTrack.Shared.Communication;
using System.Xml.XPath;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class PurchaseFiscalInvoiceCanceled : BusinessEventRuntime
    {
        public int? IdPurchaseInvoice;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdPurchaseInvoice != null)
                return new DocumentIdentifier { IdPurchaseInvoice = IdPurchaseInvoice.Value };
            return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo login = GetLoginInfo();
            FacturaCompraBLL facturaCompraBLL = new FacturaCompraBLL(login);
            UserBLL userBLL = new UserBLL(login);
            User user = new User();
            // The #UserName# value comes from the user record of the current login, not from
            // anything stored on the invoice.
            user = userBLL.Select(login.Login);
            // IdPurchaseInvoice must be set here; .Value throws when it is null, whereas
            // GetDocumentIdentifier just returns null.
            FacturaCompra facturaCompra = facturaCompraBLL.Select(IdPurchaseInvoice.Value);
            replacements.Set("#DocumentNumber#", facturaCompra.NumeroFactura);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewInvoice(facturaCompra.IdFactura, facturaCompra.IdCompania));
            replacements.Set("#UserName#", user.Name);
        }
    }
}
