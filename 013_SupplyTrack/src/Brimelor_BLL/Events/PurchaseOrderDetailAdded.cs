/*
 * Describes a purchase-order event keyed by IdPurchaseOrder. FillReplacements loads the
 * OrdenCompra with the current login and puts its NumeroOrden and view link into the document
 * placeholders.
 */
using System.Collections.Generic;
using Brimelor.Shared.Utils;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class PurchaseOrderDetailAdded : BusinessEventRuntime
    {
        // параметры

        public int? IdPurchaseOrder;
        public int IdPurchaseOrderDetail;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdPurchaseOrder != null)
            {
                return new DocumentIdentifier
                {
                    IdPurchaseOrder = IdPurchaseOrder
                };
            }
            return null;
        }

        /// <summary>
        /// IdPurchaseOrder must be set, since .Value throws on null; the link is built from the
        /// loaded order's IdOrden and IdCompania.
        /// </summary>
        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo loginInfo = GetLoginInfo();
            OrdenCompraBLL orderBLL = new OrdenCompraBLL(loginInfo);
            OrdenCompra order = orderBLL.Select(IdPurchaseOrder.Value);
            replacements.Set("#DocumentNumber#", order.NumeroOrden);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewOrder(order.IdOrden, order.IdCompania));
        }
    }
}
