/*
 * Business event runtime for an authorized pedimento. With IdPedimento set, it identifies the
 * document and fills #DocumentNumber# and #DocumentURL# from the loaded record.
 */
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class ImportExportFormAuthorized : BusinessEventRuntime
    {
        #region Specific
        public int? IdPedimento;
        #endregion

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            // Without an id, no DocumentIdentifier is built and null is returned.
            if (IdPedimento.HasValue)
                return new DocumentIdentifier() { IdPedimento = IdPedimento.Value };
            else return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            var loginInfo = GetLoginInfo();
            var heBll = new PedimentoBLL(loginInfo);

            // IdPedimento must be set, since .Value on a null id throws.
            var HE = heBll.Select(IdPedimento.Value);
            replacements.Set("#DocumentNumber#", HE.NumeroPedimento);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewImportExportForm(HE.IdPrepedimento, HE.IdEntidadOperacion));
        }
    }
}
