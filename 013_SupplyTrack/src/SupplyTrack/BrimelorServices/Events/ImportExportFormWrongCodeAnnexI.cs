/*
 * Describes an event tied to a pedimento and one part. The pedimento is the document identifier,
 * and FillReplacements loads both records to set the part number and link and the pedimento number
 * and link in a notification template.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Tools;
namespace SupplyTrack.Events {
    public class ImportExportFormWrongCodeAnnexI : BusinessEventRuntime {
        public int? IdPedimento;
        /// <summary>
        /// IdParte is not nullable, so an event created without setting it looks up part id 0.
        /// </summary>
        public int IdParte;
        public override DocumentIdentifier GetDocumentIdentifier() {
            if (IdPedimento.HasValue) {
                return new DocumentIdentifier() { IdPedimento = IdPedimento.Value };
            } else {
                return null;
            }
        }
        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required) {
            var l = GetLoginInfo();
            PedimentoBLL pedimentoBLL = new PedimentoBLL(l);
            ParteModeloBLL parteModeloBLL = new ParteModeloBLL(l);

            // IdPedimento must have a value here, or .Value throws even though
            // GetDocumentIdentifier accepts null.
            Pedimento pedimento = pedimentoBLL.Select(IdPedimento.Value);
            ParteModelo parteModelo = parteModeloBLL.Select(IdParte);
            replacements.Set("#PartNumber#", parteModelo.NumeroCompania);
            replacements.Set("#PartURL#", Urls.Brimelor_ViewPart(parteModelo.IdParte, parteModelo.IdCompania));
            replacements.Set("#DocumentNumber#", pedimento.NumeroPedimento);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewImportExportForm(pedimento.IdPrepedimento, pedimento.IdEntidadOperacion));
        }
    }
}
