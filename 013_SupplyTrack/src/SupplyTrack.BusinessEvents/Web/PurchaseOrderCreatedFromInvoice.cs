/*
 * Business event for a purchase order created from an invoice: it identifies the document by
 * IdPurchaseOrder, and it fills the #DocumentNumber# and #DocumentURL# replacements from the
 * loaded order.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
	public class PurchaseOrderCreatedFromInvoice : BusinessEventRuntime
	{
		public int? IdPurchaseOrder;

		public override DocumentIdentifier GetDocumentIdentifier()
		{
			if (this.IdPurchaseOrder != null)
			{
				DocumentIdentifier identifier = new DocumentIdentifier();
				identifier.IdPurchaseOrder = this.IdPurchaseOrder.Value;
				return identifier;
			}
			else
			{
				return null;
			}
		}

		public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
		{
			LoginInfo login = this.GetLoginInfo();
			SupplyTrack.BLL.OrdenCompraBLL bll = new SupplyTrack.BLL.OrdenCompraBLL(login);

			// Reading .Value requires IdPurchaseOrder to be set; with a null id this line throws
			// InvalidOperationException.
			OrdenCompra Order = bll.Select(this.IdPurchaseOrder.Value);
			replacements.Set("#DocumentNumber#", Order.NumeroOrden);
			replacements.Set("#DocumentURL#", Urls.Brimelor_ViewOrder(Order.IdOrden, Order.IdCompania));
		}
	}
}
