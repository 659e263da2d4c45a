/*
 * Represents the event for an authorized purchase order. GetDocumentIdentifier returns an order
 * identifier only when IdPurchaseOrder is set. FillReplacements loads the order under the event's
 * login and fills its number and a view link built from the order and company ids.
 */
using System.Collections.Generic;

using SupplyTrack.Objects;

namespace SupplyTrack.Events
{
    public class PurchaseOrderAuthorized : BusinessEventRuntime
    {
        public int? IdPurchaseOrder;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdPurchaseOrder != null)
            {
                return new DocumentIdentifier { IdPurchaseOrder = IdPurchaseOrder };
            }

            return null;
        }

        public override void FillReplacements(SupplyTrack.Objects.ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo info = GetLoginInfo();
            BLL.OrdenCompraBLL bll = new SupplyTrack.BLL.OrdenCompraBLL(info);
            // IdPurchaseOrder.Value throws InvalidOperationException when the id is null.
            OrdenCompra doc = bll.Select(IdPurchaseOrder.Value);

            replacements.Set("#DocumentNumber#", doc.NumeroOrden);
            replacements.Set("#DocumentURL#", Tools.Urls.Brimelor_ViewOrder(doc.IdOrden, doc.IdCompania));
        }

    }
}
