/*
 * Ties a business event to a logistic purchase invoice. It returns no identifier when
 * IdLogisticInvoice is unset; otherwise it fills the document number and invoice link placeholders
 * from the FacturaCompra record.
 */
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class LogisticBillingWithPremiumFreight : BusinessEventRuntime
    {
        public int? IdLogisticInvoice;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdLogisticInvoice.HasValue)
            {
                return new DocumentIdentifier { IdLogisticInvoice = IdLogisticInvoice.Value };
            }
            else
            {
                return null;
            }
        }

        public override void FillReplacements(ReplacementValues replacements, System.Collections.Generic.IList<Replacement> required)
        {
            LoginInfo login = GetLoginInfo();
            FacturaCompraBLL factura = new FacturaCompraBLL(login);
            // IdLogisticInvoice.Value throws InvalidOperationException if the id is null, so it
            // must be set before replacements are filled.
            FacturaCompra _factura = factura.Select(IdLogisticInvoice.Value);
            replacements.Set("#DocumentNumber#", _factura.NumeroFactura);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewInvoice(_factura.IdFactura, _factura.IdCompania)); //Url
        }

    }
}
