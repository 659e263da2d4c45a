/*
 * Search control for cargo releases, built on the generic search base. It wires the search button
 * to open a pop-up search page whose URL carries the validate button's UniqueID, a one-letter
 * release type and extra pop-up parameters, plus the typed reference number read at click time.
 * Lookups by id or by number go through CargoReleaseBLL.SelectHeader with the base's finder: one
 * match is returned, several raise a validation error, none gives null. Fill copies a found
 * release into the labels, the text box and the base's ObjectId and SupplyTrackObject.
 */
using System;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using System.Collections.Generic;
using System.Web.UI.HtmlControls;
using System.ComponentModel;
using System.Web.UI.WebControls;

namespace SupplyTrack.WEB.UserControls
{
    public partial class SupplyTrackSearchCargoRelease : SupplyTrackSearchControl<CargoRelease, CargoReleaseFinder>
    {
        public SupplyTrackSearchCargoRelease()
        {
            // Stores All in view state; the getter's Purchase fallback applies only when that
            // entry is absent.
            Type = SupplyTrackSearchCargoReleaseType.All;
        }

        [EditorBrowsable(EditorBrowsableState.Always)]
        [DefaultValue(SupplyTrackSearchCargoReleaseType.All)]
        public SupplyTrackSearchCargoReleaseType Type
        {
            get { return (SupplyTrackSearchCargoReleaseType) (ViewState["Type"] ?? SupplyTrackSearchCargoReleaseType.Purchase); }
            set { ViewState["Type"] = value; }
        }

        protected override void LoadChildControlsAttributes()
        {
            base.LoadChildControlsAttributes();

            String parameters = string.Empty;
            String popUpParametersString = GetPopUpParametersString();
            String cargoReleaseTypeString = GetCargoReleaseTypeString();
            // Example: Type Sale with no pop-up parameters gives
            // ".../Pop_SearchCargoRelease.aspx?controlClientId=<ValidateButton.UniqueID>&Type=S";
            // Type is always appended because GetCargoReleaseTypeString never returns an empty
            // string.
            parameters = ResolveUrl("~/WEB/Forms/Pop_SearchCargoRelease.aspx") +
                         "?controlClientId=" + ValidateButton.UniqueID +
                         (cargoReleaseTypeString != String.Empty ? ("&Type=" + cargoReleaseTypeString) : String.Empty) +
                         (popUpParametersString != String.Empty ? ("&" + popUpParametersString) : String.Empty);

            // Wraps the URL in a client call that reads the reference text box with jQuery when
            // clicked and appends &filterParam only when the box is not empty.
            parameters = "searchSupplyTrackObject('" + parameters + "' + (($('#" + txtReferenceNumber.ClientID + "').val() != '') ? ('&filterParam=' + $('#" + txtReferenceNumber.ClientID + "').val()) : ''), 'searchCargoRelease', '700', '500')";

            // Any SearchButtonOnClientClick script from the base runs first, then the pop-up call.
            SearchButton.Attributes.Add("onclick", SearchButtonOnClientClick + parameters);
        }

        protected override CargoRelease GetSupplyTrackObject(int id)
        {
            try
            {
                LoginInfo loginInfo = GetLoginInfo();
                var cargoReleaseBll = new CargoReleaseBLL(loginInfo);
                CargoReleaseFinder finder = GetFinder();
                // The lookup by id also restricts the finder to the current login and company; the
                // lookup by number sets only the company.
                finder.IdCargoRelease = id;
                finder.IdCompany = loginInfo.IdCompany;
                finder.Login = loginInfo.Login;
                IList<CargoRelease> cargoReleaseList;
                try
                {
                    cargoReleaseList = cargoReleaseBll.SelectHeader(finder);
                }
                catch (Exception exception)
                {
                    throw exception;
                }
                // Exactly one header is returned; more than one raises a validation exception; an
                // empty or null list yields null.
                if (cargoReleaseList != null && cargoReleaseList.Count == 1)
                    return cargoReleaseList[0];
                else if (cargoReleaseList != null && cargoReleaseList.Count > 1)
                    throw new SupplyTrackValidationException(Resources.Errors.SeveralCargoReleasesWithTheSameNumberFound);
                else
                    return null;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        protected override CargoRelease GetSupplyTrackObject(String referenceNumber)
        {
            try
            {
                LoginInfo loginInfo = GetLoginInfo();
                var cargoReleaseBll = new CargoReleaseBLL(loginInfo);
                CargoReleaseFinder finder = GetFinder();
                finder.Number = referenceNumber;
                finder.IdCompany = loginInfo.IdCompany;
                IList<CargoRelease> cargoReleaseList;
                try
                {
                    cargoReleaseList = cargoReleaseBll.SelectHeader(finder);
                }
                catch (Exception exception)
                {
                    throw exception;
                }
                // Same outcome rule as the lookup by id: one match is returned, duplicates of a
                // number raise the validation error, none gives null.
                if (cargoReleaseList != null && cargoReleaseList.Count == 1)
                    return cargoReleaseList[0];
                else if (cargoReleaseList != null && cargoReleaseList.Count > 1)
                    throw new SupplyTrackValidationException(Resources.Errors.SeveralCargoReleasesWithTheSameNumberFound);
                else
                    return null;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        public override void Fill(CargoRelease cargoRelease)
        {
            if (cargoRelease != null)
            {
                lblDate.Text = cargoRelease.Date.ToString();
                lblLocation.Text = cargoRelease.Location;
                txtReferenceNumber.Text = cargoRelease.Number;
                // ObjectId and SupplyTrackObject keep the selection in the base control alongside
                // the displayed number.
                ObjectId = cargoRelease.IdCargoRelease;
                SupplyTrackObject = cargoRelease;
            }
            else
            {
                // A null release throws instead of clearing the display.
                throw new ArgumentNullException("The cargo release can not be null.");
            }
        }

        protected override void ClearData()
        {
            // Only the two labels are cleared; the reference number text box is left as it is.
            lblLocation.Text = string.Empty;
            lblDate.Text = string.Empty;
        }

        private string GetCargoReleaseTypeString()
        {
            // Maps the type to the letter sent as the pop-up's Type parameter: Purchase to P, Sale
            // to S, and All or any other value to X.
            switch (Type)
            {
                case SupplyTrackSearchCargoReleaseType.Purchase:
                    return "P";
                case SupplyTrackSearchCargoReleaseType.Sale:
                    return "S";
                case SupplyTrackSearchCargoReleaseType.All:
                default:
                    return "X";
            }
        }
    }
}
