/*
 * Describes the event raised for a cargo release: it reports the release id as its document
 * identifier, and it fills the #DocumentNumber# and #DocumentURL# placeholders by loading the
 * release and building its view link.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Tools;
namespace SupplyTrack.Events
{
    public class CargoReleaseCreated : BusinessEventRuntime
    {
        public int? IdCargoRelease;
        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdCargoRelease.HasValue)
            {
                return new DocumentIdentifier() { IdCargoRelease = IdCargoRelease.Value };
            }
            else
            {
                return null;
            }
        }
        public override void FillReplacements( ReplacementValues replacements, IList<Replacement> required) {
            var l = GetLoginInfo();
            CargoReleaseBLL cargoReleaseBLL = new CargoReleaseBLL( l );
            // IdCargoRelease must be set before this runs, because .Value throws when it is null;
            // GetDocumentIdentifier is the only member here that tolerates a null id.
            CargoRelease r = cargoReleaseBLL.Select(IdCargoRelease.Value);
            replacements.Set( "#DocumentNumber#", r.Number );
            replacements.Set( "#DocumentURL#", Urls.Brimelor_ViewCargoRelease( r.IdCargoRelease, r.IdCompany ) );
        }
    }
}
