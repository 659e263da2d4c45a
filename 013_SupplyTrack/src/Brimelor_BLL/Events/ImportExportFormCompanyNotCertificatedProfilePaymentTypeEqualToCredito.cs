/*
 * Describes a business event tied to one import/export form, the Pedimento record.
 * GetDocumentIdentifier keys the event to IdPedimento. FillReplacements loads the record with the
 * current login, sets the #DocumentNumber# and #DocumentURL# placeholders from it and copies the
 * two GALDARIO fields straight into two more placeholders.
 */
using System.Collections.Generic;
using Brimelor.Shared.Utils;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class ImportExportFormCompanyNotCertificatedProfilePaymentTypeEqualToCredito : BusinessEventRuntime
    {
        // параметры

        public int? IdPedimento;
        public string GALDARIOPaymentType;
        public string GALDARIOCustomsProfile;
        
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
        /// IdPedimento must be set before this runs, since .Value throws InvalidOperationException
        /// on a null id; the payment-type field fills the #CatalogueName# token.
        /// </summary>
        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo loginInfo = GetLoginInfo();
            PedimentoBLL pedimentoBLL = new PedimentoBLL(loginInfo);
            Pedimento pedimento = pedimentoBLL.Select(IdPedimento.Value);
            replacements.Set("#DocumentNumber#", pedimento.NumeroPedimento);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewImportExportForm(pedimento.IdPrepedimento, pedimento.IdEntidadOperacion));
            replacements.Set("#CatalogueName#",GALDARIOPaymentType );
            replacements.Set("#GALDARIOCustomsProfile#",GALDARIOCustomsProfile );
        }
    }


}
