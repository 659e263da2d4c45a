/*
 * Business event for an early WMS reception arrival: the identifier carries IdWMS when set, and
 * the replacements use the reception's Number and a view URL from its reception and company ids.
 */
#region Using

using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using IBatisNet.Common.Utilities;

#endregion

namespace SupplyTrack.Events
{
    public class WMSReceptionEarlyArrival : BusinessEventRuntime
    {
        public int? IdWMS;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdWMS.HasValue)
            {
                return new DocumentIdentifier() { IdWMS = IdWMS.Value };
            }
            else return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo loginInfo = base.GetLoginInfo();
            SupplyTrack.BLL.ReceptionBLL WMSBLL = new SupplyTrack.BLL.ReceptionBLL(loginInfo);
            // Assumes IdWMS is set; on null, .Value throws InvalidOperationException.
            SupplyTrack.Objects.Reception objWMS = WMSBLL.Select(IdWMS.Value);

            replacements.Set("#DocumentNumber#", objWMS.Number);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewWMSReception(objWMS.IdReception, objWMS.IdCompany));
        }
    }
}
