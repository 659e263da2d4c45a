/*
 * Implements a web page for searching locations, either automatically from query-string flags on
 * the first request or from the filter text boxes when the search button is pressed. Page_Load
 * sets the thread cultures and builds the resource manager on every request, and the button
 * handlers rely on that. Buscar chooses a query mode from the query string: carrier-release
 * destinations, YMS user locations, or a general search scoped by profile, action, function and an
 * optional entity id. Results arrive either as a business-layer list or as a DataTable mapped into
 * Ubicacion objects. loadGridUbicaciones then sets the result message, replaces entity-type codes
 * with localized labels, and binds the grid when there are 1 to 100 rows.
 */
using System;
using System.Configuration;
using System.Data;
using System.Reflection;
using System.Resources;
using System.Globalization;
using System.Threading;
using System.Collections;
using Brimelor.Logic;
using Brimelor.Shared;
using System.Collections.Generic;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;


using SupplyTrack.Exceptions;
using SupplyTrack.DAO;
using SupplyTrack.Monitoring.Bragg;
using SupplyTrack.Monitoring.Audit;
using SupplyTrack.Monitoring.Bragg.Encapsulations;
namespace SupplyTrack.Formas
{
    public partial class ConsultarUbicaciones : SupplyTrackPage
    {
        #region Declaration Of Variables
        protected global::System.Web.UI.ScriptManager scriptManager;
        protected global::System.Web.UI.WebControls.Button btnClearFields;
        protected global::System.Web.UI.UpdatePanel updParameters;
        protected global::System.Web.UI.WebControls.TextBox txtNumero;
        protected global::System.Web.UI.WebControls.TextBox txtRazonSocial;
        protected global::System.Web.UI.WebControls.TextBox txtDescripcion;
        protected global::System.Web.UI.WebControls.TextBox txtCiudad;
        protected global::System.Web.UI.WebControls.TextBox txtEstado;
        protected global::System.Web.UI.WebControls.TextBox txtPais;
        protected global::System.Web.UI.UpdatePanel updResults;
        protected global::System.Web.UI.WebControls.CustomValidator custError;
        protected global::System.Web.UI.WebControls.ValidationSummary ValidationSummary1;
        protected global::System.Web.UI.WebControls.Label lblMensajes;
        protected global::System.Web.UI.WebControls.Button btnBuscar;
        protected global::Obout.Grid.Grid grdUbicaciones;

        /// <summary>
        /// Created in Cultura on every request, so any GetString call must come after Cultura has
        /// run; the base name comes from the AppStrings application setting.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // This runs before the IsPostBack check so that postback handlers also get the
                // session culture and a fresh LocRM.
                Cultura();

