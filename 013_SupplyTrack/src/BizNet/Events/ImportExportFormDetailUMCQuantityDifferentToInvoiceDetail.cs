/*
 * Business event tied to one Pedimento. GetDocumentIdentifier returns null until IdPedimento is
 * set. FillReplacements loads the Pedimento and fills #DocumentNumber#, plus a #DocumentURL# built
 * from its IdPrepedimento and IdEntidadOperacion.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class ImportExportFormDetailUMCQuantityDifferentToInvoiceDetail : BusinessEventRuntime
    {
        public int? IdPedimento;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            return IdPedimento.HasValue
                ? new DocumentIdentifier() { IdPedimento = IdPedimento.Value } : null;
        }
        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            var li = GetLoginInfo();
            var pedBLL = new PedimentoBLL(li);

            // IdPedimento must be set here, because .Value on an empty nullable throws.
            var ped = pedBLL.Select(IdPedimento.Value);

            replacements.Set("#DocumentNumber#", ped.NumeroPedimento);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewImportExportForm(ped.IdPrepedimento, ped.IdEntidadOperacion));
        }
    }
}
