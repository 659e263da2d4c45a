/*
 * Business event keyed by IdReleaseDetail that fills the #-delimited replacement keys with the
 * release number, a link to the release and the detail's confirmed date.
 */
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;


namespace SupplyTrack.Events
{
    public class ReleaseEventQuantityConfirmedGreaterThanRequired : BusinessEventRuntime
    {
        public int? IdReleaseDetail;


        

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdReleaseDetail != null)
            {

                return new DocumentIdentifier()
                {
                    IdReleaseDetail = (int)IdReleaseDetail
                };
            }
            else
                return null;
        }

        public override void  FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo li = GetLoginInfo();

            SupplyTrack.BLL.ReleaseBLL releaseBLL = new ReleaseBLL(li);
            SupplyTrack.BLL.ReleaseDetailBLL releaseDetailBLL = new ReleaseDetailBLL(li);

            // The detail is read first because the release id comes from it. A null
            // IdReleaseDetail makes the (int) cast throw InvalidOperationException.
            ReleaseDetail releaseDetail = releaseDetailBLL.Select((int)IdReleaseDetail);
            Release release = releaseBLL.Select(releaseDetail.IdRelease);
            
            replacements.Set("#DocumentNumber#", release.Number);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewRelease(release.IdRelease, release.IdCompany));
            // The date is the detail's ConfirmedDate, not a value taken from the release.
            replacements.Set("#ReleaseEventDate#", releaseDetail.ConfirmedDate);
        }

        
    }
}
