/*
 * Represents the event for a pedimento whose ML values differ from its M3 values.
 * GetDocumentIdentifier returns a pedimento identifier only when IdPedimento is set.
 * FillReplacements loads the pedimento under the event's login and fills its number and view link.
 */
using System.Collections.Generic;

using SupplyTrack.Objects;

namespace SupplyTrack.Events
{
    public class ImportExportFormMLValuesDifferentsToM3Values : BusinessEventRuntime
    {
        public int? IdPedimento;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdPedimento != null)
            {
                return new DocumentIdentifier { IdPedimento = IdPedimento.Value };
            }

            return null;
        }

        public override void FillReplacements(SupplyTrack.Objects.ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo info = GetLoginInfo();
            BLL.PedimentoBLL bll = new SupplyTrack.BLL.PedimentoBLL(info);
            Pedimento doc = bll.Select(IdPedimento.Value);

            replacements.Set("#DocumentNumber#", doc.NumeroPedimento);
            // The link is built from the pedimento's IdPrepedimento and IdEntidadOperacion, not
            // from IdPedimento itself.
            replacements.Set("#DocumentURL#", Tools.Urls.Brimelor_ViewImportExportForm(doc.IdPrepedimento, doc.IdEntidadOperacion));
        }

    }
}
