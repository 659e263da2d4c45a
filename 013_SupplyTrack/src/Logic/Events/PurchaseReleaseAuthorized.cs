/*
 * Business event for an authorized purchase release: the identifier carries IdPurchaseRelease when
 * set, and the replacements take the release's Number and a view URL built from its release and
 * company ids.
 */
#region Using

using SupplyTrack.Objects;
using System.Collections.Generic;
using IBatisNet.Common.Utilities;

#endregion

namespace SupplyTrack.Events
{
    public class PurchaseReleaseAuthorized : BusinessEventRuntime
    {
        public int? IdPurchaseRelease;


        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdPurchaseRelease.HasValue)
            {
                return new DocumentIdentifier { IdPurchaseRelease = IdPurchaseRelease.Value };
            }
            else return null;
        }


        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo loginInfo = base.GetLoginInfo();
            SupplyTrack.BLL.ReleaseBLL blReleaseBLL = new SupplyTrack.BLL.ReleaseBLL(loginInfo);
            
            // Requires IdPurchaseRelease to be set, since .Value throws InvalidOperationException
            // on null, whereas GetDocumentIdentifier just returns null.
            SupplyTrack.Objects.Release objRelease = blReleaseBLL.Select(IdPurchaseRelease.Value);

            replacements.Set("#DocumentNumber#", objRelease.Number);
            replacements.Set("#DocumentURL#", SupplyTrack.Tools.Urls.Brimelor_ViewRelease(objRelease.IdRelease, objRelease.IdCompany));
        }
    }
}
