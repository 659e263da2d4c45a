/*
 * Business event raised when a cargo release is opened. It identifies the document by its cargo
 * release id and fills the notification placeholders with the release number, a link to view it,
 * and the name of the user tied to the current login info. FillReplacements reads
 * IdCargoRelease.Value, so the id must be set before replacements are filled.
 */
using System.Collections.Generic;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class CargoReleaseOpened : BusinessEventRuntime
    {
        public int? IdCargoRelease;

        /// <summary>
        /// Returns null when no id is set, so the event then carries no document reference.
        /// </summary>
        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdCargoRelease.HasValue)
            {
                return new DocumentIdentifier
                {

                    IdCargoRelease = IdCargoRelease.Value

                };
            }
            return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            
            LoginInfo loginInfo = GetLoginInfo();
            CargoReleaseBLL cargoReleaseBLL = new CargoReleaseBLL(loginInfo);
            UserBLL userBLL = new UserBLL(loginInfo);
            User user = new User();
            // The user is looked up by the login name of the event's login info, not by anything
            // stored on the cargo release.
            user = userBLL.Select(loginInfo.Login);
            CargoRelease cargoRelease = cargoReleaseBLL.Select(IdCargoRelease.Value);
            replacements.Set("#DocumentNumber#", cargoRelease.Number);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewCargoRelease(cargoRelease.IdCargoRelease, cargoRelease.IdCompany));
            replacements.Set("#UserName#", user.Name);

        }
    }
}
