/*
 * Business event for an import/export form whose id is set in IdPedimento. GetDocumentIdentifier
 * exposes that id, or null when unset, and FillReplacements loads the pedimento and its operating
 * entity to fill the document number, view URL and company short-name placeholders.
 */
#region Using

using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using IBatisNet.Common.Utilities;

#endregion

namespace SupplyTrack.Events
{
    public class ImportExportFormUrgentRegimeChangeDueDischarge : BusinessEventRuntime
    {
        public int? IdPedimento;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdPedimento.HasValue)
            {
                return new DocumentIdentifier() { IdPedimento = IdPedimento.Value };
            }
            else return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo loginInfo = base.GetLoginInfo();
            SupplyTrack.BLL.PedimentoBLL pedBLL = new SupplyTrack.BLL.PedimentoBLL(loginInfo);
            SupplyTrack.BLL.EntidadBLL entBLL = new SupplyTrack.BLL.EntidadBLL(loginInfo);

            // Assumes IdPedimento is set, unlike GetDocumentIdentifier; a null id makes .Value
            // throw InvalidOperationException.
            SupplyTrack.Objects.Pedimento objPedimento = pedBLL.Select(IdPedimento.Value);

            replacements.Set("#DocumentNumber#", objPedimento.NumeroPedimento);
            replacements.Set("#DocumentURL#", SupplyTrack.Tools.Urls.Brimelor_ViewImportExportForm(objPedimento.IdPrepedimento, objPedimento.IdEntidadOperacion));
            // The company name needs a second lookup, of the entity by the pedimento's
            // IdEntidadOperacion, and uses its NombreCorto.
            replacements.Set("#CompanyName#", entBLL.Select(objPedimento.IdEntidadOperacion).NombreCorto);
        }
    }
}
