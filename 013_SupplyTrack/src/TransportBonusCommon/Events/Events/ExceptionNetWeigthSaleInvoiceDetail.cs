/*
 * Describes a business event raised for one sale invoice detail. The detail id becomes the event's
 * document identifier, and the stored exception track is handed back as is. FillReplacements loads
 * the detail, then its parent invoice, to fill the number and link placeholders.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class ExceptionNetWeigthSaleInvoiceDetail : BusinessEventRuntime
    {
        public Int32? IdSaleInvoiceDetail;
        public ExceptionTrack exceptionTrack;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            // With no id set, null is returned rather than an identifier carrying a default id.
            return IdSaleInvoiceDetail.HasValue
                ?
                    new DocumentIdentifier
                    {
                        IdSalesInvoiceDetail = IdSaleInvoiceDetail.Value
                    }
                : null;
        }

        public override ExceptionTrack GetExceptionTrack()
        {
            return exceptionTrack != null
                ?
                    exceptionTrack
                : null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo LoginInfo = this.GetLoginInfo();
            FacturaVentaBLL boInvoice = new FacturaVentaBLL(LoginInfo);
            FacturaDetalleBLL boSaleInvoiceDetail = new FacturaDetalleBLL(LoginInfo);
            // Value throws if the id was never set. The detail is loaded first because only it
            // carries the parent invoice id.
            FacturaDetalle invoiceDetail = boSaleInvoiceDetail.Select(this.IdSaleInvoiceDetail.Value);
            FacturaVenta invoice = boInvoice.Select(invoiceDetail.IdFactura);

            replacements.Set("#DocumentNumber#", invoice.NumeroFactura);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewInvoice(invoice.IdFactura, invoice.IdCompania));

        }
    }
}
