/*
 * Business event for a logistic invoice. GetDocumentIdentifier ties the notification to
 * IdLogisticInvoice when it is set. FillReplacements loads the FacturaCompra through the login's
 * BLL and sets the document number and a view link built from the invoice's own id and company.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.BLL;

namespace SupplyTrack.Events
{
    public class LogisticBillingInternationalCreated : BusinessEventRuntime
    {
        public int? IdLogisticInvoice;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdLogisticInvoice.HasValue)
            {
                return new DocumentIdentifier() { IdLogisticInvoice = IdLogisticInvoice.Value };
            }

            return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo login = GetLoginInfo();
            FacturaCompraBLL invoceBLL = new FacturaCompraBLL(login);
            // Throws InvalidOperationException if IdLogisticInvoice was left null.
            FacturaCompra invoice = invoceBLL.Select(IdLogisticInvoice.Value);

            replacements.Set("#DocumentNumber#", invoice.NumeroFactura);
            replacements.Set("#DocumentURL#", SupplyTrack.Tools.Urls.Brimelor_ViewInvoice(invoice.IdFactura, invoice.IdCompania));
        }
    }
}
