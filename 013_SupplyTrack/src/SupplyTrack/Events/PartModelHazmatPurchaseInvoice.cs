/*
 * Supplies the data for a purchase-invoice business event. GetDocumentIdentifier exposes
 * IdPurchaseInvoice as the event's document key. FillReplacements loads the invoice and the
 * logged-in user, then sets the #DocumentNumber#, #DocumentURL# and #UserName# values.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using IBatisNet.DataMapper.Configuration.Cache.Fifo;
using System.Web;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class PartModelHazmatPurchaseInvoice : BusinessEventRuntime
    {
        /// <summary>
        /// FillReplacements reads .Value, so this has to be set before that call; while it is null,
        /// GetDocumentIdentifier returns null.
        /// </summary>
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
            LoginInfo login = GetLoginInfo();

            FacturaCompraBLL facturaCompraBLL = new FacturaCompraBLL(login);
            UserBLL userBLL = new UserBLL(login);
            User user = new User();
                       
            user = userBLL.Select(login.Login);

            // The invoice number feeds #DocumentNumber#, and its invoice and company ids build the
            // link.
            FacturaCompra factura = facturaCompraBLL.Select(IdPurchaseInvoice.Value);

            replacements.Set("#DocumentNumber#", factura.NumeroFactura);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewInvoice(factura.IdFactura, factura.IdCompania));            
            replacements.Set("#UserName#", user.Name);
        }
    }
}
