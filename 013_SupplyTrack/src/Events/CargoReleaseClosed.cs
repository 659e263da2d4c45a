/*
 * Represents the event raised when a cargo release is closed. GetDocumentIdentifier links the
 * event to a cargo release only when IdCargoRelease is set. FillReplacements loads that release
 * under the event's login and fills the document number and view-link placeholders.
 */
using System.Collections.Generic;

using SupplyTrack.Objects;

namespace SupplyTrack.Events
{
    public class CargoReleaseClosed : BusinessEventRuntime
    {
        public int? IdCargoRelease;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdCargoRelease != null)
            {
                return new DocumentIdentifier { IdCargoRelease = IdCargoRelease.Value };
            }

            return null;
        }

        public override void FillReplacements(SupplyTrack.Objects.ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo info = GetLoginInfo();
            BLL.CargoReleaseBLL bll = new SupplyTrack.BLL.CargoReleaseBLL(info);
            // IdCargoRelease.Value throws InvalidOperationException when the id is null, so the id
            // must be set before replacements are filled.
            CargoRelease doc = bll.Select(IdCargoRelease.Value);
    
            replacements.Set("#DocumentNumber#", doc.Number);
            replacements.Set("#DocumentURL#", Tools.Urls.Brimelor_ViewCargoRelease(doc.IdCargoRelease, doc.IdCompany));
        }

    }
}
