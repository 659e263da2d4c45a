/*
 * Specializes the generic search control for ports by supplying its child controls, the popup
 * script, lookups by id or by name, and the filling of the result labels. At prerender the base
 * calls the overridden LoadChildControlsAttributes, which wires the search button to the port
 * popup. On validation the base calls a GetSupplyTrackObject overload. Each overload builds a
 * PortFinder from FilterParameters and passes it to findPort. A single match goes to Fill, while
 * no match makes the base call Clear and so ClearData.
 */
using System;
using SupplyTrack.BLL;
using System.Collections.Generic;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;

namespace SupplyTrack.WEB.UserControls
{
    public class SupplyTrackSearchPort : SupplyTrackSearchControl<Port, PortFinder>
    {
        #region Fields


        /// <summary>
        /// The base class looks these controls up with FindControl by ID (tblGeneral,
        /// txtReferenceNumber, hdnObjectId, ClearButton, ValidateButton, SearchButton,
        /// ReferenceNumberLabel), so the markup must keep these IDs.
        /// </summary>
        protected HtmlTable tblGeneral;
        protected HtmlTableCell tdLabel1;
        protected Label ReferenceNumberLabel;
        protected HtmlTableCell tdValue1;
        protected TextBox txtReferenceNumber;
        protected Button ValidateButton;
        protected HtmlInputButton SearchButton;
        /// <summary>
        /// With Display set to Custom, the base keeps a result row only if its ID without the first
        /// two characters appears in VisibleRows, so trLOCODE is shown by the word LOCODE and
        /// trCountry by Country. Every row also needs at least two cells for the column styles.
        /// </summary>
        protected HtmlTableRow trLOCODE;
        protected HtmlTableCell tdLabel2;
        protected HtmlTableCell tdValue2;
        protected Label lblLOCODE;
        protected HtmlTableRow trCountry;
        protected HtmlTableCell tdLabel3;
        protected HtmlTableCell tdValue3;
        protected Label lblCountry;
        protected HtmlTableRow trState;
        protected HtmlTableCell tdLabel4;
        protected HtmlTableCell tdValue4;
        protected Label lblState;
        protected HtmlTableRow trCity;
        protected HtmlTableCell tdLabel5;
        protected HtmlTableCell tdValue5;
        protected Label lblCity;
        protected TextBox hdnObjectId;
        protected Button ClearButton;

        #endregion




        public SupplyTrackSearchPort()
        {

        }












        #region Events

        protected override void OnInit(EventArgs e) {
            base.OnInit(e);
      }

        protected override void LoadChildControlsAttributes() {
            base.LoadChildControlsAttributes();

            string script = string.Empty;
            string filter = GetPopUpParametersString();

            // The ValidateButton's UniqueID is passed as controlClientId, and the non-null
            // FilterParameters are appended as key=value pairs. The next line adds filterParam
            // from the textbox value as read in the browser when the button is clicked, not at
            // render time. The popup opens at 550 by 500 through the function the base registers.
            script += "searchSupplyTrackObject('" + this.ResolveUrl("~/WEB/Forms/Pop_SearchPorts.aspx") + "?controlClientId=" + ValidateButton.UniqueID + (filter != string.Empty ? "&" + filter : string.Empty) + "'";
            script += " + ( ($('#" + txtReferenceNumber.ClientID + "').val() != '') ? ('&filterParam=' + $('#" + txtReferenceNumber.ClientID + "').val()) : '')";
            script += ", 'searchPort', '550', '500')";

            SearchButton.Attributes.Add("onclick", SearchButtonOnClientClick + script);
        }
        #endregion







        #region Validate




        protected override Port GetSupplyTrackObject(int idPort) {            
            Port portFound = null;
            LoginInfo loginInfo = GetLoginInfo();
            PortFinder finder = GetFinder();
            // Culture and IdPort are set after GetFinder, so they override any entries of the same
            // name copied from FilterParameters.
            finder.Culture = loginInfo.Culture;
            finder.IdPort = idPort;

            portFound = this.findPort(finder);            
            return portFound;
        }
        protected override Port GetSupplyTrackObject(string name) {            
            Port portFound = null;
            PortFinder finder = GetFinder();
            LoginInfo loginInfo = GetLoginInfo();
            finder.Culture = loginInfo.Culture;
            finder.Name = name;

            portFound = this.findPort(finder);            
            return portFound;
        }

        private Port findPort(PortFinder finder) {
            LoginInfo loginInfo = GetLoginInfo();
            Port selectedPort = null;

            try
            {
                IList<Port> portssFound = null;
                PortBLL portBLL = new PortBLL(loginInfo);
                portssFound = portBLL.Select(finder);

                // Exactly one match is returned. Several matches throw a
                // SupplyTrackValidationException, which the base reports through Validated. Zero
                // matches or a null list return null, which the base answers with Clear.
                if (portssFound != null && portssFound.Count == 1)
                    selectedPort = portssFound[0];
                else if (portssFound != null && portssFound.Count > 1)
                    throw new SupplyTrackValidationException(Resources.Errors.SeveralPortsWithTheSameNameFound);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return selectedPort;
        }

        /// <summary>
        /// Clears the port info.
        /// </summary>
        protected override void ClearData()
        {
            lblLOCODE.Text = string.Empty;
            lblCity.Text = string.Empty;
            lblState.Text = string.Empty;
            lblCountry.Text = string.Empty;
        }
        /// <summary>
        /// Fills the specified port.
        /// </summary>
        /// <param name="port">The port.</param>
        /// <exception cref="System.ArgumentNullException">The port can't be null.</exception>
        public override void Fill(Port port)
        {
            if (port != null)
            {
                lblCity.Text = port.City;
                lblState.Text = port.State;
                lblCountry.Text = port.Country;
                lblLOCODE.Text = port.LOCODE;                
                // The port is kept in ViewState through SupplyTrackObject. The textbox gets the
                // name because the string overload searches by Name. The id goes into the hidden
                // box, where a positive value lets the onblur script post back to clear.
                SupplyTrackObject = port;

                txtReferenceNumber.Text = port.Name;
                ObjectId = port.IdPort;
            }
            else throw new ArgumentNullException("The port can't be null.");
        }
        #endregion
    }
}
