/*
 * Business event keyed on a Pedimento. IdPedimento, when set, becomes the document identifier, and
 * FillReplacements loads that record to supply its number and a view link. The link is built from
 * the record's IdPrepedimento and IdEntidadOperacion, not from IdPedimento itself.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.BLL;

namespace SupplyTrack.Events
{
    public class ImportExportFormWithoutOriginCertificate : BusinessEventRuntime
    {
        public int? IdPedimento;

        public override SupplyTrack.Objects.DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdPedimento.HasValue)
            {
                return new SupplyTrack.Objects.DocumentIdentifier() { IdPedimento = IdPedimento.Value };
            }

            return null;
        }
        
        public override void FillReplacements(SupplyTrack.Objects.ReplacementValues replacements, System.Collections.Generic.IList<SupplyTrack.Objects.Replacement> required)
        {
            SupplyTrack.Objects.LoginInfo login = this.GetLoginInfo();
            
            PedimentoBLL pedimentoBLL = new PedimentoBLL(login);
            FacturaBLL invoiceBLL = new FacturaBLL(login);
            
            // IdPedimento must be set here; reading .Value on a null id throws
            // InvalidOperationException.
            Pedimento pedimento = pedimentoBLL.Select(IdPedimento.Value);
           
            replacements.Set("#DocumentNumber#", pedimento.NumeroPedimento);
            replacements.Set("#DocumentURL#", SupplyTrack.Tools.Urls.Brimelor_ViewImportExportForm(pedimento.IdPrepedimento, pedimento.IdEntidadOperacion));
        }
    }
}
