// Written for the build: no first-commit file holds the location search user control (SupplyTrackSearchLocation.ascx)
// that the pages declare. It follows the other SupplyTrackSearchControl<T, U> controls (SupplyTrackSearchEntity, ...):
// it validates a location number (UbicacionBLL over UbicacionFinder, filtered by entity type) and opens Pop_SearchLocations.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.UserControls
{
    public partial class SupplyTrackSearchLocation : SupplyTrackSearchControl<Ubicacion, UbicacionFinder>
    {
        protected HtmlTable tblGeneral;
        protected Label ReferenceNumberLabel;
        protected TextBox txtReferenceNumber;
        protected Button ValidateButton;
        protected HtmlInputButton SearchButton;
        protected HtmlTableRow trDescription;
        protected Label lblDescription;
        protected HtmlTableRow trEntity;
        protected Label lblEntity;
        protected HtmlTableRow trAddress;
        protected Label lblAddress;
        protected TextBox hdnObjectId;
        protected Button ClearButton;

        /// <summary>
        /// Every instance starts out searching all entity types. A page can narrow the search with
        /// Type, whose getter also falls back to All when view state holds nothing.
        /// </summary>
        public SupplyTrackSearchLocation()
        {
            this.Type = SupplyTrackLocationType.All;
        }

        /// <summary>
        /// Type of the entity whose locations are searched.
        /// </summary>
        [DefaultValue(SupplyTrackLocationType.All)]
        public SupplyTrackLocationType Type
        {
            get { return (SupplyTrackLocationType)(this.ViewState["Type"] ?? SupplyTrackLocationType.All); }
            set { this.ViewState["Type"] = value; }
        }

        protected override void LoadChildControlsAttributes()
        {
            base.LoadChildControlsAttributes();

            string type = this.GetLocationTypeString();
            string extraQueryWords = this.GetPopUpParametersString();

            // Builds the pop-up address from ValidateButton's UniqueID as controlClientId, the
            // type letter as SelectType, and any extra parameters. For example, a Supplier type
            // with no extra parameters gives
            // "Pop_SearchLocations.aspx?controlClientId=<UniqueID>&SelectType=P".
            string url = this.ResolveUrl("~/WEB/Forms/Pop_SearchLocations.aspx") + "?controlClientId=" + this.ValidateButton.UniqueID + "&SelectType=" + type + (extraQueryWords != string.Empty ? "&" + extraQueryWords : string.Empty);
            // Wraps the address in a client call that reads the reference box when clicked and
            // appends "&filterParam=" plus its text only if the box is not empty. The pop-up then
            // opens as window 'searchLocation' with the two size arguments.
            url = "searchSupplyTrackObject('" + url + "' + (($('#" + this.txtReferenceNumber.ClientID + "').val() != '') ? ('&filterParam=' + $('#" + this.txtReferenceNumber.ClientID + "').val()) : ''), 'searchLocation', '700', '600')";

            // The script held in SearchButtonOnClientClick runs before the pop-up call.
            this.SearchButton.Attributes.Add("onclick", SearchButtonOnClientClick + url);
        }

        /// <summary>
        /// Lookup by id and lookup by number (below) both go through FindLocation, so the same
        /// company, culture, active and type filters apply to each.
        /// </summary>
        protected override Ubicacion GetSupplyTrackObject(int id)
        {
            UbicacionFinder finder = this.GetFinder();
            finder.IdUbicacion = id;
            return this.FindLocation(finder);
        }

        protected override Ubicacion GetSupplyTrackObject(string referenceNumber)
        {
            UbicacionFinder finder = this.GetFinder();
            finder.NumeroUbicacion = referenceNumber;
            return this.FindLocation(finder);
        }

        /// <summary>
        /// Validates the location of the entity specified (its only location of the control's type) and fills the control;
        /// an entity of several locations leaves the control for the user to fill.
        /// </summary>
        /// <param name="idEntity">The id of the entity that owns the location.</param>
        public virtual void ValidateByEntityAndFill(int idEntity)
        {
            // A zero or negative entity id does nothing and raises no event.
            if (idEntity <= 0)
                return;

            UbicacionFinder finder = this.GetFinder();
            finder.IdEntidad = idEntity;

            Ubicacion location = null;

            // One location fills the control and none clears it. Several locations make
            // FindLocation throw, and this returns with the control unchanged and no validated
            // event.
            try { location = this.FindLocation(finder); if (location != null) Fill(location); else Clear(); }
            catch (SupplyTrackValidationException) { return; }

            // The event carries the location found and a success flag that is true only when one
            // was found.
            if (validatedHandler != null) validatedHandler(this, new SupplyTrackSearchControlEventArgs<Ubicacion>(location, location != null, null));
        }

        private Ubicacion FindLocation(UbicacionFinder finder)
        {
            LoginInfo loginInfo = this.GetLoginInfo();
            // The search is limited to the signed-in user's company and culture and to active
            // locations.
            finder.Culture = loginInfo.Culture;
            finder.IdCompany = loginInfo.IdCompany;
            finder.Activo = true;
            string type = this.GetLocationTypeString();
            // "X" (type All) sets no TipoEntidad, so locations of any entity type match.
            if (type != "X") finder.TipoEntidad = type;

            IList<Ubicacion> collection = new UbicacionBLL(loginInfo).Select(finder);

            // Only a single match is a result. A null or empty collection returns null.
            if (collection != null && collection.Count == 1)
                return collection[0];
            // An ambiguous number is refused instead of taking the first match.
            if (collection != null && collection.Count > 1)
                throw new SupplyTrackValidationException(Resources.Errors.SeveralLocationsWithTheSameNumberFound);

            return null;
        }

        public override void Fill(Ubicacion location)
        {
            if (location != null)
            {
                this.lblDescription.Text = location.Descripcion;
                // The entity number is followed by " - " and the company name only when a name
                // exists: "100" alone, or "100 - RS" with name "RS".
                this.lblEntity.Text = location.NumeroEntidad + (string.IsNullOrEmpty(location.RazonSocial) ? string.Empty : " - " + location.RazonSocial);
                // City and state are each added after ", " only when not empty. For example,
                // "Street 1, City" when the state is empty.
                this.lblAddress.Text = location.Domicilio + (string.IsNullOrEmpty(location.Ciudad) ? string.Empty : ", " + location.Ciudad) + (string.IsNullOrEmpty(location.Estado) ? string.Empty : ", " + location.Estado);
                this.txtReferenceNumber.Text = location.NumeroUbicacion;
                // ObjectId and SupplyTrackObject are set together with the text, so the id and the
                // object match the number shown.
                this.ObjectId = location.IdUbicacion;
                this.SupplyTrackObject = location;
            }
            else
            {
                // Fill refuses null. Callers with no location call Clear instead.
                throw new ArgumentNullException("The location can not be null.");
            }
        }

        protected override void ClearData()
        {
            // Only the three description labels are emptied here.
            this.lblDescription.Text = string.Empty;
            this.lblEntity.Text = string.Empty;
            this.lblAddress.Text = string.Empty;
        }

        private string GetLocationTypeString()
        {
            switch (this.Type)
            {
                // Each location type maps to the one-letter entity type code that FindLocation and
                // the pop-up both use.
                case SupplyTrackLocationType.Company: return "C";
                case SupplyTrackLocationType.Supplier: return "P";
                case SupplyTrackLocationType.Customer: return "L";
                case SupplyTrackLocationType.TransportSupplier: return "T";
                case SupplyTrackLocationType.CustomBroker: return "A";
                case SupplyTrackLocationType.Warehouse: return "M";
                case SupplyTrackLocationType.All:
                // All, and any value not listed, yields "X": no filter in FindLocation, and
                // SelectType=X for the pop-up.
                default: return "X";
            }
        }
    }
}
