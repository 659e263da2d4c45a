/*
 * Backs the dashboard map user control. Read-only properties build web-service URLs by appending a
 * Dashboard.asmx method path to ApplicationSettings.SiteAddress, or pass map settings straight
 * through, and DefaultView picks the user's saved dashboard view. Page_Load reports an empty map
 * access token. On first load it calls TarjetaTrafico.CargarTarjeta when the query string carries
 * positive Msg and Id values. LoadMap records the shipment ids and queues a client script that
 * shows their markers.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.Tools;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using BrimelorD.Logic.Relacionales;

namespace SupplyTrack.WEB.UserControls
{
    public partial class DashboardMap : System.Web.UI.UserControl
    {
        /// <summary>
        /// Holds the last id list passed to LoadMap, which also copies it into hdnIds so the value
        /// round-trips with the page.
        /// </summary>
        public string IdsMap { get; set; }

        public string URLWSMapMarkers
        {
            get
            {
                return ApplicationSettings.SiteAddress + "/Servicios/Dashboard.asmx/MapMarkers";
            }
        }

        public string URLSaveLatLng
        {
            get
            {
                return ApplicationSettings.SiteAddress + "/Servicios/Dashboard.asmx/SaveLatLng";
            }
        }

        public string AccessTokenMapbox
        {
            get
            {
                // Page_Load checks this token and shows AccessTokenError in lblErrorMapa when it
                // is empty. Loading continues either way.
                return ApplicationSettings.AccessTokenMapbox;
            }
        }

        public string StyleMapView
        {
            get
            {
                return ApplicationSettings.StyleMapView;
            }
        }

        public string StyleSatelliteView
        {
            get
            {
                return ApplicationSettings.StyleSatelliteView;
            }
        }

        public string CenterMap
        {
            get
            {
                return ApplicationSettings.CenterMap;
            }
        }

        public int MapZoom
        {
            get
            {
                return ApplicationSettings.MapZoom;
            }
        }

        public string URLWSEncabezadoTarjeta
        {
            get
            {
                return ApplicationSettings.SiteAddress + "/Servicios/Dashboard.asmx/EncabezadoTarjetaTrafico";
            }
        }

        public string URLWSImagenesBarraTarjeta
        {
            get
            {
                return ApplicationSettings.SiteAddress + "/Servicios/Dashboard.asmx/LlenarImagenesBarraTarjeta";
            }
        }

        public string URLWSIconosTarjeta
        {
            get
            {
                return ApplicationSettings.SiteAddress + "/Servicios/Dashboard.asmx/IconosTarjeta";
            }
        }

        public string URLWSTramoPE
        {
            get
            {
                return ApplicationSettings.SiteAddress + "/Servicios/Dashboard.asmx/TramoPE";
            }
        }

        public string URLWSTramoPEPOS
        {
            get
            {
                return ApplicationSettings.SiteAddress + "/Servicios/Dashboard.asmx/TramoPEPOS";
            }
        }

        public string URLWSTramoPOS
        {
            get
            {
                return ApplicationSettings.SiteAddress + "/Servicios/Dashboard.asmx/TramoPOS";
            }
        }

        public string URLWSTramoPOSPDA
        {
            get
            {
                return ApplicationSettings.SiteAddress + "/Servicios/Dashboard.asmx/TramoPOSPDA";
            }
        }

        public string URLWSTramoPDA
        {
            get
            {
                return ApplicationSettings.SiteAddress + "/Servicios/Dashboard.asmx/TramoPDA";
            }
        }

        public string URLWSTramoPDADF
        {
            get
            {
                return ApplicationSettings.SiteAddress + "/Servicios/Dashboard.asmx/TramoPDADF";
            }
        }

        public string URLWSTramoDF
        {
            get
            {
                return ApplicationSettings.SiteAddress + "/Servicios/Dashboard.asmx/TramoDF";
            }
        }

        /// <summary>
        /// Queried on every read. The login comes from Session["Login"], which must be present or
        /// ToString throws. A saved configuration for that login supplies Vista, and without one
        /// the view is "Mapa".
        /// </summary>
        public string DefaultView
        {
            get
            {
                var ConfigurationDashboard = new ConfigurationDashboard();
                var ConfigurationDashboardBLL = new ConfigurationDashboardBLL();
                var login = Session["Login"].ToString();

                ConfigurationDashboard.Login = login;

                if (ConfigurationDashboardBLL.ExistsConfigurationDashboardByLogin(ConfigurationDashboard))
                {
                    ConfigurationDashboard = ConfigurationDashboardBLL.SelectConfigurationDashboardByLogin(login);
                    return ConfigurationDashboard.Vista;
                }
                else
                {
                    ConfigurationDashboard = null;
                    return "Mapa";
                }
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if(string.IsNullOrEmpty(AccessTokenMapbox))
            {
                lblErrorMapa.Text = Resources.SupplyTrack.AccessTokenError;
            }

            //Ruteo QueryString
            if (!IsPostBack)
            {
                // Absent or empty values become -1, so the card loads only when both are positive;
                // for example, Msg=1&Id=7 calls CargarTarjeta(7). Convert.ToInt32 throws
                // FormatException for non-numeric text.
                var Msg = !string.IsNullOrEmpty(Request.QueryString["Msg"]) ? Convert.ToInt32(Request.QueryString["Msg"]) : -1;
                var Id = !string.IsNullOrEmpty(Request.QueryString["Id"]) ? Convert.ToInt32(Request.QueryString["Id"]) : -1;

                if (Msg > 0 && Id > 0)
                {
                    TarjetaTrafico.CargarTarjeta(Id);
                }

            }
        }

        public void LoadMap(string IdsShipmentTrafico)
        {
            IdsMap = IdsShipmentTrafico;
            hdnIds.Value = IdsMap;
            // The ids are placed literally between single quotes in the script. Because of the
            // fixed key "Markers", ScriptManager keeps only the first such script registered for
            // this type in a request.
            ScriptManager.RegisterStartupScript(Page, typeof(System.Web.UI.Page), "Markers", "ShowMarks('" + IdsMap + "',true);", true);
        }
    }
}
