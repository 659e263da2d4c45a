/*
 * Business event runtime for a purchase release missing an HTS code. It identifies the release and
 * fills the number and view-link placeholders from the loaded release.
 */
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class PurchaseReleaseMissingHTSCode : BusinessEventRuntime
    {
        #region Specific
        public int? IdRelease;
        #endregion

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            // The local IdRelease is stored in the identifier's IdPurchaseRelease slot.
            if (IdRelease.HasValue)
                return new DocumentIdentifier() { IdPurchaseRelease = IdRelease.Value };
            else return null;
        }
        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            var loginInfo = GetLoginInfo();
            var releaseBll = new ReleaseBLL(loginInfo);
            // IdRelease must be set, since .Value throws on null.
            var release = releaseBll.Select(IdRelease.Value);
            replacements.Set("#DocumentNumber#", release.Number);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewRelease(release.IdRelease,release.IdCompany));
        }
    }
}
