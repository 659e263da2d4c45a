/*
 * Defines a business event for a customs form identified by IdPedimento. GetDocumentIdentifier
 * returns null when no id is set, and FillReplacements loads the form to fill the #DocumentNumber#
 * and #DocumentURL# placeholders.
 */
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System.Collections.Generic;
namespace SupplyTrack.Events
{
    public class ImportExportFormProcessedByCustoms : BusinessEventRuntime
    {
        /// <summary>
        /// Id Pedimento
        /// </summary>
        public int? IdPedimento;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdPedimento.HasValue)
            {
                return new DocumentIdentifier
                {
                    IdPedimento = IdPedimento.Value
                };
            }
            else
                return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            var login = this.GetLoginInfo(); var pedimentoBLL = new PedimentoBLL(login);
            // Assumes IdPedimento has a value; reading .Value on an empty nullable throws
            // InvalidOperationException, unlike GetDocumentIdentifier, which returns null in that
            // case.
            var pedimento = pedimentoBLL.Select(IdPedimento.Value);
            replacements.Set("#DocumentNumber#", pedimento.NumeroPedimento);
            // The view link is built from the form's prepedimento id and operating entity id, not
            // from IdPedimento itself.
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewImportExportForm(pedimento.IdPrepedimento, pedimento.IdEntidadOperacion));
        }
    }
}
