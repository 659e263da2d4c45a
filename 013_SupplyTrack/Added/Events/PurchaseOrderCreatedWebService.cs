// Written for the build: business event raised when a purchase order is created through the web service
// (OrdenCompraBLL); no first-commit file holds it. Same form as PurchaseOrderCreated.
using System.Collections.Generic;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class PurchaseOrderCreatedWebService : BusinessEventRuntime
    {
        public int? IdPurchaseOrder;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdPurchaseOrder.HasValue)
                return new DocumentIdentifier { IdPurchaseOrder = IdPurchaseOrder.Value };
            return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo login = GetLoginInfo();
            OrdenCompraBLL ordenCompraBLL = new OrdenCompraBLL(login);
            OrdenCompra ordenCompra = ordenCompraBLL.Select(IdPurchaseOrder.Value);
            replacements.Set("#DocumentNumber#", ordenCompra.NumeroOrden);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewOrder(ordenCompra.IdOrden, ordenCompra.IdCompania));
        }
    }
}
