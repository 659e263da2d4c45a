/*
 * Business event for a canceled purchase invoice, identified by IdPurchaseInvoice. To fill
 * replacements it loads the invoice and the logged-in user through the business layer. It then
 * sets the document number, a view link built from the invoice and company ids, and the user's
 * name.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Brimelor.Shared.DataAccesLayer;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.BLL;
using Brimelor.Shared.Objects;

namespace SupplyTrack.Events
{
    public class PurchaseInvoiceCanceled : BusinessEventRuntime
    {
        public Nullable<int> IdPurchaseInvoice;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdPurchaseInvoice.HasValue) return new DocumentIdentifier() { IdPurchaseInvoice = IdPurchaseInvoice.Value };
            return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            var li = GetLoginInfo();
            var Factura = new FacturaCompraBLL(li);
            var uBLL = new UserBLL(li);

            var us = new User();
            // The User created above is replaced by the result of the lookup by the login name.
            us = uBLL.Select(li.Login);
            // IdPurchaseInvoice must be set, because .Value throws on an empty Nullable.
            var item = Factura.Select(IdPurchaseInvoice.Value);
               

            replacements.Set("#DocumentNumber#", item.NumeroFactura);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewInvoice(item.IdFactura, item.IdCompania));
            replacements.Set("#UserName#", us.Name);
        }
    }
}
