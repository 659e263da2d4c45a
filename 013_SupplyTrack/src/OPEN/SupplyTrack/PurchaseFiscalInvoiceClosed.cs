/*
 * Business event raised for a purchase invoice, carrying the invoice id. GetDocumentIdentifier
 * exposes that id, or null when none is set. FillReplacements loads the invoice and the logged-in
 * user through business-layer classes built from the current login. It then fills the document
 * number, view URL and user name placeholders.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class PurchaseFiscalInvoiceClosed : BusinessEventRuntime
    {

        public Int32? IdPurchaseInvoice;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdPurchaseInvoice.HasValue)
            {
                return new DocumentIdentifier { IdPurchaseInvoice = IdPurchaseInvoice.Value };
            }
            else
                return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {

            // The same login is passed to both business objects so the invoice and user lookups
            // run under the current session.
            LoginInfo login = this.GetLoginInfo();

            FacturaCompraBLL facturaCompraBLL = new FacturaCompraBLL(login);

            UserBLL userBLL = new UserBLL(login);

            var userResult = new SupplyTrack.Objects.User();
            userResult = userBLL.Select(login.Login);


            // IdPurchaseInvoice must be set before this runs; Value throws
            // InvalidOperationException when it is null.
            var resul = facturaCompraBLL.Select(IdPurchaseInvoice.Value);


            replacements.Set("#DocumentNumber#", resul.NumeroFactura);
            // The view URL needs both the invoice id and its company id, taken from the loaded
            // invoice rather than from the event.
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewInvoice(resul.IdFactura, resul.IdCompania));
            replacements.Set("#UserName#", userResult.Name);

        }


    }
}
