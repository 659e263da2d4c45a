/*
 * Business event for a closed international logistic billing. The logistic invoice id serves as
 * document identifier when set. FillReplacements loads the purchase invoice it names to fill the
 * document number and a view-invoice URL.
 */
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System.Collections.Generic;
using SupplyTrack.Events;
using SupplyTrack.BLL;
using System.ServiceModel;
using System.Collections;

namespace SupplyTrack.Events
{
    public class LogisticBillingInternationalClosed : SupplyTrack.Events.BusinessEventRuntime
    {
        public int? IdLogisticInvoice;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdLogisticInvoice.HasValue)
            {
                return new DocumentIdentifier() { IdLogisticInvoice = this.IdLogisticInvoice.Value };
            }
            else
            {
                return null;
            }
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo li = this.GetLoginInfo();
            FacturaCompraBLL bll = new FacturaCompraBLL(li);
            // The logistic invoice id is looked up as a FacturaCompra; a null IdLogisticInvoice
            // makes .Value throw.
            FacturaCompra fc = bll.Select(IdLogisticInvoice.Value);

            replacements.Set("#DocumentNumber#", fc.NumeroFactura);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewInvoice(fc.IdFactura, fc.IdCompania));
        }
    }
}
