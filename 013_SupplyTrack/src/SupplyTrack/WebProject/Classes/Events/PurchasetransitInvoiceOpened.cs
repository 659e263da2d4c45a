/*
 * Builds the notification data for a purchase invoice event. GetDocumentIdentifier ties the event
 * to the invoice id when one is set. FillReplacements loads that invoice and the logged-in user's
 * record to fill the document number, view link and user name placeholders.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
	public class PurchasetransitInvoiceOpened : BusinessEventRuntime
	{
        public int? IdPurchaseInvoice;

		public override DocumentIdentifier GetDocumentIdentifier()
		{
            if (IdPurchaseInvoice.HasValue)
            {
                return new DocumentIdentifier
                {
                    IdPurchaseInvoice = IdPurchaseInvoice.Value
                };
            }
            return null;
		}

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo loginInfo = GetLoginInfo();
            BLL.FacturaCompraBLL facturaCompraBLL = new BLL.FacturaCompraBLL(loginInfo);
            BLL.UserBLL userBLL = new BLL.UserBLL(loginInfo);

            User user = new User();
            user = userBLL.Select(loginInfo.Login);

            // IdPurchaseInvoice must be set before this runs, because reading .Value on a null id
            // throws InvalidOperationException, even though GetDocumentIdentifier accepts a null
            // id and returns null.
            FacturaCompra facturaCompra = facturaCompraBLL.Select(IdPurchaseInvoice.Value);

            replacements.Set("#DocumentNumber#", facturaCompra.NumeroFactura);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewInvoice(facturaCompra.IdFactura, facturaCompra.IdCompania));
            replacements.Set("#UserName#", user != null ? user.Name : loginInfo.Login);
        }
	}
}
