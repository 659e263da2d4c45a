/*
 * Describes an event tied to one logistic invoice: the invoice id identifies the document, and
 * FillReplacements loads it as a FacturaCompra to set its number and a view link.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Tools;
namespace SupplyTrack.Events
{
    public class LogisticBillingNotRelatedToServiceQuote : BusinessEventRuntime
    {
        public int? IdLogisticInvoice;
        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdLogisticInvoice.HasValue)
            {
                return new DocumentIdentifier() { IdLogisticInvoice = IdLogisticInvoice.Value };
            }
            else
            {
                return null;
            }
        }
        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            var l = GetLoginInfo();
            FacturaCompraBLL facturaCompraBLL = new FacturaCompraBLL(l); 
            // IdLogisticInvoice is the FacturaCompra key and must have a value, or .Value throws.
            // The link uses the loaded record's IdFactura and IdCompania.
            FacturaCompra facturaCompra = facturaCompraBLL.Select(IdLogisticInvoice.Value);

            replacements.Set("#DocumentNumber#", facturaCompra.NumeroFactura);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewInvoice(facturaCompra.IdFactura, facturaCompra.IdCompania));
        }
    }
}
