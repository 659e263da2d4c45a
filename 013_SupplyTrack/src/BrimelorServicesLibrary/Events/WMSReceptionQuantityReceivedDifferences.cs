/*
 * Ties a business event to a WMS reception through IdWMS. It fills the document number and
 * reception link placeholders from the Reception record.
 */
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class WMSReceptionQuantityReceivedDifferences : BusinessEventRuntime
    {
        public int? IdWMS;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdWMS.HasValue)
            {
                return new DocumentIdentifier { IdWMS = IdWMS.Value };
            }
            else
            {
                return null;
            }
        }

        public override void FillReplacements(ReplacementValues replacements, System.Collections.Generic.IList<Replacement> required)
        {
            LoginInfo login = GetLoginInfo();
            ReceptionBLL recepcion = new ReceptionBLL(login);
            // IdWMS is used as the reception id. .Value throws InvalidOperationException when it
            // is null, a case GetDocumentIdentifier answers with null instead.
            Reception _reception = recepcion.Select(IdWMS.Value);
            replacements.Set("#DocumentNumber#", _reception.Number);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewWMSReception(_reception.IdReception, _reception.IdCompany)); //Url
        }

    }
}
