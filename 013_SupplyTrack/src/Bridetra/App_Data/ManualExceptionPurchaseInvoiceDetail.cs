/*
 * Business event for a manual exception on a purchase invoice detail line. It identifies the
 * document by the detail id and exposes the ExceptionTrack assigned to the event. The document
 * number and view link are filled from the invoice that owns the detail, so they point at the
 * whole invoice rather than the line.
 */
using System.Collections.Generic;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class ManualExceptionPurchaseInvoiceDetail : BusinessEventRuntime
    {
        public int? IdPurchaseInvoiceDetail;
        public ExceptionTrack exceptionTrack;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdPurchaseInvoiceDetail.HasValue)
            {
                return new DocumentIdentifier
                {

                    IdPurchaseInvoiceDetail = IdPurchaseInvoiceDetail.Value

                };
            }
            return null;
        }

        /// <summary>
        /// Returns the field unchanged, or null when none was set.
        /// </summary>
        public override ExceptionTrack GetExceptionTrack()
        {
            if (exceptionTrack != null)
            {
                return exceptionTrack;
            }
            return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo loginInfo = GetLoginInfo();
            FacturaCompraBLL facturaCompraBLL = new FacturaCompraBLL(loginInfo);
            FacturaDetalleBLL facturaDetalleBLL = new FacturaDetalleBLL(loginInfo);
            // Two lookups are made: the detail supplies IdFactura, which then loads the invoice.
            // IdPurchaseInvoiceDetail must have a value, or .Value throws.
            FacturaDetalle invoiceDetail = facturaDetalleBLL.Select(IdPurchaseInvoiceDetail.Value);
            FacturaCompra invoice = facturaCompraBLL.Select(invoiceDetail.IdFactura);
            replacements.Set("#DocumentNumber#", invoice.NumeroFactura);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewInvoice(invoice.IdFactura, invoice.IdCompania));

        }
    }
}
