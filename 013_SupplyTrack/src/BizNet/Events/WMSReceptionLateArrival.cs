/*
 * Business event tied to one reception, identified by IdWMS, with null returned while it is unset.
 * FillReplacements loads the reception through ReceptionBLL to fill #DocumentNumber# and
 * #DocumentURL#.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class WMSReceptionLateArrival : BusinessEventRuntime
    {
        public int? IdWMS;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            return IdWMS.HasValue
                ? new DocumentIdentifier() { IdWMS = IdWMS.Value } : null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            var li = this.GetLoginInfo();
            var wmsBLL = new ReceptionBLL(li);

            // IdWMS must be set; it is used as the reception id for ReceptionBLL.Select.
            var wms = wmsBLL.Select(IdWMS.Value);

            replacements.Set("#DocumentNumber#", wms.Number);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewWMSReception(wms.IdReception, wms.IdCompany));
        }
    }
}
