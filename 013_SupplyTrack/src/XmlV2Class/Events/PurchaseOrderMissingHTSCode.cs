/*
 * Business event for a purchase order that shares its flow with PurchaseOrderCreated.
 * IdPurchaseOrder, when set, identifies the document, and FillReplacements reads the OrdenCompra
 * through the login's BLL to fill the number and view-link tokens.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.BLL;

namespace SupplyTrack.Events
{
    public class PurchaseOrderMissingHTSCode : BusinessEventRuntime
    {
        public int? IdPurchaseOrder;

        public override SupplyTrack.Objects.DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdPurchaseOrder.HasValue)
            {
                return new SupplyTrack.Objects.DocumentIdentifier() { IdPurchaseOrder = IdPurchaseOrder.Value };
            }

            return null;
        }

        public override void FillReplacements(SupplyTrack.Objects.ReplacementValues replacements, System.Collections.Generic.IList<SupplyTrack.Objects.Replacement> required)
        {
            SupplyTrack.Objects.LoginInfo login = this.GetLoginInfo();

            OrdenCompraBLL ordenCompraBLL = new OrdenCompraBLL(login);
            // Reading .Value throws InvalidOperationException when IdPurchaseOrder is null, so it
            // must be assigned first.
            OrdenCompra ordenCompra = ordenCompraBLL.Select(IdPurchaseOrder.Value);

            replacements.Set("#DocumentNumber#", ordenCompra.NumeroOrden);
            replacements.Set("#DocumentURL#", SupplyTrack.Tools.Urls.Brimelor_ViewOrder(ordenCompra.IdOrden, ordenCompra.IdCompania));
        }
    }
}
