/*
 * Ties a business event to a pedimento and a part. It fills placeholders with the pedimento key
 * and number, the part's company number, and links to both records.
 */
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System.Collections.Generic;

namespace SupplyTrack.Events
{
    public class ImportExportFormInvoiceRelatedMaterialWithoutAnnexClasification : BusinessEventRuntime
    {
        public int? IdPedimento;
        /// <summary>
        /// IdParte is a plain int, so an unset value is 0 and is passed to the part lookup as it
        /// stands.
        /// </summary>
        public int IdParte;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdPedimento.HasValue)
            {
                return new DocumentIdentifier { IdPedimento = IdPedimento.Value };
            }
            else
            {
                return null;
            }
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo login = GetLoginInfo();
            PedimentoBLL pedimento = new PedimentoBLL(login);
            ParteModeloBLL parte = new ParteModeloBLL(login);
            // The cast throws InvalidOperationException when IdPedimento is null, although
            // GetDocumentIdentifier answers that case with null instead.
            Pedimento _Pedimento = pedimento.Select((int)IdPedimento);
            ParteModelo _PartesModelo = parte.Select(IdParte);
            replacements.Set("#GALDARIOCode#", _Pedimento.ClavePedimento);
            replacements.Set("#PartNumber#", _PartesModelo.NumeroCompania);
            replacements.Set("#PartURL#", Urls.Brimelor_ViewPart(_PartesModelo.IdParte, _PartesModelo.IdCompania));
            replacements.Set("#DocumentNumber#", _Pedimento.NumeroPedimento);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewImportExportForm(_Pedimento.IdPrepedimento, _Pedimento.IdEntidadOperacion)); //Url
        }

    }
}
