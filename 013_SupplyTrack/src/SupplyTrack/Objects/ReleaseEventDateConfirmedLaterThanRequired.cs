/*
 * Business event for a release line whose confirmed date is later than required. It is tied to the
 * release line. FillReplacements loads the line and then its parent release, and fills the release
 * number, release URL and confirmed date.
 */
using System;
using System.Collections.Generic;
using Objects = SupplyTrack.Objects;
using BLL = SupplyTrack.BLL;
// using SupplyTrack.Enum;
using SupplyTrack.Exceptions;
// using SupplyTrack.Constants;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class ReleaseEventDateConfirmedLaterThanRequired : BusinessEventRuntime
    {

        public Nullable<System.Int32> IdReleaseDetail;

        public override Objects.DocumentIdentifier GetDocumentIdentifier()
        {
            // Returns null when no release line id was set.
            if (IdReleaseDetail != null)
            {
                return new Objects.DocumentIdentifier()
                {
                    IdReleaseDetail = IdReleaseDetail.Value
                };
            }

            return null;
        }

        public override void FillReplacements(Objects.ReplacementValues replacements, IList<Objects.Replacement> required)
        {
            Objects.LoginInfo lInfo = this.GetLoginInfo();

            BLL.ReleaseBLL releaseBLL = new BLL.ReleaseBLL(lInfo);
            BLL.ReleaseDetailBLL releasedetailBLL = new BLL.ReleaseDetailBLL(lInfo);

            // Two-step lookup: the line supplies IdRelease, which gives the release for the number
            // and URL.
            Objects.ReleaseDetail det = releasedetailBLL.Select(IdReleaseDetail.Value);

            Objects.Release releaseE = releaseBLL.Select(det.IdRelease);

            replacements.Set("#DocumentNumber#", releaseE.Number);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewRelease(releaseE.IdRelease, releaseE.IdCompany));
            // ConfirmedDate is passed as it stands, so its display depends on how
            // ReplacementValues formats it.
            replacements.Set("#ReleaseEventDate#", det.ConfirmedDate);



        }
    }

}
