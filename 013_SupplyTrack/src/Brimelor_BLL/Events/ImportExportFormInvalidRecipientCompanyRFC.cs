/*
 * Keys an import/export form event to its IdPedimento through GetDocumentIdentifier.
 */
using System.Collections.Generic;
using Brimelor.Shared.Utils;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class ImportExportFormInvalidRecipientCompanyRFC : BusinessEventRuntime
    {
        // параметры

        public int? IdPedimento;

       
        /// <summary>
        /// Returns null when IdPedimento is unset, and otherwise an identifier that carries only
        /// that id.
        /// </summary>
        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdPedimento != null)
            {
                return new DocumentIdentifier
                {
                    IdPedimento = IdPedimento
                };
            }
            return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
        }
    }
}
