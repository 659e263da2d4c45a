/*
 * Ship search control on top of the generic search base. The search button opens a pop-up ship
 * search page whose URL holds the validate button's UniqueID, any extra parameters and the typed
 * name as filterParam. A lookup by id asks ShipBLL for that one ship. A lookup by name searches
 * within the user's company and accepts only a single match. Fill also loads the ship's carrier so
 * its short name can be shown beside the ship name.
 */
using System;

namespace SupplyTrack.WEB.UserControls
{
    public partial class SupplyTrackSearchShip : SupplyTrackSearchControl<SupplyTrack.Objects.Ship, SupplyTrack.Objects.ShipFinder>
    {
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }

        protected override void LoadChildControlsAttributes()
        {
            base.LoadChildControlsAttributes();

            string popUpUrl = string.Empty;
            string popUpParams = GetPopUpParametersString();

            // Example: with no extra parameters the URL is the resolved page path,
            // "?controlClientId=" and the UniqueID; otherwise "&" and the parameter string are
            // appended.
            popUpUrl += ResolveUrl("~/WEB/Forms/Pop_SearchShip.aspx") + "?controlClientId=" + ValidateButton.UniqueID +
                (popUpParams != string.Empty ? "&" + popUpParams : string.Empty);

            // The filter is taken from the text box in the browser when clicked; 'searchShip',
            // '700' and '500' are passed on to searchSupplyTrackObject.
            popUpUrl = "searchSupplyTrackObject('" + popUpUrl + "' + (($('#" + txtReferenceNumber.ClientID + "').val() != '')" +
                            " ? ('&filterParam=' + $('#" + txtReferenceNumber.ClientID + "').val()) : ''), 'searchShip', '700', '500')";

            // The base class's click script runs ahead of the pop-up call.
            SearchButton.Attributes.Add("onclick", SearchButtonOnClientClick + popUpUrl);
        }

        protected override SupplyTrack.Objects.Ship GetSupplyTrackObject(int idShip)
        {
            SupplyTrack.Objects.Ship ship = null;
            SupplyTrack.Objects.LoginInfo loginInfo = GetLoginInfo();            
            SupplyTrack.Objects.ShipFinder finder = GetFinder();
            SupplyTrack.BLL.ShipBLL shipBLL = new SupplyTrack.BLL.ShipBLL(loginInfo);
            
            finder.IdShip = idShip;
            // The ship comes from ShipBLL's select-by-id call, not from a finder search.
            ship = shipBLL.Select(idShip);

            return ship;
        }

        protected override SupplyTrack.Objects.Ship GetSupplyTrackObject(string referenceNumber)
        {
            SupplyTrack.Objects.Ship ship = null;
            SupplyTrack.Objects.ShipFinder finder = GetFinder();            
            SupplyTrack.Objects.LoginInfo loginInfo = GetLoginInfo();
            SupplyTrack.BLL.ShipBLL shipBLL = new SupplyTrack.BLL.ShipBLL(loginInfo);

            // The text-box value is matched against the ship name, and the search is limited to
            // the logged-in company.
            finder.ShipName = referenceNumber;
            finder.IdCompany = loginInfo.IdCompany;

            System.Collections.Generic.IList<SupplyTrack.Objects.Ship> ships = shipBLL.Select(finder);
            // A single match is returned. No match or a null list returns null. Several ships with
            // the same name raise a validation error.
            if (ships != null && ships.Count == 1)
            {
                ship = ships[0];
            }
            else if (ships != null && ships.Count > 1)
            {
                throw new SupplyTrack.Exceptions.SupplyTrackValidationException(Resources.Errors.SeveralShipsWithTheSameNameFound);
            }
            
            return ship;
        }

        /// <summary>
        /// Fill the search object with the information of a given Ship, and its carrier. 
        /// If the ship is null an exception is thrown.
        /// </summary>
        /// <param name="ship">The ship to show.</param>
        public override void Fill(SupplyTrack.Objects.Ship ship)
        {
            if ((SupplyTrack.Objects.Generic)ship != null)
            {
                // The carrier is loaded before any field is written, so a failure in this lookup
                // leaves the control's shown values unchanged.
                SupplyTrack.BLL.Carrier3BLL carrierBLL = new SupplyTrack.BLL.Carrier3BLL(GetLoginInfo());
                SupplyTrack.Objects.Carrier3 carrier = carrierBLL.Select(ship.IdCarrier3);

                lblCarrier.Text = carrier.NombreCorto;
                txtReferenceNumber.Text = ship.ShipName;
                ObjectId = ship.IdShip;
                SupplyTrackObject = ship;
            }
            else
            {
                throw new ArgumentNullException("The Ship can't be null.");
            }
        }

        protected override void ClearData()
        {
            // Clears only the carrier label; the ship name and id set by Fill are left in place.
            lblCarrier.Text = string.Empty;
        }
    }
}
