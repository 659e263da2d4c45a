/*
 * Runs a web page that creates, loads, edits, closes, reopens and reverses a warehouse reception
 * for one location. The reception id, location id and closed and reverse flags live in ViewState;
 * they are seeded from the query string on the first request and read back by every handler on
 * postback. Loading a reception fills the header and two pairs of grids, for received packages and
 * for received merchandise. setButtonProperties then derives button visibility from that state and
 * from role checks. Closing writes an ERP status to each detail's invoice line, closes the header
 * and sends notifications; reversing clones the reception with negated quantities and returns
 * material to YMS.
 */
using Microsoft.Reporting.WebForms;
using System;
using System.Configuration;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.WEB.Scripts;
using System.Globalization;
using Brimelor.Shared.Enums;

namespace SupplyTrack.WEB.Forms
{
    /// <summary>
    /// Partial class for WMS reception page.
    /// </summary>
    public partial class Pag_WMSReception : SupplyTrackPage
    {
        /// <summary>
        /// Starts at -1 on every request. LoadReceptionData copies the header's forum id here, but
        /// as a plain field it is not kept between postbacks.
        /// </summary>
        private int idForumReception = -1;
        /// <summary>
        /// Resource manager for localized strings, rebuilt in every Page_Load. LoadLabels,
        /// loadlocation and the record counters call GetString on it, so they can only run after
        /// Page_Load has created it.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;
        /// <summary>
        /// Gets or sets the id location.
        /// </summary>
        /// <value>
        /// The id location.
        /// </value>
        public int IdLocation
        {
            // Unboxes the ViewState entry directly, so any read before Page_Load's first-request
            // branch stores a value throws. A value of -1 means no location was passed in the
            // query string.
            get { return (int)ViewState["idLocation"]; }
            set { ViewState["idLocation"] = value; }
        }
        /// <summary>
        /// Gets or sets the id WMS reception.
        /// </summary>
        /// <value>
        /// The id WMS reception.
        /// </value>
        public int IdWMSReception
        {
            // Follows the same unboxing rule as IdLocation. A value of -1 means no reception is
            // loaded. btnApply_Click replaces it with the id returned by Insert, and
            // btnDeleteReception_Click resets it to -1.
            get { return (int)ViewState["idWMSReception"]; }
            set { ViewState["idWMSReception"] = value; }
        }
        /// <summary>
        /// Gets or sets a value indicating whether this reception is closed.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this reception is closed; otherwise, <c>false</c>.
        /// </value>
        public bool IsClosed
        {
            // LoadReceptionData derives this as status not equal to "O", so any status other than
            // open counts as closed. btnCloseReception_Click sets it to true after closing.
            get { return (bool)ViewState["isClosed"]; }
            set { ViewState["isClosed"] = value; }
        }

        public bool IsReverse
        {
            // True when the loaded reception is itself a reverse, meaning its IdReceptionReverse
            // equals its own id, which is how cloneReceptionForReverse leaves the new header.
            get { return (bool)ViewState["isReverse"]; }
            set { ViewState["isReverse"] = value; }
        }

        public bool HasReverse
        {
            // True when another reception has reversed the loaded one, meaning its
            // IdReceptionReverse points to a different id. setButtonProperties then hides or
            // disables every editing button.
            get { return (bool)ViewState["hasReverse"]; }
            set { ViewState["hasReverse"] = value; }
        }

        public DateTime CurrentDate
        {
            // On the first read with nothing stored, the null-coalescing assignment saves
            // DateTime.Now in ViewState. Later reads, on this request and on following postbacks,
            // return that same moment rather than a fresh clock value.
            get { return (DateTime)(ViewState["CurrentDate"] ?? (ViewState["CurrentDate"] = DateTime.Now)); }
            set
            {
                // Picks one preformatted pattern from the culture's GetDateTimeFormats array:
                // index 56 when the login culture is en-US, index 33 for every other culture. The
                // text box shows that string while ViewState keeps the full DateTime.
                txtCurrentDate.Text = value.GetDateTimeFormats()[(SupplyTrackPage.getLoginInfo().Culture == "en-US") ? 56 : 33];
                ViewState["CurrentDate"] = value;
            }
        }
        public char TipoOperacion
        {
            get
            {
                // Defaults to '1' when the query string has no TipoOperacion value. char.Parse
                // throws unless the value is exactly one character long.
                char tipoRecepcion = '1';
                if (!string.IsNullOrEmpty(Request.QueryString["TipoOperacion"]))
                {
                    tipoRecepcion = char.Parse(Request.QueryString["TipoOperacion"].ToString());
                }
                return tipoRecepcion;
            }
        }

        public bool WMSActive
        {
            // Falls back to false when nothing has been stored. setButtonProperties uses it to
            // gate the relocation button.
            get { return (bool)(ViewState["WMSActive"] ?? false); }
            set { ViewState["WMSActive"] = value; }
        }

