/*
 * Business event runtime for an early yard reception arrival. It identifies the reception by IdYMS
 * and fills the number and view-link placeholders from the loaded reception.
 */
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Tools;


namespace SupplyTrack.Events
{
    public class YMSReceptionEarlyArrival : BusinessEventRuntime
    {
        #region Specific
        public int? IdYMS;
        #endregion

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdYMS.HasValue)
                return new DocumentIdentifier() { IdYMS = IdYMS.Value };
            else return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            var loginInfo = GetLoginInfo();
            var YMSBLL = new YMSReceptionBLL(loginInfo);
            var YMS = YMSBLL.Select(IdYMS.Value);
            // The reception's own id serves as its document number. IdYMS must be set, since
            // .Value throws on null.
            replacements.Set("#DocumentNumber#", YMS.IdYMSReception);



            replacements.Set("#DocumentURL#", SupplyTrack.Tools.Urls.Brimelor_ViewYMSReception(YMS.IdYMSReception, YMS.IdCompany));
        }
    }
}
