/*
 * Shows a localized grid of ports in a pop-up and lets the opener pick one. Page_Load first sets
 * the thread cultures from the session and loads the resource manager named in the "AppStrings"
 * app setting. It then registers, once per page, a client script built by
 * Script.onSelectRecordGridObout. That script receives the encoded "controlClientId" query value
 * and the field name "IdDestination". On the first load only, loadLabels sets the grid headers and
 * loadGridDestinations fills the grid with ports whose names start with the "filterParam" query
 * value.
 */
#region References

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Resources;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Objects.Others;
using SupplyTrack.WEB.Scripts;

#endregion

namespace SupplyTrack.WEB.Forms {
    public class Pop_SearchDestinations : SupplyTrackPage {
        protected ScriptManager ScriptManager1;
        protected UpdatePanel udpConsultarOrigenesDestinos;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblTitle;
        protected Label lblMessages;
        protected Obout.Grid.Grid grdOriginsDestinations;
        protected HiddenField hdnIdPais;
        protected HiddenField hdnPuerto;
        protected AjaxControlToolkit.ModalPopupExtender ModalProgress;
        protected Panel pnlPopup;
        protected ResourceManager locRM;

        protected void Page_Load(object sender, EventArgs e) {
            // A specific culture is needed here because it drives number and date formatting,
            // while the UI culture only selects resources.
            Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)Session["culture"]);
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)Session["culture"]);

            // Must run before loadLabels, which reads every header text through locRM.
            locRM = new ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

            Script script = new Script();

            // The key check stops the same block being emitted twice if Page_Load runs again
            // within the request.
            if (!ClientScript.IsClientScriptBlockRegistered("onSelectRecordGridObout")) {
                ClientScript.RegisterClientScriptBlock(this.GetType(),
                                                    "onSelectRecordGridObout",
                                                    script.onSelectRecordGridObout(HttpUtility.JavaScriptStringEncode(Request.QueryString["controlClientId"].ToString()),
                                                        "IdDestination"),
                                                    true);
            }

            // On postbacks, neither the headers nor the data are reloaded here.
            if (!IsPostBack) {
                loadLabels();
                loadGridDestinations();
            }
        }

        private void loadGridDestinations() {
            try {
                OriginDestinationBLL OriginDestinationBLL = new OriginDestinationBLL(getLoginInfo());
                PortFinder portFinder = new PortFinder();
                IList<Port> destinations = OriginDestinationBLL.Select(portFinder);

                // Doubling quotes keeps the literal closed, so "O'Ha" gives "Name like 'O''Ha%'",
                // a prefix match. A missing parameter gives "Name like '%'", which leaves all rows
                // shown.
                grdOriginsDestinations.FilterExpression = "Name like '" + (Request.QueryString["filterParam"] ?? string.Empty).Replace("'", "''") + "%'";
                FillObjects.FillOboutGrid(grdOriginsDestinations, destinations, getLoginInfo().Culture);
            } catch (SupplyTrackValidationException ex) {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Each column is found by its data field, so the header texts stay correct whatever order
        /// the columns are in.
        /// </summary>
        private void loadLabels() {
            lblTitle.InnerHtml = locRM.GetString("OrigenesDestinos");

            ((DataControlField)grdOriginsDestinations.Columns.GetColumnByDataField("Locode")).HeaderText = locRM.GetString("LOCODE");
            ((DataControlField)grdOriginsDestinations.Columns.GetColumnByDataField("Country")).HeaderText = locRM.GetString("Pais");
            ((DataControlField)grdOriginsDestinations.Columns.GetColumnByDataField("State")).HeaderText = locRM.GetString("Estado");
            ((DataControlField)grdOriginsDestinations.Columns.GetColumnByDataField("City")).HeaderText = locRM.GetString("Ciudad");
            ((DataControlField)grdOriginsDestinations.Columns.GetColumnByDataField("Name")).HeaderText = locRM.GetString("Puerto");
            ((DataControlField)grdOriginsDestinations.Columns.GetColumnByDataField("Iata")).HeaderText = locRM.GetString("IATA");
        }
    }
}
