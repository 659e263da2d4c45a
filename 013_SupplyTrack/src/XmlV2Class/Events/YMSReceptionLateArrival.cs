/*
 * Business event for a YMS reception. IdYMS, when set, becomes the document identifier, and
 * FillReplacements loads the YMSReception through the login's BLL to fill the number and view-link
 * tokens.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.BLL;

namespace SupplyTrack.Events
{
    public class YMSReceptionLateArrival : BusinessEventRuntime
    {
        public int? IdYMS;

        public override SupplyTrack.Objects.DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdYMS.HasValue)
            {
                return new SupplyTrack.Objects.DocumentIdentifier() { IdYMS = IdYMS.Value };
            }

            return null;
        }

        public override void FillReplacements(SupplyTrack.Objects.ReplacementValues replacements, System.Collections.Generic.IList<SupplyTrack.Objects.Replacement> required)
        {
            SupplyTrack.Objects.LoginInfo login = this.GetLoginInfo();

            YMSReceptionBLL ymsReceptionBLL = new YMSReceptionBLL(login);
            // IdYMS must be set; .Value on null throws InvalidOperationException.
            YMSReception ymsReception = ymsReceptionBLL.Select(IdYMS.Value);

            // The reception's own IdYMSReception fills #DocumentNumber#, and the link pairs it
            // with the record's IdCompany.
            replacements.Set("#DocumentNumber#", ymsReception.IdYMSReception);
            replacements.Set("#DocumentURL#", SupplyTrack.Tools.Urls.Brimelor_ViewYMSReception(ymsReception.IdYMSReception, ymsReception.IdCompany));
        }
    }
}