                if (!IsPostBack)
                {
                    // Acts as a guard so that at most one of the automatic searches below runs on
                    // the first request; each branch that searches sets it to true.
                    bool buscar = false;
                    
                    if (Request.QueryString["Numero"] != null)
                    {
                        // This only pre-fills the number box; the search for it runs in the last
                        // branch, and only if no earlier branch has already searched.
                        txtNumero.Text = Request.QueryString["Numero"].ToString();
                    }

                    // Temas Patch BodegasH
                    if (buscar == false)
                        if (Request.QueryString["IdEntidadP"] != null)
                        {
                            // When an IdEntidadP value is given and the entity exists, its company
                            // name is shown and locked before the search. A value that is not an
                            // integer makes int.Parse throw a FormatException, which the
                            // validation-exception catch does not handle.
                            DataTable dtEntidad = MELTEMEX.SupplyTrack.Clases.clsEntidad.Consultar(Tools.ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdEntidadP"])).Tables[0];
                            if (dtEntidad.Rows.Count > 0)
                            {
                                txtRazonSocial.Text = dtEntidad.Rows[0]["RazonSocial"].ToString();
                                txtRazonSocial.Enabled = false;
                                Buscar();
                                buscar = true;
                            }
                        }

                    // Any Perfil value other than "C" or "P" starts a search, so the explicit
                    // "ADMUBIC" test is already covered by the second part. For example, Perfil=T
                    // or Perfil=A searches at once, while Perfil=C or Perfil=P waits for the user.
                    if (buscar == false)
                        if (Request.QueryString["Perfil"] != null && (Request.QueryString["Perfil"] == "ADMUBIC" ||
                            (Request.QueryString["Perfil"] != "C" && Request.QueryString["Perfil"] != "P")))
                        {
                            Buscar();
                            buscar = true;
                        }

                    if (buscar == false)
                        if (Request.QueryString["SearchYMSLocations"] != null && Request.QueryString["SearchYMSLocations"].ToString() == "true")
                        {
                            Buscar();
                            buscar = true;
                        }

                    if (buscar == false)
                        if (Request.QueryString["SearchDestinyForCarrierRelease"] != null && Request.QueryString["SearchDestinyForCarrierRelease"].ToString() == "true")
                        {
                            Buscar();
                            buscar = true;
                        }

                    // Trim means that a Numero value made only of spaces does not trigger a
                    // search.
                    if (buscar == false)
                        if (txtNumero.Text.Trim() != String.Empty)
                        {
                            Buscar();
                            buscar = true;
                        }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                // Only SupplyTrackValidationException is caught and shown through the custom
                // validator; any other exception leaves the method.
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        protected void btnBuscar_Click(object sender, EventArgs e)
        {
            try
            {
                // At least one box must hold non-blank text, and a box holding only spaces counts
                // as empty. When all six are blank, no query runs and a localized prompt is shown
                // instead.
                if (txtCiudad.Text.Trim() == "" && txtDescripcion.Text.Trim() == "" && txtEstado.Text.Trim() == ""
                    && txtNumero.Text.Trim() == "" && txtPais.Text.Trim() == "" && txtRazonSocial.Text.Trim() == "")
                {
                    custError.ErrorMessage = LocRM.GetString("IndicarParametroBusqueda");
                    custError.IsValid = false;
                }
                else
                {
                    Buscar();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        protected void btnClearFields_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the text is cleared. A company-name box that was disabled by an entity
                // lookup stays disabled, and the grid is not rebound here.
                txtNumero.Text = String.Empty;
                txtRazonSocial.Text = String.Empty;
                txtDescripcion.Text = String.Empty;
                txtCiudad.Text = String.Empty;
                txtEstado.Text = String.Empty;
                txtPais.Text = String.Empty;
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        private void Cultura()
        {
            // For "en" the formatting culture becomes the specific "en-US", while the UI culture
            // below stays the neutral value from the session. The session must already hold
            // "culture", or ToString throws here.
            if (Session["culture"].ToString() == "en")
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(Session["culture"].ToString() + "-US");
            else
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(Session["culture"].ToString());
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(Session["culture"].ToString());

            LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
        }

        /// <summary>
        /// Carrier-release mode is tested first, so it takes precedence when both query flags are
        /// "true". Each of the two special modes returns early and never reaches the profile-based
        /// query.
        /// </summary>
        private void Buscar()
        {
            LoginInfo objLoginInfo = getLoginInfo();
            UbicacionBLL ubicationBLL = new UbicacionBLL(objLoginInfo);
            UbicacionFinder finder = new UbicacionFinder();
            IList<Ubicacion> ubicationList = new List<Ubicacion>();

            // Searching Carrier release locations
            if (Request.QueryString["SearchDestinyForCarrierRelease"] != null && Request.QueryString["SearchDestinyForCarrierRelease"].ToString() == "true")
            {
                finder = new UbicacionFinder();
                // The culture is cut to its first two letters (for example "es-MX" becomes "es"),
                // so objLoginInfo.Culture must be at least two characters long.
                finder.Culture = (objLoginInfo.Culture).Substring(0, 2);
                finder.NumeroUbicacion = txtNumero.Text;
                finder.CompanyName = txtRazonSocial.Text;
                finder.Descripcion = txtDescripcion.Text;
                finder.CityName = txtCiudad.Text;
                finder.StateName = txtEstado.Text;
                finder.CountryName = txtPais.Text;

                // In this mode all six text boxes are passed as filters.
                ubicationList = ubicationBLL.SelectLocationsForCarrierRelease(finder);
                loadGridUbicaciones(ubicationList);
                return;
            }

            // Searching YMS locations
            if (Request.QueryString["SearchYMSLocations"] != null && Request.QueryString["SearchYMSLocations"].ToString() == "true")
            {
                finder = new UbicacionFinder();
                finder.Culture = (objLoginInfo.Culture).Substring(0, 2);
                // In YMS mode the text boxes are ignored; the filter is the session entity and the
                // login. The session must hold an integer IdEntidad.
                finder.IdEntidad = int.Parse(Session["IdEntidad"].ToString());
                finder.Login = objLoginInfo.Login;

                ubicationList = ubicationBLL.SelectAvailableUserLocationsForYMS(finder);
                loadGridUbicaciones(ubicationList);
                return;
            }

            string entidad = string.Empty;
            string perfil = String.Empty;
            string accion = String.Empty;
            string funcion = String.Empty;
            // int.MinValue is the marker for "no entity filter". Any other value restricts the
            // search to that entity and replaces the company-name text filter.
            int IdEntidadBusqueda = int.MinValue;

            if (Request.QueryString["Perfil"] != null)
                perfil = Request.QueryString["Perfil"];
            if (Request.QueryString["Accion"] != null)
                accion = Request.QueryString["Accion"];
            if (Request.QueryString["Funcion"] != null)
                funcion = Request.QueryString["Funcion"];

            // Under ADMUBIC the current user's name becomes the entity argument only for the
            // action and function pairs listed, or for any other action. Under profiles T and A
            // and the default case, the session entity is used when the function matches. Profile
            // C leaves both filters unset.
            switch (perfil)
            {
                case "ADMUBIC":
                    switch (accion)
                    {
                        case "Embarcar":
                            if (funcion == "DesplegarUbicacionEmb")
                                entidad = User.Identity.Name;
                            break;
                        case "Recibir":
                            if (funcion == "DesplegarUbicacionRec" || funcion == "DesplegarUbicacionFinal")
                                entidad = User.Identity.Name;
                            break;
                        default:
                            entidad = User.Identity.Name;
                            break;
                    }
                    break;
                case "C":
                    //selccion ubicaciones para la asignacion de entidades
                    //estas busquedas de ubicaciones tienen bloqueado los textbox de compania y numero
                    //por ende servira para buscar ubicaciones que pertenecen a las entidades para
                    //agregarlas a sus usuarios
                    break;
                case "T":
                    //estas busquedas de ubicaciones tienen bloqueado los textbox de compania y numero
                    //utilizado para pantalla de carga de despachos de carrier y asi poder mostrar
                    //todos los despachos de las ubicaciones de la entidad
                    if (funcion == "ConsultarUbicacion")
                        IdEntidadBusqueda = int.Parse(Session["IdEntidad"].ToString());
                    break;
                case "A":
                    if (funcion == "ConsultarUbicacion")
                        IdEntidadBusqueda = int.Parse(Session["IdEntidad"].ToString());
                    break;
                default:
                    if (funcion == "DesplegarUbicacionEmb")
                        IdEntidadBusqueda = int.Parse(Session["IdEntidad"].ToString());

                    if (funcion == "ConsultarUbicacion")
                        IdEntidadBusqueda = int.Parse(Session["IdEntidad"].ToString());
                    break;
            }

            //Temas Patch Bodegas H
            if (Request.QueryString["IdEntidadP"] != null)
            {
                // IdEntidadP overrides whatever entity the profile switch chose.
                IdEntidadBusqueda = int.Parse(Request.QueryString["IdEntidadP"].ToString().Trim());
            }
            // When the entity lookup returns no row, the company-name box keeps its text, but the
            // id is still passed to the query and the name filter is still dropped.
            if (IdEntidadBusqueda != int.MinValue)
            {
                DataTable dtEntidad = MELTEMEX.SupplyTrack.Clases.clsEntidad.Consultar(Tools.ApplicationSettings.ConnectionString, IdEntidadBusqueda).Tables[0];
                if (dtEntidad.Rows.Count > 0)
                {
                    txtRazonSocial.Text = dtEntidad.Rows[0]["RazonSocial"].ToString();
                    txtRazonSocial.Enabled = false;
                }
            }

            //Busco las ubicaciones
            string connString = Tools.ApplicationSettings.ConnectionString;
            // The company-name text is sent only when no entity id is set; otherwise an empty
            // string is sent. The session must hold an integer IdCompania and a culture.
            DataTable table = MELTEMEX.SupplyTrack.Clases.clsUbicacion.BuscarUbicaciones(connString, int.Parse(Session["IdCompania"].ToString()), entidad,
                txtNumero.Text.Trim(), IdEntidadBusqueda == int.MinValue ? txtRazonSocial.Text.Trim() : String.Empty, txtDescripcion.Text.Trim(), txtCiudad.Text.Trim(),
                txtEstado.Text.Trim(), txtPais.Text.Trim(), Session["culture"].ToString(), IdEntidadBusqueda).Tables[0];

            // With more than 100 rows the user is asked to narrow the search and the grid is not
            // bound. With 1 to 100 rows, loadGridUbicaciones runs the same count checks again and
            // rewrites the same message.
            if (table.Rows.Count == 0)
                lblMensajes.Text = LocRM.GetString("BusquedaNula");
            else
                if (table.Rows.Count > 100)
                    lblMensajes.Text = LocRM.GetString("AfinarBusqueda");
                else
                {
                    lblMensajes.Text = LocRM.GetString("RegistrosEncontrados") + ": " + table.Rows.Count.ToString();
                    loadGridUbicaciones(wildMap(table));
                }
        }

        /// <summary>
        /// Maps each row into an Ubicacion. A text column that is DBNull, or not a string, becomes
        /// an empty string. IdUbicacion goes through Convert.ToInt32, so a DBNull there would
        /// throw.
        /// </summary>
        private IList<Ubicacion> wildMap(DataTable table)
        {
            List<Ubicacion> ubicationList = new List<Ubicacion>();
            foreach (DataRow dr in table.Rows)
            {
                Ubicacion ubication = new Ubicacion();
                ubication.IdUbicacion = Convert.ToInt32(dr["IdUbicacion"]);
                ubication.NumeroUbicacion = (dr["NumeroUbicacion"] as string) ?? string.Empty;
                ubication.TipoEntidad = (dr["TipoEntidad"] as string) ?? string.Empty;
                ubication.RazonSocial = (dr["RazonSocial"] as string) ?? string.Empty;
                ubication.Descripcion = (dr["Descripcion"] as string) ?? string.Empty;
                ubication.CiudadEstadoPais = (dr["CiudadEstadoPais"] as string) ?? string.Empty;
                ubication.NumeroEntidad = (dr["NumeroEntidad"] as string) ?? string.Empty;
                ubicationList.Add(ubication);
            }

            return ubicationList;
        }

        private void loadGridUbicaciones(IList<Ubicacion> lstUbicacion)
        {
            // Uses the same limits as Buscar: 0 shows the no-results text, more than 100 shows the
            // narrow-search text, and only 1 to 100 items are relabelled and bound.
            if (lstUbicacion.Count == 0)
                lblMensajes.Text = LocRM.GetString("BusquedaNula");
            else
                if (lstUbicacion.Count > 100)
                    lblMensajes.Text = LocRM.GetString("AfinarBusqueda");
                else
                {
                    lblMensajes.Text = LocRM.GetString("RegistrosEncontrados") + ": " + lstUbicacion.Count.ToString();

                    foreach (Ubicacion ubication in lstUbicacion)
                    {
                        // Only the first character of the type code is looked at. For example
                        // "Proveedor" maps through 'P' to the Supplier label. Codes B, N, O and
                        // any unlisted letter keep their raw value, and an empty code is skipped.
                        if (ubication.TipoEntidad.Length > 0)
                            switch (ubication.TipoEntidad[0])
                            {
                                case 'C':
                                    ubication.TipoEntidad = global::Resources.SupplyTrack.Company;
                                    break;
                                case 'A':
                                    ubication.TipoEntidad = global::Resources.SupplyTrack.CustomsBroker;
                                    break;
                                case 'P':
                                    ubication.TipoEntidad = global::Resources.SupplyTrack.Supplier;
                                    break;
                                case 'M':
                                    ubication.TipoEntidad = global::Resources.SupplyTrack.Warehouse;
                                    break;
                                case 'T':
                                    ubication.TipoEntidad = global::Resources.SupplyTrack.Carrier;
                                    break;
                                case 'L':
                                    ubication.TipoEntidad = global::Resources.SupplyTrack.Customer;
                                    break;
                                case 'B':
                                    break;
                                case 'N':
                                    break;
                                case 'O':
                                    break;
                                default:
                                    break;
                            }
                    }

                    // The grid is configured just before each bind: fixed columns, the style and
                    // localization folders, and a two-letter language taken from the login
                    // culture.
                    grdUbicaciones.AutoGenerateColumns = false;
                    grdUbicaciones.FolderLocalization = "~/WEB/Resources/GridStyle/Localization";
                    grdUbicaciones.FolderStyle = "~/WEB/Resources/GridStyle";
                    grdUbicaciones.Language = getLoginInfo().Culture.Substring(0, 2);
                    grdUbicaciones.DataSource = lstUbicacion;
                    if (Request.QueryString["filterParam"] != null && Request.QueryString["filterParam"] != String.Empty)
                        grdUbicaciones.FilterExpression = "NumeroUbicacion like '" + Request.QueryString["filterParam"].Replace("'", "''") + "%'";
                    grdUbicaciones.DataBind();
                }
        }
    }
}
