/*
 * Business event identified by IdPurchaseInvoice that fills the #-delimited replacement keys with
 * the invoice number, a link to the invoice and the current user's name.
 */
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;


namespace SupplyTrack.Events
{
    public class PurchaseInvoiceCreated : BusinessEventRuntime
    {
        public int? IdPurchaseInvoice;
        




        /// <summary>
        /// Returns null when no invoice id is set, so the event then carries no document reference.
        /// </summary>
        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdPurchaseInvoice != null)
            {
               
                return new DocumentIdentifier()
                {
                    IdPurchaseInvoice = (int)IdPurchaseInvoice
                };
            }
            else
                return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo li = GetLoginInfo();

            SupplyTrack.BLL.FacturaCompraBLL invoiceBLL = new FacturaCompraBLL(li);
            SupplyTrack.BLL.UserBLL userBLL = new UserBLL(li);
            User user = new User();
            user = userBLL.Select(li.Login);

            // The (int) cast throws InvalidOperationException when IdPurchaseInvoice is null, so
            // it must be set before this runs.
            FacturaCompra invoice = invoiceBLL.Select((int)IdPurchaseInvoice);
            replacements.Set("#DocumentNumber#", invoice.NumeroFactura);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewInvoice(invoice.IdFactura, invoice.IdCompania));

            replacements.Set("#UserName#", user.Name);
        }

    }
}
