/*
 * Shows a logistic route in a popup. On the first request it reads a route id or a quote-detail id
 * from the query string and loads the route with its vias through RutaLogisticaBLL. The points are
 * written as one pipe-separated string into a hidden field, and the transport type is added too
 * when a route id was given.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_LogisticRouteViewer : SupplyTrackPage
    {
        protected int IdLogisticRoute
        {
            get
            {
                var id = 0;
                int.TryParse(Request.QueryString["IdLogisticRoute"], out id);
                // Missing, non-numeric, zero or negative values all come back as -1, so callers
                // only test for a positive id.
                return id > 0 ? id : -1;
            }
        }

        protected int IdQuoteDetail
        {
            get
            {
                var id = 0;
                int.TryParse(Request.QueryString["IdQuoteDetail"], out id);
                return id > 0 ? id : -1;
            }
        }

        protected string IdTransportType
        {
            get
            {
                // Passed through unparsed; a missing parameter gives null.
                var id = Request.QueryString["TipoTransporte"];
                return id;
            }
        }

        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            lblError.Text = string.Empty;

            if (!IsPostBack)
                this.loadLogisticRoute();
        }

        #endregion

        #region Methods

        private void loadLogisticRoute()
        {
            try
            {
                // A valid route id takes precedence; the quote-detail route is loaded only when no
                // route id is given, and with neither id nothing is written to the hidden fields.
                if (IdLogisticRoute > 0)
                {
                    var logInfo = getLoginInfo();
                    var routeBLL = new RutaLogisticaBLL(logInfo);
                    var route = routeBLL.SelectWithVias(IdLogisticRoute);
                    var parameters = this.getMapParameters(route);
                    this.hdnInitialParameters.Value = parameters;
                    this.hdnTipoTransporte.Value = IdTransportType;
                }
                else if (IdQuoteDetail > 0)
                {
                    var logInfo = getLoginInfo();
                    var routeBLL = new RutaLogisticaBLL(logInfo);
                    var route = routeBLL.SelectRutaCotizacion(IdQuoteDetail);
                    var parameters = this.getMapParameters(route);
                    this.hdnInitialParameters.Value = parameters;
                }
            }
            catch (SupplyTrackValidationException stVEx)
            {
                lblError.Text = this.getSupplyTrackErrorMessage(stVEx.Message);
            }
        }

        private string getMapParameters(RutaLogistica logisticRoute)
        {
            var mapPoints = string.Empty;

            if (logisticRoute != null)
            {
                // Builds "City, State, Country" segments joined by "|": origin first, then each
                // via in list order, then the destination with no trailing bar. One via gives
                // three segments and two bars; a null route gives an empty string.
                mapPoints += logisticRoute.OriginCity + ", " + logisticRoute.OriginState + ", " + logisticRoute.OriginCountry + "|";
                foreach (var via in logisticRoute.LstVias)
                    mapPoints += via.City + ", " + via.State + ", " + via.Country + "|";
                mapPoints += logisticRoute.DestinationCity + ", " + logisticRoute.DestinationState + ", " + logisticRoute.DestinationCountry;
            }

            return mapPoints;
        }

        #endregion
    }
}
