/*
 * Builds the placeholder values for a notification about a sales order created from an invoice. It
 * loads the order by the event's id and sets only the document number and the view link, with no
 * user name.
 */
using System.Collections.Generic;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class SalesOrderCreatedFromInvoice : BusinessEventRuntime
    {
        public int? IdSalesOrder;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            return IdSalesOrder.HasValue ? new DocumentIdentifier { IdSalesOrder = IdSalesOrder.Value } : null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required )
        {
            LoginInfo loginInfo = GetLoginInfo();
            OrdenVentaBLL ordenVentaBLL = new OrdenVentaBLL(loginInfo);

            // IdSalesOrder must hold a value here, or .Value throws.
            OrdenVenta so = ordenVentaBLL.Select(IdSalesOrder.Value);

            replacements.Set("#DocumentNumber#", so.NumeroOrden);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewOrder(so.IdOrden, so.IdCompania));
        }

    }
}
