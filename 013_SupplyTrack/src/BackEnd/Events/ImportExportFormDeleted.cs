/*
 * Describes an event tied to one pedimento record: it identifies the record by IdPedimento and
 * fills the number and view-link placeholders from the record loaded through PedimentoBLL.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Tools;
namespace SupplyTrack.Events
{
    public class ImportExportFormDeleted : BusinessEventRuntime
    {
        public int? IdPedimento;
        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdPedimento.HasValue)
            {
                return new DocumentIdentifier() { IdPedimento = IdPedimento.Value };
            }
            else
            {
                return null;
            }
        }
        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            var l = GetLoginInfo();
            PedimentoBLL pedimentoBLL = new PedimentoBLL(l);
            // IdPedimento must have a value here, or .Value throws. The link is built from the
            // loaded record's IdPrepedimento and IdEntidadOperacion, not from IdPedimento.
            Pedimento pedimento = pedimentoBLL.Select(IdPedimento.Value);
            replacements.Set("#DocumentNumber#", pedimento.NumeroPedimento);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewImportExportForm(pedimento.IdPrepedimento, pedimento.IdEntidadOperacion));
        }
    }
}
