/*
 * Describes an event tied to a release detail line: the detail id identifies the document, and
 * FillReplacements loads the detail and its parent release to fill the release number, link and
 * confirmed date.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Tools;
namespace SupplyTrack.Events
{
    public class ReleaseEventQuantityConfirmedLessThanRequired : BusinessEventRuntime
    {
        public int? IdReleaseDetail;
        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdReleaseDetail.HasValue)
            {
                return new DocumentIdentifier() { IdReleaseDetail = IdReleaseDetail.Value };
            }
            else
            {
                return null;
            }
        }
        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            var l = GetLoginInfo();
            ReleaseBLL releaseBLL = new ReleaseBLL(l);
            ReleaseDetailBLL releaseDetailBLL = new ReleaseDetailBLL(l);

            // IdReleaseDetail must have a value, or .Value throws. The release itself is found
            // through the detail's IdRelease.
            ReleaseDetail rd = releaseDetailBLL.Select(IdReleaseDetail.Value);
            Release r = releaseBLL.Select(rd.IdRelease);

            replacements.Set("#DocumentNumber#", r.Number);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewRelease(r.IdRelease, r.IdCompany));
            // The date placeholder comes from the detail's ConfirmedDate, not from any date on the
            // parent release.
            replacements.Set("#ReleaseEventDate#", rd.ConfirmedDate);
        }
    }
}
