/*
 * Describes an event on a logistic invoice, keyed by IdLogisticInvoice. FillReplacements loads the
 * invoice as a FacturaCompra and puts its NumeroFactura and view link into the #DocumentNumber#
 * and #DocumentURL# placeholders.
 */
using System.Collections.Generic;
using Brimelor.Shared.Utils;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class LogisticBillingNationalClosed : BusinessEventRuntime
    {
        // параметры

        public int? IdLogisticInvoice;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdLogisticInvoice != null)
            {
                return new DocumentIdentifier
                {
                    IdLogisticInvoice = IdLogisticInvoice
                };
            }
            return null;
        }

        /// <summary>
        /// IdLogisticInvoice must be set, since .Value throws when it is null; the link uses the
        /// IdFactura and IdCompania of the loaded invoice.
        /// </summary>
        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo loginInfo = GetLoginInfo();
            FacturaCompraBLL invoiceBLL = new FacturaCompraBLL(loginInfo);
            FacturaCompra invoice = invoiceBLL.Select(IdLogisticInvoice.Value);
            replacements.Set("#DocumentNumber#", invoice.NumeroFactura);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewInvoice(invoice.IdFactura, invoice.IdCompania));
        }
    }


}
