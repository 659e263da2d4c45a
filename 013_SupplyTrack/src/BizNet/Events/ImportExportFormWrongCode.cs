/*
 * Business event tied to one Pedimento that only supplies the document identifier, which is null
 * while IdPedimento is unset; FillReplacements sets no placeholders.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;


namespace SupplyTrack.Events
{
    public class ImportExportFormWrongCode : BusinessEventRuntime
    {
        public int? IdPedimento;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            return IdPedimento.HasValue
                ? new DocumentIdentifier() { IdPedimento = IdPedimento.Value } : null;
        }
        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
        }
    }
}
