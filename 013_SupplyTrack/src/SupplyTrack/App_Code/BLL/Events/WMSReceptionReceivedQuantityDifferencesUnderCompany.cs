/*
 * Notification event for a WMS reception identified by IdWMS. FillReplacements loads the reception
 * and sets only #DocumentNumber# and a #DocumentURL# link built from its id and company.
 */
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
// using SupplyTrack.Service;
using SupplyTrack.Tools;
using SupplyTrack.Exceptions;

namespace SupplyTrack.Events
{
    public class WMSReceptionReceivedQuantityDifferencesUnderCompany : BusinessEventRuntime
    {
        public int? IdWMS;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdWMS != null)
                return new DocumentIdentifier() { IdWMS = IdWMS.Value };
            else
                return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo login = GetLoginInfo();

            BLL.ReceptionBLL bllres = new BLL.ReceptionBLL(login);


            // IdWMS.Value throws InvalidOperationException when IdWMS is null, so an id must be
            // set before this runs.
            Reception res = bllres.Select(IdWMS.Value);

            replacements.Set("#DocumentNumber#", res.Number);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewWMSReception(res.IdReception, res.IdCompany));

        }
    }

}
