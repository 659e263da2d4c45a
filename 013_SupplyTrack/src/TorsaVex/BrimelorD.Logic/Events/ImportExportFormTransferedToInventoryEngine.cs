/*
 * Backs a business event tied to one record whose id is held in IdPedimento. GetDocumentIdentifier
 * reports that id, and FillReplacements loads the record through PedimentoBLL under the current
 * login, then fills the #DocumentNumber# and #DocumentURL# placeholders from it.
 */
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class ImportExportFormTransferedToInventoryEngine : BusinessEventRuntime
    {
        public int? IdPedimento = null;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            // An unset IdPedimento yields null, so no document identifier is attached to the
            // event.
            if (IdPedimento != null)
            {
                return new DocumentIdentifier()
                {
                    IdPedimento = IdPedimento.Value
                };
            }

            return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo loginInfo = GetLoginInfo();

            PedimentoBLL ImportExportBLL = new PedimentoBLL(loginInfo);

            // Throws InvalidOperationException if IdPedimento was never set.
            Pedimento PedimentoData = ImportExportBLL.Select(IdPedimento.Value);
            
            replacements.Set("#DocumentNumber#", PedimentoData.NumeroPedimento);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewImportExportForm
                (PedimentoData.IdPrepedimento,PedimentoData.IdEntidadOperacion));
        }
    }
}
