/*
 * Business event tied to one Pedimento and identified by IdPedimento, with null returned while it
 * is unset. FillReplacements loads the Pedimento for #DocumentNumber# and for a #DocumentURL#
 * built from its IdPrepedimento and IdEntidadOperacion.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class ImportExportFormInvalidInvoiceSupplierRFC : BusinessEventRuntime
    {
        public int? IdPedimento;
        public string SupplierRFC;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            return IdPedimento.HasValue
                ? new DocumentIdentifier() { IdPedimento = IdPedimento.Value } : null;
        }
        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            var _li = GetLoginInfo();
            var pedBLL = new PedimentoBLL(_li);
            var _bllCO = new OriginCertificateBLL(_li);

            var ped = pedBLL.Select(IdPedimento.Value);

            replacements.Set("#DocumentNumber#", ped.NumeroPedimento);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewImportExportForm(ped.IdPrepedimento, ped.IdEntidadOperacion));

            // #CompanyName# receives the SupplierRFC field exactly as it was assigned on this
            // event; nothing is loaded for it.
            replacements.Set("#CompanyName#", SupplierRFC);
        }
    }
}
