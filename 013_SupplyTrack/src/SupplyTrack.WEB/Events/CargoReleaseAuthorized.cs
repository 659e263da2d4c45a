/*
 * Business event for a cargo release: it identifies its document by IdCargoRelease and fills the
 * #DocumentNumber# and #DocumentURL# placeholders from the release it loads.
 */
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.BLL;

namespace SupplyTrack.Events
{
    public class CargoReleaseAuthorized : BusinessEventRuntime
    {
        public int? IdCargoRelease;

        public override SupplyTrack.Objects.DocumentIdentifier GetDocumentIdentifier()
        {
            // Without an id there is no document to point at, so null is returned.
            if (IdCargoRelease.HasValue)
            {
                return new SupplyTrack.Objects.DocumentIdentifier()
                {
                    IdCargoRelease = IdCargoRelease.Value
                };
            }
            return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo logininfo = this.GetLoginInfo();

            CargoReleaseBLL cargoreleaseBLL = new CargoReleaseBLL(logininfo);

            // IdCargoRelease must be set before this call, because .Value on a null id throws
            // InvalidOperationException.
            CargoRelease objCargoRelease = cargoreleaseBLL.Select(IdCargoRelease.Value);
            replacements.Set("#DocumentNumber#", objCargoRelease.Number);
            replacements.Set("#DocumentURL#", SupplyTrack.Tools.Urls.Brimelor_ViewCargoRelease(objCargoRelease.IdCargoRelease, objCargoRelease.IdCompany));
        }
    }
}
