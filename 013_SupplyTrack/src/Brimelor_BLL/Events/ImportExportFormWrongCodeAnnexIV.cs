/*
 * Describes a form event that points at one part. FillReplacements loads the Pedimento and the
 * ParteModelo by id, then sets placeholders for the part's company number and view link and for
 * the form's number and view link.
 */
using System.Collections.Generic;
using Brimelor.Shared.Utils;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class ImportExportFormWrongCodeAnnexIV : BusinessEventRuntime
    {
        // параметры

        public int? IdPedimento;
        /// <summary>
        /// Plain int, so a part id that was never set reaches the ParteModelo lookup as 0.
        /// </summary>
        public int IdParte;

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

        /// <summary>
        /// The part link is built from the loaded part's own IdParte and IdCompania, while the form
        /// link comes from the loaded Pedimento; IdPedimento must be set, or .Value throws.
        /// </summary>
        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo loginInfo = GetLoginInfo();
            PedimentoBLL pedimentoBLL = new PedimentoBLL(loginInfo);
            ParteModeloBLL parteBLL = new ParteModeloBLL(loginInfo);
            Pedimento pedimento = pedimentoBLL.Select(IdPedimento.Value);
            ParteModelo parte = parteBLL.Select(IdParte);
            replacements.Set("#PartNumber#",  parte.NumeroCompania);
            replacements.Set("#PartURL#", Urls.Brimelor_ViewPart(parte.IdParte, parte.IdCompania));
            replacements.Set("#DocumentNumber#", pedimento.NumeroPedimento);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewImportExportForm(pedimento.IdPrepedimento, pedimento.IdEntidadOperacion));
        }
    }
}
