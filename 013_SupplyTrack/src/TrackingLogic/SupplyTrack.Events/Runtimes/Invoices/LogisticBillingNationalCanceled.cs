/*
 * Business event runtime for a cancelled logistic invoice. It identifies the invoice by
 * IdLogisticInvoice and fills the number and view-link placeholders from the purchase invoice
 * record loaded by that id.
 */
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class LogisticBillingNationalCanceled : BusinessEventRuntime
    {
        #region Specific
        public int? IdLogisticInvoice;
        #endregion

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdLogisticInvoice.HasValue)
                return new DocumentIdentifier() { IdLogisticInvoice = IdLogisticInvoice.Value };
            else return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            var loginInfo = GetLoginInfo();
            var facturaBLL = new FacturaCompraBLL(loginInfo);

            // IdLogisticInvoice must hold a value here, because .Value throws on null;
            // GetDocumentIdentifier returns null instead.
            var factura = facturaBLL.Select(IdLogisticInvoice.Value);
            replacements.Set("#DocumentNumber#", factura.NumeroFactura);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewInvoice(factura.IdFactura, factura.IdCompania));
        }
    }
}