        /// <summary>
        /// Sets the buttons' properties.
        /// </summary>
        private void setButtonProperties()
        {
            // Each call recomputes visibility from scratch from IdWMSReception, ReadOnly,
            // IsClosed, the reverse flags and role checks, so callers rerun it after any of these
            // change. Later assignments in this method override earlier ones for the same button.
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();

            //Buttons related to the reception currently loaded.
            btnApplyReception.Visible = btnCloseReception.Visible = btnReverse.Visible = btnDeletePackage.Visible = btnDeleteDetail.Visible = IdWMSReception > 0 && !ReadOnly && !IsClosed;

            // The company settings choose which search button can appear: with MerchandiseInOrder
            // on, only btnSearchInOrders; otherwise only btnSearch. For example, reception 42 that
            // is open and not read-only, with MerchandiseInOrder true, hides btnSearch and shows
            // btnSearchInOrders. A null settings result takes the btnSearch path.
            SupplyTrack.BLL.SettingsBLL objSetting = new SupplyTrack.BLL.SettingsBLL(loginInfo);
            SupplyTrack.Objects.Settings result = objSetting.SelectCompany(loginInfo.IdCompany);
            
            if (result != null && result.MerchandiseInOrder)
            {
                btnSearch.Visible = false;
                btnSearchInOrders.Visible = IdWMSReception > 0 && !ReadOnly && !IsClosed;
            }
            else
            {
                btnSearch.Visible = IdWMSReception > 0 && !ReadOnly && !IsClosed;
                btnSearchInOrders.Visible = false;
            }

            // Deleting needs role code 859 and a loaded reception, and unlike the editing buttons
            // it does not depend on IsClosed. The prepediment needs role 844 and a closed
            // reception. Relocation needs WMSActive and a closed reception.
            btnDeleteReception.Visible = isUserInRole("859") && IdWMSReception > 0 && !ReadOnly;
            btnGeneratePrepediment.Visible = isUserInRole("844") && IdWMSReception > 0 && IsClosed && !ReadOnly;
            btnRelocation.Visible = IdWMSReception > 0 && WMSActive && IsClosed && !ReadOnly;
            btnConsult.Visible = !ReadOnly;
            btnSendNotification.Visible = IdWMSReception > 0;
            // btnReverse is first tied to IsClosed here and may then be hidden by the reverse
            // branch below. The last line of the method sets it again from the role 1474 check, so
            // its final visibility depends only on that role.
            btnReverse.Visible = IsClosed;
            // A reception that is a reverse, or that already has one, becomes read-only in
            // practice. The search, close, apply, delete-reception, reverse, prepediment and event
            // buttons are hidden, and the two in-grid delete buttons are disabled.
            if (IsReverse || HasReverse)
            {
                btnSearch.Visible = false;
                btnSearchInOrders.Visible = false;
                btnDeleteDetail.Enabled = false;
                btnDeletePackage.Enabled = false;
                btnDeleteReception.Visible = false;
                btnCloseReception.Visible = false;
                btnApplyReception.Visible = false;
                btnReverse.Visible = false;
                btnGeneratePrepediment.Visible = false;
                btnEventManagement.Visible = false;
            }

            btnReverse.Visible = isUserInRole("1474");
        }
        /// <summary>
        /// Determines whether the current user is in the specified role.
        /// </summary>
        /// <param name="role">The role.</param>
        /// <returns>
        /// 	<c>true</c> if current user is in the specified role; otherwise, <c>false</c>.
        /// </returns>
        private bool isUserInRole(string role)
        {
            // Builds a fresh SecurityBLL from the current login for each check, so every call asks
            // for role membership again. Role codes are passed as strings such as "859".
            SupplyTrack.BLL.SecurityBLL securityBLL = new SupplyTrack.BLL.SecurityBLL(SupplyTrackPage.getLoginInfo());
            return securityBLL.IsInRole(role);
        }
        /// <summary>
        /// Clear the main data from the WMS reception.
        /// </summary>
        private void clrdata()
        {
            // Resets only the header inputs and the ViewState id and closed flag. Grids, buttons
            // and location labels are handled by clearReception.
            IdWMSReception = -1;
            IsClosed = false;
            txtComments.Text = txtReceptionNumber.Text = string.Empty;
            txtReceptionNumber.ReadOnly = false;
            tzcDate.Clear();
        }
        /// <summary>
        /// Clears the reception.
        /// </summary>
        private void clearReception()
        {
            // Returns the page to a blank new-reception state after a delete. The header fields
            // are cleared, both grid pairs are rebound to empty lists and hidden, the current-date
            // box is refreshed, and the number and date inputs are unlocked so a new header can be
            // entered.
            clrdata();
            divWRP.Visible = false;
            grd3_3.DataSource = grdReceived.DataSource = new List<ReceptionDetail>();
            grd3_3.DataBind();
            grdReceived.DataBind();
            divRP.Visible = false;
            grd4_3.DataSource = grdReceivedPackage.DataSource = new List<BLPackage>();
            grd4_3.DataBind();
            grdReceivedPackage.DataBind();
            // Reads the culture from Session["Culture"] instead of the login info, but applies the
            // same 56 or 33 index choice as the CurrentDate setter.
            txtCurrentDate.Text = DateTime.Now.GetDateTimeFormats()[((string)Session["Culture"]) == "en-US" ? 56 : 33];
            tzcDate.Clear();
            tzcDate.ReadOnly = txtReceptionNumber.ReadOnly = false;
            // setButtonProperties runs with IdWMSReception already at -1, so every reception-bound
            // button hides. btnApply is then shown so a new header can be saved.
            setButtonProperties();
            btnApply.Visible = true;
            setButtonProperties();
            showEventManagementButton(false);
        }
        /// <summary>
        /// Loads the WMS location.
        /// </summary>
        private void loadlocation()
        {
            // Fills the location labels for IdLocation. When no location was passed, it takes the
            // location from the loaded reception instead and writes it back into IdLocation, so
            // later requests and the relocation link have it.
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            SupplyTrack.BLL.UbicacionBLL locationBLL = new SupplyTrack.BLL.UbicacionBLL(loginInfo);
            UbicacionFinder locationFinder = new UbicacionFinder();
            locationFinder.IdUbicacion = IdLocation;
            locationFinder.Culture = loginInfo.Culture;
            IList<Ubicacion> locationsResult = new List<Ubicacion>();
            try
            {
                // For example, a page opened with idLocation=3 queries location 3 directly. A page
                // opened with only idReception=42 reads reception 42, takes its IdLocation and
                // then queries that location.
                if (IdLocation > 0)
                    locationsResult = locationBLL.Select(locationFinder);
                else
                {
                    SupplyTrack.BLL.ReceptionBLL receptionBLL = new SupplyTrack.BLL.ReceptionBLL(loginInfo);
                    SupplyTrack.Objects.Reception reception = new SupplyTrack.Objects.Reception();
                    try
                    {
                        //obtener la ubicacion de la recepcion
                        reception = receptionBLL.Select(IdWMSReception);
                        // Assigning IdLocation here stores it in ViewState, and the finder gets
                        // the same id for the query below.
                        IdLocation = locationFinder.IdUbicacion = reception.IdLocation;
                        try
                        {
                            //Luego ya tenemos el id de la ubicacion de la recepcion
                            locationsResult = locationBLL.Select(locationFinder);
                        }
                        catch (SupplyTrack.Exceptions.SupplyTrackValidationException err)
                        {
                            lblMessage.Text = getSupplyTrackErrorMessage(err.Message);
                        }
                    }
                    catch (SupplyTrack.Exceptions.SupplyTrackValidationException err)
                    {
                        lblMessage.Text = getSupplyTrackErrorMessage(err.Message);
                    }
                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException err)
            {
                // A validation error at any of the three levels only sets lblMessage.
                // locationsResult then stays empty, so the labels below keep their previous text.
                lblMessage.Text = getSupplyTrackErrorMessage(err.Message);
            }
            // Only the first matching location is displayed.
            if (locationsResult.Count > 0)
            {
                lbl_Number.Text = locationsResult[0].NumeroEntidad;
                lbl_CompanyName.Text = locationsResult[0].RazonSocial;
                lbl_Location.Text = locationsResult[0].NumeroUbicacion;
                lbl_Type.Text = locationsResult[0].TipoUbicacion;
                lbl_Address.Text = locationsResult[0].Domicilio;
                lbl_CityZipCode.Text = locationsResult[0].Ciudad + "/" + locationsResult[0].CP;
                lbl_Estate.Text = locationsResult[0].Estado;
                lbl_Country.Text = locationsResult[0].Pais;

                // The first column of both received grids holds the YMS location, so it shows only
                // for a YMS location. The search button caption switches on the same flag.
                grdReceived.Columns[0].Visible = grdReceivedPackage.Columns[0].Visible = locationsResult[0].YMS;
                PackingListDetailFinder PakingListDetailFinder = new PackingListDetailFinder();
                // The check reads a newly constructed finder, so the caption depends only on that
                // finder's initial IncludeDetailsWithoutTransportDocument value and not on any
                // state of the page.
                if (!PakingListDetailFinder.IncludeDetailsWithoutTransportDocument)
                {
                    btnSearch.Text = LocRM.GetString(locationsResult[0].YMS ? "SearchYMSInventory" : "SearchShipmentsTransit");
                }
                else
                {
                    btnSearch.Text = LocRM.GetString(locationsResult[0].YMS ? "SearchForMaterials" : "SearchShipmentsTransit");
                }
            }
        }
        /// <summary>
        /// Loads the labels of the current culture.
        /// </summary>
        private void LoadLabels()
        {
            // Fills labels, buttons and grid headers from LocRM or from the typed
            // Resources.SupplyTrack class. Page_Load calls this only on the first request.
            lblTitulo.InnerText = LocRM.GetString("RecepcionAlmacen");
            lblNumber.Text = LocRM.GetString("Numero");
            lblCompanyName.Text = LocRM.GetString("RazonSocial");
            lblLocation.Text = LocRM.GetString("Ubicacion");
            lblType.Text = LocRM.GetString("Tipo");
            lblAddress.Text = LocRM.GetString("Domicilio");
            lblCityZipCode.Text = LocRM.GetString("Ciudad") + " / " + LocRM.GetString("CP");
            lblEstate.Text = LocRM.GetString("Estado");
            lblCountry.Text = LocRM.GetString("Pais");
            //labels
            lblReceptionNumber.Text = LocRM.GetString("NoRecepcion");
            lblCurrentDate.Text = LocRM.GetString("FechaActual");
            lblReceive.Text = LocRM.GetString("Recibio");
            lblComments.Text = LocRM.GetString("Observaciones");
            lblPackageReceived.Text = LocRM.GetString("PaquetesRecibidos");
            lblReceivedTitle.Text = LocRM.GetString("MercanciaRecibida");
            lblBroker.Text = Resources.SupplyTrack.CustomsBroker;
            lblImportExportForm.Text = Resources.SupplyTrack.ImportExportForm;
            lblReverse.Text = Resources.SupplyTrack.WMSReverse;

            //buttons
            btnApply.Text = LocRM.GetString("Aplicar");
            btnDeletePackage.Text = LocRM.GetString("Eliminar");
            btnDeleteDetail.Text = LocRM.GetString("Eliminar");
            btnDeleteReception.Text = LocRM.GetString("EliminarRecepcion");
            btnGeneratePrepediment.Text = LocRM.GetString("GenerarPrepedimento");
            rfvReceptionNumber.ToolTip = LocRM.GetString("infoRequerido");

            // Session["Nombre"] must be present, because ToString on a missing entry throws. For
            // an existing reception, LoadReceptionData later replaces this text with the name of
            // the reception's creator.
            lblLogin.Text = Session["Nombre"].ToString();

            btnRelocation.Text = LocRM.GetString("StorageLocationManagement");
            lblProcessDescription.Text = LocRM.GetString("ProcessDescription");

            // Column indices must match the column order of each grid. In grdReceived, indices 14,
            // 22 and 25 to 28 get no header text here.
            grd3_3.Columns[0].HeaderText = LocRM.GetString("NoGuia");

            grdReceived.Columns[0].HeaderText = LocRM.GetString("YMSLocation");
            grdReceived.Columns[1].HeaderText = Resources.SupplyTrack.Hazmat;
            grdReceived.Columns[2].HeaderText = Resources.SupplyTrack.TrackingNumber;
            grdReceived.Columns[3].HeaderText = Resources.SupplyTrack.ControlNumber;
            grdReceived.Columns[4].HeaderText = Resources.SupplyTrack.CountryOfOrigins;
            grdReceived.Columns[5].HeaderText = Resources.SupplyTrack.Package;
            grdReceived.Columns[6].HeaderText = Resources.SupplyTrack.Bundles;
            grdReceived.Columns[7].HeaderText = Resources.SupplyTrack.WeightInKg;
            grdReceived.Columns[8].HeaderText = LocRM.GetString("Equipo");
            grdReceived.Columns[9].HeaderText = LocRM.GetString("CantidadporEmpaque");
            grdReceived.Columns[10].HeaderText = LocRM.GetString("Identificador") + " / " + LocRM.GetString("NumeroSerie");
            grdReceived.Columns[11].HeaderText = LocRM.GetString("Empaque");
            grdReceived.Columns[12].HeaderText = LocRM.GetString("Proveedor") + " / " + LocRM.GetString("Cliente");
            grdReceived.Columns[13].HeaderText = LocRM.GetString("Orden");
            grdReceived.Columns[15].HeaderText = LocRM.GetString("Factura");
            grdReceived.Columns[16].HeaderText = LocRM.GetString("Parte") + " / " + LocRM.GetString("Modelo");
            grdReceived.Columns[17].HeaderText = LocRM.GetString("Descripcion");
            grdReceived.Columns[18].HeaderText = LocRM.GetString("CantidadEmbarcada");
            grdReceived.Columns[19].HeaderText = LocRM.GetString("UMC");
            grdReceived.Columns[20].HeaderText = LocRM.GetString("CantidadRecibida");
            grdReceived.Columns[21].HeaderText = LocRM.GetString("Diferencia");
            grdReceived.Columns[23].HeaderText = LocRM.GetString("Justificacion");
            grdReceived.Columns[24].HeaderText = Resources.SupplyTrack.Exception;
            grdReceived.Columns[29].HeaderText = LocRM.GetString("Rejection");

            grd4_3.Columns[0].HeaderText = LocRM.GetString("NoGuia");

            grdReceivedPackage.Columns[0].HeaderText = LocRM.GetString("YMSLocation");
            grdReceivedPackage.Columns[1].HeaderText = LocRM.GetString("Equipo");
            grdReceivedPackage.Columns[2].HeaderText = LocRM.GetString("Quantity");
            grdReceivedPackage.Columns[3].HeaderText = LocRM.GetString("Identificador") + " / " + LocRM.GetString("NumeroSerie");
            grdReceivedPackage.Columns[4].HeaderText = LocRM.GetString("Empaque");
            // This header is a complete HTML table with fixed-width cells that label the content
            // shown inside that column. Adding, removing or resizing that content's columns means
            // editing this string as well.
            grdReceivedPackage.Columns[5].HeaderText = "<div>" +
                                                           "<table width=\"1195px\" CellSpacing=\"0\">" +
                                                               "<tr align=\"center\" style=\"color:#0c1a35;background-image=~/WEB/Resources/GridStyle/header2.gif;font-weight:bold; border-width:1px; border-collapse:collapse;\">" +
                                                                   "<th scope=\"col\" width=\"80px\" class=\"HeaderRightBorder\">" + LocRM.GetString("Proveedor") + " / " + LocRM.GetString("Cliente") + "</th>" +
                                                                   "<th scope=\"col\" width=\"80px\" class=\"HeaderRightBorder\">" + LocRM.GetString("Orden") + "</th>" +
                                                                   "<th scope=\"col\" width=\"80px\" class=\"HeaderRightBorder\">" + Resources.SupplyTrack.Release + "</th>" +
                                                                   "<th scope=\"col\" width=\"80px\" class=\"HeaderRightBorder\">" + LocRM.GetString("Factura") + "</th>" +
                                                                   "<th scope=\"col\" width=\"80px\" class=\"HeaderRightBorder\">" + LocRM.GetString("Parte") + "/" + LocRM.GetString("Modelo") + "</th>" +
                                                                   "<th scope=\"col\" width=\"80px\" class=\"HeaderRightBorder\">" + Resources.SupplyTrack.SupplierPartSN + "</th>" +
                                                                   "<th scope=\"col\" width=\"120px\" class=\"HeaderRightBorder\">" + LocRM.GetString("Descripcion") + "</th>" +
                                                                   "<th scope=\"col\" width=\"120px\" class=\"HeaderRightBorder\">" + LocRM.GetString("CantidadporEmpaque") + "</th>" +
                                                                   "<th scope=\"col\" width=\"80px\" class=\"HeaderRightBorder\">" + LocRM.GetString("Total") + "</th>" +
                                                                   "<th scope=\"col\" width=\"30px\" class=\"HeaderRightBorder\">" + LocRM.GetString("UMC") + "</th>" +
                                                                   "<th scope=\"col\" width=\"80px\" class=\"HeaderRightBorder\">" + LocRM.GetString("CantidadRecibida") + "</th>" +
                                                                   "<th scope=\"col\" width=\"80px\" class=\"HeaderRightBorder\">" + LocRM.GetString("Diferencia") + "</th>" +
                                                                   "<th scope=\"col\" width=\"80px\" class=\"HeaderRightBorder\">" + Resources.SupplyTrack.Storehouse + "</th>" +
                                                                   "<th scope=\"col\" width=\"75px\" class=\"HeaderRightBorder\">" + LocRM.GetString("Justificacion") + "</th>" +
                                                                   "<th scope=\"col\" width=\"50px\">" + Resources.SupplyTrack.Exception + "</th>" +
                                                               "</tr>" +
                                                           "</table></div>";
            grdReceivedPackage.Columns[6].HeaderText = LocRM.GetString("Eliminar");
        }
        /// <summary>
        /// Overrides the OnPreInit function to verify if the page was open in PopPup mode to apply the
        /// correct master page.                                      
        /// </summary>
        /// <param name="e">A <see cref="T:System.EventArgs"/> object that contains the event data.</param>
        protected override void OnPreInit(EventArgs e)
        {
            // Any PopUp query value, even an empty one, switches to the popup master page. The
            // master page can only be changed during PreInit, before the base call continues
            // building the page.
            if (Request.QueryString["PopUp"] != null)
                MasterPageFile = "~/web/masters/pop_MasterDefault.Master";

            base.OnPreInit(e);
        }
        /// <summary>
        /// Handles the Load event of the Page control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                #region compatibility mode
                // The compatibility meta tag is inserted at index 0 so that it comes before all
                // other head content.
                HtmlMeta tag = new HtmlMeta();
                tag.HttpEquiv = "X-UA-Compatible";
                tag.Content = "IE=EmulateIE8";
                Header.Controls.AddAt(0, tag);
                #endregion
                #region culture
                SupplyTrack.Objects.LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
                // The culture comes from the logged-in user, not from the browser. CurrentCulture
                // drives number and date formatting and CurrentUICulture drives resource lookups.
                // LocRM loads from this assembly using the base name stored in the AppStrings
                // setting.
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture(loginInfo.Culture);
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(loginInfo.Culture);
                LocRM = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
                #endregion
                lblMessage.Text = string.Empty;

                // Evaluated on every request, postbacks included. The first-request branch below
                // hides it again when a location id was passed.
                btnHeaderException.Visible = isUserInRole("1274");

                if (!IsPostBack)
                {
                    SupplyTrack.BLL.SecurityBLL securityBLL = new SupplyTrack.BLL.SecurityBLL(loginInfo);
                    // Without role code 860 the user is sent to the no-access page.
                    // Response.Redirect ends the request, so the rest of the branch does not run.
                    if (!securityBLL.IsInRole("860"))
                        Response.Redirect("~/formas/noacceso.aspx?OcultarMenu=1");
                    btnApply.Visible = securityBLL.IsInRole("859");

                    // Seeds every ViewState-backed flag and id, which the unboxing getters need
                    // before any read. Missing query values become -1; for example, ?idLocation=3
                    // gives IdLocation 3 and IdWMSReception -1, a new reception at location 3.
                    IsClosed = false;
                    IsReverse = false;
                    HasReverse = false;
                    IdLocation = int.Parse(Request.QueryString["idLocation"] ?? "-1");
                    IdWMSReception = int.Parse(Request.QueryString["idReception"] ?? "-1");
                    LoadLabels();

                    // A new reception at a known location stamps CurrentDate with the current
                    // time. The header exception button stays hidden until btnApply_Click saves a
                    // reception and checks the role again.
                    if (IdLocation > 0)
                    {
                        btnHeaderException.Visible = false;
                        CurrentDate = System.DateTime.Now;
                    }

                    if (IdWMSReception > 0)
                    {
                        // Order matters here. LoadReceptionData sets IsClosed and the reverse
                        // flags that later steps read, and the grid loads fill grdReceived, which
                        // SetCriticalStatus inspects. The button settings made in this block are
                        // partly overridden later by setButtonProperties.
                        LoadReceptionData();
                        LoadPackagesReceived();
                        loadReceivedMerchandiseGrid();
                        btnCloseReception.Enabled = btnApplyReception.Enabled = btnDeleteReception.Enabled = btnSendNotification.Visible = true;
                        btnGeneratePrepediment.Enabled = isUserInRole("1096");
                        btnReverse.Enabled = isUserInRole("1257");
                        btnApply.Visible = false;
                        btnSearch.Visible = true;
                        btnSearchInOrders.Visible = true;
                        btnRelocation.Enabled = true;

                        // Looks up the SCM purchase invoices tied to this reception. The invoice
                        // button and grid appear only when at least one is found.
                        FacturaFinder facturaFinder = new FacturaFinder();
                        facturaFinder.SCM = true;
                        facturaFinder.IdReception = IdWMSReception;
                        IList<FacturaCompra> facturaResult = new SupplyTrack.BLL.FacturaCompraBLL(loginInfo).Select(facturaFinder);
                        if (facturaResult.Count > 0)
                        {
                            btnSCMInvoice.Visible = true;
                            grdSCMInvoice.DataSource = facturaResult;
                            grdSCMInvoice.DataBind();
                        }
                        showEventManagementButton(true);
                    }
                    // Runs for both new and existing receptions. For an existing reception opened
                    // without idLocation, it resolves IdLocation from the reception, and the date
                    // control then receives that location.
                    loadlocation();
                    tzcDate.idCompany = loginInfo.IdCompany;
                    tzcDate.idSecondaryLocation = IdLocation;
                    setButtonProperties();
                    SetCriticalStatus();
                    if (IdWMSReception > 0)
                    {
                        LoginInfo objLoginInfo = SupplyTrackPage.getLoginInfo();
                        SupplyTrack.BLL.ReceptionBLL receptionBLL = new SupplyTrack.BLL.ReceptionBLL(objLoginInfo);
                        SupplyTrack.Objects.Reception reception = new SupplyTrack.Objects.Reception();
                        reception = receptionBLL.Select(IdWMSReception);
                        // Only the login that created the reception can send a notification. Both
                        // logins are trimmed before they are compared.
                        if (objLoginInfo.Login.Trim() != reception.Login.Trim())
                            btnSendNotification.Visible = false;

                        // For a reopened reception tied to another document, the field rules for
                        // the reception document type enable or disable individual controls in the
                        // main content area. A client script then shows the blocked-fields
                        // message.
                        if (reception.ReOpen.HasValue && reception.ReOpen.Value)
                        {
                            if (receptionBLL.IsRelatedToDocument(IdWMSReception))
                            {
                                SupplyTrack.BLL.FieldEnableRouleBLL FieldEnableRouleBLLReception = new SupplyTrack.BLL.FieldEnableRouleBLL(DocumentGeneralType.Recepcion);
                                if (FieldEnableRouleBLLReception.lstEnableFieldRoules.Count > 0)
                                {
                                    ContentPlaceHolder cntPlchldr = (ContentPlaceHolder)this.Page.Master.FindControl("ContentPlaceHolder1");
                                    if (cntPlchldr != null)
                                    {
                                        EnableFieldControlsReOpenReception(FieldEnableRouleBLLReception.lstEnableFieldRoules, cntPlchldr.Controls);
                                        ScriptManager.RegisterStartupScript(this, GetType(), "ShowBlockFieldsMessage", "ShowBlockFieldsMessage();", true);
                                    }
                                }
                            }
                        }
                    }
                }

                // Runs on every request, not only the first. When the parameter named by
                // postEventSourceID equals "ApplyReverse", the reverse is applied, and that method
                // ends the request with a redirect.
                if (Request.Params[postEventSourceID] != null &&
                    Request.Params[postEventSourceID] == "ApplyReverse")
                {
                    applyReverseWMS();
                }

                // After the sub-maquila postback the grids reload and the dialog is rendered open.
                // Close and apply are enabled only when a delete button is enabled, which the grid
                // loads set only when at least one package or detail row exists.
                if (Request.Params[postEventSourceID] != null &&
                    Request.Params[postEventSourceID] == "ApplySubMaquila")
                {
                    LoadPackagesReceived();
                    loadReceivedMerchandiseGrid();

                    btnCloseReception.Enabled = btnApplyReception.Enabled = btnDeleteDetail.Enabled || btnDeletePackage.Enabled;
                    udpReception.Update();
                    dlgSubMaquila.VisibleOnLoad = true;
                }

                //Show created images
                if (IdWMSReception > 0)
                {
                    trImage.Visible = true;
                    btnAttachedFiles.Attributes.Add("onclick", "openWindowImages(" + IdWMSReception.ToString() + ",'" + DocumentGeneralType.Recepcion + "')");
                }
                else
                    trImage.Visible = false;

                //show open reception button
                if (IsClosed && isUserInRole("1522"))
                {
                    btnOpenReception.Visible = true;
                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException x)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(x.Message);
            }
        }

        /// <summary>
        /// Applies the reverse for this WMS reception.
        /// </summary>
        private void applyReverseWMS()
        {
            // The clone must be created before the material is returned, and both finish before
            // the redirect. The redirect reloads the original reception, whose header now points
            // at the reverse, so it shows the reverse link and the locked buttons.
            cloneReceptionForReverse();
            returnMaterialToYMS();

            Response.Redirect("Pag_WMSReception.aspx?idReception=" + IdWMSReception);
        }

