/*
 * Business event raised when an import/export form has linked invoices without a COVE. Its
 * document identifier is the pedimento, when IdPedimento is set. FillReplacements loads both the
 * pedimento and the invoice through the login's BLLs to fill the invoice and document numbers and
 * their view URLs.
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
    public class ImportExportFormLinkedInvoicesWithoutCOVE : SupplyTrack.Events.BusinessEventRuntime
    {
        public int? IdPedimento;
        public int IdFactura;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            // With no pedimento id the event has no document identifier, and null is returned.
            if (IdPedimento.HasValue)
            {
                return new DocumentIdentifier() { IdPedimento = this.IdPedimento.Value };
            }
            else
            {
                return null;
            }
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {


            LoginInfo li = this.GetLoginInfo();

            PedimentoBLL bll = new PedimentoBLL(li);
            FacturaBLL BLLFac = new FacturaBLL(li);

            // IdPedimento.Value throws InvalidOperationException when IdPedimento is null, so this
            // method needs it set even though GetDocumentIdentifier allows null.
            Pedimento Ped = bll.Select(IdPedimento.Value);
            Factura Fac = BLLFac.Select(IdFactura);

            replacements.Set("#InvoiceNumber#", Fac.NumeroFactura);
            replacements.Set("#InvoiceURL#", Urls.Brimelor_ViewInvoice(Fac.IdFactura, Fac.IdContrato));
            replacements.Set("#DocumentNumber#", Ped.NumeroPedimento);
            // The document link is built from the pedimento's IdPrepedimento and
            // IdEntidadOperacion, not from the pedimento's own id.
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewImportExportForm(Ped.IdPrepedimento, Ped.IdEntidadOperacion));
        }
    }
}
