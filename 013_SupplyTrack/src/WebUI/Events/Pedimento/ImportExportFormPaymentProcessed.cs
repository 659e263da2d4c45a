/*
 * Business event tied to one pedimento: GetDocumentIdentifier identifies it by IdPedimento, and
 * FillReplacements loads that pedimento to fill the document number and view URL placeholders.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.BLL;

namespace SupplyTrack.Events
{
    public class ImportExportFormPaymentProcessed : BusinessEventRuntime
    {
        public int? IdPedimento;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdPedimento.HasValue)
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
            LoginInfo logInfo = GetLoginInfo();
            PedimentoBLL formBLL = new PedimentoBLL(logInfo);
            // IdPedimento must be set here; Value on an empty nullable throws
            // InvalidOperationException, whereas GetDocumentIdentifier returns null in that case.
            Pedimento form = formBLL.Select(IdPedimento.Value);
            replacements.Set("#DocumentNumber#", form.NumeroPedimento);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewImportExportForm(form.IdPrepedimento, form.IdEntidadOperacion));
        }
    }
}
