/*
 * Fills the notification placeholders for a sales invoice event. The identifier links the event to
 * the sales invoice id, and FillReplacements loads that invoice to supply its EDocument value,
 * invoice number and view link.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
	public class SalesInvoiceCOVEGenerated : BusinessEventRuntime
	{
		public int? IdSalesInvoice;

		public override DocumentIdentifier GetDocumentIdentifier() {
            if (IdSalesInvoice.HasValue) {
                return new DocumentIdentifier {
                    IdSalesInvoice = IdSalesInvoice.Value
                };
            }
            return null;
		}

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {

            LoginInfo loginInfo = GetLoginInfo();

            BLL.FacturaVentaBLL facturaVentaBLL = new BLL.FacturaVentaBLL(loginInfo);
            // Requires IdSalesInvoice to be set; reading .Value on a null id throws
            // InvalidOperationException.
            FacturaVenta facturaVenta = facturaVentaBLL.Select(IdSalesInvoice.Value);

            replacements.Set("#NumberofCOVE#", facturaVenta.EDocument);
            replacements.Set("#DocumentNumber#", facturaVenta.NumeroFactura);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewInvoice(facturaVenta.IdFactura, facturaVenta.IdCompania));
        }
	}
}
