// Written for the build: business event raised when a sales invoice is created from a delivery (InvoiceDelivery.asmx
// raises it in a using block once the invoice is saved, as the other events are raised: on Dispose it triggers the
// milestones and notifications of the active business event). No first-commit file holds it; it takes the form of its
// siblings SalesInvoiceCreated / SalesInvoiceCOVERequired. (It replaces the plain object of the same name an earlier
// session had guessed in Added/Objects, which nothing else used.)
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class SalesInvoiceFromDelivery : BusinessEventRuntime
    {
        public int? IdSalesInvoice;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdSalesInvoice.HasValue)
                return new DocumentIdentifier { IdSalesInvoice = IdSalesInvoice.Value };
            return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo loginInfo = GetLoginInfo();
            FacturaVenta facturaVenta = new BLL.FacturaVentaBLL(loginInfo).Select(IdSalesInvoice.Value);

            replacements.Set("#DocumentNumber#", facturaVenta.NumeroFactura);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewInvoice(facturaVenta.IdFactura, facturaVenta.IdCompania));
        }
    }
}
