/*
 * Business event for an authorized purchase invoice. It identifies the invoice by
 * IdPurchaseInvoice and fills the invoice number, a view link, and the name of the user in
 * AutorizadoPor. It also fills the location number when that location is found.
 */
using System.Collections.Generic;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class PurchaseInvoiceAuthorized : BusinessEventRuntime
    {
        public int? IdPurchaseInvoice;

        /// <summary>
        /// Returns null when no id is set, so the event then carries no document reference.
        /// </summary>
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
            FacturaCompraBLL facturaCompraBLL = new FacturaCompraBLL(loginInfo);
            FacturaCompra invoice = facturaCompraBLL.Select(IdPurchaseInvoice.Value);
            UserBLL userBLL = new UserBLL(loginInfo);
            User user = new User();
            // AutorizadoPor is used as the user key; if no user is found, the raw AutorizadoPor
            // value is shown as #UserName# instead.
            user = userBLL.Select(invoice.AutorizadoPor);
            UbicacionBLL ubicacionBLL = new UbicacionBLL(loginInfo);
            Ubicacion location = new Ubicacion();
            location = ubicacionBLL.SelectLocationById(new Ubicacion { IdUbicacion = invoice.IdUbicacion });

            replacements.Set("#DocumentNumber#", invoice.NumeroFactura);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewInvoice(invoice.IdFactura, invoice.IdCompania));

            if (user != null)
            {
                replacements.Set("#UserName#", user.Name);
            }
            else
            {
                replacements.Set("#UserName#", invoice.AutorizadoPor);
            }

            // #GoodLocation# is set only when the location lookup returns a record; otherwise it
            // is left out of the replacements.
            if (location != null)
            {
                replacements.Set("#GoodLocation#", location.NumeroUbicacion);
            }

        }
    }
}
