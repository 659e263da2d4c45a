/*
 * A business event for one purchase invoice detail that carries an optional ExceptionTrack. It
 * names the detail as its document, hands back the caller-supplied exception track, and fills the
 * message placeholders with the parent invoice's number and a link to that invoice. Both public
 * fields must be set by the caller first.
 */
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class ExceptionNetWeightPurchaseInvoiceDetail : BusinessEventRuntime
    {
        public System.Nullable<int> IdPurchaseInvoiceDetail;
        public ExceptionTrack exceptionTrack;
        
        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdPurchaseInvoiceDetail.HasValue)
                return new DocumentIdentifier
                {
                    IdPurchaseInvoiceDetail = IdPurchaseInvoiceDetail.Value
                };
            return null;
        }
        /// <summary>
        /// Hands back whatever exceptionTrack the caller assigned, or null when none was set.
        /// </summary>
        public override SupplyTrack.Objects.ExceptionTrack GetExceptionTrack()
        {
            if(exceptionTrack != null)
            {
                return this.exceptionTrack;
            }
            return null;
        }
        public override void FillReplacements(ReplacementValues replacements, System.Collections.Generic.IList<Replacement> required)
        {
            LoginInfo login = GetLoginInfo();
            FacturaCompraBLL invoiceBLL = new FacturaCompraBLL(login);
            FacturaDetalleBLL invoiceDetailBLL = new FacturaDetalleBLL(login);
            // The lookup has two steps: the detail is read first, and its IdFactura then gives the
            // parent invoice whose number and link go into the message. Reading .Value throws if
            // IdPurchaseInvoiceDetail is unset.
            FacturaDetalle invoice = invoiceDetailBLL.Select(IdPurchaseInvoiceDetail.Value);
            FacturaCompra purchaseInvoice = invoiceBLL.Select(invoice.IdFactura);
            replacements.Set("#DocumentNumber#", purchaseInvoice.NumeroFactura);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewInvoice(purchaseInvoice.IdFactura, purchaseInvoice.IdCompania));
        }
    }
}