        /// <summary>
        /// Clones the reception for reverse.
        /// </summary>
        private void cloneReceptionForReverse()
        {
            // Builds a mirror reception: a new header, one detail per original detail with a
            // negated quantity, and one new package per related package with negated quantities
            // and copied contents and identifiers. Both headers are then linked through
            // IdReceptionReverse.
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            SupplyTrack.BLL.ReceptionBLL receptionBLL = new SupplyTrack.BLL.ReceptionBLL(loginInfo);
            SupplyTrack.Objects.Reception reception = new SupplyTrack.Objects.Reception();
            SupplyTrack.Objects.Reception receptionReverse = new SupplyTrack.Objects.Reception();

            IList<SupplyTrack.Objects.ReceptionDetail> receptionDetails = new List<SupplyTrack.Objects.ReceptionDetail>();
            SupplyTrack.BLL.ReceptionDetailBLL receptionDetailBLL = new SupplyTrack.BLL.ReceptionDetailBLL(loginInfo);
            SupplyTrack.Objects.ReceptionDetailFinder receptionDetailFinder = new SupplyTrack.Objects.ReceptionDetailFinder();

            Int32 newIdReception = int.MinValue;

            reception = receptionBLL.Select(IdWMSReception);
            if (reception != null)
            {
                // For example, the original number REC-100 becomes REC-100-R. Date, login,
                // remarks, location, company, time and customs fields are copied unchanged.
                receptionReverse.Number = reception.Number + "-R";
                receptionReverse.Date = reception.Date;
                receptionReverse.Login = reception.Login;
                receptionReverse.Remarks = reception.Remarks;
                receptionReverse.IdLocation = reception.IdLocation;
                receptionReverse.IdCompany = reception.IdCompany;
                receptionReverse.CurrentTime = reception.CurrentTime;
                receptionReverse.CustomsBroker = reception.CustomsBroker;
                receptionReverse.ImportExportFormNumber = reception.ImportExportFormNumber;
                receptionReverse.PaymentDate = reception.PaymentDate;
            }
            // The id returned by Insert becomes the parent of every cloned row below.
            newIdReception = receptionBLL.Insert(receptionReverse);

            //Create ReceptionDetail for Reverse
            receptionDetailFinder.IdReception = IdWMSReception;
            // Details are read from the original reception. Each copy keeps the packing list
            // detail link and flags but negates QuantityCUM, so 25 becomes -25 and the pair sums
            // to zero.
            receptionDetails = receptionDetailBLL.Select(receptionDetailFinder);
            foreach (SupplyTrack.Objects.ReceptionDetail receptionDetail in receptionDetails)
            {
                SupplyTrack.Objects.ReceptionDetail receptionDetailReverse = new SupplyTrack.Objects.ReceptionDetail();
                receptionDetailReverse.IdReception = newIdReception;
                receptionDetailReverse.IdPackingListDetail = receptionDetail.IdPackingListDetail;
                receptionDetailReverse.QuantityCUM = receptionDetail.QuantityCUM * -1;
                if (receptionDetailReverse.IdStatusWMS > 0)
                    receptionDetailReverse.IdStatusWMS = receptionDetail.IdStatusWMS;
                receptionDetailReverse.Difference = receptionDetail.Difference;
                receptionDetailReverse.WithoutInspection = receptionDetail.WithoutInspection;
                receptionDetailReverse.JustifiedQuantity = receptionDetail.JustifiedQuantity;
                receptionDetailReverse.WithoutPackage = receptionDetail.WithoutPackage;
                receptionDetailReverse.QtyImpoExpo = receptionDetail.QtyImpoExpo;
                receptionDetailReverse.QuantityWithoutStorage = receptionDetail.QuantityWithoutStorage;
                receptionDetailBLL.Insert(receptionDetailReverse);
            }

            //Create Packages for Reverse
            SupplyTrack.BLL.RelReceptionPackageContentBLL releasePkgRelationBLL = new SupplyTrack.BLL.RelReceptionPackageContentBLL(loginInfo);
            SupplyTrack.Objects.RelReceptionPackageContentFinder pkgRelFinder = new SupplyTrack.Objects.RelReceptionPackageContentFinder();
            IList<SupplyTrack.Objects.RelReceptionPackageContent> relReceptionPackageContent = new List<SupplyTrack.Objects.RelReceptionPackageContent>();
            pkgRelFinder.IdReception = IdWMSReception;
            relReceptionPackageContent = releasePkgRelationBLL.Select(pkgRelFinder);
            // Each package related to the original reception gets a new BLPackage with Quantity
            // negated, so 4 becomes -4. A package that no longer loads is skipped together with
            // its contents and identifiers.
            foreach (SupplyTrack.Objects.RelReceptionPackageContent relReceptionPackage in relReceptionPackageContent)
            {
                //By Package being received
                SupplyTrack.BLL.BLPackageBLL blPackageBLL = new SupplyTrack.BLL.BLPackageBLL(loginInfo);
                SupplyTrack.Objects.BLPackage blPackage = new SupplyTrack.Objects.BLPackage();
                Int32 newIdBLPackage = int.MinValue;
                blPackage = blPackageBLL.Select(relReceptionPackage.IdBLPackage);
                if (blPackage != null)
                {
                    SupplyTrack.Objects.BLPackage newBlPackage = new SupplyTrack.Objects.BLPackage();
                    newBlPackage.IdPackingList = blPackage.IdPackingList;
                    newBlPackage.Quantity = blPackage.Quantity * -1;
                    newBlPackage.IdPackageSetting = blPackage.IdPackageSetting;
                    newBlPackage.BulkQuantity = blPackage.BulkQuantity;
                    newBlPackage.NetWeight = blPackage.NetWeight;
                    newBlPackage.GrossWeight = blPackage.GrossWeight;
                    newBlPackage.QtyCUM = blPackage.QtyCUM;
                    newBlPackage.BulkQuantity = blPackage.BulkQuantity;
                    newBlPackage.IdBLPackageO = blPackage.IdBLPackageO;
                    newIdBLPackage = blPackageBLL.Insert(newBlPackage);

                    //Clone package contents
                    SupplyTrack.BLL.PackageContentBLL packageContentBLL = new SupplyTrack.BLL.PackageContentBLL(loginInfo);
                    SupplyTrack.Objects.PackageContentFinder packageContentFinder = new SupplyTrack.Objects.PackageContentFinder();
                    IList<SupplyTrack.Objects.PackageContent> packageContents = new List<SupplyTrack.Objects.PackageContent>();
                    packageContentFinder.IdBLPackage = blPackage.IdBLPackage;
                    packageContents = packageContentBLL.Select(packageContentFinder);
                    // The loaded content objects are reused: QtyCUM is negated and IdBLPackage is
                    // repointed to the new package before each insert. Afterwards these objects
                    // describe the new rows, not the originals.
                    foreach (SupplyTrack.Objects.PackageContent oldContent in packageContents)
                    {
                        oldContent.QtyCUM = oldContent.QtyCUM * -1;
                        oldContent.IdBLPackage = newIdBLPackage;
                        packageContentBLL.Insert(oldContent);
                    }

                    //Clone identifier mapping
                    SupplyTrack.BLL.PackageIdentifierBLL packageIdentifierBLL = new SupplyTrack.BLL.PackageIdentifierBLL(loginInfo);
                    SupplyTrack.Objects.PackageIdentifierFinder packageIdentifierFinder = new SupplyTrack.Objects.PackageIdentifierFinder();
                    IList<SupplyTrack.Objects.PackageIdentifier> packageIdentifiers = new List<SupplyTrack.Objects.PackageIdentifier>();
                    packageIdentifierFinder.IdBLPackage = blPackage.IdBLPackage;
                    packageIdentifiers = packageIdentifierBLL.Select(packageIdentifierFinder);
                    // Each identifier mapping is moved to the new package and to the reverse
                    // reception before insert, and keeps its number and serial values.
                    foreach (SupplyTrack.Objects.PackageIdentifier oldMapping in packageIdentifiers)
                    {
                        oldMapping.IdBLPackage = newIdBLPackage;
                        oldMapping.IdReception = newIdReception;
                        packageIdentifierBLL.Insert(oldMapping);
                    }

                    //Save to releasing-BL association table for new BLPackage
                    relReceptionPackage.IdReception = newIdReception;
                    relReceptionPackage.ReceivedQuantity = 0;
                    relReceptionPackage.IdBLPackage = newIdBLPackage;
                    releasePkgRelationBLL.Insert(relReceptionPackage);
                }
            }

            //Update header reverse info
            reception.IdReceptionReverse = newIdReception;
            receptionBLL.UpdateToReverseReception(reception);
            reception = receptionBLL.Select(newIdReception);
            reception.IdReceptionReverse = newIdReception;
            receptionBLL.UpdateToReverseReception(reception);
        }

        /// <summary>
        /// Returns the material to YMS.
        /// </summary>
        private void returnMaterialToYMS()
        {
            // Works on the original reception in three steps. It first updates the ERP status of
            // each detail's invoice line from the recorded reverse cause. It then frees the WMS
            // storage of the reception's packages and details, and finally hands the reception
            // back to YMS.
            LoginInfo objLoginInfo = SupplyTrackPage.getLoginInfo();

            SupplyTrack.BLL.ReceptionBLL receptionBLL = new SupplyTrack.BLL.ReceptionBLL(objLoginInfo);
            SupplyTrack.Objects.Reception reception = new SupplyTrack.Objects.Reception();
            reception = receptionBLL.Select(IdWMSReception);
            SupplyTrack.BLL.ReceptionDetailBLL receptionDetailBLL = new SupplyTrack.BLL.ReceptionDetailBLL(objLoginInfo);
            SupplyTrack.Objects.ReceptionDetailFinder receptionDetailReceptionFinder = new SupplyTrack.Objects.ReceptionDetailFinder();
            IList<SupplyTrack.Objects.ReceptionDetail> receptionDetailResult = new List<SupplyTrack.Objects.ReceptionDetail>();
            SupplyTrack.Objects.ReceptionDetail result = new SupplyTrack.Objects.ReceptionDetail();

            SupplyTrack.BLL.FacturaDetalleBLL factDetalleBLL = new SupplyTrack.BLL.FacturaDetalleBLL(objLoginInfo);
            SupplyTrack.Objects.FacturaDetalle facturadetalle = new SupplyTrack.Objects.FacturaDetalle();
            bool isnational = false;
            Int32 idparteproveedor = Int32.MinValue;
            Int32 idFacturaDetalle = Int32.MinValue;
            SupplyTrack.BLL.PackingListDetailBLL PackingListDetailBLL = new SupplyTrack.BLL.PackingListDetailBLL(objLoginInfo);
            SupplyTrack.Objects.PackingListDetail PackingListDetail = new SupplyTrack.Objects.PackingListDetail();

            SupplyTrack.BLL.FacturaBLL facturaBLL = new SupplyTrack.BLL.FacturaBLL(objLoginInfo);
            SupplyTrack.Objects.Factura factura = new SupplyTrack.Objects.Factura();

            receptionDetailReceptionFinder.IdReception = IdWMSReception;
            receptionDetailResult = receptionDetailBLL.SelectAllFromReception(receptionDetailReceptionFinder);

            // Each detail is followed from packing list detail to invoice detail to invoice. The
            // invoice detail is the record that receives the new ERP status.
            foreach (SupplyTrack.Objects.ReceptionDetail item in receptionDetailResult)
            {
                receptionDetailReceptionFinder.IdReceptionDetail = item.IdReceptionDetail;
                isnational = receptionDetailBLL.IsReceptionDetailNational(receptionDetailReceptionFinder);

                idparteproveedor = item.IdPackingListDetail;
                PackingListDetail = PackingListDetailBLL.Select(idparteproveedor);
                idFacturaDetalle = PackingListDetail.IdInvoiceDetail;

                facturadetalle = factDetalleBLL.Select(idFacturaDetalle);
                factura = facturaBLL.Select(facturadetalle.IdFactura);

                ExceptionTrackFinder exFinder = new ExceptionTrackFinder();
                ExceptionTrack exTrack = new ExceptionTrack();
                SupplyTrack.BLL.ExceptionTrackBLL exTrackBLL = new SupplyTrack.BLL.ExceptionTrackBLL(objLoginInfo);
                exFinder.IdWMSReception = IdWMSReception;
                // The reverse cause is looked up by reception, so every detail in the loop gets
                // the same outcome. Actor "P" writes the PaymentStatusInvoiceERP_RRR resource
                // value, any other actor writes "NR", and with no recorded cause the detail is
                // left unchanged.
                exTrack = exTrackBLL.SelectWMSReverseCauseFactor(exFinder);

                if (exTrack != null)
                {
                    if (exTrack.Actor == "P")
                    {
                        facturadetalle.AcronymStatusInvoiceDetailERP = Resources.SupplyTrack.PaymentStatusInvoiceERP_RRR;
                        factDetalleBLL.UpdateIdStatusInvoiceDetailERP(facturadetalle);
                    }
                    else
                    {
                        facturadetalle.AcronymStatusInvoiceDetailERP = "NR";
                        factDetalleBLL.UpdateIdStatusInvoiceDetailERP(facturadetalle);
                    }
                }
            }

            //Liberar ubicacion. Liberar Interior yms. meter contenido devuelto a yms
            SupplyTrack.BLL.ReceptionDetailBLL receptionReverseDetailBLL = new SupplyTrack.BLL.ReceptionDetailBLL(objLoginInfo);
            SupplyTrack.BLL.BLPackageBLL blPackageBLL = new SupplyTrack.BLL.BLPackageBLL(objLoginInfo);
            SupplyTrack.BLL.StorageWMSBLL storageWMSBLL = new SupplyTrack.BLL.StorageWMSBLL(objLoginInfo);

            IList<SupplyTrack.Objects.ReceptionDetail> lstReceptionDetail = new List<SupplyTrack.Objects.ReceptionDetail>();
            SupplyTrack.Objects.ReceptionDetailFinder receptionDetailFinder = new SupplyTrack.Objects.ReceptionDetailFinder();
            //1. get list of goods in wms
            receptionDetailFinder.Culture = objLoginInfo.Culture;
            receptionDetailFinder.IdLocation = IdLocation;
            receptionDetailFinder.IdReception = IdWMSReception;
            receptionDetailFinder.All = true;
            lstReceptionDetail = receptionReverseDetailBLL.Select(receptionDetailFinder);
            IList<SupplyTrack.Objects.BLPackage> lstBLPackage = new List<SupplyTrack.Objects.BLPackage>();
            SupplyTrack.Objects.BLPackageFinder blPackageFinder = new SupplyTrack.Objects.BLPackageFinder();
            blPackageFinder.Culture = objLoginInfo.Culture;
            blPackageFinder.IdLocation = IdLocation;
            blPackageFinder.IdReception = IdWMSReception;
            blPackageFinder.DisagregateIdentifiers = false;
            blPackageFinder.IdCargoRelease = 0;
            blPackageFinder.IdWWithdrawal = 0;
            blPackageFinder.All = true;
            blPackageFinder.WMSReceived = true;
            blPackageFinder.WMSNew = true;

            lstBLPackage = blPackageBLL.SelectWMSRelocation(blPackageFinder);
            SupplyTrack.BLL.StorageWMSBLL storageWMSBLL1 = new SupplyTrack.BLL.StorageWMSBLL(objLoginInfo);

            storageWMSBLL1.RemoveWMSLocationFromReception(lstBLPackage, lstReceptionDetail);

            //Return material to YMS
            receptionBLL.ReturnReceptionToYMS(IdWMSReception);
        }

        /// <summary>
        /// Shows the event management button and configures the URL based
        /// on the Event Management PopUp Page.
        /// </summary>
        /// <param name="show">
        /// A boolean that indicates whether to show or hide the button.
        /// </param>
        private void showEventManagementButton(bool show)
        {
            // Hiding the button also clears its onclick, so no handler for an earlier reception id
            // is left on it. When shown, the popup URL carries the current id, for example
            // Pag_EventManagement.aspx?MasterType=pop&IdWMS=42.
            btnEventManagement.Visible = show;

            if (show)
                btnEventManagement.Attributes["onclick"] = "javascript:" +
                    "var w =window.open('Pag_EventManagement.aspx?MasterType=pop" +
                    "&IdWMS=" + IdWMSReception +
                    " ',null,'width=1000,height=300,location=no,menubar=no,status=yes," +
                    "toolbar=no,scrollbars=yes,resizable=yes')";
            else
                btnEventManagement.Attributes["onclick"] = string.Empty;
        }

