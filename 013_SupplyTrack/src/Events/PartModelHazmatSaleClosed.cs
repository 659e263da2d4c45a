/*
 * Describes a business event tied to one sales invoice. GetDocumentIdentifier exposes the invoice
 * as the event's document, and FillReplacements loads that invoice and the logged-in user through
 * the BLL classes to fill three placeholders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;

namespace SupplyTrack.Events
{
    public class PartModelHazmatSaleClosed : BusinessEventRuntime
    {
        public Int32? IdSalesInvoice;

        /// <summary>
        /// Returns null when IdSalesInvoice is unset, so the event carries no document; otherwise
        /// it returns a new identifier holding only the invoice id.
        /// </summary>
        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (this.IdSalesInvoice.HasValue)
            {
                DocumentIdentifier document = new DocumentIdentifier();
                document.IdSalesInvoice = this.IdSalesInvoice.Value;
                return document;
            }
            return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo login = this.GetLoginInfo();
            SupplyTrack.BLL.FacturaVentaBLL salebll = new SupplyTrack.BLL.FacturaVentaBLL(login);
            SupplyTrack.BLL.UserBLL userbll = new SupplyTrack.BLL.UserBLL(login);
            SupplyTrack.Objects.User user = new SupplyTrack.Objects.User();
            user = userbll.Select(login.Login);
            // IdSalesInvoice must be set here; Nullable.Value throws InvalidOperationException
            // when it is null.
            SupplyTrack.Objects.FacturaVenta sale = salebll.Select(this.IdSalesInvoice.Value);

            replacements.Set("#DocumentNumber#", sale.NumeroFactura);
            replacements.Set("#UserName#", user.Name);
            replacements.Set("#DocumentURL#", SupplyTrack.Tools.Urls.Brimelor_ViewInvoice(sale.IdFactura, sale.IdCompania));
        }
    }
}
