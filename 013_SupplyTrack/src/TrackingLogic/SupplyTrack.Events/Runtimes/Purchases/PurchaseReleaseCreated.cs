/*
 * Business event runtime for a newly created purchase release. It identifies the release and fills
 * the number and link placeholders. When it is raised with FromWS true, it names the planner of
 * the release's part as the responsible person instead of the base default.
 */
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class PurchaseReleaseCreated : BusinessEventRuntime
    {
        #region Specific
        public int? IdPurchaseRelease;
        /// <summary>
        /// Defaults to false, so the planner lookup in GetResponsible runs only when the raiser
        /// sets it.
        /// </summary>
        public bool FromWS = false;
        #endregion

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdPurchaseRelease.HasValue)
                return new DocumentIdentifier() { IdPurchaseRelease = IdPurchaseRelease.Value };
            else return null;
        }

        public override string GetResponsible()
        {
            if (FromWS && IdPurchaseRelease.HasValue)
            {
                var releaseOutputBll = new ReleaseBLL(this.GetLoginInfo());
                var releaseBe = releaseOutputBll.Select(IdPurchaseRelease.Value);
                var partXSup = releaseOutputBll.SelectPartRelatedToRelease(releaseBe.IdRelease);

                // A null or empty planner id falls back to the base responsible, as does any call
                // with FromWS false or with no release id.
                if (!string.IsNullOrEmpty(partXSup.IdPlanner))
                {
                    return partXSup.IdPlanner;
                }
                else
                {
                    return base.GetResponsible();
                }
            }
            else
            {
                return base.GetResponsible();
            }
        }
        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            var loginInfo = GetLoginInfo();
            var releaseBll = new ReleaseBLL(loginInfo);
            // IdPurchaseRelease must be set, since .Value throws on null.
            var release = releaseBll.Select(IdPurchaseRelease.Value);
            replacements.Set("#DocumentNumber#", release.Number);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewRelease(release.IdRelease,release.IdCompany));
        }
    }
}