        /// <summary>
        /// Handles the Click event of the btnApply control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
        protected void btnApply_Click(object sender, EventArgs e)
        {
            // Returns without doing anything when the page validators fail, for example on an
            // empty reception number.
            if (!IsValid) return;
            try
            {
                LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
                SupplyTrack.BLL.ReceptionBLL receptionBLL = new SupplyTrack.BLL.ReceptionBLL(loginInfo);
                SupplyTrack.Objects.Reception reception = new SupplyTrack.Objects.Reception();
                reception.Number = this.txtReceptionNumber.Text;
                reception.Date = tzcDate.CompanyDateTime;
                reception.Login = loginInfo.Login;
                reception.Remarks = txtComments.Text;
                reception.IdLocation = this.IdLocation;
                reception.TipoOperacion = TipoOperacion;
                // IdWMSReception is -1 here, because btnApply only shows while no reception is
                // loaded.
                reception.IdReception = IdWMSReception;
                reception.IdCompany = loginInfo.IdCompany;
                reception.CurrentTime = CurrentDate;
                reception.CustomsBroker = string.IsNullOrEmpty(txtBroker.Text) ? string.Empty : txtBroker.Text;
                reception.ImportExportFormNumber = string.IsNullOrEmpty(txtImportExportForm.Text) ? string.Empty : txtImportExportForm.Text;

                CultureInfo culture = new CultureInfo(loginInfo.Culture);
                reception.PaymentDate = null;

                // The payment date is parsed with the user's culture, so en-US text is read month
                // first and es-MX text day first. Text that cannot be parsed throws a
                // FormatException, which this handler does not catch.
                if (!string.IsNullOrEmpty(txtPaymentDate.Text))
                {
                    reception.PaymentDate = Convert.ToDateTime(txtPaymentDate.Text, culture);
                }

                // Reception numbers must be unique per location. A duplicate only shows a message,
                // and nothing is inserted.
                if (receptionBLL.SelectCountReceptionNumber(reception.Number, reception.IdLocation) > 0)
                {
                    lblMessage.Text = Resources.SupplyTrack.WMSReceptionNumberAlreadyExists;
                    return;
                }
                else 
                    lblMessage.Text = string.Empty;
                // Storing the new id switches the page into edit mode. The number and date lock,
                // btnApply hides, and the reception buttons, event button, critical state,
                // exception button and attachments are set up for the new id.
                IdWMSReception = receptionBLL.Insert(reception);
                tzcDate.ReadOnly = txtReceptionNumber.ReadOnly = true;
                btnApply.Visible = false;
                setButtonProperties();

                showEventManagementButton(true);

                SetCriticalStatus();
                btnHeaderException.Visible = isUserInRole("1274");

                trImage.Visible = true;
                btnAttachedFiles.Attributes.Add("onclick", "openWindowImages(" + IdWMSReception.ToString() + ",'" + DocumentGeneralType.Recepcion + "')");
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException x)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(x.Message);
            }
        }

        #region FlyOut Grid
        /// <summary>
        /// Handles the PageIndexChanging event of the FlyoutGrid control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="T:System.Web.UI.WebControls.GridViewPageEventArgs"/> instance containing the event data.</param>
        protected void FlyoutGrid_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            try
            {
                // The nested identifier grid finds its parent row through NamingContainer. It
                // rereads that row's hidden labels for package, YMS location and in-equipment
                // flag, and requeries through GetList for the new page.
                GridView psearch = (GridView)sender;
                psearch.PageIndex = e.NewPageIndex;
                psearch.DataSource = GetList(int.Parse(((Label)(psearch.NamingContainer as GridViewRow).FindControl("lblIdBLPackage")).Text), int.Parse(((Label)(psearch.NamingContainer as GridViewRow).FindControl("lblIdYMSLocation")).Text), bool.Parse(((Label)(psearch.NamingContainer as GridViewRow).FindControl("lblInEquipment")).Text));
                psearch.DataBind();
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException x)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(x.Message);
            }
        }
        /// <summary>
        /// Handles the RowCommand event of the grdPackageinTransit control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="T:System.Web.UI.WebControls.GridViewCommandEventArgs"/> instance containing the event data.</param>
        protected void grdPackageinTransit_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            try
            {
                // Builds the login info from raw session values instead of getLoginInfo, so
                // Session["culture"], Session["Login"] and Session["IdCompania"] must all be
                // present.
                SupplyTrack.Objects.LoginInfo loginInfo = new LoginInfo();
                loginInfo.Culture = Session["culture"].ToString();
                loginInfo.Login = Session["Login"].ToString();
                loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());

                // Both outer grids share this handler, and the nested grid id depends on which one
                // raised the event. CommandArgument must hold the row index set during row
                // binding.
                string idGrid = (sender as GridView).ID == "grdPackageinTransit" ? "FlyoutGrid" : "FlyoutGrid1";
                GridView psearch = (sender as GridView).Rows[Convert.ToInt32(e.CommandArgument)].FindControl(idGrid) as GridView;
                if (e.CommandName.Equals("FilterIdentifier"))
                {
                    // The footer filter boxes are read only when the nested grid has rows;
                    // otherwise the filters are empty strings.
                    string filterNumber = psearch.Rows.Count > 0 ? (psearch.FooterRow.FindControl("txtNumber") as TextBox).Text : "";
                    string filterSerialNumber = psearch.Rows.Count > 0 ? (psearch.FooterRow.FindControl("txtSerialNumber") as TextBox).Text : "";
                    PackageIdentifierFinder pif = new PackageIdentifierFinder();
                    SupplyTrack.BLL.PackageIdentifierBLL pbll = new SupplyTrack.BLL.PackageIdentifierBLL(loginInfo);
                    pif.IdBLPackage = int.Parse(((sender as GridView).Rows[Convert.ToInt32(e.CommandArgument)].FindControl("lblIdBLPackage") as Label).Text);
                    pif.Number = filterNumber;
                    IList<SupplyTrack.Objects.PackageIdentifier> result = new List<SupplyTrack.Objects.PackageIdentifier>();
                    try
                    {
                        psearch.DataSource = pbll.Select(pif);
                        psearch.DataBind();
                    }
                    catch (SupplyTrack.Exceptions.SupplyTrackValidationException x)
                    {
                        lblMessage.Text = getSupplyTrackErrorMessage(x.Message);
                    }
                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException x)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(x.Message);
            }
        }
        #endregion
        #region "Methods and event handlers related to WRP"

        #region Methods
        /// <summary>
        /// Loads the reception data.
        /// </summary>
        protected void LoadReceptionData()
        {
            SupplyTrack.BLL.ReceptionBLL receptionBLL = new SupplyTrack.BLL.ReceptionBLL(SupplyTrackPage.getLoginInfo());
            SupplyTrack.Objects.Reception result = new SupplyTrack.Objects.Reception();
            try
            {
                // If SelectHeader returns null for a positive id, the user is sent to the search
                // page. The true argument ends the request, so nothing below runs.
                result = receptionBLL.SelectHeader(IdWMSReception);
                if (result == null && IdWMSReception > 0)
                    Response.Redirect("Pag_SearchWMSReception.aspx", true);
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException x)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(x.Message);
            }
            // An IdReception of -1 marks a header that was not found, and the inputs are then
            // unlocked as for a new reception.
            if (result != null && result.IdReception != -1)
            {
                txtReceptionNumber.Text = result.Number;
                tzcDate.CompanyDateTime = (DateTime)result.Date;
                tzcDate.idCompany = result.IdCompany;
                tzcDate.idSecondaryLocation = result.IdLocation;
                tzcDate.ReadOnly = true;
                txtComments.Text = result.Remarks;
                txtReceptionNumber.ReadOnly = true;
                // A missing CurrentTime falls back to the current time. Assigning CurrentDate also
                // rewrites txtCurrentDate through the setter.
                CurrentDate = result.CurrentTime ?? System.DateTime.Now;
                txtBroker.Text = result.CustomsBroker;
                txtImportExportForm.Text = result.ImportExportFormNumber;
                txtPaymentDate.Text = result.PaymentDate.ToString();

                // For example, status "O" gives IsClosed false and the Open label, and "F" gives
                // IsClosed true and the Closed label. Any other status counts as closed but leaves
                // lblStatus unchanged.
                IsClosed = result.StatusValue != "O";

                switch (result.StatusValue)
                {
                    case "O":
                        lblStatus.Text = Resources.SupplyTrack.Open;
                        break;
                    case "F":
                        lblStatus.Text = Resources.SupplyTrack.Closed;
                        break;
                }

                idForumReception = result.IdForum;
                SupplyTrack.Objects.User user = new SupplyTrack.Objects.User();
                SupplyTrack.BLL.UserBLL userBLL = new SupplyTrack.BLL.UserBLL(SupplyTrackPage.getLoginInfo());
                // Looks up the reception creator's login to show their name. An unknown login
                // shows a blank label.
                user = userBLL.Select(result.Login);
                if (user != null)
                    lblLogin.Text = user.Name;
                else
                    lblLogin.Text = "";

                // Both flags are reset before the check, so loading a different reception cannot
                // inherit values from the previous one.
                HasReverse = false;
                IsReverse = false;
                if (result.IdReceptionReverse>0)
                {
                    try
                    {
                        // A reception pointing at another id has been reversed, and the reverse's
                        // number becomes a link that opens it in a popup. A reception pointing at
                        // itself is the reverse. In both cases btnReverse is hidden here, although
                        // setButtonProperties sets it again from role 1474.
                        if (result.IdReception != result.IdReceptionReverse)
                        {
                            HasReverse = true;
                            Reception reverse = new Reception();
                            reverse = receptionBLL.SelectHeader(result.IdReceptionReverse);
                            lnkReverse.InnerText = reverse.Number;
                            lnkReverse.Attributes.Add("onclick", "window.open('Pag_WMSReception.aspx?idReception=" +
                                reverse.IdReception + "',null,'width=800,height=400,location=no,menubar=no,status=no," +
                                "toolbar=no,scrollbars=yes,resizable=yes');");
                            trReverse.Visible = true;
                        }
                        else
                            IsReverse = true;

                        btnReverse.Visible = false;
                    }
                    catch (SupplyTrack.Exceptions.SupplyTrackValidationException err)
                    {
                        lblMessage.Text = getSupplyTrackErrorMessage(err.Message);
                    }
                 }
            }
            else
            {
                tzcDate.ReadOnly = false;
                txtReceptionNumber.ReadOnly = false;
            }
            // On the first load grdReceived has not been bound yet at this point, so Page_Load
            // calls SetCriticalStatus again after the grids are loaded.
            SetCriticalStatus();
        }
        /// <summary>
        /// Loads the packages received.
        /// </summary>
        protected void LoadPackagesReceived()
        {
            // Binds one package list to both grd4_3 and grdReceivedPackage, sets the record
            // counter, and enables package deletion when rows exist. It is also the refresh path
            // after deletes, reloads and paging.
            SupplyTrack.BLL.ReceptionBLL receptionBLL = new SupplyTrack.BLL.ReceptionBLL(SupplyTrackPage.getLoginInfo());
            IList<SupplyTrack.Objects.BLPackage> result = null;
            try
            {
                result = receptionBLL.SelectReceivedPackages(IdWMSReception);
                // When a package has exactly one identifier, its number and serial are copied onto
                // the package so the row can show them directly. With several identifiers they
                // remain only in the nested grid.
                foreach (SupplyTrack.Objects.BLPackage i in result)
                {
                    if (i.LstPackageIdentifier.Count == 1)
                    {
                        i.Identifier = i.LstPackageIdentifier[0].Number;
                        i.SerialNumber = i.LstPackageIdentifier[0].SerialNumber;
                    }
                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException x)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(x.Message);
            }

            grd4_3.DataSource = grdReceivedPackage.DataSource = result;
            grd4_3.DataBind();

            //Load counter
            if (result.Count == 0)
            {
                lblCounter2.Visible = false;
                lblCounter2.Text = "";
            }
            // Counter text for one record is the count plus the first six characters of the
            // Registros resource under en-US, or eight under es-MX; other cultures get no new text
            // for a single record. More than one record shows the count followed by the full
            // resource string.
            if (result.Count > 0)
            {
                if (result.Count == 1)
                {
                    if (SupplyTrackPage.getLoginInfo().Culture.Equals("en-US"))
                    {
                        lblCounter2.Visible = true;
                        lblCounter2.Text = (result.Count).ToString() + " " + LocRM.GetString("Registros").Substring(0, 6);
                    }
                    else if (SupplyTrackPage.getLoginInfo().Culture.Equals("es-MX"))
                    {
                        lblCounter2.Visible = true;
                        lblCounter2.Text = (result.Count).ToString() + " " + LocRM.GetString("Registros").Substring(0, 8);
                    }
                }
                else
                {
                    lblCounter2.Visible = true;
                    lblCounter2.Text = (result.Count).ToString() + " " + LocRM.GetString("Registros"); ;
                }
            }
            //Check if footer row should be visible to allow paging
            grdReceivedPackage.ShowFooter = (result != null) && result.Count > 10;

            grdReceivedPackage.DataBind();
            divRP.Visible = true;
            // Loading received packages always locks the reception number.
            txtReceptionNumber.ReadOnly = true;
            btnDeletePackage.Enabled = (result != null) && (result.Count > 0);
        }
        /// <summary>
        /// Loads the received merchandise grid.
        /// </summary>
        protected void loadReceivedMerchandiseGrid()
        {

            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            if (IdWMSReception > 0)
            {
                SupplyTrack.BLL.ReceptionDetailBLL receptionDetailBLL = new SupplyTrack.BLL.ReceptionDetailBLL(loginInfo);
                IList<SupplyTrack.Objects.ReceptionDetail> result = null;
                SupplyTrack.Objects.ReceptionDetailFinder receptionDetailFinder = new SupplyTrack.Objects.ReceptionDetailFinder();
                int ErrorCount = 0;
                receptionDetailFinder.IdReception = IdWMSReception;
                receptionDetailFinder.Culture = loginInfo.Culture;
                // Lists only the details not tied to a package (WithoutPackage). The header
                // exception button is pointed at this reception before the query runs.
                receptionDetailFinder.WithoutPackage = true;

                btnHeaderException.DocType = DocumentGeneralType.Recepcion.ToString();
                btnHeaderException.IdDocument = IdWMSReception;
                try
                {
                    result = receptionDetailBLL.Select(receptionDetailFinder);
                    // Exception ids and critical flags are copied onto each detail before binding,
                    // so MarkExceptionButton can read IdException from the grid's data keys.
                    AddExceptionInfoMerchandise(result);

                    SupplyTrack.BLL.SettingsBLL settingsBLL = new SupplyTrack.BLL.SettingsBLL(loginInfo);
                    // When the company does not allow WMS receptions without a transport document,
                    // the document id found for the first row's packing list detail is applied to
                    // every row. For example, three rows whose first row maps to document 9 all
                    // get 9.
                    if (!settingsBLL.SelectColumnValueFromSettinsByColumnNameBool("AllowWMSWithoutTransportDocument").BoolResult)
                        if (result.Count > 0)
                        {
                            receptionDetailFinder.IdPackingListDetail = result[0].IdPackingListDetail;
                            ReceptionDetail rd = receptionDetailBLL.SelectIdDocumentoTransporte(receptionDetailFinder);
                            for (int i = 0; i < result.Count; i++)
                            {
                                result[i].IdDocumentoTransporte = rd.IdDocumentoTransporte;
                            }
                        }
                }
                catch (SupplyTrack.Exceptions.SupplyTrackValidationException x)
                {
                    lblMessage.Text = getSupplyTrackErrorMessage(x.Message);
                    ErrorCount++;
                }
                grd3_3.DataSource = grdReceived.DataSource = result;
                grd3_3.DataBind();

                //Load counter
                if (result.Count == 0)
                {
                    lblCounter1.Visible = false;
                    lblCounter1.Text = "";
                }
                if (result.Count > 0)
                {
                    if (result.Count == 1)
                    {
                        if (loginInfo.Culture.Equals("en-US"))
                        {
                            lblCounter1.Visible = true;
                            lblCounter1.Text = (result.Count).ToString() + " " + LocRM.GetString("Registros").Substring(0, 6);
                        }
                        else if (loginInfo.Culture.Equals("es-MX"))
                        {
                            lblCounter1.Visible = true;
                            lblCounter1.Text = (result.Count).ToString() + " " + LocRM.GetString("Registros").Substring(0, 8);
                        }
                    }
                    else
                    {
                        lblCounter1.Visible = true;
                        lblCounter1.Text = (result.Count).ToString() + " " + LocRM.GetString("Registros"); ;
                    }
                }
                //Check if footer row should be visible to allow paging
                grdReceived.ShowFooter = (result != null) && result.Count > 10;

                grdReceived.DataBind();
                divWRP.Visible = true;
                // Detail deletion is enabled only when rows exist. btnReload_Click and the
                // sub-maquila postback reuse this flag to enable close and apply.
                btnDeleteDetail.Enabled = (result != null) && (result.Count > 0);
                // Rechecks header and detail exceptions to mark the header exception button and
                // the critical label.
                setCritical(IdWMSReception);
            }
        }
        #endregion
        #region Buttons
        /// <summary>
        /// Handles the Click event of the btnDeleteReception control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
        protected void btnDeleteReception_Click(object sender, EventArgs e)
        {
            try
            {
                SupplyTrack.BLL.ReceptionBLL receptionBLL = new SupplyTrack.BLL.ReceptionBLL(SupplyTrackPage.getLoginInfo());
                // Deletes all details first, ignoring the checkboxes, and then the header.
                // Merchandise request ids returned by the delete are shown in
                // stwMerchandiseRequest before the page is cleared back to a blank reception at
                // the same location.
                if (IdWMSReception != -1)
                {
                    DeleteDetails(true);
                    IList<int> lstIdMerchandiseRequest = receptionBLL.Delete(IdWMSReception);
                    // Reset before clearReception, so setButtonProperties hides the reception
                    // buttons.
                    IdWMSReception = -1;
                    if (lstIdMerchandiseRequest != null && lstIdMerchandiseRequest.Count > 0)
                        stwMerchandiseRequest.bindAndShow(lstIdMerchandiseRequest);
                    clearReception();
                    loadlocation();
                    trImage.Visible = false;
                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException x)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(x.Message);
            }
        }
        /// <summary>
        /// Handles the Click event of the btnDeleteDetail control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
        protected void btnDeleteDetail_Click(object sender, EventArgs e)
        {
            try
            {
                // Deletes only the checked detail rows. Validation errors on single rows are shown
                // inside DeleteDetails, so this catch handles failures outside that per-row
                // handling.
                DeleteDetails(false);
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException x)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(x.Message);
            }
        }

        /// <summary>
        /// Handles the Click event of the btnNew control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
        protected void btnNew_Click(object sender, EventArgs e)
        {
            // Starts a new reception from the pending list with TipoOperacion 1. The true argument
            // ends the current request.
            Response.Redirect("Pag_WMSReceptionPending.aspx?TipoOperacion=1", true);
        }
        /// <summary>
        /// Handles the Click event of the btnConsult control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
        protected void btnConsult_Click(object sender, EventArgs e)
        {
            Response.Redirect("Pag_SearchWMSReception.aspx", true);
        }

        /// <summary>
        /// Button click event of the Generate Prepediment button.
        /// </summary>
        /// <param name="sender">Caller</param>
        /// <param name="e">Event arguments</param>
        protected void btnGeneratePrepediment_Click(object sender, EventArgs e)
        {
            try
            {
                // Passes the reception to the prepediment form through Session["RU"] as id and
                // number joined by a pipe, for example 42|REC-100.
                Session.Add("RU"
                    , IdWMSReception + "|" + txtReceptionNumber.Text);
                Response.Redirect("../../Formas/Prepedimento.aspx", true);
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException x)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(x.Message);
            }
        }

        /// <summary>
        /// Only sets hdnApplyReverse and opens the exception popup for reception ids above 0. The
        /// reverse itself runs in Page_Load, which calls applyReverseWMS when a postback arrives
        /// with event source ApplyReverse.
        /// </summary>
        protected void btnReverse_Click(object sender, EventArgs e)
        {
            //opens popup to apply the reverse of the reception
            if (IdWMSReception > 0)
            {
                string script = "(document.getElementById('hdnApplyReverse')).value = '1' ;  OpenExceptionReverse('" + IdWMSReception.ToString() + "');";
                ScriptManager.RegisterStartupScript(this, this.GetType(),
                    "ExceptionReverse", script, true);
            }
        }

        /// <summary>
        /// Handles the Click event of the btnDeletePackage control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
        protected void btnDeletePackage_Click(object sender, EventArgs e)
        {
            try
            {
                SupplyTrack.BLL.ReceptionDetailBLL receptionDetailBLL = new SupplyTrack.BLL.ReceptionDetailBLL(SupplyTrackPage.getLoginInfo());
                SupplyTrack.Objects.ReceptionDetail existingDetail = new SupplyTrack.Objects.ReceptionDetail();
                bool isValidToSave = false;
                IList<int> lstIdMerchandiseRequest = new List<int>();
                // Each checked row is deleted by package id, YMS location and in-equipment flag,
                // read from hidden labels. A failing row shows its message and the loop moves on.
                // Returned merchandise request ids are merged without duplicates, so {5,7} and
                // {7,9} give {5,7,9}.
                for (int i = 0; i < grdReceivedPackage.Rows.Count; i++)
                {
                    if ((grdReceivedPackage.Rows[i].FindControl("ckbDelete") as CheckBox).Checked)
                    {
                        try
                        {
                            IList<int> lstIdMerchandiseRequestPartial = new List<int>();
                            SupplyTrack.Objects.BLPackage param = new SupplyTrack.Objects.BLPackage();
                            param.IdBLPackage = int.Parse((grdReceivedPackage.Rows[i].FindControl("lblIdBLPackage") as Label).Text);
                            param.IdYMSLocation = int.Parse((grdReceivedPackage.Rows[i].FindControl("lblIdYMSLocation") as Label).Text);
                            param.InEquipment = bool.Parse((grdReceivedPackage.Rows[i].FindControl("lblInEquipment") as Label).Text);
                            lstIdMerchandiseRequestPartial = receptionDetailBLL.Delete(IdWMSReception, param);
                            if (lstIdMerchandiseRequestPartial != null && lstIdMerchandiseRequestPartial.Count > 0)
                            {
                                foreach (int id in lstIdMerchandiseRequestPartial)
                                {
                                    if (!lstIdMerchandiseRequest.Contains(id))
                                        lstIdMerchandiseRequest.Add(id);
                                }
                            }
                            isValidToSave = true;
                        }
                        catch (SupplyTrack.Exceptions.SupplyTrackValidationException x)
                        {
                            lblMessage.Text = getSupplyTrackErrorMessage(x.Message);
                        }
                    }
                }
                if (lstIdMerchandiseRequest != null && lstIdMerchandiseRequest.Count > 0)
                    stwMerchandiseRequest.bindAndShow(lstIdMerchandiseRequest);
                // The grid reloads only if at least one row was deleted.
                if (isValidToSave)
                    LoadPackagesReceived();
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException x)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(x.Message);
            }
        }
        #endregion

        #region Events
        #region grids rowdatabound, etc
        /// <summary>
        /// Handles the RowDataBound event of the grdDetails control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="T:System.Web.UI.WebControls.GridViewRowEventArgs"/> instance containing the event data.</param>
        protected void grdDetails_RowDataBound1(object sender, GridViewRowEventArgs e)
        {
            try
            {
                // For each package content row, cell 17 is disabled without role 1274 and the
                // row's exception control is marked. The value in cell 11 colors cell 10. A single
                // order, release or invoice becomes a direct link.
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    if (!new SupplyTrack.BLL.SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1274"))
                    {
                        e.Row.Cells[17].Enabled = false;
                    }

                    GridView grd = sender as GridView;
                    MarkExceptionButton(grd, e.Row, "btnExceptionPackage");
                    // For example, -2 in cell 11 makes cell 10 red, 3 makes it blue, and 0 leaves
                    // it uncolored. Any nonzero value shows the justification button, which opens
                    // a popup for this row's relation id. Cell 11 must parse as a decimal in the
                    // current culture, or decimal.Parse throws.
                    if (decimal.Parse(e.Row.Cells[11].Text) < 0)
                        e.Row.Cells[10].Style.Add("color", " #FF0000");
                    if (decimal.Parse(e.Row.Cells[11].Text) > 0)
                        e.Row.Cells[10].Style.Add("color", " #0000FF");
                    if (decimal.Parse(e.Row.Cells[11].Text) != 0)
                    {
                        (e.Row.FindControl("btnPendingJustification") as Button).Visible = true;
                        (e.Row.FindControl("btnPendingJustification") as Button).OnClientClick = "javascript:my_window=window.open('Pop_AddLORMETOWhitPackage.aspx?IdRelReceptionPackageContent=" + (e.Row.FindControl("lblIdRelReceptionPackageContent") as Label).Text + "&lormeto=1',null,'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');my_window.focus(); return false;";
                    }
                    //esta es la validacion para poner el boton de ordenes o el hipervinculo si es que solo tiene una orden
                    if ((e.Row.DataItem as PackageContent).LstOrder.Count == 1)
                    {
                        (e.Row.FindControl("btnOrdersSee") as Button).Visible = false;
                        // With exactly one order, the list button is replaced by a link that opens
                        // that order in a popup; otherwise only the nested orders grid header is
                        // set. Releases and invoices follow the same rule below.
                        Orden order = (e.Row.DataItem as PackageContent).LstOrder[0];
                        HyperLink hplOrder = (e.Row.FindControl("hlkOrder") as HyperLink);
                        hplOrder.Visible = true;
                        hplOrder.Text = order.NumeroOrden;
                        hplOrder.NavigateUrl = "javascript:my_window=window.open('../../Formas/OrdenesCompra.aspx?Menu=0&TipoOrden=" + order.TipoOrden + "&IdOrden=" + order.IdOrden + "',null,'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=900,height=500');my_window.focus()";
                    }
                    else
                        (e.Row.FindControl("grdOrders") as GridView).Columns[0].HeaderText = Resources.SupplyTrack.Order;

                    if ((e.Row.DataItem as PackageContent).LstRelease.Count == 1)
                    {
                        (e.Row.FindControl("btnReleasesSee") as Button).Visible = false;
                        Release release = (e.Row.DataItem as PackageContent).LstRelease[0];
                        HyperLink hplRelease = (e.Row.FindControl("hlkRelease") as HyperLink);
                        hplRelease.Visible = true;
                        hplRelease.Text = release.Number;
                        hplRelease.NavigateUrl = "javascript:my_window=window.open('Pag_AddRelease.aspx?Tipo=" + release.Type + "&IdRelease=" + release.IdRelease + "&PopUp=1',null,'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=900,height=500');my_window.focus()";
                    }
                    else
                        (e.Row.FindControl("grdReleases") as GridView).Columns[0].HeaderText = Resources.SupplyTrack.Release;

                    if ((e.Row.DataItem as PackageContent).LstInvoices.Count == 1)
                    {
                        (e.Row.FindControl("btnInvoicesSee") as Button).Visible = false;
                        Factura invoice = (e.Row.DataItem as PackageContent).LstInvoices[0];
                        HyperLink hplInvoice = (e.Row.FindControl("hlkInvoice") as HyperLink);
                        hplInvoice.Visible = true;
                        hplInvoice.Text = invoice.NumeroFactura;
                        hplInvoice.NavigateUrl = "javascript:my_window=window.open('Pag_AddPurchaseInvoice.aspx?IdInvoice=" + invoice.IdFactura + "&TipoFactura=" + invoice.Tipo + "',null,'width=700,height=500,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');my_window.focus()";
                    }
                    else
                        (e.Row.FindControl("grdInvoices") as GridView).Columns[0].HeaderText = Resources.SupplyTrack.Invoice;
                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException x)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(x.Message);
            }
        }
        /// <summary>
        /// Handles the RowDataBound event of the grdReceived control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="T:System.Web.UI.WebControls.GridViewRowEventArgs"/> instance containing the event data.</param>
        protected void grdReceived_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if ((e.Row.RowType == DataControlRowType.DataRow))
                {
                    if (!new SupplyTrack.BLL.SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1274"))
                    {
                        // Cell 23 is disabled for users without role code 1274.
                        e.Row.Cells[23].Enabled = false;
                    }

                    // RejectionPopUpLink              
                    GridView grd = sender as GridView;
                    MarkExceptionButton(grd, e.Row, "btnExceptionDetail");
                    // The rejection link opens a popup for this detail's order, part and detail
                    // ids. It returns false, so clicking it causes no postback.
                    LinkButton lb = (LinkButton)e.Row.FindControl("lbRejection");
                    lb.CssClass = "LinkUnderline";
                    lb.OnClientClick = "javascript:"
                        + "my_window=window.open('Pop_WmsRejection.aspx?WMS=1" +
                        "&IdOrder=" + ((ReceptionDetail)e.Row.DataItem).IdOrder +
                        "&IdParte=" + ((ReceptionDetail)e.Row.DataItem).IdParte +
                        "&IdReceptionDetail=" + ((ReceptionDetail)e.Row.DataItem).IdReceptionDetail +
                        "',null,'width=600,height=450,location=no,menubar=no,status=no,toolbar=no," +
                        "scrollbars=yes,resizable=yes');" +
                        "my_window.focus();return false;";

                    // Cell 20 is both the value that is read and the cell that is colored:
                    // negative is red and positive is blue. Any nonzero value shows the button
                    // that opens the Pop_AddLORMETO popup for this detail.
                    if (decimal.Parse(e.Row.Cells[20].Text) < 0)
                    {
                        e.Row.Cells[20].Style.Add("color", " #FF0000");
                    }
                    if (decimal.Parse(e.Row.Cells[20].Text) > 0)
                    {
                        e.Row.Cells[20].Style.Add("color", " #0000FF");
                    }

                    if (decimal.Parse(e.Row.Cells[20].Text) != 0)
                    {
                        Button btn = (e.Row.FindControl("btnPendingJustification") as Button);
                        btn.Visible = true;
                        btn.OnClientClick = "javascript:"
                            + "my_window=window.open('Pop_AddLORMETO.aspx?IdReceptionDetail=" +
                            ((ReceptionDetail)e.Row.DataItem).IdReceptionDetail +
                            "&lormeto=1',null,'width=750,height=550,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');" +
                            "my_window.focus();return false;";
                    }

                    // Each row loads its packing list detail and up to two catalog entries, so
                    // binding costs several BLL calls per row.
                    int packingListDetailID = int.Parse(((Label)e.Row.FindControl("lblIdPackingListDetail")).Text);
                    SupplyTrack.BLL.PackingListDetailBLL packingListDetailBLL = new SupplyTrack.BLL.PackingListDetailBLL(SupplyTrackPage.getLoginInfo());
                    SupplyTrack.Objects.PackingListDetail packingListDetail = packingListDetailBLL.SelectDetails(packingListDetailID);

                    SupplyTrack.BLL.CatalogoBLL catalogBLL = new SupplyTrack.BLL.CatalogoBLL(SupplyTrackPage.getLoginInfo());
                    SupplyTrack.Objects.Catalogo catalog = new SupplyTrack.Objects.Catalogo();

                    Label lblpackage = (Label)e.Row.FindControl("lblPackage");
                    Label lblcountryOrigin = (Label)e.Row.FindControl("lblCountryOfOrigin");
                    // Package type and country of origin are catalog ids, where -1 or null means
                    // none and the label is left untouched. The shown text comes from Name for
                    // cultures starting with "en" and from Nombre otherwise.
                    if (packingListDetail.IdPackageType != -1)
                    {
                        catalog = catalogBLL.Select(packingListDetail.IdPackageType);
                        if (catalog != null)
                        {
                            // EN-US
                            if (Session["culture"].ToString().Substring(0, 2) == "en")
                            {
                                lblpackage.Text = catalog.Name;
                            }
                            else
                            {
                                lblpackage.Text = catalog.Nombre;
                            }
                           

                        }
                       
                    }

                    if (packingListDetail.CountryOfOrigin != null && packingListDetail.CountryOfOrigin.Value != -1)
                    {
                        catalog = catalogBLL.Select(packingListDetail.CountryOfOrigin.Value);
                        if (catalog != null)
                        {
                            // EN-US
                            if (Session["culture"].ToString().Substring(0, 2) == "en")
                            {
                                lblcountryOrigin.Text = catalog.Name;
                            }
                            else
                            {
                                lblcountryOrigin.Text = catalog.Nombre;
                            }
                        }
                    }

                    Label lblTrackingNumber = (Label)e.Row.FindControl("lblTrackingNumber");
                    Label lblControlNumber = (Label)e.Row.FindControl("lblControlNumber");
                    Label lblBundle = (Label)e.Row.FindControl("lblBundle");
                    Label lblWeight = (Label)e.Row.FindControl("lblWeight");

                    lblTrackingNumber.Text = packingListDetail.TrackingNumber;
                    lblControlNumber.Text = packingListDetail.ControlNumber;
                    // Values at or below -1 are treated as absent. A PackagesQuantity of -1 shows
                    // blank, and a GrossWeight of 12.5 under en-US shows "12.5 kg" while -1 shows
                    // blank.
                    lblBundle.Text = (packingListDetail.PackagesQuantity <= -1) ? string.Empty : packingListDetail.PackagesQuantity.ToString();
                    lblWeight.Text = (packingListDetail.GrossWeight > -1) ? packingListDetail.GrossWeight + " kg" : string.Empty;


                    // For a reopened reception, each detail row tied to another document gets the
                    // field rules for the reception-detail type applied to its own controls. The
                    // header is loaded again for every row to check ReOpen.
                    if (IdWMSReception > 0)
                    {
                        Label lblIdReceptionDetail = (Label)e.Row.FindControl("lblIdReceptionDetail");
                        if (lblIdReceptionDetail != null)
                        {
                            int idReceptionDetail = -1;
                            if (Int32.TryParse(lblIdReceptionDetail.Text, out idReceptionDetail))
                            {
                                if (idReceptionDetail > 0)
                                {
                                    ReceptionBLL receptionBLL = new ReceptionBLL(SupplyTrackPage.getLoginInfo());
                                    Reception header = receptionBLL.Select(IdWMSReception);
                                    if (header.ReOpen.HasValue && header.ReOpen.Value)
                                    {
                                        if (receptionBLL.IsRelatedToDocumentByDetail(idReceptionDetail))
                                        {
                                            FieldEnableRouleBLL FieldEnableRouleBLLReceptionDelete = new FieldEnableRouleBLL(DocumentGeneralType.RecepcionDetalle);
                                            if (FieldEnableRouleBLLReceptionDelete.lstEnableFieldRoules.Count > 0)
                                            {
                                                EnableFieldControlsReOpenReception(FieldEnableRouleBLLReceptionDelete.lstEnableFieldRoules, e.Row.Controls);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException x)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(x.Message);
            }
        }
        /// <summary>
        /// Handles the RowDataBound event of the grdReceivedPackage control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="T:System.Web.UI.WebControls.GridViewRowEventArgs"/> instance containing the event data.</param>
        protected void grdReceivedPackage_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    // Binds the row's nested identifier grid from the package's identifier list.
                    // With a single page, the filter footer and button are hidden. Otherwise the
                    // filter button carries the row index; grdPackageinTransit_RowCommand picks
                    // FlyoutGrid1 for any sender other than grdPackageinTransit and finds the row
                    // by that index.
                    GridView identifier = new GridView();
                    identifier = e.Row.FindControl("FlyoutGrid1") as GridView;
                    identifier.DataSource = (e.Row.DataItem as BLPackage).LstPackageIdentifier;
                    identifier.DataBind();
                    if (identifier.PageCount == 1)
                    {
                        identifier.FooterRow.Visible = false;
                        (e.Row.FindControl("btnFilter1") as Button).Visible = false;
                    }
                    else
                        (e.Row.FindControl("btnFilter1") as Button).CommandArgument = e.Row.RowIndex.ToString();
                    // Exactly one identifier shows the single identifier label filled by
                    // LoadPackagesReceived and hides the list button and filter. No identifiers
                    // hides all three. More than one keeps the list.
                    if ((e.Row.FindControl("FlyoutGrid1") as GridView).Rows.Count == 1)
                    {
                        (e.Row.FindControl("lblIdentifierSerial") as Label).Visible = true;
                        (e.Row.FindControl("btnSee") as Button).Visible = false;
                        (e.Row.FindControl("pnlFilter") as Panel).Visible = false;
                    }
                    else if ((e.Row.FindControl("FlyoutGrid1") as GridView).Rows.Count == 0)
                    {
                        (e.Row.FindControl("pnlFilter") as Panel).Visible = (e.Row.FindControl("btnSee") as Button).Visible = (e.Row.FindControl("lblIdentifierSerial") as Label).Visible = false;
                    }
                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException x)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(x.Message);
            }
        }
        /// <summary>
        /// Gets the list of package identifier.
        /// </summary>
        /// <param name="idBLPackage">The id bL package.</param>
        /// <param name="idYMSLocation">The id YMS location.</param>
        /// <param name="inEquipment">if set to <c>true</c> [in equipment].</param>
        /// <returns></returns>
        protected IList<SupplyTrack.Objects.PackageIdentifier> GetList(int idBLPackage, int idYMSLocation,
            bool inEquipment)
        {
            // Queries the identifiers of one package at one YMS location and equipment flag, with
            // IdIdentifierP 0. On a validation error it shows the message and returns an empty
            // list, so the nested grid can still bind.
            SupplyTrack.Objects.PackageIdentifierFinder pif = new SupplyTrack.Objects.PackageIdentifierFinder();
            pif.IdBLPackage = idBLPackage;
            pif.IdYMSLocation = idYMSLocation;
            pif.InEquipment = inEquipment;
            pif.IdIdentifierP = 0;
            SupplyTrack.BLL.PackageIdentifierBLL pbll = new SupplyTrack.BLL.PackageIdentifierBLL(SupplyTrackPage.getLoginInfo());
            try
            {
                return pbll.Select(pif);
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException x)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(x.Message);
            }
            return new List<SupplyTrack.Objects.PackageIdentifier>();
        }
        /// <summary>
        /// Handles the PageIndexChanging event of the grd3_3 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="T:System.Web.UI.WebControls.GridViewPageEventArgs"/> instance containing the event data.</param>
        protected void grd3_3_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            try
            {
                GridView psearch = (GridView)sender;
                // Both grids of the pair get the new index so their rows stay aligned. The data is
                // then queried again, because a GridView's DataSource is not kept across
                // postbacks.
                psearch.PageIndex = grdReceived.PageIndex = e.NewPageIndex;
                loadReceivedMerchandiseGrid();
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException x)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(x.Message);
            }
            return;
        }
        /// <summary>
        /// Handles the PageIndexChanging event of the grd4_3 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="T:System.Web.UI.WebControls.GridViewPageEventArgs"/> instance containing the event data.</param>
        protected void grd4_3_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            try
            {
                GridView psearch = (GridView)sender;
                // Applies the same pairing to the package grids.
                psearch.PageIndex = grdReceivedPackage.PageIndex = e.NewPageIndex;
                LoadPackagesReceived();
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException x)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(x.Message);
            }
            return;
        }
        /// <summary>
        /// Handles the PreRender event of the grdReceived control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
        protected void grdReceived_PreRender(object sender, EventArgs e)
        {
            try
            {
                // Registered on the update panel so it also runs after partial postbacks. It loops
                // j from 0 to the row count inclusive, so 10 rows give 11 calls to igualarows with
                // the two grids' client ids.
                if (grd3_3.Rows.Count > 0)
                    ScriptManager.RegisterStartupScript(udpReception, typeof(System.Web.UI.Page), "grdReceived", "try{for (var j = 0; j < " + (grdReceived.Rows.Count + 1).ToString() + "; j++) {igualarows(j, '" + grd3_3.ClientID.ToString() + "','" + grdReceived.ClientID.ToString() + "');}}catch(ex){alert(ex.message);}", true);
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException x)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(x.Message);
            }
        }
        /// <summary>
        /// Handles the PreRender event of the grdReceivedPackage control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
        protected void grdReceivedPackage_PreRender(object sender, EventArgs e)
        {
            try
            {
                // The same loop for the package grid pair, registered under its own key so both
                // scripts can run together.
                if (grd4_3.Rows.Count > 0)
                    ScriptManager.RegisterStartupScript(udpReception, typeof(System.Web.UI.Page), "grdReceivedPackage", "try{for (var j = 0; j < " + (grdReceivedPackage.Rows.Count + 1).ToString() + "; j++) {igualarows(j, '" + grd4_3.ClientID.ToString() + "','" + grdReceivedPackage.ClientID.ToString() + "');}}catch(ex){alert(ex.message);}", true);
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException x)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(x.Message);
            }
        }
        #endregion
        #endregion
        #endregion


        /// <summary>
        /// Handles the Click event of the btnRelocation control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
        protected void btnRelocation_Click(object sender, EventArgs e)
        {
            try
            {
                // Builds the query from whichever ids are set. Location 3 and reception 42 give
                // ?idLocation=3&idWMSReception=42, reception 42 alone gives ?idWMSReception=42,
                // and neither gives no query.
                string redirect = string.Empty;
                if (IdLocation != -1)
                    redirect = "?idLocation=" + IdLocation.ToString();
                if (IdWMSReception != -1)
                    redirect += (redirect != string.Empty ? "&" : "?") + "idWMSReception=" + IdWMSReception.ToString();
                Response.Redirect("Pag_WMSRelocation.aspx" + redirect, true);
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException x)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(x.Message);
            }
        }
        /// <summary>
        /// Handles the Click event of the btnSearch control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // getCurrentInvoiceId runs first and can throw a validation exception when the
                // rows span several invoices; in that case no popup opens and only the message
                // shows. The popup query starts with btnReload, followed by the reception,
                // location, optional tracking number and current invoice ids.
                int currentInvoiceId = getCurrentInvoiceId();
                Script script = new Script();

                ScriptManager.RegisterStartupScript(udpHeader, this.GetType(), "OpenSearchWindow",
                    script.OpenPopUpWindow("OpenWindowSearchMerchandise"
                                           , "Pop_SearchReceptionMerchandise.aspx"
                                           , "btnReload&idWMSReception=" + IdWMSReception.ToString()
                                           + "&idLocation=" + this.IdLocation.ToString() +
                                           (Request.QueryString["IdTrackingNumber"] != null ? "&IdTrackingNumber=" + Request.QueryString["IdTrackingNumber"] : "")
                                           + "&idCurrentInvoice=" + currentInvoiceId.ToString()
                                           , 1000
                                           , 700), true);
                // The first script defines the opener function and this one calls it; both are
                // registered on udpHeader.
                ScriptManager.RegisterStartupScript(udpHeader, this.GetType(), "Ejecucion", "OpenWindowSearchMerchandise();", true);
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException x)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(x.Message);
            }
        }

        /// <summary>
        /// Handles the Click event of the btnSearchInOrders control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
        protected void btnSearchInOrders_Click(object sender, EventArgs e)
        {
            try
            {
                // Follows the same flow as btnSearch_Click, but with the order-based search popup.
                int currentInvoiceId = getCurrentInvoiceId();
                Script script = new Script();

                ScriptManager.RegisterStartupScript(udpHeader, this.GetType(), "OpenSearchWindow",
                    script.OpenPopUpWindow("OpenWindowSearchMerchandiseOrder"
                                           , "Pop_SearchReceptionMerchandiseOrder.aspx"
                                           , "btnReload&idWMSReception=" + IdWMSReception.ToString()
                                           + "&idLocation=" + this.IdLocation.ToString() +
                                           (Request.QueryString["IdTrackingNumber"] != null ? "&IdTrackingNumber=" + Request.QueryString["IdTrackingNumber"] : "")
                                           + "&idCurrentInvoice=" + currentInvoiceId.ToString()
                                           , 1000
                                           , 700), true);
                ScriptManager.RegisterStartupScript(udpHeader, this.GetType(), "Ejecucion", "OpenWindowSearchMerchandiseOrder();", true);
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException x)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(x.Message);
            }
        }

        /// <summary>
        /// Gets the current invoice id.
        /// </summary>
        /// <returns></returns>
        private int getCurrentInvoiceId()
        {
            // Scans the invoice ids on the received detail rows, then on the nested invoice grids
            // inside each package's details. The first id seen becomes current, and a negative
            // current id counts as unset. A differing id throws unless
            // WMSReceiveFromDifferentInvoices is on: ids 10, 10, 12 throw at 12 with the setting
            // off and return 10 with it on. No rows returns int.MinValue.
            int idCurrentInvoice = int.MinValue; int idNewInvoice = int.MinValue;
            foreach (GridViewRow row1 in grdReceived.Rows)
            {
                idNewInvoice = int.Parse(((Label)row1.FindControl("lblIdInvoice")).Text);
                if (idCurrentInvoice < 0)
                    idCurrentInvoice = idNewInvoice;
                else if (idCurrentInvoice != idNewInvoice)
                {
                    // The setting is read from the BLL again on every mismatch.
                    if (!new SupplyTrack.BLL.SettingsBLL(SupplyTrackPage.getLoginInfo()).SelectColumnValueFromSettinsByColumnNameBool("WMSReceiveFromDifferentInvoices").BoolResult)
                    {
                        throw new SupplyTrack.Exceptions.SupplyTrackValidationException(Resources.SupplyTrack.WMSCannotReceiveFromDifferentInvoices, null);
                    }
                }
            }
            foreach (GridViewRow row1 in grdReceivedPackage.Rows)
            {
                // Requires each package row to contain grdDetails, and each of its rows to contain
                // pnlInvoices with a grdInvoices grid whose rows carry hdnInvoiceId.
                GridView gvDet = (GridView)row1.FindControl("grdDetails");
                foreach (GridViewRow row2 in gvDet.Rows)
                {
                    Panel pnlInv = (Panel)row2.FindControl("pnlInvoices");
                    GridView gvInv = (GridView)pnlInv.FindControl("grdInvoices");
                    foreach (GridViewRow row3 in gvInv.Rows)
                    {
                        idNewInvoice = int.Parse(((HiddenField)row3.FindControl("hdnInvoiceId")).Value);
                        if (idCurrentInvoice < 0)
                            idCurrentInvoice = idNewInvoice;
                        else if (idCurrentInvoice != idNewInvoice)
                        {
                            if (!new SupplyTrack.BLL.SettingsBLL(SupplyTrackPage.getLoginInfo()).SelectColumnValueFromSettinsByColumnNameBool("WMSReceiveFromDifferentInvoices").BoolResult)
                            {
                                throw new SupplyTrack.Exceptions.SupplyTrackValidationException(Resources.SupplyTrack.WMSCannotReceiveFromDifferentInvoices, null);
                            }
                        }
                    }
                }
            }
            return idCurrentInvoice;
        }


        /// <summary>
        /// Handles the Click event of the btnReload control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
        protected void btnReload_Click(object sender, EventArgs e)
        {
            try
            {
                // Refreshes both grids, then enables close and apply if either delete button was
                // enabled by those loads, meaning any package or detail row exists. The reception
                // update panel is refreshed explicitly.
                LoadPackagesReceived();
                loadReceivedMerchandiseGrid();
                btnCloseReception.Enabled = btnApplyReception.Enabled = btnDeleteDetail.Enabled || btnDeletePackage.Enabled;
                udpReception.Update();
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException x)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(x.Message);
            }
        }


        /// <summary>
        /// Handles the Click event of the btnSendNotification control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
        protected void btnSendNotification_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
                // The BLL can return true and still set MessageExeption. In that case that text,
                // plus CorreosExeption when present, is shown instead of the alert. A false return
                // shows nothing.
                if (IdWMSReception != -1)
                {
                    SupplyTrack.BLL.ReceptionBLL receptionBLL = new SupplyTrack.BLL.ReceptionBLL(SupplyTrackPage.getLoginInfo());
                    if (receptionBLL.EnviarNotificacion("Solicitud"
                        , IdWMSReception
                        , Session["Login"].ToString()
                        , System.Web.HttpContext.Current.Server.MapPath("~/Recursos/Plantillas/NotificacionRecepcion.xslt")
                        , loginInfo.Culture
                        , loginInfo.IdCompany
                        , ConfigurationSettings.AppSettings["DirSitio"]))
                    {
                        //"Notification Sent!"
                        if (receptionBLL.MessageExeption != string.Empty)
                        {
                            if (receptionBLL.CorreosExeption == string.Empty)
                                lblMessage.Text = receptionBLL.MessageExeption;
                            else
                                lblMessage.Text = receptionBLL.MessageExeption + receptionBLL.CorreosExeption;
                        }
                        else
                            ScriptManager.RegisterStartupScript(udpMessage, this.GetType(), Resources.SupplyTrack.NotificationSent, "alert('" + Resources.SupplyTrack.NotificationSent + "');", true);
                    }
                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException x)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(x.Message);
            }
        }

        /// <summary>
        /// Handles the RowDataBound event of the grdSCMInvoice control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="T:System.Web.UI.WebControls.GridViewRowEventArgs"/> instance containing the event data.</param>
        protected void grdSCMInvoice_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    // Each SCM invoice link gets a popup script built by
                    // Script.SCMInvoicePopUpLink from the invoice id and the application root.
                    FacturaCompra row = e.Row.DataItem as FacturaCompra;
                    LinkButton hlkSCMInvoice = (LinkButton)e.Row.FindControl("lkbInvoice");
                    hlkSCMInvoice.OnClientClick = Script.SCMInvoicePopUpLink(row.IdFactura, ResolveUrl("~"));
                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException x)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(x.Message);
            }
        }


        /// <summary>
        /// Handles the Click event of the btnCloseReception control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
        protected void btnCloseReception_Click(object sender, EventArgs e)
        {
            // Closes the reception in this order: set each detail's invoice line ERP status, close
            // the header, assign WMS storage when the session type is "A", update buttons, notify,
            // notify about missing import/export documents and score the supplier. A failure
            // reopens the reception, unless its message is the notification-not-sent text in
            // English or Spanish.
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            ReceptionDetailBLL server = new ReceptionDetailBLL(loginInfo);
            BLPackageBLL blPackageBLL = new BLPackageBLL(loginInfo);
            StorageWMSBLL storageWMSBLL = new StorageWMSBLL(loginInfo);
            ReceptionBLL receptionBLL = new ReceptionBLL(loginInfo);

            try
            {
                if (IdWMSReception > 0)
                {
                    ReceptionDetailBLL receptionDetailBLL = new ReceptionDetailBLL(loginInfo);
                    SupplyTrack.Objects.ReceptionDetailFinder receptionDetailReceptionFinder = new SupplyTrack.Objects.ReceptionDetailFinder();
                    IList<SupplyTrack.Objects.ReceptionDetail> receptionDetailResult = new List<SupplyTrack.Objects.ReceptionDetail>();
                    SupplyTrack.Objects.ReceptionDetail result = new SupplyTrack.Objects.ReceptionDetail();

                    SupplyTrack.BLL.FacturaDetalleBLL factDetalleBLL = new SupplyTrack.BLL.FacturaDetalleBLL(loginInfo);
                    SupplyTrack.Objects.FacturaDetalle facturadetalle = new SupplyTrack.Objects.FacturaDetalle();
                    bool isnational = false;
                    Int32 idparteproveedor = Int32.MinValue;
                    Int32 idFacturaDetalle = Int32.MinValue;
                    SupplyTrack.BLL.PackingListDetailBLL PackingListDetailBLL = new SupplyTrack.BLL.PackingListDetailBLL(loginInfo);
                    SupplyTrack.Objects.PackingListDetail PackingListDetail = new SupplyTrack.Objects.PackingListDetail();

                    SupplyTrack.BLL.FacturaBLL facturaBLL = new SupplyTrack.BLL.FacturaBLL(loginInfo);
                    SupplyTrack.Objects.Factura factura = new SupplyTrack.Objects.Factura();

                    receptionDetailReceptionFinder.IdReception = IdWMSReception;
                    receptionDetailResult = receptionDetailBLL.SelectAllFromReception(receptionDetailReceptionFinder);

                    // For each detail, four inputs choose the ERP status: the national flag, the
                    // invoice detail reached through the packing list detail, the invoice, and a
                    // quantity and price comparison.
                    foreach (SupplyTrack.Objects.ReceptionDetail item in receptionDetailResult)
                    {
                        receptionDetailReceptionFinder.IdReceptionDetail = item.IdReceptionDetail;
                        isnational = receptionDetailBLL.IsReceptionDetailNational(receptionDetailReceptionFinder);

                        idparteproveedor = item.IdPackingListDetail;
                        PackingListDetail.IdInvoiceDetail = PackingListDetailBLL.GetIdInvoiceDetailRelatedToPackingListDetail(idparteproveedor);
                        idFacturaDetalle = PackingListDetail.IdInvoiceDetail;

                        facturadetalle = factDetalleBLL.Select(idFacturaDetalle);
                        factura = facturaBLL.Select(facturadetalle.IdFactura);

                        ReceptionDetail detailDiff = receptionDetailBLL.GetReceptionDetailQtyAndPriceCompare(receptionDetailReceptionFinder);
                        // The first matching case wins. National with a UMC quantity mismatch
                        // writes PaymentStatusInvoiceERP_RDC; national with a price mismatch
                        // writes _RDP; non-national with either mismatch writes _RD. Otherwise a
                        // rejection id above 0 writes _RR, an invoice whose RebillingType equals
                        // RebillingReverseType writes _RRR, and anything else writes _RE. For
                        // example, a national detail with equal quantity but a different price
                        // gets _RDP.
                        if (isnational && !detailDiff.IsUMCQuantityEqual)
                        {
                            facturadetalle.AcronymStatusInvoiceDetailERP = Resources.SupplyTrack.PaymentStatusInvoiceERP_RDC;
                            factDetalleBLL.UpdateIdStatusInvoiceDetailERP(facturadetalle);
                        }
                        else
                        {
                            if (isnational && !detailDiff.IsPriceEqual)
                            {
                                facturadetalle.AcronymStatusInvoiceDetailERP = Resources.SupplyTrack.PaymentStatusInvoiceERP_RDP;
                                factDetalleBLL.UpdateIdStatusInvoiceDetailERP(facturadetalle);
                            }
                            else
                            {
                                if (!isnational && (!detailDiff.IsUMCQuantityEqual || !detailDiff.IsPriceEqual))
                                {
                                    facturadetalle.AcronymStatusInvoiceDetailERP = Resources.SupplyTrack.PaymentStatusInvoiceERP_RD;
                                    factDetalleBLL.UpdateIdStatusInvoiceDetailERP(facturadetalle);
                                }
                                else
                                {
                                    if (item.IdRejection > 0)
                                    {
                                        facturadetalle.AcronymStatusInvoiceDetailERP = Resources.SupplyTrack.PaymentStatusInvoiceERP_RR;
                                        factDetalleBLL.UpdateIdStatusInvoiceDetailERP(facturadetalle);
                                    }
                                    else if (factura.RebillingType == Resources.SupplyTrack.RebillingReverseType)
                                    {
                                        facturadetalle.AcronymStatusInvoiceDetailERP = Resources.SupplyTrack.PaymentStatusInvoiceERP_RRR;
                                        factDetalleBLL.UpdateIdStatusInvoiceDetailERP(facturadetalle);
                                    }
                                    else
                                    {
                                        facturadetalle.AcronymStatusInvoiceDetailERP = Resources.SupplyTrack.PaymentStatusInvoiceERP_RE;
                                        factDetalleBLL.UpdateIdStatusInvoiceDetailERP(facturadetalle);
                                    }
                                }
                            }
                        }
                    }


                    // The header is closed before storage assignment and notifications, so a
                    // failure in any later step depends on the catch blocks to reopen it.
                    receptionBLL.CloseReception(IdWMSReception);

                    #region Relocation if YMS Location
                    // When Session["Tipo"] is "A", WMS storage is assigned for all received
                    // details and packages at IdLocation. A validation error while listing
                    // packages is shown, and assignment still runs with the package list as it
                    // stands, which is empty if the query itself failed.
                    if (Session["Tipo"].ToString() == "A")
                    {
                        IList<ReceptionDetail> lstReceptionDetail = new List<ReceptionDetail>();
                        ReceptionDetailFinder receptionDetailFinder = new ReceptionDetailFinder();
                        receptionDetailFinder.Culture = loginInfo.Culture;
                        receptionDetailFinder.IdLocation = IdLocation;
                        receptionDetailFinder.IdReception = IdWMSReception;
                        receptionDetailFinder.All = true;
                        lstReceptionDetail = server.Select(receptionDetailFinder);

                        IList<BLPackage> lstBLPackage = new List<BLPackage>();
                        BLPackageFinder blPackageFinder = new BLPackageFinder();
                        blPackageFinder.Culture = loginInfo.Culture;
                        blPackageFinder.IdLocation = IdLocation;
                        blPackageFinder.IdReception = IdWMSReception;
                        blPackageFinder.DisagregateIdentifiers = false;
                        blPackageFinder.IdCargoRelease = 0;
                        blPackageFinder.IdWWithdrawal = 0;
                        blPackageFinder.All = true;
                        blPackageFinder.WMSReceived = true;
                        blPackageFinder.WMSNew = true;
                        try
                        {
                            lstBLPackage = blPackageBLL.SelectWMSRelocation(blPackageFinder);
                            foreach (SupplyTrack.Objects.BLPackage i in lstBLPackage)
                            {
                                if (i.LstPackageIdentifier.Count == 1)
                                {
                                    i.Identifier = i.LstPackageIdentifier[0].Number;
                                    i.SerialNumber = i.LstPackageIdentifier[0].SerialNumber;
                                }
                            }
                        }
                        catch (SupplyTrack.Exceptions.SupplyTrackValidationException x)
                        {
                            lblMessage.Text = getSupplyTrackErrorMessage(x.Message);
                        }
                        storageWMSBLL.AssignWMSLocationFromReception(lstBLPackage, lstReceptionDetail, IdLocation, loginInfo.Culture, loginInfo.Login, loginInfo.IdCompany, ConfigurationSettings.AppSettings["DirSitio"]);
                    }
                    #endregion
                    // The flag is set before setButtonProperties, so the editing buttons hide and
                    // the prepediment, relocation and reverse buttons follow their closed-state
                    // rules.
                    IsClosed = true;
                    setButtonProperties();
                    //Open Reception button
                    if (isUserInRole("1522"))
                    {
                        btnOpenReception.Visible = true;
                    }

                    if (receptionBLL.EnviarNotificacion("Solicitud"
                        , IdWMSReception
                        , Session["Login"].ToString()
                        , System.Web.HttpContext.Current.Server.MapPath("~/Recursos/Plantillas/NotificacionRecepcion.xslt")
                        , loginInfo.Culture
                        , loginInfo.IdCompany
                        , ConfigurationSettings.AppSettings["DirSitio"]))
                    {
                        //"Notification Sent!"
                        if (receptionBLL.MessageExeption != string.Empty)
                        {
                            if (receptionBLL.CorreosExeption == string.Empty)
                                lblMessage.Text = receptionBLL.MessageExeption;
                            else
                                lblMessage.Text = receptionBLL.MessageExeption + receptionBLL.CorreosExeption;
                        }
                        else
                            ScriptManager.RegisterStartupScript(udpMessage, this.GetType(), Resources.SupplyTrack.NotificationSent, "alert('" + Resources.SupplyTrack.NotificationSent + "');", true);
                    }

                    // A positive import/export id triggers a second notification. The BLL receives
                    // this page as ParentPage before sending.
                    int idImportExport = receptionBLL.SelectImportReception(IdWMSReception);

                    if (idImportExport > 0)
                    {
                        receptionBLL.ParentPage = this;
                        receptionBLL.SendNotificationMissingImportExport(IdWMSReception);
                    }
                    SupplyTrack.Objects.SupplierPunctuation.PunctuateWithReception(IdWMSReception);
                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException x)
            {
                // A notification failure message leaves the reception closed, because the close
                // itself already succeeded. Any other validation failure reopens it.
                if (!x.Message.Contains("The notification has not been sent successfully") && !x.Message.Contains("La notificación no ha sido enviada exitosamente"))
                {
                    receptionBLL.OpenReception(IdWMSReception);
                }
                lblMessage.Text = getSupplyTrackErrorMessage(x.Message);
            }
            catch (Exception x)
            {
                // An unexpected error reopens the reception, is logged with the login info and is
                // rethrown.
                receptionBLL.OpenReception(IdWMSReception);
                SupplyTrack.BLL.ErrorLogBLL.InsertErrorLog(x, loginInfo);
                throw x;
            }
        }
        #region Preventions
        /// <summary>
        /// Sets only one of the two marks on the header exception button and clears neither.
        /// </summary>
        private void SetException(bool Critical)
        {
            if (Critical)
            {
                btnHeaderException.MarkExceptionCritical = true;
            }
            else
            {
                btnHeaderException.MarkException = true;
            }
        }
        private void sendNotification(string action)
        {
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            SupplyTrack.BLL.ReceptionBLL receptionBLL = new SupplyTrack.BLL.ReceptionBLL(loginInfo);
            try
            {
                // Reads the sendNotification flag of a newly built BLL. Using the current time as
                // the script key keeps each registration unique.
                if (receptionBLL.sendNotification)
                    ScriptManager.RegisterStartupScript(this.Page, GetType(), System.DateTime.Now.ToString(),
                        "alert('" + Resources.SupplyTrack.NotificationSent + "');", true);
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException x)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(x.Message);
            }
        }
        protected string GetSuppliers()
        {
            string Correo = string.Empty;
            string Mensaje = string.Empty;
            IList<User> userresult = new List<User>();

            SupplyTrack.BLL.ReceptionBLL receptionBLL = new SupplyTrack.BLL.ReceptionBLL(SupplyTrackPage.getLoginInfo());
            // Joins the Login column of the critical-mail actors, each value followed by a pipe:
            // rows userA and userB give "userA|userB|". A null or empty table gives an empty
            // string.
            DataTable result = receptionBLL.GetUserMailActors(IdWMSReception, "Critical");
            if (result != null)
            {
                if (result.Rows.Count > 0)
                {
                    for (int i = 0; i < result.Rows.Count; i++)
                    {
                        Correo += result.Rows[i]["Login"].ToString() + "|";
                    }
                }
            }
            
            return Correo;
        }

        /// <summary>
        /// Sets the critical status.
        /// </summary>
        private void SetCriticalStatus()
        {
            SupplyTrack.BLL.ReceptionBLL receptionBLL = new SupplyTrack.BLL.ReceptionBLL(SupplyTrackPage.getLoginInfo());
            // Only turns the critical label on, when the BLL returns exactly 1 for the bound
            // grdReceived, and never hides it. A reception id below 1 skips the check.
            if (IdWMSReception >= 1 && receptionBLL.IsOneDetailCritical(grdReceived) == 1)
            {
                lblCritical.Visible = true;
                udpCriticalStatus.Update();
            }
        }

        private void AddExceptionInfoMerchandise(IList<ReceptionDetail> lstReceptionDetail)
        {
            ExceptionTrack result = null;
            SupplyTrack.BLL.ExceptionTrackBLL server = new SupplyTrack.BLL.ExceptionTrackBLL(SupplyTrackPage.getLoginInfo());
            ReceptionDetail par;
            SupplyTrack.BLL.ReceptionBLL receptionBLL = new SupplyTrack.BLL.ReceptionBLL(SupplyTrackPage.getLoginInfo());
            par = new ReceptionDetail();
            ReceptionDetailFinder findPar;
            findPar = new ReceptionDetailFinder();
            // SelectReceptionDetail must return at least one row for every detail, because element
            // [0] is read unconditionally. For details with a positive id, the WMS reception
            // exception is looked up, and when one is found its id and critical flag are copied
            // onto the detail for binding.
            foreach (ReceptionDetail rd in lstReceptionDetail)
            {
                result = null;
                findPar.IdReceptionDetail = rd.IdReceptionDetail;
                par = receptionBLL.SelectReceptionDetail(findPar)[0];
                if (rd.IdReceptionDetail > 0)
                {
                    result = server.selectExDoc(rd.IdReceptionDetail, DocumentType.WMSReception);
                    rd.IdReceptionDetail = par.IdReceptionDetail;
                }
                if (result != null)
                {
                    rd.IdException = result.IdException;
                    rd.Critical = result.Critico;
                }
            }
        }
        #endregion


        /// <summary>
        /// Build 72 - Payment Status
        /// Handles the Click event of the btnApplyReception control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
        protected void btnApplyReception_Click(object sender, EventArgs e)
        {
            // Saves edits to an existing reception's date, remarks, current time, broker, form
            // number and payment date; the number and location are not part of this update. The
            // payment date uses the same culture-based parsing as btnApply_Click.
            int newReceptionId = IdWMSReception;
            try
            {
                LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
                SupplyTrack.BLL.ReceptionBLL receptionBLL = new SupplyTrack.BLL.ReceptionBLL(loginInfo);
                SupplyTrack.Objects.Reception reception = new SupplyTrack.Objects.Reception();
                reception.IdReception = newReceptionId;
                reception.Date = tzcDate.CompanyDateTime;
                reception.Login = loginInfo.Login;
                reception.Remarks = txtComments.Text;
                reception.CurrentTime = CurrentDate;
                reception.CustomsBroker = string.IsNullOrEmpty(txtBroker.Text) ? string.Empty : txtBroker.Text;
                reception.ImportExportFormNumber = string.IsNullOrEmpty(txtImportExportForm.Text) ? string.Empty : txtImportExportForm.Text;

                CultureInfo culture = new CultureInfo(loginInfo.Culture);
                reception.PaymentDate = null;

                if (!string.IsNullOrEmpty(txtPaymentDate.Text))
                {
                    reception.PaymentDate = Convert.ToDateTime(txtPaymentDate.Text, culture);
                }
                receptionBLL.UpdateReception(reception);
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException x)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(x.Message);
            }
        }

        protected void setCritical(int idDocumento)
        {
            SupplyTrack.BLL.ExceptionTrackBLL exTrackBLL = new SupplyTrack.BLL.ExceptionTrackBLL(SupplyTrackPage.getLoginInfo());
            SupplyTrack.Objects.ExceptionTrackFinder exTrackFinder = new SupplyTrack.Objects.ExceptionTrackFinder();
            IList<SupplyTrack.Objects.ExceptionTrack> exTrackBDResult = new List<SupplyTrack.Objects.ExceptionTrack>();
            IList<SupplyTrack.Objects.ExceptionTrack> exTrackResult = new List<SupplyTrack.Objects.ExceptionTrack>();
            ExceptionTrack exTrack = new ExceptionTrack();
            IList<ReceptionDetail> lstRD = new List<ReceptionDetail>();
            ReceptionDetailBLL receptionBLL = new ReceptionDetailBLL(SupplyTrackPage.getLoginInfo());

            // Gathers the milestone exceptions of the header and of every detail, skipping any
            // already in the list; that check uses Contains, which depends on ExceptionTrack's
            // equality. Any critical exception marks the header button critical and shows the
            // label, otherwise the button gets the normal mark, and no exceptions leaves both
            // untouched.
            exTrackBDResult = exTrackBLL.GetMilestoneException(DocumentGeneralType.Recepcion, idDocumento, 0);

            SupplyTrack.Objects.ReceptionDetailFinder receptionDetailFinder = new SupplyTrack.Objects.ReceptionDetailFinder();

            // The detail list is read for IdWMSReception, not for the idDocumento parameter.
            receptionDetailFinder.IdReception = IdWMSReception;

            lstRD = receptionBLL.Select(receptionDetailFinder);
            foreach (ReceptionDetail rd in lstRD)
            {
                exTrackResult = exTrackBLL.GetMilestoneException(DocumentGeneralType.RecepcionDetalle, rd.IdReceptionDetail, 0);
                foreach (ExceptionTrack et in exTrackResult)
                {
                    if (!exTrackBDResult.Contains(et))
                    {
                        exTrackBDResult.Add(et);
                    }
                }
            }

            if (exTrackBDResult.Count > 0)
            {
                var query = from ex in exTrackBDResult
                            where ex.Critico == true
                            select ex;
                if (query.ToList().Count > 0)
                {
                    SetException(true);
                    lblCritical.Visible = true;
                    udpCriticalStatus.Update();
                }
                else
                {
                    SetException(false);
                }
            }
        }
        private void MarkExceptionButton(GridView grd, GridViewRow row, string strButtonName)
        {
            SupplyTrack.BLL.ExceptionTrackBLL BLL = new SupplyTrack.BLL.ExceptionTrackBLL(SupplyTrackPage.getLoginInfo());
            SupplyTrack.Objects.ExceptionTrack result = null;
            if (row.RowType == DataControlRowType.DataRow)
            {
                // Needs IdException among the grid's data keys and a lblIdReceptionDetail label in
                // the row. The row's ManualException control is tied to the detail id with its
                // text label hidden. A positive exception id loads the exception to choose the
                // critical or normal mark; 0 or less leaves the control unmarked.
                int idException = int.Parse(grd.DataKeys[row.RowIndex].Values["IdException"].ToString());
                int idCurrentDetailRow = int.Parse(((Label)row.FindControl("lblIdReceptionDetail")).Text);
                SupplyTrack.WEB.UserControls.ManualException exceptionControl = row.FindControl(strButtonName) as SupplyTrack.WEB.UserControls.ManualException;
                exceptionControl.FindControl("TextLabel").Visible = false;
                exceptionControl.IdException = idException;
                exceptionControl.DocType = DocumentGeneralType.RecepcionDetalle.ToString();
                exceptionControl.IdDocument = idCurrentDetailRow;

                if (idException > 0)
                {
                    result = BLL.Select(idException);
                    if (result.Critico)
                    {
                        exceptionControl.MarkExceptionCritical = true;
                    }
                    else
                    {
                        exceptionControl.MarkException = true;
                    }
                }
            }
        }

        protected void btnApplySubMaquila_Click(object sender, EventArgs e)
        {
            LoginInfo LoginInfo = SupplyTrackPage.getLoginInfo();
            SubMaquila SubMaquila = new SubMaquila();
            SupplyTrack.BLL.SubMaquilaBLL SubMaquilaBLL = new SupplyTrack.BLL.SubMaquilaBLL(LoginInfo);
            // Needs both a supplier and a process description; otherwise nothing happens. The
            // detail ids come from Session["details"] as comma-separated text, so "12,15," inserts
            // rows for details 12 and 15 and skips the empty piece.
            if (stSupplier.ObjectId > 0 && txtProcessDescription.Text != string.Empty)
            {
                string details = (string)Session["details"];
                Session.Remove("details");
                Session.Remove("isSubMaquila");
                SubMaquila.IdSupplier = stSupplier.ObjectId;

                string[] detailsarray = details.Split(',');
                string detail;
                foreach (string data in detailsarray)
                {
                    detail = data;
                    if (detail != string.Empty)
                    {
                        SubMaquila.IdReceptionDetail = int.Parse(detail);
                        SubMaquila.ProcessDescription = txtProcessDescription.Text;
                        // The same SubMaquila instance is reused, and only IdReceptionDetail
                        // changes between inserts.
                        SubMaquilaBLL.Insert(SubMaquila);
                    }
                }
                stSupplier.Clear();
                dlgSubMaquila.VisibleOnLoad = false;
                // The redirect reloads the reception so the grids show the new state.
                Response.Redirect("Pag_WMSReception.aspx?idReception=" + IdWMSReception);
            }
        }

        /// <summary>
        /// Método para eliminar todas o una sola partida según el caso(Comportamiento Original)
        /// </summary>
        /// <param name="deleteAll">Indica si se elimina TODAS las partidas o una sola</param>
        private void DeleteDetails(Boolean deleteAll)
        {
            // With deleteAll, every bound grdReceived row is deleted whatever its checkbox says;
            // otherwise only the checked rows are. Rows that fail validation are reported and
            // skipped. Merchandise request ids are merged without duplicates and shown, and the
            // grid reloads only if at least one row was deleted.
            SupplyTrack.BLL.ReceptionDetailBLL ReceptionBLL = new SupplyTrack.BLL.ReceptionDetailBLL(SupplyTrackPage.getLoginInfo());
            SupplyTrack.Objects.ReceptionDetail existingDetail = new SupplyTrack.Objects.ReceptionDetail();
            bool isValidToSave = false;
            IList<int> lstIdMerchandiseRequest = new List<int>();

            for (int i = 0; i < grdReceived.Rows.Count; i++)
                if ((grdReceived.Rows[i].FindControl("chkReceivedDelete") as CheckBox).Checked || deleteAll)
                {
                    try
                    {
                        IList<int> lstIdMerchandiseRequestPartial = new List<int>();
                        lstIdMerchandiseRequestPartial = ReceptionBLL.Delete(int.Parse((grdReceived.Rows[i].FindControl("lblIdReceptionDetail") as Label).Text));
                        if (lstIdMerchandiseRequestPartial != null && lstIdMerchandiseRequestPartial.Count > 0)
                        {
                            foreach (int id in lstIdMerchandiseRequestPartial)
                            {
                                if (!lstIdMerchandiseRequest.Contains(id))
                                    lstIdMerchandiseRequest.Add(id);
                            }
                        }
                        isValidToSave = true;
                    }
                    catch (SupplyTrack.Exceptions.SupplyTrackValidationException x)
                    {
                        lblMessage.Text = getSupplyTrackErrorMessage(x.Message);
                    }
                }
            if (lstIdMerchandiseRequest != null && lstIdMerchandiseRequest.Count > 0)
                stwMerchandiseRequest.bindAndShow(lstIdMerchandiseRequest);
            if (isValidToSave)
                loadReceivedMerchandiseGrid();
        }

        public void btnOpenReception_Click(object sender, EventArgs e)
        {
            SupplyTrack.BLL.ReceptionBLL receptionBLL = new SupplyTrack.BLL.ReceptionBLL(SupplyTrackPage.getLoginInfo());
            SupplyTrack.BLL.FieldEnableRouleBLL FieldEnableRouleBLLReception = new SupplyTrack.BLL.FieldEnableRouleBLL(DocumentGeneralType.Recepcion);
            // Reopens the header, applies the field rules when the reception is tied to another
            // document, and then redirects to reload. The button changes made before the redirect
            // are not sent to the browser; Page_Load applies the rules again from the ReOpen flag.
            if (IdWMSReception > -1)
            {
                receptionBLL.ReOpen(IdWMSReception);
                if (receptionBLL.IsRelatedToDocument(IdWMSReception))
                {
                    if (FieldEnableRouleBLLReception.lstEnableFieldRoules.Count > 0)
                    {
                        ContentPlaceHolder cntPlchldr = (ContentPlaceHolder)this.Page.Master.FindControl("ContentPlaceHolder1");
                        if (cntPlchldr != null)
                        {
                            EnableFieldControlsReOpenReception(FieldEnableRouleBLLReception.lstEnableFieldRoules, cntPlchldr.Controls);
                        }
                        ScriptManager.RegisterStartupScript(this, GetType(), "ShowBlockFieldsMessage", "ShowBlockFieldsMessage();", true);
                    }
                }
                btnOpenReception.Visible = false;
                btnCloseReception.Visible = true;
                btnCloseReception.Enabled = true;
                Response.Redirect("Pag_WMSReception.aspx?idReception=" + IdWMSReception);
            }
        }


        public void EnableFieldControlsReOpenReception(IList<FieldEnableRoule> p_lstFieldEnableRoule, ControlCollection p_Controls)
        {
            WebControl wcControl = null;
            HtmlControl htmlctControl = null;
            UserControl userctrlControl = null;
            // Each rule names a control ID, and only a single match is acted on. A WebControl gets
            // Enabled = RelatedDocument and an HtmlControl gets Disabled set to the opposite, so a
            // rule with RelatedDocument false disables a matched TextBox. A UserControl has its
            // inner txtTime and calTimeButton set the same way. Errors in any rule are swallowed,
            // so the remaining rules still apply.
            foreach (FieldEnableRoule FER in p_lstFieldEnableRoule)
            {
                try
                {
                    List<Control> FoundControl = new List<Control>();
                    FindControlByID(p_Controls, FoundControl, FER.Name);
                    if (FoundControl.Count == 1)
                    {

                        // WebControl is tested first, then HtmlControl, then UserControl. A
                        // UserControl is not a WebControl, so it reaches the third branch.
                        wcControl = FoundControl[0] as WebControl;
                        if (wcControl != null)
                        {
                            wcControl.Enabled = FER.RelatedDocument;
                            continue;
                        }

                        htmlctControl = FoundControl[0] as HtmlControl;
                        if (htmlctControl != null)
                        {
                            htmlctControl.Disabled = !FER.RelatedDocument;
                            continue;
                        }

                        userctrlControl = FoundControl[0] as UserControl;
                        if (userctrlControl != null)
                        {
                            List<Control> FoundControl1 = new List<Control>();
                            FindControlByID(userctrlControl.Controls, FoundControl1, "txtTime");
                            if (FoundControl1.Count == 1)
                            {
                                wcControl = FoundControl1[0] as WebControl;
                                if (wcControl != null)
                                {
                                    wcControl.Enabled = FER.RelatedDocument;
                                }
                            }
                            FoundControl1 = new List<Control>();
                            FindControlByID(userctrlControl.Controls, FoundControl1, "calTimeButton");
                            if (FoundControl1.Count == 1)
                            {
                                wcControl = FoundControl1[0] as WebControl;
                                if (wcControl != null)
                                {
                                    wcControl.Enabled = FER.RelatedDocument;
                                }
                            }
                            continue;
                        }
                    }
                }
                catch
                {
                }
            }
        }

        public void FindControlByID(ControlCollection Page, IList<Control> p_FoundControl, string ID)
        {
            // Depth-first search that ignores null entries. A match is added and ends the scan of
            // its own collection, but the outer collections keep scanning their remaining
            // siblings. The same ID under two different parents therefore yields two matches, and
            // EnableFieldControlsReOpenReception then skips that rule.
            foreach (Control c in Page)
            {
                if (c != null)
                {
                    if (c.ID == ID)
                    {
                        p_FoundControl.Add(c);
                        break;
                    }
                    if (c.HasControls())
                        FindControlByID(c.Controls, p_FoundControl, ID);
                }
            }
        }
    }
}
