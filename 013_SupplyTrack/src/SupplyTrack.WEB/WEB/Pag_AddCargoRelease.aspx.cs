/*
 * Drives the page that creates, edits, closes and deletes a cargo release with its origin,
 * destinations, carrier, containers, seals and grouped detail lines. Page_Load checks roles and
 * binds catalogs on the first request, then either loads a saved release through loadCargoRelease
 * or prepares a new number and defaults. Postback state lives in hidden fields (idCargoRelease is
 * -1 until saved; lstDestination is a comma-terminated id list) and in ViewState flags such as
 * Closed and PendingDetails. Containers and seals are read back from their grids, linked by the
 * container's row index, and written by ActualizarContainer after Apply saves the header;
 * btnCloseCargoRelease_Click runs the closing chain.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Resources;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DrameTec.Calendar2;
using DrameTec.EasyMenu;
using DrameTec.Window;
using System.Configuration;
using System.Xml.Xsl;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading;
using Microsoft.ApplicationBlocks.Data;
using AjaxControlToolkit;
using System.Web.Services;
using System.Web.UI.HtmlControls;
using Newtonsoft.Json;

using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;
using SupplyTrack.Events;
using SupplyTrack.WEB.Scripts;
using DrameTec.Flyout2;

namespace SupplyTrack.WEB
{
    public partial class Pag_AddCargoRelease : SupplyTrackPage
    {
        /// <summary>
        /// Built anew in Page_Load on every request from the AppStrings setting and the executing
        /// assembly; every handler that calls LocRM.GetString relies on Page_Load having run
        /// earlier in the same request, which holds because Load comes before postback event
        /// handlers.
        /// </summary>
        protected ResourceManager LocRM;

        /// <summary>
        /// ViewState flag that becomes true once grdDetails_RowDataBound meets a detail line with a
        /// pending quantity above zero; that handler is its only writer and only ever writes true.
        /// setButtonProperties reads it to keep btnCloseCargoRelease hidden while anything is
        /// pending.
        /// </summary>
        protected bool PendingDetails
        {
            // A missing ViewState entry casts to a null bool?, so the flag reads false until it is
            // first set.
            get { return ((bool?)this.ViewState["PendingDetails"] ?? false); }
            set { this.ViewState["PendingDetails"] = value; }
        }

        /// <summary>
        /// True when the last loadCargoRelease found DocumentStatus "F", the status this page
        /// labels as closed. The detail row handlers read it to show the authorization column, hide
        /// the delete column and choose between a label and a dropdown for max/min events, so
        /// loadCargoRelease sets it before the detail grids are bound.
        /// </summary>
        protected bool Closed
        {
            get { return ((bool?)this.ViewState["Closed"] ?? false); }
            set { this.ViewState["Closed"] = value; }
        }

        /// <summary>
        /// Text form of the Closed flag: bool.ToString gives "True" or "False" once the flag is
        /// set, while an unset entry yields lowercase "false", so any reader of this text should
        /// compare without regard to case.
        /// </summary>
        public string IsClosed
        {
            get { return this.ViewState["Closed"] != null ? this.ViewState["Closed"].ToString() : "false"; }
        }

        /// <summary>
        /// Creates a new WebService helper on each read and returns its URL for WService.Carrier;
        /// nothing is cached between reads.
        /// </summary>
        public string URLWebServiceCarrier
        {
            get 
            {
                SupplyTrack.Tools.WebService ws = new SupplyTrack.Tools.WebService();
                return ws.URLWS(WService.Carrier);
            }
        }

        /// <summary>
        /// Operation type from the TipoOperacion query value, '1' when absent or empty. Char.Parse
        /// accepts exactly one character, so "?TipoOperacion=2" gives '2' while a longer value
        /// throws FormatException. Apply stores it on the release and the closing chain passes it
        /// to CreateTransportDocumentFromCargoRelease.
        /// </summary>
        public char TipoOperacion
        {
            get 
            {
                Char TipoOperacion = '1';
                if (!String.IsNullOrEmpty(Request.QueryString["TipoOperacion"]))
                {
                    TipoOperacion = Char.Parse(Request.QueryString["TipoOperacion"].ToString());
                }
                return TipoOperacion;
            }            
        }

        /// <summary>
        /// Reads the ContainerRequiredInCrossDock setting through the session login on every
        /// access; Page_Load, btnApply_Click and Apply query the same setting directly.
        /// </summary>
        public bool ContainerRequiredInCrossDock
        {
            get
            {
                SettingsBLL blSettings = new SettingsBLL((LoginInfo)HttpContext.Current.Session["objLoginInfo"]);
                return blSettings.SelectColumnValueFromSettinsByColumnNameBool("ContainerRequiredInCrossDock").BoolResult;
            }
        }

        #region Load

        /// <summary>
        /// The master page can only be switched in PreInit. A MasterType of "pop" selects the popup
        /// master and any other present value the default master; with no MasterType the page keeps
        /// the master declared for it.
        /// </summary>
        protected override void OnPreInit(EventArgs e)
        {
            if (Request.QueryString["MasterType"] != null)
            {
                switch (Request.QueryString["MasterType"])
                {
                    case "pop":
                        MasterPageFile = "~/web/masters/pop_MasterDefault.Master";
                        break;
                    default:
                        MasterPageFile = "~/web/masters/MasterDefault.Master";
                        break;
                }
            }
            base.OnPreInit(e);
        }

        /// <summary>
        /// Runs on every request. Role checks, culture, resource manager, client scripts and the
        /// message reset come first; the !IsPostBack branch binds captions, catalogs, grids and
        /// either the saved release or new-release defaults; the sections after it adjust buttons
        /// for read-only mode, creator-only notification, file upload and stored status on every
        /// request, overriding earlier visibility where they overlap.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                #region Modificar Control Usuario

                // Without role 1073 the user is redirected; Response.Redirect with one argument
                // ends the response, so nothing below runs for that request.
                SecurityBLL secUser = new SecurityBLL(getLoginInfo());
                if (!secUser.IsInRole("1073")) Response.Redirect("~/formas/noacceso.aspx");

                // Initial visibility from roles 1072 and 1074; the ReadOnly section,
                // setControlsStateByStatus and setButtonProperties can set these buttons again
                // later in the request.
                btnApply.Visible = secUser.IsInRole("1072");
                btnDeleteCargoRelease.Visible = secUser.IsInRole("1074");
                #endregion

                // The session culture drives formatting and resource lookup for the whole request;
                // Decimal.Parse and Double.TryParse in Apply and the detail quantity code parse
                // with this culture, so decimal separators typed by the user must match it.
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((String)Session["culture"]);
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((String)Session["culture"]);

                //ResourceManager
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

                // Script helper that builds the JavaScript functions opening the location search
                // popups; each function receives the button client id (for the origin, with
                // "&SelectType=CargoRelease" appended), the text box client id and a 700 by 500
                // size.
                Scripts.Script script = new Script();

                #region Scripts

                // The registration check keeps a block from being added twice when its key is
                // already registered for this page type.
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchLocationNumber"))
                {
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchLocationNumber", script.OpenPopUpWindow("OpenWindowSearchLocationNumber", "Pop_SearchLocations.aspx", btnLocationNumber.ClientID + "&SelectType=CargoRelease", txtLocationNumber.ClientID, 700, 500), true);
                }

                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchDestination"))
                {
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchDestination", script.OpenPopUpWindow("OpenWindowSearchDestination", "Pop_SearchLocations.aspx", btnDestination.ClientID, txtDestination.ClientID, 700, 500), true);
                }

                #endregion
                
                stTimeZoneControl.setTabIndex(5, 6);
                AutoCustomer.setTabIndex(7);
                txtCarrier.setTabIndex(14);

                // Cleared on every request so only this request's errors show; several handlers
                // append to it with += afterwards.
                lblExceptions.Text = String.Empty;
                Page.Title = LocRM.GetString("CargoRelease");

                // btnClose appears only when the page runs inside the popup master.
                if (Request.QueryString["MasterType"] != null)
                    if (Request.QueryString["MasterType"] == "pop")
                        btnClose.Visible = true;

                // Reset before any grid binding so that grdDetails_RowDataBound compares the first
                // detail row against "-1"; during binding the value then tracks the previous row's
                // id.
                LastIdCargoDetail = "-1";

                // First-request setup; on postbacks these control values come back through
                // ViewState.
                if (!IsPostBack)
                {
                    #region Bind Controls

                    // The transport identifier is styled and validated as required only when
                    // ContainerRequiredInCrossDock is on; Apply enforces the same setting when
                    // saving.
                    SettingsBLL sBLL = new SettingsBLL(SupplyTrackPage.getLoginInfo());
                    if (!sBLL.SelectColumnValueFromSettinsByColumnNameBool("ContainerRequiredInCrossDock").BoolResult)
                    {
                        txtTransportID.CssClass = "";
                        rfvTransportID.Enabled = false;
                    }
                    else
                    {
                        txtTransportID.CssClass = "RequiredField";
                        rfvTransportID.Enabled = true;
                    }

                    // Starting state only; loadCargoRelease, setButtonProperties and the status
                    // checks below may change these buttons.
                    btnSendNotification.Visible = btnOpenCrossDocking.Enabled = btnPrint.Visible = true;

                    // Stays disabled for a new release; loadCargoRelease enables it and wires its
                    // popup once a saved id exists.
                    btnAddMerchandiseWarehouse.Disabled = true;
                    
                    // idCargoRelease carries the release id through every later postback. "-1"
                    // marks an unsaved release; handlers test it as the string "-1" or parse it
                    // and compare it with zero.
                    if (Request.QueryString["idCargoRelease"] != null) 
                        idCargoRelease.Value = Request.QueryString["idCargoRelease"];
                    else
                        idCargoRelease.Value = "-1";

                    // lstDestination holds destination location ids as a comma-terminated list
                    // such as "12,40,", the format OutTransformList expects.
                    lstDestination.Value = string.Empty;
                    // Localized caption texts, set only on the first request and kept through
                    // ViewState afterwards.
                    lblTitle.InnerHtml = LocRM.GetString("CargoRelease_CrossDock");
                    lblEntity.Text = LocRM.GetString("Entidad") + ":";
                    lblCompanyName.Text = LocRM.GetString("RazonSocial") + ":";
                    lblLocationNumber.Text = LocRM.GetString("NumeroUbicacion") + ":";
                    lblType.Text = LocRM.GetString("Tipo") + ":";
                    lblAddress.Text = LocRM.GetString("Domicilio");
                    lblCity.Text = LocRM.GetString("Ciudad") + "/" + LocRM.GetString("CP") + ":";
                    lblState.Text = LocRM.GetString("Estado") + ":";
                    lblCountry.Text = LocRM.GetString("Pais") + ":";
                    lblCargoReleaseNumber.Text = LocRM.GetString("Numero") + ":";
                    lblCreatedBy.Text = LocRM.GetString("Elaboro") + ":";
                    lblPRONumber.Text = LocRM.GetString("PRONumber") + ":";
                    lblCarrier.Text = LocRM.GetString("Transportista") + ":";
                    lblDriver.Text = LocRM.GetString("Chofer") + ":";
                    lblDriverLicense.Text = LocRM.GetString("LicenciaChofer") + ":";
                    lblDestination.Text = LocRM.GetString("Destino") + ":";
                    lblComments.Text = LocRM.GetString("Observaciones") + ":";
                    lblBLL.Text = LocRM.GetString("1BLL213");
                    rdbFullMaterial.Text = LocRM.GetString("MaterialCompleto");
                    rdbMissingMaterial.Text = LocRM.GetString("MaterialIncompleto");
                    lblRemarks.Text = LocRM.GetString("Observaciones");
                    lblAmountRequired.Text = LocRM.GetString("CantidadRequerida");
                    lblAmountShipped.Text = LocRM.GetString("CantidadEmbarcada");
                    lblAmountAvailableAfter.Text = LocRM.GetString("CantidadDisponibleDespues");
                    lblAmountPending.Text = LocRM.GetString("CantidadPendienteC");
                    lblAmountMissing.Text = LocRM.GetString("CantidadFaltante");
                    lblAmountAvailable.Text = LocRM.GetString("CantidadDisponibleInventario");
                    // Header texts are assigned by column index, so these indexes must follow the
                    // column order declared for each grid.
                    grdDestination.Columns[1].HeaderText = LocRM.GetString("Entidad"); ;
                    grdDestination.Columns[2].HeaderText = LocRM.GetString("RazonSocial");
                    grdDestination.Columns[3].HeaderText = LocRM.GetString("NumeroUbicacion");
                    grdDestination.Columns[4].HeaderText = LocRM.GetString("Tipo");
                    grdDestination.Columns[5].HeaderText = LocRM.GetString("Domicilio");
                    grdDestination.Columns[6].HeaderText = LocRM.GetString("CP");
                    grdDestination.Columns[7].HeaderText = LocRM.GetString("Ciudad");
                    grdDestination.Columns[8].HeaderText = LocRM.GetString("Estado");
                    grdDestination.Columns[9].HeaderText = LocRM.GetString("Pais");
                    grdDestination.Columns[10].HeaderText = LocRM.GetString("Eliminar");
                    grdDetailsGroup.Columns[2].HeaderText = LocRM.GetString("Destino");
                    grdDetailsGroup.Columns[3].HeaderText = LocRM.GetString("Equipo");
                    grdDetailsGroup.Columns[5].HeaderText = LocRM.GetString("Detalles");
                    grdDetailsGroup.Columns[6].HeaderText = LocRM.GetString("Observaciones");
                    btnApply.Text = LocRM.GetString("Aplicar");
                    btnDeleteDestination.Text = LocRM.GetString("DelDestino"); 
                    btnDeleteDetail.Text = LocRM.GetString("EliminarDetalle");
                    btnDeleteCargoRelease.Text = LocRM.GetString("EliminarCargoRelease");
                    btnOpenCrossDocking.Text = LocRM.GetString("OperacionesCrossDocking");
                    btnCancel.Value = LocRM.GetString("Cancelar");
                    btnContinue.Text = LocRM.GetString("Continuar");
                    btnAddMerchandiseWarehouse.Value = LocRM.GetString("AddMerchandiseFromWarehouse");
                    btnCloseCargoRelease.Visible = false;

                    LoginInfo LI = getLoginInfo();

                    // Column 0 holds the location id that btnDeleteDestination_Click reads from
                    // Cells[0].Text. A GridView fills cell text only for visible bound columns, so
                    // the column is shown while binding and hidden right after.
                    grdDestination.Columns[0].Visible = true;
                    // An empty list still builds the grid before any destination exists.
                    grdDestination.DataSource = new List<Ubicacion>();
                    grdDestination.DataBind();
                    grdDestination.Columns[0].Visible = false;
                    
                    #region Creador

                    // For a new release the creator caption shows the current user's name, taken
                    // from the first user matching the login.
                    if (Int32.Parse(idCargoRelease.Value) == -1)
                    {
                        UserBLL blUser = new UserBLL(LI);
                        UserFinder userFilter = new UserFinder
                        {
                            Login = LI.Login
                        };

                        IList<User> us = blUser.Select(userFilter);
                        lblCreatedByData.Text = "<b>" + us[0].Name + "</b>";
                    }

                    #endregion

                    #region Bind Initial Default Location
                    
                    // When a default location is configured it fills the origin fields and the
                    // origin search buttons are hidden so it stays fixed; otherwise an idLocation
                    // query value, if present, is loaded through loadLocation.
                    UbicacionBLL blLocation = new UbicacionBLL(LI);

                    try
                    {
                        UbicacionFinder ubfLocation = new UbicacionFinder();
                        Ubicacion defaultLocation = blLocation.SelectLocationDefault();
                        if (defaultLocation != null)
                        {
                            // hdnLocationNumber keeps the origin location id; Apply saves it as
                            // IdLocation, and the detail quantity checks and the warehouse
                            // merchandise popup pass it on.
                            hdnLocationNumber.Value = defaultLocation.IdUbicacion.ToString();
                            lblEntityData.Text = defaultLocation.IdUbicacion.ToString();
                            lblCompanyNameData.Text = defaultLocation.RazonSocial;
                            txtLocationNumber.Text = defaultLocation.NumeroUbicacion;
                            lblTypeData.Text = defaultLocation.TipoUbicacion;
                            lblAddressData.Text = defaultLocation.Domicilio;
                            lblCityData.Text = defaultLocation.Ciudad + "/" + defaultLocation.CP;
                            lblStateData.Text = defaultLocation.Estado;
                            lblCountryData.Text = defaultLocation.Pais;
                            // Origin city id, later sent as IdOriginCity when searching logistic
                            // routes.
                            hdnIdLocationCity.Value = defaultLocation.IdCiudad.ToString();

                            btnLocationNumber.Visible = false;
                            btnSearchLocationNumber.Visible = false;
                        }
                        else
                        {
                            if (Request.QueryString["idLocation"] != null) loadLocation(Int32.Parse(Request.QueryString["idLocation"]));
                        }
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
                    }
                    #endregion

                    #region bind controls

                    //Bind dropDownList
                    CatalogoBLL blCatalogo = new CatalogoBLL(LI);
                    // Catalog domain 15 fills the unit-of-measure list; a blank Catalogo is
                    // inserted at index 0 so the list starts with an empty entry.
                    Catalogo filtroCatalogo = new Catalogo
                        {
                            IdDominio = 15
                        };
                    IList<Catalogo> catalogos = blCatalogo.SelectCat(filtroCatalogo);
                    catalogos.Insert(0, new Catalogo());

                    cmbUnitOfMeasure.DataSource = catalogos;                    
                    cmbUnitOfMeasure.DataTextField = "Name";
                    cmbUnitOfMeasure.DataValueField = "IdCatalogo";
                    cmbUnitOfMeasure.DataBind();

                    //package type
                    PackageTypeBLL blPackageType = new PackageTypeBLL(LI);
                    // Package types are fetched for the user's culture and also get a blank first
                    // entry.
                    IList<PackageType> packages = blPackageType.Select(new PackageType { Culture = LI.Culture });
                    packages.Insert(0, new PackageType());

                    cmbPackageType.DataSource = packages;
                    cmbPackageType.DataTextField = "Description";
                    cmbPackageType.DataValueField = "IdPackageType";
                    cmbPackageType.DataBind();

                    // bind ddlCurrency
                    loadCurrencies();

                    #endregion
                    
                    // Saved release: a popup link to event management is wired with the id and the
                    // record is loaded. New release: the date control, the number and an empty
                    // seal grid are prepared.
                    if (Int32.Parse(idCargoRelease.Value) != -1)
                    {
                        btnEventManagement.Visible = true;

                        // Opens the event management page in a 1000 by 300 window with
                        // MasterType=pop and this release id.
                        btnEventManagement.Attributes.Add("onclick", "javascript:var w =window.open('Pag_EventManagement.aspx?MasterType=pop&IdCargoRelease=" + idCargoRelease.Value + " ',null,'width=1000,height=300,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes')");
                        loadCargoRelease();
                    }
                    else
                    {
                        
                        // idLocation from the query becomes the date control's secondary location;
                        // TryParse leaves 0 when the value is absent or not a number.
                        stTimeZoneControl.idCompany = LI.IdCompany;

                        //idLocation default
                        int idLocation = 0;
                        Int32.TryParse(Request.QueryString["idLocation"], out idLocation);
                        stTimeZoneControl.idSecondaryLocation = idLocation;
                        CargoReleaseBLL blCargoRelease = new CargoReleaseBLL(LI);
                        // If the business layer returns no number, the field is left editable for
                        // manual entry; Apply falls back to a timestamp when it is still empty at
                        // save time.
                        txtCargoReleaseNumber.Text = blCargoRelease.GetCargoReleaseNumber();

                        if (txtCargoReleaseNumber.Text == String.Empty) txtCargoReleaseNumber.ReadOnly = false; else txtCargoReleaseNumber.ReadOnly = true;

                        // A GridView with no rows does not render its footer, and the seal add
                        // controls live in the footer. One empty SealXContainer is bound so the
                        // footer exists and its row is hidden; getListSealsXContainer skips rows
                        // whose seal text is empty, so this placeholder never becomes a seal. The
                        // container and seal grids use this pattern wherever a list can be empty.
                        List<SealXContainer> lstSealXContainer = new List<SealXContainer>();
                        SealXContainer item = new SealXContainer();
                        lstSealXContainer.Add(item);
                        grdSeals.DataSource = lstSealXContainer;
                        grdSeals.DataBind();
                        grdSeals.Visible = true;
                        grdSeals.Rows[0].Visible = false;

                    }

                    //Se carga el grid donde se guardan los detalles del cargorelease
                    CargoReleaseDetails objImportCargoRe = new CargoReleaseDetails();
                    // Convert.ToInt32 of a missing query value returns 0, so a new release asks
                    // for the statuses of id 0.
                    objImportCargoRe.IdCargoRelease = Convert.ToInt32(Request.QueryString["idCargoRelease"]);
                    CargoReleaseDetailsBLL objImportCargoReBll = new CargoReleaseDetailsBLL(LI);
                    IList<CargoReleaseDetails> lstCargoReleaseDetails = objImportCargoReBll.SelectStatus(objImportCargoRe);
                    bool _flag = false;

                    // Any detail line with status "A", the status checkBoxesSelected assigns when
                    // authorizing, shows the print button and sets _flag.
                    for (int i = 0; i < lstCargoReleaseDetails.Count; i++)
                    {
                        if (lstCargoReleaseDetails[i].Status.ToString().ToUpper() == "A")
                        {
                            btnPrint.Visible = _flag = true;

                        }
                    }

                    // With no authorized line only the notification button is hidden; with at
                    // least one, authorize, notification and delete are all hidden.
                    if (_flag == false)
                    {
                        //ocultas el boton para enviar notificacion
                        btnNotification.Visible = false;
                    }
                    else
                    {

                        btnAuthorize.Visible = false;
                        btnNotification.Visible = false;
                        btnDeleteCargoRelease.Visible = false;
                    }

                    // LoadTableContainers must bind grdContainers first: LoadTableSealsXContainer
                    // matches database containers against the grid rows, and
                    // LoadDropDownTrasportDlg fills a dropdown inside the grid footer.
                    LoadTableContainers();

                    LoadTableSealsXContainer();

                    LoadDropDownTrasportDlg();

                    // Both lists come from the transport mode catalog: ddlTransportTypes is saved
                    // on the release, while ddlTransportType feeds the logistic route search and
                    // the transport document link.
                    loadTypesOfTransport();
                    loadTransportTypes();

                    // New releases take defaults from the first Settings row of the company: a
                    // CrossDockCustomer above zero fills the customer box, and an
                    // UbicacionDefaultCrossDock above zero becomes the first destination.
                    if (Int32.Parse(idCargoRelease.Value) < 0)
                    {
                        /* Cargar Customer predefinido, definido en Settings */
                        SettingsBLL blSettings = new SettingsBLL(LI);
                        IList<Settings> lstSettings = blSettings.Select(new Settings() { IdCompany = LI.IdCompany });
                        if (lstSettings.Count > 0)
                        {
                            int iCustomerDefault = lstSettings[0].CrossDockCustomer;
                            if (iCustomerDefault > 0)
                            {
                                EntidadFinder entidadFilter = new EntidadFinder();
                                EntidadBLL entidadBLL = new EntidadBLL(LI);

                                entidadFilter.IdEntidad = iCustomerDefault;

                                IList<Entidad> customerDefault = null;
                                customerDefault = entidadBLL.SelectentityById(entidadFilter);

                                if (customerDefault.Count > 0)
                                {
                                    AutoCustomer.valueID = customerDefault[0].IdEntidad.ToString();
                                    // The customer box shows "entity number / company name" and
                                    // carries the entity id as its value.
                                    AutoCustomer.Text = customerDefault[0].NumeroEntidad + " / " + customerDefault[0].RazonSocial;
                                    AutoCustomer.Refresh();
                                }

                            }

                            int iDestinationDefault = lstSettings[0].UbicacionDefaultCrossDock;
                            if (iDestinationDefault > 0)
                            {
                                // Written with the trailing comma that the destination list format
                                // requires, then the destination grid is rebound.
                                lstDestination.Value = iDestinationDefault.ToString() + ","; 
                                loadDestinatios();
                            }
                        }
                        
                    }

                    #endregion
                }
                else if (Request.Form[postEventSourceID] == "CheckClosing")
                {
                    // On a postback raised with event target "CheckClosing", the successful-close
                    // message is shown.
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "CrossDockClosedSuccesfully", "ShowMessage('" + Resources.SupplyTrack.CrossDockCloseOK + "');", true);
                }

                // Deleting is possible only after the release has been saved.
                btnDeleteCargoRelease.Enabled = (idCargoRelease.Value != "-1");

                #region modo consulta

                // Whenever a ReadOnly query value is present, every editing button is hidden. The
                // sections below run afterwards, and setControlsStateByStatus can show btnApply,
                // btnDeleteCargoRelease and btnSendNotification again.
                if (Request.QueryString["ReadOnly"] != null)
                {
                    btnApply.Visible = btnAddMerchandise.Visible = btnCancelDetail.Visible = btnOpenCrossDocking.Visible =
                    btnSearchLocationNumber.Visible = btnLocationNumber.Visible = btnSearchDestination.Visible = btnDestination.Visible =
                    btnDeleteDestination.Visible = btnDeleteDetail.Visible = btnCrossDocking.Visible = btnApplyDetails.Visible = btnCancel.Visible =
                    btnSearchLogisticRoute.Visible = btnContinue.Visible = btnAddMerchandiseWarehouse.Visible =
                    btnSearchTransportDocument.Visible = btnDeleteCargoRelease.Visible = btnCreateBL.Visible = btnNewTransportDocument.Visible =
                    btnNew.Visible = btnSendNotification.Visible = btnCloseCargoRelease.Visible = false;
                }

                #endregion

                #region Permite envio de notificacion que solo puede realizarlo el que envia el cargoRelease

                // Only the user whose login created the release keeps the send-notification
                // button; the logins are compared after trimming and with case sensitivity.
                if (Request.QueryString["idCargoRelease"] != null)
                {
                    IList<CargoRelease> lst = new List<CargoRelease>();

                    LoginInfo liSession = SupplyTrackPage.getLoginInfo();
                    CargoReleaseFinder CargoReSend = new CargoReleaseFinder();
                    CargoReleaseBLL ObjCamposControlesbll = new CargoReleaseBLL(liSession);

                    CargoReSend.IdCargoRelease = Int32.Parse(Request.QueryString["idCargoRelease"].ToString());

                    lst = ObjCamposControlesbll.Select(CargoReSend);

                    if (lst != null && lst.Count > 0)
                    {
                        if (liSession.Login.Trim() != lst[0].Login.Trim()) btnSendNotification.Visible = false;
                    }
                }
                #endregion

                #region Mostrar los btnAddFile
                // File attachment controls appear only for a saved release with a positive id.
                if (Int32.Parse(idCargoRelease.Value) > 0)
                {
                    this.btnAddFile.Visible = true;
                    this.lblSelectAddFile.Visible = true;
                }
                else
                {
                    this.btnAddFile.Visible = false;
                    this.lblSelectAddFile.Visible = false;
                }
                #endregion

                #region Modificar el Estatus de los Controles de CargoRelease en Modo Modificar segun su status
                // A non-numeric id fails TryParse and the status-based button adjustments are
                // skipped.
                if (Request.QueryString["idCargoRelease"] != null)
                {
                    int id = 0;
                    if (int.TryParse(Request.QueryString["idCargoRelease"].ToString(), out id))
                    {
                        this.setControlsStateByStatus(id);
                    }
                }
                #endregion
            }
            catch (SupplyTrackValidationException ex)
            {
                // Only SupplyTrackValidationException is turned into a page message; any other
                // exception leaves Page_Load.
                lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Fills ddlTransportTypes with transport modes for the user's culture. The "-1" all-items
        /// entry added before DataBind survives only when the list has AppendDataBoundItems set,
        /// because DataBind otherwise replaces the items.
        /// </summary>
        private void loadTypesOfTransport()
        {
            try
            {
                LoginInfo liSession = SupplyTrack.SupplyTrackPage.getLoginInfo();

                CatTransportModeBLL catTransportModeBLL = new CatTransportModeBLL(liSession);
                CatalogFinder catFilter = new CatalogFinder();
                catFilter.Culture = liSession.Culture;
                IList<CatTransportMode> lstTransportMode = catTransportModeBLL.Select(catFilter);

                ddlTransportTypes.DataSource = lstTransportMode;

                ddlTransportTypes.Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));

                ddlTransportTypes.DataTextField = "Name";
                ddlTransportTypes.DataValueField = "IdCatalog";
                ddlTransportTypes.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Same pattern for currencies: catalog by culture, a "-1" all-items entry, then binding;
        /// Apply parses the selected value into IdCurrency.
        /// </summary>
        private void loadCurrencies()
        {
            try
            {
                LoginInfo LI = getLoginInfo();
                CatCurrencyBLL ccBLL = new CatCurrencyBLL(LI);
                CatalogFinder catFilter = new CatalogFinder();
                catFilter.Culture = LI.Culture;
                IList<CatCurrency> lstCurrency = ccBLL.Select(catFilter);

                // add all
                ddlCurrency.Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));

                ddlCurrency.DataSource = lstCurrency;
                ddlCurrency.DataTextField = "Name";
                ddlCurrency.DataValueField = "IdCatalog";
                ddlCurrency.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Same pattern for ddlTransportType, whose value goes to the logistic route search window
        /// and into the transport document link built in btnCreateBL_Click.
        /// </summary>
        private void loadTransportTypes()
        {
            try
            {
                LoginInfo liSession = SupplyTrack.SupplyTrackPage.getLoginInfo();

                CatTransportModeBLL catTransportModeBLL = new CatTransportModeBLL(liSession);
                CatalogFinder catFilter = new CatalogFinder();
                catFilter.Culture = liSession.Culture;
                IList<CatTransportMode> lstTransportMode = catTransportModeBLL.Select(catFilter);

                // add all
                ddlTransportType.Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));

                ddlTransportType.DataSource = lstTransportMode;
                ddlTransportType.DataTextField = "Name";
                ddlTransportType.DataValueField = "IdCatalog";
                ddlTransportType.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Rebinds grdDestination from lstDestination. OutTransformList performs one location
        /// lookup per id, so the grid shows current data for the stored ids, and the destination
        /// validator is enabled only while the list is empty.
        /// </summary>
        private void loadDestinatios()
        {
            try
            {
                // Column 0 is visible while binding so its id cells get text, then hidden again,
                // as in Page_Load.
                grdDestination.Columns[0].Visible = true;
                grdDestination.DataSource = OutTransformList(lstDestination.Value);

                //lock required field
                if (lstDestination.Value == "")
                    rfvDestination.Enabled = true;
                else
                    rfvDestination.Enabled = false;

                grdDestination.DataBind();
                grdDestination.Columns[0].Visible = false;

            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }
        #endregion

        #region btn

        /// <summary>
        /// Resolves the origin location either from the popup, which posts the chosen id as the
        /// event argument, or from the number typed in txtLocationNumber within the user's company.
        /// </summary>
        protected void btnLocationNumber_Click(object sender, EventArgs e)
        {

            LoginInfo LI = getLoginInfo();
            UbicacionFinder uf = new UbicacionFinder();
            UbicacionBLL ubBLL = new UbicacionBLL(LI);

            if (Request.Params[postEventArgumentID] != null && Request.Params[postEventArgumentID].Trim() != String.Empty)
            {
                // Only a positive id filters by id; zero or a negative value leaves the finder
                // without criteria.
                if (Int32.Parse(Request.Params[postEventArgumentID].Trim()) > 0)
                    uf.IdUbicacion = Int32.Parse(Request.Params[postEventArgumentID].Trim());
            }
            else
            {
                uf.NumeroUbicacion = txtLocationNumber.Text.Trim();
                uf.IdCompany = LI.IdCompany;
            }

            try
            {

                // SelectLocationByUser limits results to the user's locations. No match shows a
                // message, exactly one fills the origin fields, and several open the search popup
                // through the script registered in Page_Load.
                IList<Ubicacion> lu = ubBLL.SelectLocationByUser(uf);
                switch (lu.Count)
                {
                    case 0:
                        lblExceptions.Text += LocRM.GetString("1BLL0020");
                        break;

                    case 1:
                        hdnLocationNumber.Value = lu[0].IdUbicacion.ToString();
                        lblEntityData.Text = lu[0].NumeroEntidad.ToString();
                        lblCompanyNameData.Text = lu[0].RazonSocial;
                        txtLocationNumber.Text = lu[0].NumeroUbicacion;
                        lblTypeData.Text = lu[0].TipoUbicacion;
                        lblAddressData.Text = lu[0].Domicilio;
                        lblCityData.Text = lu[0].Ciudad + "/" + lu[0].CP;
                        lblStateData.Text = lu[0].Estado;
                        lblCountryData.Text = lu[0].Pais;
                        hdnIdLocationCity.Value = lu[0].IdCiudad.ToString();

                        break;

                    default:
                        ScriptManager.RegisterStartupScript(this.udpCargoRelease, this.GetType(), "searchLocation", "OpenWindowSearchLocationNumber();", true);
                        break;

                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }

        }

        /// <summary>
        /// Resolves the carrier either by the id posted as event argument or by the entity number
        /// typed in txtCarrier within the company. A single match writes the number as text and the
        /// id to both txtCarrier.valueID and hdnCarrier, which Apply reads in that order.
        /// </summary>
        protected void btnValidateCarrier_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo LI = getLoginInfo();
                TransportistaBLL ucBLL = new TransportistaBLL(LI);
                if (Request.Params[postEventArgumentID] != null && Request.Params[postEventArgumentID].Trim() != String.Empty)
                {
                    Transportista uc = new Transportista();
                    try
                    {
                        uc = ucBLL.Select(Convert.ToInt32(Request.Params[postEventArgumentID].Trim()));
                    }
                    catch (SupplyTrackValidationException sve)
                    {
                        lblExceptions.Text = this.getSupplyTrackErrorMessage(sve.Message);
                    }

                    if (uc != null)
                    {
                        txtCarrier.Text = uc.NumeroEntidad;
                        txtCarrier.valueID = uc.IdEntidad.ToString();
                        hdnCarrier.Value = uc.IdEntidad.ToString();
                    }
                    else
                    {
                        lblExceptions.Text += LocRM.GetString("TransportistaNoEncontrado") + " " + txtCarrier.Text;
                        return;
                    }

                }
                else
                {
                    EntidadFinder uf = new EntidadFinder();
                    uf.NumeroEntidad = txtCarrier.Text.Trim();
                    uf.IdCompania = LI.IdCompany;

                    IList<Transportista> lu = new List<Transportista>();

                    try
                    {
                        lu = ucBLL.Select(uf);
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
                    }

                    if (lu.Count == 1)
                    {
                        txtCarrier.Text = lu[0].NumeroEntidad;
                        txtCarrier.valueID = lu[0].IdEntidad.ToString();
                        hdnCarrier.Value = lu[0].IdEntidad.ToString();
                    }
                    else
                    {
                        // Several matches return without a message; none shows the not-found text
                        // followed by the typed value.
                        if (lu.Count == 0)
                            lblExceptions.Text = LocRM.GetString("TransportistaNoEncontrado") + " " + txtCarrier.Text;
                        return;
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }

        }

        /// <summary>
        /// Adds one destination to lstDestination. A popup posts the location id as event argument;
        /// otherwise the typed number is searched within the company. Only a single match is
        /// appended, as "id,", and only when the Contains check does not find it in the current
        /// list; for example "12,40," plus location 7 becomes "12,40,7,".
        /// </summary>
        protected void btnDestination_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo LI = getLoginInfo();

                UbicacionFinder uf = new UbicacionFinder();
                UbicacionBLL ubBLL = new UbicacionBLL(LI);

                if (Request.Params[postEventArgumentID] != null && Request.Params[postEventArgumentID].Trim() != String.Empty)
                {
                    if (Int32.Parse(Request.Params[postEventArgumentID].Trim()) > 0)
                        uf.IdUbicacion = Int32.Parse(Request.Params[postEventArgumentID].Trim());
                }
                else
                {
                    uf.NumeroUbicacion = txtDestination.Text.Trim();
                    uf.IdCompany = LI.IdCompany;
                }

                try
                {
                    IList<Ubicacion> lu = ubBLL.Select(uf);

                    if (lu.Count == 1)
                    {
                        IList<Ubicacion> lstDest = OutTransformList(lstDestination.Value);

                        if (!lstDest.Contains(lu[0]))
                            lstDestination.Value = lstDestination.Value + lu[0].IdUbicacion.ToString() + ",";
                    }
                    else
                    {
                        if (lu.Count == 0) lblExceptions.Text = LocRM.GetString("1BLL0020");
                    }

                }
                catch (SupplyTrackValidationException ex)
                {
                    lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
                }

                // The grid is rebound even when nothing was added, so it always reflects
                // lstDestination.
                loadDestinatios();

            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }

        }

        /// <summary>
        /// Starts a fresh release by reloading this page with operation type 1; the true flag ends
        /// the response.
        /// </summary>
        protected void btnNew_Click(object sender, EventArgs e)
        {
            Response.Redirect("Pag_AddCargoRelease.aspx?TipoOperacion=1", true);
        }

        /// <summary>
        /// Saves the release. When ContainerRequiredInCrossDock is on, at least one container must
        /// exist in the grid; then Apply saves the header, containers and seals. For a release that
        /// already existed a "Modificar" notification is sent, and in both cases the page reloads
        /// from the database.
        /// </summary>
        protected void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                bool containerNeeded = false;

                if (new SettingsBLL(SupplyTrackPage.getLoginInfo()).SelectColumnValueFromSettinsByColumnNameBool("ContainerRequiredInCrossDock").BoolResult)
                {
                    IList<Container> lstContainers = new List<Container>();

                    lstContainers = getListContainer();

                    if (lstContainers.Count == 0)
                    {
                        containerNeeded = true;
                        lblExceptions.Text = Resources.SupplyTrack.ContainersNeeded;
                    }
                }

                if (!containerNeeded)
                {
                    // The mode is decided before Apply because Apply writes the new id into
                    // idCargoRelease when inserting, which would make a new release look like an
                    // update.
                    String option = idCargoRelease.Value != "-1" ? "Modificar" : "Generar";

                    if (this.Apply())
                    {
                        LoginInfo liSession = SupplyTrackPage.getLoginInfo();
                        CargoReleaseBLL shipmentBLL = new CargoReleaseBLL(liSession);

                        if (option == "Modificar")
                        {
                            if (shipmentBLL.EnviarNotificacion(option, Int32.Parse(idCargoRelease.Value),
                                Session["Login"].ToString(),
                                Server.MapPath("~/Recursos/Plantillas/NotificacionCargoRelease.xslt"),
                                liSession.Culture, liSession.IdCompany, ConfigurationSettings.AppSettings["DirSitio"]))
                            {

                                // EnviarNotificacion can return true and still leave
                                // MessageExeption text; that text, plus CorreosExeption when
                                // present, is shown instead of the sent alert.
                                if (shipmentBLL.MessageExeption != String.Empty)
                                {
                                    if (shipmentBLL.CorreosExeption == String.Empty)
                                        lblExceptions.Text = shipmentBLL.MessageExeption;
                                    else
                                        lblExceptions.Text = shipmentBLL.MessageExeption + shipmentBLL.CorreosExeption;
                                }
                                else
                                    ScriptManager.RegisterStartupScript(this.udpCargoRelease, this.GetType(), Resources.SupplyTrack.NotificationSent, "alert('" + Resources.SupplyTrack.NotificationSent + "');", true);

                            }
                        }

                        
                        // Reloads the saved record so all fields and buttons reflect the stored
                        // state.
                        loadCargoRelease();
                        btnOpenCrossDocking.Enabled = true;

                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Builds a CargoRelease from the form and inserts or updates it, then saves containers and
        /// seals. Returns false with a message when no destination row exists, the carrier fails
        /// validation, the transport identifier is missing while required, or the business layer
        /// rejects the data; returns true after a successful save.
        /// </summary>
        private bool Apply()
        {
            try
            {
                // The autocomplete controls are refreshed before their valueID is read below.
                AutoCustomer.Refresh();
                txtCarrier.Refresh();

                LoginInfo LI = getLoginInfo();

                // The destination grid must have at least one row; otherwise RequieredDestinations
                // is shown and nothing is saved.
                if (grdDestination.Rows.Count > 0)
                {
                    CargoReleaseBLL blCargoRelease = new CargoReleaseBLL(LI);
                    CargoRelease selCargoRelease = new CargoRelease();

                    //Destination
                    int idLocation = -1;
                    // TryParse writes 0 on failure, overwriting the -1 initializer, so an empty
                    // origin field saves IdLocation 0.
                    Int32.TryParse(hdnLocationNumber.Value, out idLocation);
                    selCargoRelease.IdLocation = idLocation;

                    //Number
                    string number = txtCargoReleaseNumber.Text.Trim();
                    if (number == String.Empty)
                    {
                        // Without a number the release gets a 17-digit timestamp ordered from year
                        // down to milliseconds.
                        number = DateTime.Now.ToString("yyyyMMddHHmmssfff");
                    }
                    selCargoRelease.Number = number;

                    //Date
                    try
                    {
                        // A failure reading the date control is appended to the message but does
                        // not stop the save.
                        selCargoRelease.Date = stTimeZoneControl.CompanyDateTime;
                    }
                    catch (Exception ex)
                    {
                        lblExceptions.Text += ex.Message + ex.TargetSite.Name;
                    }

                    //Login
                    selCargoRelease.Login = LI.Login;

                    //Transport Supplier
                    
                    if (txtCarrier.Validate())
                    {
                        // The carrier id comes from valueID unless it is null, blank or "0"; then
                        // from hdnCarrier if that is not blank; otherwise IdTransportSupplier
                        // keeps its default. A failed validation clears the box, runs the page
                        // validators and returns false before saving.
                        if ((txtCarrier.valueID != null) && (!txtCarrier.valueID.Trim().Equals(string.Empty)) && (!txtCarrier.valueID.Trim().Equals("0")))
                            selCargoRelease.IdTransportSupplier = int.Parse(txtCarrier.valueID);
                        else if (!hdnCarrier.Value.Trim().Equals(string.Empty))
                            selCargoRelease.IdTransportSupplier = Int32.Parse(hdnCarrier.Value);
                    }
                    else
                    {
                        txtCarrier.Text="";
                        txtCarrier.valueID = "0";
                        Page.Validate();
                        lblExceptions.Text = Resources.SupplyTrack.CarrierCargoRelease;
                        return false;
                    }

                    //PRONumber
                    selCargoRelease.PRONumber = txtPRONumber.Text.Trim();

                    //TrackingNumber
                    selCargoRelease.TrackingNumber = txtTrackingNumber.Text.Trim();

                    //Driver
                    selCargoRelease.Driver = txtDriver.Text.Trim();

                    //DriverLicense
                    selCargoRelease.DriverLicense = txtDriverLicense.Text.Trim();

                    //Destinations
                    selCargoRelease.LstDestinationLocation = OutTransformList(lstDestination.Value);

                    //Entry number
                    selCargoRelease.EntryNumber = txtEntryNumber.Text.Trim();

                    //Customer
                    if (AutoCustomer.valueID != null)
                    {

                        // A valueID of "0", or none at all, means no customer and saves null.
                        if (AutoCustomer.valueID == "0")
                            selCargoRelease.IdCustomer = null;
                        else
                        {
                            selCargoRelease.IdCustomer = Int32.Parse(AutoCustomer.valueID);
                        }

                    }
                    else
                        selCargoRelease.IdCustomer = null;

                    // weight
                    double weight;
                    // Weight, bundles, unit of measure and package type are set only when the
                    // input parses or a value other than "-1" is selected; otherwise those
                    // properties keep their defaults.
                    if (Double.TryParse(txtWeight.Text, out weight))
                        selCargoRelease.Weight = weight;

                    // unit of measure
                    if (cmbUnitOfMeasure.SelectedValue != "-1")
                        selCargoRelease.UnitOfMeasure = Convert.ToInt32(cmbUnitOfMeasure.SelectedValue);


                    // packages
                    int bundles;
                    if (Int32.TryParse(txtBundles.Text, out bundles))
                        selCargoRelease.Bundles = bundles;
                    if (cmbPackageType.SelectedValue != "-1")
                        selCargoRelease.IdPackageType = Convert.ToInt32(cmbPackageType.SelectedValue);

                    // packingList
                    selCargoRelease.PackingList = this.chkPackingList.Checked;

                    // TransportType
                    int idTransportType = -1;
                    // TryParse accepts "-1", so the all-items entry is saved as -1.
                    if (Int32.TryParse(ddlTransportTypes.SelectedValue, out idTransportType))
                        selCargoRelease.IdTransportType = idTransportType;

                    selCargoRelease.Remarks = txtComments.Text.Trim();

                    // Currency
                    int idCurrency;
                    if (Int32.TryParse(ddlCurrency.SelectedValue, out idCurrency))
                        selCargoRelease.IdCurrency = idCurrency;

                    // LogisticRoute
                    int idLogisticRoute;
                    // hdnIdLogisticRoute is filled by the logistic route search window or by
                    // loadCargoRelease; an empty value leaves IdLogisticRoute unset.
                    if (Int32.TryParse(hdnIdLogisticRoute.Value, out idLogisticRoute))
                        selCargoRelease.IdLogisticRoute = idLogisticRoute;

                    // TransactionNumber
                    if (!string.IsNullOrEmpty(txtITN.Text))
                    {
                        selCargoRelease.ITN = txtITN.Text;
                    }

                    // TipoOperacion
                    selCargoRelease.TipoOperacion = this.TipoOperacion;

                    SettingsBLL blSettings = new SettingsBLL(LI);
                    // With the setting on, a blank or whitespace transport identifier runs the
                    // page validators (rfvTransportID was enabled in Page_Load) and returns false
                    // before any write.
                    if (blSettings.SelectColumnValueFromSettinsByColumnNameBool("ContainerRequiredInCrossDock").BoolResult)
                    {
                        if (string.IsNullOrEmpty(txtTransportID.Text) || string.IsNullOrWhiteSpace(txtTransportID.Text))
                        {
                            Page.Validate();
                            return false;
                        }
                    }

                    selCargoRelease.IdentificadorTransporte = txtTransportID.Text;

                    try
                    {
                        // A negative id means unsaved: Insert returns the new id, which is stored
                        // in idCargoRelease so later postbacks update instead. In both branches
                        // ActualizarContainer must run before BorrarDatosGridContainersGridSeals,
                        // because it reads containers and seals from the grids that the clear step
                        // empties; the Load calls then rebind them from the database using the
                        // saved id.
                        if (Int32.Parse(idCargoRelease.Value) < 0)
                        {
                            idCargoRelease.Value = blCargoRelease.Insert(selCargoRelease).ToString();
                            ActualizarContainer(Int32.Parse(idCargoRelease.Value), false);

                            //llenar tablas dinamicas
                            BorrarDatosGridContainersGridSeals();
                            LoadTableContainers();
                            LoadTableSealsXContainer();
                            LoadDropDownTrasportDlg();
                        }
                        else
                        {
                            selCargoRelease.IdCargoRelease = Int32.Parse(idCargoRelease.Value);
                            blCargoRelease.Update(selCargoRelease);
                            ActualizarContainer(Int32.Parse(idCargoRelease.Value), false);

                            //llenar tablas dinamicas
                            BorrarDatosGridContainersGridSeals(); 
                            LoadTableContainers();
                            LoadTableSealsXContainer();
                            LoadDropDownTrasportDlg();
                            
                        }
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
                        return false;
                    }
                }
                else
                {
                    // With no destination rows the save is refused.
                    lblExceptions.Text += LocRM.GetString("RequieredDestinations");
                    return false;
                }
                // After a successful save both the container and the seal dialogs stay closed.
                dlgContainer.VisibleOnLoad = false;
                dlgSeals.VisibleOnLoad = false;

                return true;

            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Deletes one seal. A saved seal, whose key is not -1, is deleted in the database first;
        /// the row is then removed from the list read from the grid, the grid is rebound, and only
        /// seals of the container held in hdnRegistroContenedor stay visible.
        /// </summary>
        protected void grdSeals_RowDeleting(Object sender, GridViewDeleteEventArgs e)
        {
            int cantidaRowsList = 0;

            // Clears any error text left in the seal dialog.
            string script = String.Format("dlgErrorText('');");
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "cleanError1", script, true);

            IList<SealXContainer> lstSealsGrid = getListSealsXContainer();

            int idContainer = 0;
            // The data key IdSealXContainer is -1 for seals that exist only in the grid.
            idContainer = Convert.ToInt32(e.Keys["IdSealXContainer"]);

            //eliminado de BD
            if (idContainer != -1)
            {
                ContainerBLL blContainer = new ContainerBLL(SupplyTrackPage.getLoginInfo());
                
                //eliminado relacion de Seals
                blContainer.DeleteSealXContainerById(idContainer);
            }

            //eliminado de lista
            if (lstSealsGrid.Count > 0)
            {
                lstSealsGrid.RemoveAt(e.RowIndex);
            }


            // When the last seal is gone, the hidden placeholder keeps the footer rendered.
            if (lstSealsGrid.Count == 0)
            {
                SealXContainer item = new SealXContainer();
                lstSealsGrid.Add(item);
                grdSeals.DataSource = lstSealsGrid;
                grdSeals.DataBind();
                grdSeals.Rows[0].Visible = false;
                udpSeals.Update();
            }
            else
            {
                grdSeals.DataSource = null;
                grdSeals.DataSource = lstSealsGrid;
                grdSeals.DataBind();

                udpSeals.Update();
            }

            string idRegisterContainer = hdnRegistroContenedor.Value;

            // Seals of every container share one grid; rows whose container register label differs
            // from the open container are hidden rather than removed, so getListSealsXContainer
            // still reads them.
            foreach (GridViewRow grdRow in grdSeals.Rows)
            {
                Label lblRegisterContainer =
                                (Label)grdRow.Cells[2].FindControl("grdSealLabelContainer");

                string textRegister = lblRegisterContainer.Text;
                if (textRegister != idRegisterContainer)
                {
                    grdRow.Visible = false;
                }
                else
                {
                    grdRow.Visible = true;
                    cantidaRowsList++;
                }

            }

            // The dialog grows by 20 per visible seal from a base of 150; three visible seals give
            // 210.
            dlgSeals.Height = 150 + (cantidaRowsList * 20);
        }


        protected void btnSearch_Click(object sender, EventArgs e)
        {
            Response.Redirect("Pag_SearchCargoRelease.aspx", true);
        }

        /// <summary>
        /// Removes every destination whose row checkbox chkDelete is checked. Its id from cell 0 is
        /// removed from lstDestination at the first occurrence, and for a saved release the
        /// relation is also deleted in the database. The grid is rebound once at the end.
        /// </summary>
        protected void btnDeleteDestination_Click(object sender, EventArgs e)
        {

            LoginInfo LI = getLoginInfo();
            CargoReleaseBLL crBLL = new CargoReleaseBLL(LI);
            RelCargoReleaseDestination lc = new RelCargoReleaseDestination();

            try
            {
                foreach (GridViewRow gvr in grdDestination.Rows)
                {
                    if (((CheckBox)gvr.Cells[10].FindControl("chkDelete")).Checked)
                    {
                        #region Save in List

                        // The list is rebuilt from the hidden field for each checked row, so
                        // removals made earlier in this loop are already reflected.
                        IList<Ubicacion> lstDest = OutTransformList(lstDestination.Value);

                        for (int i = 0; i < lstDest.Count; i++)
                        {
                            if (lstDest[i].IdUbicacion.ToString() == gvr.Cells[0].Text)
                            {
                                lstDest.RemoveAt(i);
                                break;
                            }
                        }
                        // Written back in the comma-terminated format.
                        lstDestination.Value = InTransformList(lstDest);

                        #endregion

                        #region Save to DB

                        if (Int32.Parse(idCargoRelease.Value) > 0)
                        {
                            lc.IdDestinationLocation = Int32.Parse(gvr.Cells[0].Text);
                            lc.IdCargoRelease = Int32.Parse(idCargoRelease.Value);

                            crBLL.DeleteDestinationLocation(lc);
                        }

                        #endregion
                    }
                }

                loadDestinatios();

            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Loads the saved release into every field. SelectCargoRelease checks existence, with a
        /// null result redirecting to the search page, then Select loads the full object with
        /// destinations and detail groups. Closed is set before the detail grids are bound because
        /// their row handlers read it, and setButtonProperties runs after binding so it sees the
        /// rows and PendingDetails.
        /// </summary>
        private void loadCargoRelease()
        {
            try
            {
                LoginInfo LI = getLoginInfo();
                CargoReleaseBLL shipmentBLL = new CargoReleaseBLL(LI);
                CargoRelease shipment = new CargoRelease();


                try
                {

                    shipment = shipmentBLL.SelectCargoRelease(Int32.Parse(idCargoRelease.Value));
                    // The redirect ends the response, so the code below never continues after a
                    // null from this call.
                    if (shipment == null) Response.Redirect("Pag_SearchCargoRelease.aspx", true);

                    shipment = shipmentBLL.Select(Int32.Parse(idCargoRelease.Value));
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
                    return;
                }
                // DocumentStatus "F" is the closed state; the switch below labels "O" as open.
                Closed = shipment.DocumentStatus == "F";
                stTimeZoneControl.CompanyDateTime = shipment.Date.Value;
                stTimeZoneControl.idCompany = LI.IdCompany;
                stTimeZoneControl.idSecondaryLocation = shipment.IdLocation;
                txtCargoReleaseNumber.Text = shipment.Number;

                EntidadFinder lf = new EntidadFinder();
                EntidadBLL enBLL = new EntidadBLL(LI);
                UbicacionBLL ubBLL = new UbicacionBLL(LI);

                IList<Entidad> le = new List<Entidad>();
                // The carrier box shows the company name of the transport supplier entity, or
                // nothing when it is not found.
                le = enBLL.SelectentityById(new EntidadFinder() { IdEntidad = shipment.IdTransportSupplier });
                txtCarrier.Text = (le.Count > 0) ? le[0].RazonSocial : string.Empty;

                txtCarrier.valueID = shipment.IdTransportSupplier.ToString();
                // The carrier and customer ids are also kept in ViewState; the block near the end
                // of this method restores valueID from them when the control has lost it.
                this.ViewState["IdCarrier"]= txtCarrier.valueID != "0" ? txtCarrier.valueID : shipment.IdTransportSupplier.ToString();

                txtComments.Text = shipment.Remarks;
                hdnCarrier.Value = shipment.IdTransportSupplier.ToString();
                txtTrackingNumber.Text = shipment.TrackingNumber;
                txtDriver.Text = shipment.Driver;
                txtDriverLicense.Text = shipment.DriverLicense;
                txtPRONumber.Text = shipment.PRONumber;
                txtEntryNumber.Text = shipment.EntryNumber;

                // Customer
                if (shipment.IdCustomer != null)
                {
                    // The customer is looked up by id and the company name of the first match is
                    // shown.
                    lf.IdEntidad = (int)shipment.IdCustomer;

                    AutoCustomer.Text = enBLL.SelectentityById(lf)[0].RazonSocial;

                    AutoCustomer.valueID = shipment.IdCustomer.Value.ToString();
                    this.ViewState["IdCustomerAuto"] = AutoCustomer.valueID!="0" ? AutoCustomer.valueID : shipment.IdCustomer.ToString();
                }

                // weight
                txtWeight.Text = shipment.Weight != null ? shipment.Weight.ToString() : String.Empty;

                // unit of measure
                cmbUnitOfMeasure.SelectedValue = shipment.UnitOfMeasure != null ? shipment.UnitOfMeasure.Value.ToString() : "-1";

                // bundles
                txtBundles.Text = shipment.Bundles != null ? shipment.Bundles.ToString() : String.Empty;
                cmbPackageType.SelectedValue = shipment.IdPackageType != null ? shipment.IdPackageType.Value.ToString() : "-1";

                // packingList
                chkPackingList.Checked = shipment.PackingList;

                // Creator
                UserFinder uf = new UserFinder();
                // The creator caption is refreshed from the stored login and left as is when that
                // login matches no user.
                uf.Login = shipment.Login;
                UserBLL userBLL = new UserBLL(LI);
                IList<User> us = userBLL.Select(uf);

                if (us.Count > 0)
                    lblCreatedByData.Text = "<b>" + us[0].Name + "</b>";

                // Transport Type
                this.ddlTransportTypes.SelectedValue = shipment.IdTransportType.ToString();

                //ddlCurrency
                this.ddlCurrency.SelectedValue = shipment.IdCurrency.ToString();

                // validateLogisticRoute returns number, id and transport type when found and a
                // one-element array otherwise, so a length above 1 means the route exists.
                if (shipment.IdLogisticRoute > 0)
                {
                    string[] lstParams = validateLogisticRoute(string.Empty, shipment.IdLogisticRoute);
                    if (lstParams.Length > 1)
                    {
                        this.txtLogisticRouteNumber.Text = lstParams[0];
                        this.hdnIdLogisticRoute.Value = shipment.IdLogisticRoute.ToString();
                    }
                }

                // Open releases show details column 5; closed ones hide it and show btnAuthorize
                // only while some detail line is not yet "A".
                switch (shipment.DocumentStatus)
                {
                    case "O":
                        lblStatus.Text = Resources.SupplyTrack.Open;
                        grdDetailsGroup.Columns[5].Visible = true;
                        break;

                    case "F":
                        lblStatus.Text = Resources.SupplyTrack.Closed;
                        grdDetailsGroup.Columns[5].Visible = false;

                        btnAuthorize.Visible = IsAutorizedCargoReleaseDetails(LI);

                        break;
                }

                loadLocation(shipment.IdLocation);

                // Columns 0 and 1 are shown only while binding so their cells get text;
                // btnDeleteDetail_Click and ExcecuteScripts read the group id from Cells[0].Text.
                grdDetailsGroup.Columns[0].Visible = true;
                grdDetailsGroup.Columns[1].Visible = true;
                grdDetailsGroup.DataSource = shipment.LstCargoReleaseDetailGroup;
                grdDetailsGroup.DataBind();
                grdDetailsGroup.Columns[0].Visible = false;
                grdDetailsGroup.Columns[1].Visible = false;

                #region DetailsCounter

                SecondTable.Visible = true;

                int counter = 0;

                // Sums detail lines across all groups; with groups of 2 and 3 lines the caption
                // reads "5 " followed by the full Registros text.
                for (int i = 0; i < shipment.LstCargoReleaseDetailGroup.Count; i++)
                {
                    counter = counter + shipment.LstCargoReleaseDetailGroup[i].LstCargoReleaseDetails.Count;

                }
                if (counter > 0)
                {

                    // For exactly one line the Registros text is cut to its first 6 characters
                    // under en-US and its first 8 under es-MX; under any other culture the caption
                    // becomes visible with its previous text.
                    if (counter == 1)
                    {
                        lblCounter.Visible = true;
                        if (LI.Culture.Equals("en-US"))
                        {
                            lblCounter.Text = counter.ToString() + " " + LocRM.GetString("Registros").Substring(0, 6);
                        }
                        if (LI.Culture.Equals("es-MX"))
                        {
                            lblCounter.Text = counter.ToString() + " " + LocRM.GetString("Registros").Substring(0, 8);
                        }
                    }
                    else
                    {
                        lblCounter.Visible = true;
                        lblCounter.Text = counter.ToString() + " " + LocRM.GetString("Registros");
                    }
                }
                #endregion

                // The destinations stored with the release replace lstDestination before the grid
                // is rebound.
                lstDestination.Value = InTransformList(shipment.LstDestinationLocation);
                loadDestinatios();

                btnOpenCrossDocking.Enabled = true;
                btnAddMerchandiseWarehouse.Disabled = false;
                btnSendNotification.Visible = true;

                btnDeleteDetail.Enabled = (shipment.LstCargoReleaseDetailGroup.Count > 0);

                // Both popups receive the release id in their query strings, the merchandise one
                // also the origin location.
                btnAddMerchandiseWarehouse.Attributes.Add("onclick", "javascript:my_window=window.open('Pop_SearchMerchandizeCargoRelease.aspx?IdLocation=" + hdnLocationNumber.Value + "&IdCargoRelease=" + idCargoRelease.Value.ToString() + "',null,'width=915,height=500,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');my_window.focus();");
                btnPrint.Attributes.Add("onclick", "javascript:my_window=window.open('../../Formas/ImpresionDocumentos.aspx?Tipo=CR&IdCargoRelease=" + idCargoRelease.Value.ToString() + "',null,'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');my_window.focus();");

                #region Invoices - SCM

                // SCM purchase invoices linked to this release; the button and grid appear only
                // when at least one exists.
                FacturaFinder ff = new FacturaFinder();
                ff.SCM = true;
                ff.IdCargoRelease = shipment.IdCargoRelease;
                FacturaCompraBLL blInvoice = new FacturaCompraBLL(getLoginInfo());

                IList<FacturaCompra> lstInvoices = blInvoice.Select(ff);

                if (lstInvoices.Count > 0)
                {
                    btnSCMInvoice.Visible = true;

                    this.grdSCMInvoice.DataSource = lstInvoices;
                    this.grdSCMInvoice.DataBind();
                }

                #endregion Invoices - SCM

                #region Botones

                // Runs after the detail grid is bound, since it counts grdDetailsGroup rows and
                // reads PendingDetails.
                setButtonProperties(shipment);

                #endregion
                #region Los valores se pierden cuando se hace el postback de los cargos del contenedor

                // Restores the carrier id from ViewState when the box came back empty or "0";
                // ViewState["IdCarrier"] was written earlier in this method, so it is present
                // here.
                if (txtCarrier.valueID == "0" || txtCarrier.valueID == "")
                    if (this.ViewState["IdCarrier"].ToString() !="")
                    if(this.ViewState["IdCarrier"].ToString() != "0")
                    txtCarrier.valueID = this.ViewState["IdCarrier"].ToString();

                if (shipment.IdCustomer != null && AutoCustomer.valueID == "0" || AutoCustomer.valueID == "")
                        if(this.ViewState["IdCustomerAuto"] != null)
                            if(this.ViewState["IdCustomerAuto"].ToString() !="0" && this.ViewState["IdCustomerAuto"].ToString() != "")
                                AutoCustomer.valueID = this.ViewState["IdCustomerAuto"].ToString();


                #endregion

                #region IIE and ITN

                // A stored ITN is shown, and when EEIs exist for this release a link opens their
                // search page in a new window.
                if (!String.IsNullOrEmpty(shipment.ITN))
                {
                    this.txtITN.Text = shipment.ITN;
                    EEIBLL blEEI = new EEIBLL(SupplyTrackPage.getLoginInfo());
                    IList<EEI> lstEEI = blEEI.SearchEEIsByCargoRelease(shipment.IdCargoRelease);

                    if (lstEEI.Count > 0)
                    {
                        this.hrefLinkViewEEIs.Visible = true;
                        this.hrefLinkViewEEIs.HRef = "javascript:window.open('Pag_SearchEEI.aspx?IdCargoRelease=" + shipment.IdCargoRelease.ToString() + "','_blank', 'width=860,height=700,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes')";
                    }
                }
                #endregion

                SecurityBLL blSec = new SecurityBLL(SupplyTrackPage.getLoginInfo());

                // Role 1538 together with a closed release shows the external send button; once
                // sent it reads as a resend, with the last send date in MM/dd/yyyy as tooltip.
                if (blSec.IsInRole("1538") && String.Equals(shipment.DocumentStatus, "F"))
                {
                    btnSendToExternal.Visible = true;

                    if (shipment.SentToExternal)
                    {
                        this.btnSendToExternal.Text = Resources.SupplyTrack.ReSendToExternal;
                        this.btnSendToExternal.ToolTip =
                            shipment.SentToExternalDate.HasValue
                                ? shipment.SentToExternalDate.Value.ToString("MM/dd/yyyy")
                                : string.Empty;
                    }
                    else
                    {
                        this.btnSendToExternal.Text = Resources.SupplyTrack.SendToExternal;
                    }
                }

                //txt TransportID
                if (!string.IsNullOrEmpty(shipment.IdentificadorTransporte))
                {
                    txtTransportID.Text = shipment.IdentificadorTransporte;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Adds a seal and keeps the seal dialog open for more; btnApplySeal_Click adds and closes
        /// it.
        /// </summary>
        protected void btnAddSeal_Click(object sender, EventArgs e)
        {
            addNewSealXContainer();
            dlgSeals.VisibleOnLoad = true;
        }

        protected void btnApplySeal_Click(object sender, EventArgs e)
        {
            addNewSealXContainer();
            dlgSeals.VisibleOnLoad = false;
        }

        /// <summary>
        /// Adds the seal typed in the seal grid footer to the container chosen in
        /// grdContainers_RowCommand. hdnRegistroContenedor holds that container's row index (-1 for
        /// one not yet added) and hdnIdContainer its database id (-1 when unsaved). A blank or
        /// duplicate name for the same container is refused with a dialog message. A seal of a
        /// saved container is inserted at once; otherwise it waits in the grid with id -1 until
        /// addNewContainer or ActualizarContainer saves it.
        /// </summary>
        public void addNewSealXContainer()
        {
            int cantidaRowsList = 0;

            string script = String.Format("dlgErrorText('');");
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "cleanError2", script, true);

            LoginInfo lInfo = getLoginInfo();
            ContainerBLL blContainer = new ContainerBLL(lInfo);

            // Current seals of every container, read from all grid rows including hidden ones.
            IList<SealXContainer> lstContrainerGrid = getListSealsXContainer();

            SealXContainer addSelSealXContainer = new SealXContainer();
            //obtener el registro de el contenedor donde se le agregará el sello
            int idRegisterContainer = Int32.Parse(hdnRegistroContenedor.Value);
            int idRegisterGrid = -1;

            string processList = String.Empty;

            bool containSeal = false;
            TextBox txtNameSeal = (TextBox)this.grdSeals.FooterRow.FindControl("grdtxtSeal");

            //validar que ese sello ya este registrado.
            foreach (GridViewRow grdRow in grdSeals.Rows)
            {
                // Duplicates are checked only among seals of the same container register, by exact
                // text against the trimmed typed value.
                processList = ((Label)grdRow.FindControl("grdlblSeal")).Text;

                idRegisterGrid = Convert.ToInt32(((Label)grdRow.FindControl("grdSealLabelContainer")).Text);

                if (idRegisterGrid == idRegisterContainer)
                {
                    if (processList == txtNameSeal.Text.Trim())
                    {
                        containSeal = true;
                        break;
                    }
                }
            }

            if (txtNameSeal.Text.Trim() != "" && (!containSeal))
            {
                //se guarda
                int idContainer = Int32.Parse(hdnIdContainer.Value);

                addSelSealXContainer.IdSealXContainer = -1;
                addSelSealXContainer.IdContainer = idContainer;
                addSelSealXContainer.Seal = txtNameSeal.Text;
                addSelSealXContainer.RegisterContainer = idRegisterContainer;
                addSelSealXContainer.Active = true;

                if (idContainer != -1)
                {
                    // InsertSealXContainer returns the new id, which replaces the -1 key.
                    addSelSealXContainer.IdSealXContainer = blContainer.InsertSealXContainer(addSelSealXContainer);
                }

                //se agrega el registro
                lstContrainerGrid.Add(addSelSealXContainer);

                //cargamos el grid de TipoDespacho
                if (lstContrainerGrid.Count > 0)
                {
                    grdSeals.DataSource = lstContrainerGrid;
                    grdSeals.DataBind();

                    dlgSeals.Height = 150 + ((lstContrainerGrid.Count) * 20);
                    udpSeals.Update();
                    
                }
                else
                {
                    SealXContainer gritem = new SealXContainer();
                    lstContrainerGrid.Add(gritem);
                    
                    grdSeals.DataSource = lstContrainerGrid;
                    grdSeals.DataBind();
                    grdSeals.Visible = true;
                    grdSeals.Rows[0].Visible = false;
                    udpSeals.Update();

                }

                //cargamos los registros de el contenedor
                string idRegisterContainer2 = hdnRegistroContenedor.Value;

                // After rebinding, only seals of the open container stay visible, and the dialog
                // height follows that count: 150 plus 20 per visible seal.
                foreach (GridViewRow grdRow in grdSeals.Rows)
                {
                    Label lblRegisterContainer =
                                    (Label)grdRow.Cells[2].FindControl("grdSealLabelContainer");

                    string textRegister = lblRegisterContainer.Text;
                    if (textRegister != idRegisterContainer2)
                    {
                        grdRow.Visible = false;
                    }
                    else
                    {
                        grdRow.Visible = true;
                        cantidaRowsList++;
                    }

                }

                dlgSeals.Height = 150 + (cantidaRowsList * 20);

            }
            else
            {
                String script4;
                script4 = String.Empty;
                // The refusal text is shown inside the seal dialog through dlgErrorText.
                if (containSeal)
                {
                    script4 = String.Format("dlgErrorText('" + Resources.SupplyTrack.SealAlreadyExists + "');");
                }
                else
                {
                    script4 = String.Format("dlgErrorText('" + Resources.SupplyTrack.CannotAddEmptySeal + "');");
                }

                ScriptManager.RegisterStartupScript(Page, GetType(), "showError", script4, true);
            }

        }

        /// <summary>
        /// Rebuilds the seal list from grdSeals, hidden and visible rows alike, skipping rows whose
        /// seal label is empty such as the placeholder. Each item takes its id from the first data
        /// key of its row and its container register from the grdSealLabelContainer label;
        /// IdContainer and Active are not read from the grid.
        /// </summary>
        public IList<SealXContainer> getListSealsXContainer()
        {
            IList<SealXContainer> lstsXCCompartido = new List<SealXContainer>();
            SealXContainer selSealXContainer;
            string nombrePreembarque = String.Empty;
            foreach (GridViewRow grdRow in grdSeals.Rows)
            {
                nombrePreembarque = ((Label)grdRow.FindControl("grdlblSeal")).Text;

                if (nombrePreembarque != "")
                {
                    #region Llenar las
                    selSealXContainer = new SealXContainer();
                    selSealXContainer.IdSealXContainer = Convert.ToInt32(grdSeals.DataKeys[grdRow.RowIndex].Values[0]);

                    selSealXContainer.Seal = nombrePreembarque;


                    selSealXContainer.RegisterContainer = Convert.ToInt32(((Label)grdRow.FindControl("grdSealLabelContainer")).Text);
                    
                    lstsXCCompartido.Add(selSealXContainer);
                    #endregion
                }
            }
            return lstsXCCompartido;
        }

        /// <summary>
        /// Fills the origin fields for one location id; when the lookup fails or finds nothing the
        /// fields keep their values.
        /// </summary>
        private void loadLocation(int idLocation)
        {
            try
            {
                UbicacionFinder uf = new UbicacionFinder();
                IList<Ubicacion> lu = new List<Ubicacion>();
                UbicacionBLL ubBLL = new UbicacionBLL(SupplyTrackPage.getLoginInfo());

                uf.IdUbicacion = idLocation;

                try
                {
                    lu = ubBLL.Select(uf);
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
                }

                if (lu.Count > 0)
                {
                    hdnLocationNumber.Value = lu[0].IdUbicacion.ToString();
                    lblEntityData.Text = lu[0].NumeroEntidad.ToString();
                    lblCompanyNameData.Text = lu[0].RazonSocial;
                    txtLocationNumber.Text = lu[0].NumeroUbicacion;
                    lblTypeData.Text = lu[0].TipoUbicacion;
                    lblAddressData.Text = lu[0].Domicilio;
                    lblCityData.Text = lu[0].Ciudad + "/" + lu[0].CP;
                    lblStateData.Text = lu[0].Estado;
                    lblCountryData.Text = lu[0].Pais;
                    hdnIdLocationCity.Value = lu[0].IdCiudad.ToString();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }

        }

        protected void EnabledBL()
        {

            LoginInfo LI = getLoginInfo();
            CargoReleaseBLL shipmentBLL = new CargoReleaseBLL(LI);
            try
            {
                CargoRelease shipment = shipmentBLL.Select(Int32.Parse(idCargoRelease.Value));

            }

            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);

            }
        }

        /// <summary>
        /// Sets up each detail group row. A group whose cell 3 is blank after HTML decoding, so
        /// "&amp;nbsp;" counts as blank, shows its grdSee grid and hides the details button; any
        /// other group shows a button opening the details popup for the packing list id in cell 0.
        /// The nested grdDetails always hides column 0 and shows column 11 only for a closed
        /// release.
        /// </summary>
        protected void grdDetailsGroup_RowDataBound(Object sender, GridViewRowEventArgs e)
        {
            try
            {
                // Not AddMerchadise - Details
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    if (Server.HtmlDecode(e.Row.Cells[3].Text).Trim() == String.Empty)
                    {
                        // Cells[n].FindControl searches the whole row, because table cells are not
                        // naming containers, so the cell index does not narrow the search.
                        GridView ge = (GridView)e.Row.FindControl("grdSee");
                        ge.Visible = true;
                        ((Button)e.Row.Cells[6].FindControl("btnSeeDetails")).Visible = false;
                        ge.Columns[0].Visible = false;
                    }
                    else
                    {
                        ((Button)e.Row.Cells[5].FindControl("btnSeeDetails")).Visible = true;
                        ((GridView)e.Row.Cells[7].FindControl("grdSeeComments")).Visible = false;
                        ((Button)e.Row.Cells[5].FindControl("btnSeeDetails")).Attributes.Add("onclick", "javascript:my_window=window.open('Pop_SearchDetailsCargorelease.aspx?IdPackingList=" + e.Row.Cells[0].Text + "&IdCargoRelease=" + idCargoRelease.Value.ToString() + "',null,'width=940,height=450,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');my_window.focus();return false;");
                    }

                    ((GridView)e.Row.Cells[4].FindControl("grdDetails")).Columns[0].Visible = false;
                    ((GridView)e.Row.Cells[4].FindControl("grdDetails")).Columns[11].Visible = Closed;
                }

            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);

            }
        }

        /// <summary>
        /// Every data row of grdEditar starts in view mode: edit shown, apply and delete hidden.
        /// </summary>
        protected void grdEditar_RowDataBound(Object sender, GridViewRowEventArgs e)
        {

            try
            {
                if (e.Row.RowIndex > -1)
                {
                    ((Button)e.Row.Cells[1].FindControl("btnEdit")).Visible = true;
                    ((Button)e.Row.Cells[1].FindControl("btnApply")).Visible = false;
                    ((Button)e.Row.Cells[1].FindControl("btnDelete")).Visible = false;
                }

            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);

            }

        }

        /// <summary>
        /// Switches one detail line to edit mode. The button sits in a row of the per-group
        /// grdEditar; three NamingContainer steps (its row, grdEditar, the group row) reach the
        /// group row, where grdDetails is found, and the detail row with the same cell 0 id swaps
        /// its required-quantity label for the text box.
        /// </summary>
        protected void btnEdit_Click(Object sender, EventArgs e)
        {

            try
            {
                ((GridViewRow)((Button)sender).NamingContainer).FindControl("btnDelete").Visible = true;
                ((GridViewRow)((Button)sender).NamingContainer).FindControl("btnApply").Visible = true;
                ((Button)sender).Visible = false;

                GridView myGrid = (GridView)((GridViewRow)((GridView)((GridViewRow)((Button)sender).NamingContainer).NamingContainer).NamingContainer).FindControl("grdDetails");

                foreach (GridViewRow gRow in myGrid.Rows)
                {

                    if (gRow.Cells[0].Text.Equals(((GridViewRow)((Button)sender).NamingContainer).Cells[0].Text))
                    {
                        ((TextBox)gRow.Cells[5].FindControl("txtRequiredQuantity")).Visible = true;
                        ((Label)gRow.Cells[5].FindControl("lblRequiredQuantity")).Visible = false;
                        break;
                    }

                }

            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);

            }
        }

        /// <summary>
        /// Reverses btnEdit_Click for one line: the edit button takes the page's Visible value,
        /// apply and the clicked button are hidden, and the label replaces the text box again.
        /// </summary>
        protected void btnCancelEdit_Click(Object sender, EventArgs e)
        {

            try
            {

                ((GridViewRow)((Button)sender).NamingContainer).FindControl("btnEdit").Visible = this.Visible;
                ((GridViewRow)((Button)sender).NamingContainer).FindControl("btnApply").Visible = false;
                ((Button)sender).Visible = false;

                GridView myGrid = (GridView)((GridViewRow)((GridView)((GridViewRow)((Button)sender).NamingContainer).NamingContainer).NamingContainer).FindControl("grdDetails");

                foreach (GridViewRow gRow in myGrid.Rows)
                {

                    if (gRow.Cells[0].Text.Equals(((GridViewRow)((Button)sender).NamingContainer).Cells[0].Text))
                    {
                        ((TextBox)gRow.Cells[5].FindControl("txtRequiredQuantity")).Visible = false;
                        ((Label)gRow.Cells[5].FindControl("lblRequiredQuantity")).Visible = true;
                        break;
                    }

                }

            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);

            }

        }

        /// <summary>
        /// Comment rows with empty text show "--"; others show a button whose mouse-over calls
        /// cambia_hover with the button and its comment panel client ids.
        /// </summary>
        protected void grdSeeComments_RowDataBound(Object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowIndex > -1)
                {

                    if (((Label)e.Row.FindControl("lblContentComments")).Text.Trim().Equals(String.Empty))
                    {
                        ((Label)e.Row.FindControl("lblComments")).Text = "--";
                    }
                    else
                    {
                        ((Button)e.Row.FindControl("btnComments")).Attributes.Add("onmouseover", "cambia_hover(" + ((Button)e.Row.FindControl("btnComments")).ClientID + "," + ((Panel)e.Row.FindControl("pnlComments")).ClientID + ")");
                        ((Button)e.Row.FindControl("btnComments")).Visible = true;
                        ((Label)e.Row.FindControl("lblComments")).Visible = false;
                    }

                }


            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);

            }
        }

        /// <summary>
        /// Deletes checked detail lines. Groups whose id in cell 0 is not positive allow only
        /// line-by-line deletion through each nested row's chkDeleteDetail. Positive groups first
        /// look for a chkDeleteDetail in the group row itself: when checked, DeleteCrossDocking
        /// removes the whole group for this release; otherwise checked lines are deleted one by
        /// one. Each failure shows its message and the loop goes on; the grid reloads at the end.
        /// </summary>
        protected void btnDeleteDetail_Click(object sender, EventArgs e)
        {

            LoginInfo li = getLoginInfo();
            CargoReleaseBLL crBLL = new CargoReleaseBLL(li);
            CargoReleaseDetailsBLL crdBLL = new CargoReleaseDetailsBLL(li);

            try
            {

                foreach (GridViewRow gvr in grdDetailsGroup.Rows)
                {
                    // int.Parse of cell 0: "0" or "-1" takes this branch, "12" the other one.
                    if (!(int.Parse(gvr.Cells[0].Text) > 0))
                    {

                        //delete packing list not considers
                        GridView grdDetails = gvr.Cells[4].FindControl("grdDetails") as GridView;

                        foreach (GridViewRow grv in grdDetails.Rows)
                        {
                            if (((CheckBox)grv.Cells[13].FindControl("chkDeleteDetail")).Checked)
                            {
                                try
                                {
                                    //Delete cargorelease detail
                                    crdBLL.Delete(int.Parse(grv.Cells[0].Text));
                                }
                                catch (SupplyTrackValidationException ex)
                                {
                                    lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);

                                }
                            }
                        }
                    }
                    else
                    {
                        //delete packing list considers
                        CheckBox chkClosed = gvr.Cells[4].FindControl("chkDeleteDetail") as CheckBox;

                        if (chkClosed != null && chkClosed.Checked)
                        {
                            try
                            {
                                int idCargoRelease;
                                // The group is removed only for a saved release with a positive
                                // id.
                                if (Int32.TryParse(this.idCargoRelease.Value, out idCargoRelease) && idCargoRelease > 0) 
                                    crBLL.DeleteCrossDocking(int.Parse(gvr.Cells[0].Text), idCargoRelease);
                            }
                            catch (SupplyTrackValidationException ex)
                            {
                                lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
                            }
                        }
                        else
                        {
                            GridView grdDetails = gvr.Cells[4].FindControl("grdDetails") as GridView;

                            foreach (GridViewRow grv in grdDetails.Rows)
                            {
                                if (((CheckBox)grv.Cells[13].FindControl("chkDeleteDetail")).Checked)
                                {
                                    try
                                    {
                                        //Delete cargorelease detail
                                        int idCargoReleaseDetail;
                                        if (Int32.TryParse(grv.Cells[0].Text, out idCargoReleaseDetail)) 
                                            crdBLL.Delete(idCargoReleaseDetail);
                                    }
                                    catch (SupplyTrackValidationException ex)
                                    {
                                        lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);

                                    }
                                }
                            }
                        }
                    }
                }

                //Recarga el grid despues de eliminar
                loadGridCargoReleaseDetail();

            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Deletes the release. First the pre-packages of every invoice id returned by
        /// SelectInvoiceFromCargoRelease are deleted, then a "Cancelar" notification is sent while
        /// the release still exists, then the release is deleted and the user is sent to the search
        /// page.
        /// </summary>
        protected void btnDeleteCargoRelease_Click(object sender, EventArgs e)
        {

            LoginInfo LI = getLoginInfo();
            CargoReleaseBLL shipmentBLL = new CargoReleaseBLL(LI);
            try
            {
                PackagesConfigurationBLL blPackageConfig = new PackagesConfigurationBLL(SupplyTrackPage.getLoginInfo());
                string lstInvoices = blPackageConfig.SelectInvoiceFromCargoRelease(Int32.Parse(idCargoRelease.Value));
                // A trailing comma is dropped and empty pieces skipped: "15,22," becomes "15,22"
                // and deletes pre-packages for invoices 15 and 22, while an empty string deletes
                // nothing.
                lstInvoices = lstInvoices.EndsWith(",") ? lstInvoices.Remove(lstInvoices.Length - 1) : lstInvoices;

                string[] _invoicesByCargoRelase = lstInvoices.Split(',');

                foreach (string invoice in _invoicesByCargoRelase)
                {
                    if (invoice != string.Empty)
                        blPackageConfig.DeletePrePackagesByIdInvoice(Int32.Parse(invoice));
                }

                if (shipmentBLL.EnviarNotificacion("Cancelar", Int32.Parse(idCargoRelease.Value),
                    Session["Login"].ToString(),
                    Server.MapPath("~/Recursos/Plantillas/NotificacionCargoRelease.xslt"),
                    LI.Culture, LI.IdCompany, ConfigurationSettings.AppSettings["DirSitio"]))
                {

                    if (shipmentBLL.MessageExeption != String.Empty)
                    {
                        if (shipmentBLL.CorreosExeption == String.Empty)
                            lblExceptions.Text = shipmentBLL.MessageExeption;
                        else
                            lblExceptions.Text = shipmentBLL.MessageExeption + shipmentBLL.CorreosExeption;
                    }
                    else
                        ScriptManager.RegisterStartupScript(this.udpCargoRelease, this.GetType(), Resources.SupplyTrack.NotificationSent, "alert('" + Resources.SupplyTrack.NotificationSent + "');", true);

                }

                shipmentBLL.Delete(Int32.Parse(idCargoRelease.Value));

                // Any validation error before this point leaves the user on the page with the
                // message instead.
                Response.Redirect("Pag_SearchCargoRelease.aspx");

            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);

            }
        }

        private void cleanFields()
        {
            try
            {
                idCargoRelease.Value = "-1";
                hdnLocationNumber.Value = String.Empty;
                lblEntityData.Text = String.Empty;
                lblCompanyNameData.Text = String.Empty;
                txtLocationNumber.Text = String.Empty;
                lblType.Text = String.Empty;
                lblAddress.Text = String.Empty;
                lblCity.Text = String.Empty;
                lblState.Text = String.Empty;
                lblCountry.Text = String.Empty;
                txtCargoReleaseNumber.Text = String.Empty;
                txtCarrier.Text = String.Empty;
                txtPRONumber.Text = String.Empty;
                txtTrackingNumber.Text = String.Empty;
                txtDriver.Text = String.Empty;
                txtDriverLicense.Text = String.Empty;
                txtCarrier.valueID = hdnCarrier.Value = String.Empty;
                stTimeZoneControl.CompanyDateTime = DateTime.Now;
                stTimeZoneControl.idCompany = SupplyTrackPage.getLoginInfo().IdCompany;
                stTimeZoneControl.idSecondaryLocation = -1;
                lstDestination.Value = String.Empty;
                grdDestination.DataSource = null;
                grdDestination.DataBind();
                SecondTable.Visible = false;
                grdDetailsGroup.DataSource = null;
                grdDetailsGroup.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Rebinds the detail groups from the database.
        /// </summary>
        protected void btnCrossDocking_Click(Object sender, EventArgs e)
        {

            try
            {
                loadGridCargoReleaseDetail();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Reloads detail groups from the database, rebinds grdDetailsGroup with columns 0 and 1
        /// shown during binding, recounts lines and refreshes the buttons. Closed is not refreshed
        /// here, so nested rows use the value stored by the last loadCargoRelease.
        /// </summary>
        private void loadGridCargoReleaseDetail()
        {
            LoginInfo LI = getLoginInfo();
            CargoReleaseBLL shipmentBLL = new CargoReleaseBLL(LI);
            CargoRelease shipment = new CargoRelease();

            try
            {
                shipment = shipmentBLL.Select(Int32.Parse(idCargoRelease.Value));
            }

            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }

            grdDetailsGroup.Columns[0].Visible = true;
            grdDetailsGroup.Columns[1].Visible = true;
            grdDetailsGroup.DataSource = shipment.LstCargoReleaseDetailGroup;
            grdDetailsGroup.DataBind();
            grdDetailsGroup.Columns[0].Visible = false;
            grdDetailsGroup.Columns[1].Visible = false;

            #region DetailsCounter

            SecondTable.Visible = true;

            int counter = 0;

            for (int i = 0; i < shipment.LstCargoReleaseDetailGroup.Count; i++)
            {
                counter = counter + shipment.LstCargoReleaseDetailGroup[i].LstCargoReleaseDetails.Count;

            }
            if (counter > 0)
            {

                if (counter == 1)
                {
                    lblCounter.Visible = true;

                    if (LI.Culture.Equals("en-US"))
                    {
                        lblCounter.Text = counter.ToString() + " " + LocRM.GetString("Registros").Substring(0, 6);
                    }
                    if (LI.Culture.Equals("es-MX"))
                    {
                        lblCounter.Text = counter.ToString() + " " + LocRM.GetString("Registros").Substring(0, 8);
                    }
                }
                else
                {
                    lblCounter.Visible = true;
                    lblCounter.Text = counter.ToString() + " " + LocRM.GetString("Registros");
                }
            }
            #endregion

            btnDeleteDetail.Enabled = (shipment.LstCargoReleaseDetailGroup.Count > 0);

            // Botones
            setButtonProperties(shipment);
        }

        /// <summary>
        /// Starts a required-quantity change for one detail line. Its id comes from the button's
        /// CommandArgument when positive, otherwise from hdnIdCargoreleaseDetail as last stored.
        /// The first matching row across all groups gives old and new quantities; a nonzero
        /// difference asks SelectAvailableQuantity for stock figures and opens wdwApply with full
        /// and partial outcomes, while no change just reloads the grid. btnContinue_Click commits
        /// the choice.
        /// </summary>
        protected void btnApplyDetails_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo LI = getLoginInfo();

                decimal aplicar = Convert.ToDecimal("0.0");

                if (((Button)(sender)).CommandArgument != String.Empty)
                {
                    if (Int32.Parse(((Button)(sender)).CommandArgument.Trim()) > 0) hdnIdCargoreleaseDetail.Value = ((Button)(sender)).CommandArgument.Trim();
                }


                foreach (GridViewRow gvr in grdDetailsGroup.Rows)
                {
                    GridView grdDetails = gvr.Cells[4].FindControl("grdDetails") as GridView;
                    bool _flagforBreak = false;
                    foreach (GridViewRow gDetails in grdDetails.Rows)
                    {
                        if (gDetails.Cells[0].Text.Equals(hdnIdCargoreleaseDetail.Value))
                        {

                            // Cell 6 may wrap the shipped amount in a red anchor; that markup is
                            // stripped before storing the amount.
                            hdnAmountShippedDetailData.Value = (gDetails.Cells[6].Text).Replace("<a style=\"color:Red;\">", "").Replace("</a>", "");

                            // Both quantities parse with the request culture set in Page_Load. Old
                            // 10 and new 12 give aplicar 2, and the required caption becomes "12".
                            Decimal iniReqQty = Decimal.Parse(((Label)gDetails.Cells[5].FindControl("lblRequiredQuantity")).Text);
                            Decimal finReqQty = Decimal.Parse(((TextBox)gDetails.Cells[5].FindControl("txtRequiredQuantity")).Text);

                            aplicar = finReqQty - iniReqQty;

                            if (aplicar != Convert.ToDecimal("0.0"))
                                lblAmountRequiredData.Text = ((TextBox)gDetails.Cells[5].FindControl("txtRequiredQuantity")).Text;

                            _flagforBreak = true;
                            break;
                        }

                    }
                    if (_flagforBreak) break;
                }

                if (aplicar != Convert.ToDecimal("0.0"))
                {
                    try
                    {
                        #region Llenando los parametros SelectAvailableQuantity
                        CargoReleaseDetailsBLL sq = new CargoReleaseDetailsBLL(LI);
                        Ubicacion ls = new Ubicacion();
                        CargoReleaseDetails cd = new CargoReleaseDetails();

                        decimal conversionHelper;
                        Decimal.TryParse(this.lblAmountRequiredData.Text.Trim(), out conversionHelper);
                        cd.RequiredQuantity = conversionHelper;
                        cd.IdCargoReleaseDetail = Int32.Parse(hdnIdCargoreleaseDetail.Value);
                        ls.IdUbicacion = Int32.Parse(hdnLocationNumber.Value);

                        Dictionary<String, String> hashListResult = null;

                        #endregion Llenando los parametros SelectAvailableQuantity

                        // Returns a dictionary read by key: "Caso" (a resource key for the
                        // message), "Inventario", "Shipped", "Pending" and "Sobrante".
                        hashListResult = sq.SelectAvailableQuantity(cd, ls);

                        #region Mostrando los Datos en el Window

                        if (hashListResult != null && hashListResult.Count > 0 && hashListResult["Caso"] != null)
                        {

                            #region Elegir Mostrar los RadioButton Required

                            // The partial-material option is offered only when Caso equals
                            // "1BLL213".
                            if (hashListResult["Caso"].Equals("1BLL213")) this.rdbMissingMaterial.Visible = true; else this.rdbMissingMaterial.Visible = false;
                                
                            #endregion

                            #region Asignar los datos al Window

                            // The window always opens on the full-material option, matching the F
                            // labels made visible below.
                            rdbMissingMaterial.Checked = false;
                            rdbFullMaterial.Checked = true;

                            lblBLL.Text = LocRM.GetString(hashListResult["Caso"]);
                            // Available stock is shown with three decimals, and the formulas below
                            // parse it back from this label.
                            lblAmountAvailableData.Text = decimal.Parse(hashListResult["Inventario"]).ToString("F3");

                            
                            #region Partial
                            #region Control

                            lblAmountShippedDataF.Visible =
                            lblAmountMissingDataF.Visible =
                            lblAmountPendingDataF.Visible =
                            lblAmountAvailableAfterDataF.Visible = true;

                            lblAmountShippedDataM.Visible =
                            lblAmountMissingDataM.Visible =
                            lblAmountPendingDataM.Visible =
                            lblAmountAvailableAfterDataM.Visible = false;

                            #endregion

                            #region Datos
                            
                                                        
                            // Partial (M) figures, traced with Inventario 5, Shipped 3, Pending 2,
                            // Sobrante 8 and a required 12: shipped is 3 + 5 = 8.000.
                            lblAmountShippedDataM.Text 
                                = (
                                    decimal.Parse(hashListResult["Shipped"]) +
                                    decimal.Parse(this.lblAmountAvailableData.Text)
                                  )
                                  .ToString("F3");


                            // Missing is required minus partial shipped: 12 - 8 = 4.000.
                            lblAmountMissingDataM.Text 
                                = (
                                    decimal.Parse(this.lblAmountRequiredData.Text) -
                                    decimal.Parse(this.lblAmountShippedDataM.Text)
                                  )
                                  .ToString("F3");

                            // Pending is Pending plus available: 2 + 5 = 7.000.
                            lblAmountPendingDataM.Text
                                = (
                                    decimal.Parse(hashListResult["Pending"]) +
                                    decimal.Parse(this.lblAmountAvailableData.Text)
                                  )
                                  .ToString("F3");

                            // Available after is Sobrante minus the added pending: 8 - (7 - 2) =
                            // 3.000.
                            lblAmountAvailableAfterDataM.Text
                                = (
                                    decimal.Parse(hashListResult["Sobrante"]) -
                                    (
                                        decimal.Parse(this.lblAmountPendingDataM.Text) -
                                        decimal.Parse(hashListResult["Pending"])
                                    )
                                  )
                                  .ToString("F3");


                            // Full (F) figures: shipped copies the required text unformatted, "12"
                            // in the example, and missing is 0.000.
                            this.lblAmountShippedDataF.Text = this.lblAmountRequiredData.Text;
                            this.lblAmountMissingDataF.Text = Convert.ToDecimal("0.0").ToString("F3");
                            
                            // Pending is required minus Shipped plus Pending: 12 - 3 + 2 = 11.000.
                            this.lblAmountPendingDataF.Text 
                                = (
                                    decimal.Parse(this.lblAmountShippedDataF.Text) -
                                    decimal.Parse(hashListResult["Shipped"]) +
                                    decimal.Parse(hashListResult["Pending"])
                                  )
                                  .ToString("F3");

                            // Available after is 8 - (11 - 2) = -1.000 in the example; the formula
                            // does not limit the result at zero.
                            lblAmountAvailableAfterDataF.Text
                                = (
                                    decimal.Parse(hashListResult["Sobrante"]) -
                                    (
                                        decimal.Parse(this.lblAmountPendingDataF.Text) -
                                        decimal.Parse(hashListResult["Pending"])
                                    )
                                  )
                                  .ToString("F3");
                            #endregion
                            #endregion Partial

                            #endregion Asignar los datos al Window

                            // Opens the confirmation window on the client after the partial
                            // postback.
                            ScriptManager.RegisterStartupScript(this.udpCargoRelease, this.GetType(), "openWindow", "wdwApply.Open();", true);


                        }
                        else loadGridCargoReleaseDetail();

                        #endregion Mostrando los Datos en el Window

                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
                    }
                }
                else loadGridCargoReleaseDetail();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }

        }

        protected void btnCancelDetail_Click(Object sender, EventArgs e)
        {
            try
            {
                loadGridCargoReleaseDetail();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);

            }
        }

        /// <summary>
        /// Commits the change chosen in wdwApply: the detail id, the required amount, the remarks,
        /// rdbFullMaterial as the full-or-partial choice, the shown available stock and the origin
        /// location go to Update. An Update error is shown, yet the grid still reloads and the
        /// window closes.
        /// </summary>
        protected void btnContinue_Click(object sender, EventArgs e)
        {

            try
            {
                LoginInfo LI = getLoginInfo();

                CargoReleaseDetails cDetails = new CargoReleaseDetails();
                
                cDetails.IdCargoReleaseDetail = Int32.Parse(hdnIdCargoreleaseDetail.Value);
                cDetails.RequiredQuantity = Decimal.Parse(lblAmountRequiredData.Text.Trim());
                cDetails.Remarks = txtRemarks.Text.Trim();

                Ubicacion loc = new Ubicacion();
                loc.IdUbicacion = Int32.Parse(hdnLocationNumber.Value);

                CargoReleaseDetailsBLL crBLL = new CargoReleaseDetailsBLL(LI);
                try
                {
                    crBLL.Update
                        (
                            cDetails,
                            rdbFullMaterial.Checked,
                            Decimal.Parse(lblAmountAvailableData.Text.Trim()),
                            loc
                        );
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
                }

                loadGridCargoReleaseDetail();


                ScriptManager.RegisterStartupScript(this.udpCargoRelease, this.GetType(), "closeWindow", "wdwApply.Close();", true);

            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);

            }
        }

        /// <summary>
        /// Same steps as loadGridCargoReleaseDetail, with SecondTable made visible after counting.
        /// </summary>
        protected void btnAddMerchandise_Click(object sender, EventArgs e)
        {
            LoginInfo LI = getLoginInfo();
            CargoReleaseBLL shipmentBLL = new CargoReleaseBLL(LI);
            CargoRelease shipment = new CargoRelease();

            try
            {

                try
                {
                    shipment = shipmentBLL.Select(Int32.Parse(idCargoRelease.Value));
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);

                }

                grdDetailsGroup.Columns[0].Visible = true;
                grdDetailsGroup.Columns[1].Visible = true;
                grdDetailsGroup.DataSource = shipment.LstCargoReleaseDetailGroup;
                grdDetailsGroup.DataBind();
                grdDetailsGroup.Columns[0].Visible = false;
                grdDetailsGroup.Columns[1].Visible = false;

                #region DetailsCounter

                int counter = 0;

                for (int i = 0; i < shipment.LstCargoReleaseDetailGroup.Count; i++)
                {
                    counter = counter + shipment.LstCargoReleaseDetailGroup[i].LstCargoReleaseDetails.Count;
                }


                if (counter > 0)
                {
                    if (counter == 1)
                    {
                        lblCounter.Visible = true;
                        if (LI.Culture.Equals("en-US"))
                        {
                            lblCounter.Text = counter.ToString() + " " + LocRM.GetString("Registros").Substring(0, 6);
                        }
                        if (LI.Culture.Equals("es-MX"))
                        {
                            lblCounter.Text = counter.ToString() + " " + LocRM.GetString("Registros").Substring(0, 8);
                        }
                    }
                    else
                    {
                        lblCounter.Visible = true;
                        lblCounter.Text = counter.ToString() + " " + LocRM.GetString("Registros");
                    }
                }

                SecondTable.Visible = true;

                #endregion

                btnDeleteDetail.Enabled = (shipment.LstCargoReleaseDetailGroup.Count > 0);

                #region Botones
                setButtonProperties(shipment);

                #endregion

            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);

            }
        }

        #region Sourcing

        /// <summary>
        /// A max/min event picked in a detail row is saved at once: the row's
        /// hdnIdCargoReleaseDetail gives the line and the selected value the event.
        /// </summary>
        protected void ddlMerchandiseRequest_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DropDownList ddlMerchandiseRequest = sender as DropDownList;
                GridViewRow gridRow = ddlMerchandiseRequest.NamingContainer as GridViewRow;
                HiddenField hdnIdCargoReleaseDetail = gridRow.FindControl("hdnIdCargoReleaseDetail") as HiddenField;
                this.updateMaxMinEvent(int.Parse(hdnIdCargoReleaseDetail.Value), int.Parse(ddlMerchandiseRequest.SelectedValue));
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        private void updateMaxMinEvent(int idCargoReleaseDetail, int idMaxMinEvent)
        {
            LoginInfo li = getLoginInfo();
            CargoReleaseDetailsBLL crdBLL = new CargoReleaseDetailsBLL(li);
            try
            {
                crdBLL.UpdateMaxMinEvent(idCargoReleaseDetail, idMaxMinEvent);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Adds a MerchandiseWarehouse caption to cell 3 of each group whose id is not positive.
        /// Controls added this way are not recreated on later requests, so this runs from
        /// grdDetailsGroup_PreRender on every request.
        /// </summary>
        protected void ExcecuteScripts()
        {
            foreach (GridViewRow gvr in grdDetailsGroup.Rows)
            {
                if (!(int.Parse(gvr.Cells[0].Text) > 0))
                {
                    Label lbl = new Label();
                    lbl.Text = LocRM.GetString("MerchandiseWarehouse");
                    gvr.Cells[3].Controls.Add(lbl);
                }
            }
        }

        #endregion Sourcing

        /// <summary>
        /// Id of the previous detail row during binding, kept in ViewState under
        /// "__LastIdCargoDetail"; Page_Load sets it to "-1" on each request.
        /// </summary>
        private string LastIdCargoDetail
        {
            get { return (string)this.ViewState["__LastIdCargoDetail"]; }
            set { this.ViewState["__LastIdCargoDetail"] = value; }
        }

        /// <summary>
        /// Formats each detail line. Status "A" checks and locks the authorization box; a pending
        /// quantity above zero paints the required quantity red and sets PendingDetails. Closed
        /// releases show a label for a linked max/min event, open ones a dropdown when the line has
        /// max/min configuration or an event. A release number gets a " / " separator when max/min
        /// data follows it, and the delete column is hidden for a closed release.
        /// </summary>
        protected void grdDetails_RowDataBound(Object sender, GridViewRowEventArgs e)
        {
            try
            {
                CargoReleaseDetails crD = e.Row.DataItem as CargoReleaseDetails;

                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    #region Autorizado o no
                    Label lb = (Label)e.Row.FindControl("lbStatus");

                    if (lb.Text == "A")
                    {
                        CheckBox chkAuthorized = (CheckBox)e.Row.FindControl("chkAuthorized");
                        chkAuthorized.Checked = true;
                        chkAuthorized.Enabled = false;
                    }
                    #endregion

                    if (Decimal.Parse(((Label)e.Row.FindControl("lblPendingQuantity")).Text) > 0)
                    {
                        ((Label)e.Row.Cells[6].FindControl("lblRequiredQuantity")).ForeColor = System.Drawing.Color.Red;
                        PendingDetails = true;
                    }

                    if (crD.IdMaxMinEvent > 0 && Closed)
                    {
                        Label lblMaxMinEvent = e.Row.FindControl("lblMaxMinEvent") as Label;
                        lblMaxMinEvent.Visible = true;
                    }
                    else
                    {
                        // For open releases the dropdown lists events from
                        // getAvailableMaxMinEvents and selects the line's current event only when
                        // it is among them.
                        if (!Closed && (crD.HasMaxMinConfig || crD.IdMaxMinEvent > 0))
                        {
                            DropDownList ddlMerchandiseRequest = e.Row.FindControl("ddlMerchandiseRequest") as DropDownList;
                            ddlMerchandiseRequest.Visible = true;
                            ddlMerchandiseRequest.DataSource = this.getAvailableMaxMinEvents(crD);
                            ddlMerchandiseRequest.DataBind();

                            if (crD.IdMaxMinEvent > 0)
                            {
                                if (ddlMerchandiseRequest.Items.FindByValue(crD.IdMaxMinEvent.ToString()) != null)
                                {
                                    ddlMerchandiseRequest.SelectedValue = crD.IdMaxMinEvent.ToString();
                                }
                            }
                        }
                    }

                    if (crD.IdReleaseDetail > 0)
                    {
                        Label lblReleaseNumber = e.Row.FindControl("lblReleaseNumber") as Label;
                        lblReleaseNumber.Visible = true;
                        if (crD.IdMaxMinEvent > 0 || crD.HasMaxMinConfig)
                            lblReleaseNumber.Text += " / ";
                    }

                    e.Row.Cells[13].Visible = !Closed;
                    ((CheckBox)e.Row.Cells[13].FindControl("chkDeleteDetail")).Visible = !(e.Row.Cells[0].Text.Trim() == LastIdCargoDetail);
                    // The delete checkbox just set is hidden when this row's id equals the
                    // previous row's, so for ids 5, 5, 7 only the first 5 and the 7 get one; the
                    // current id is stored for the next row.
                    LastIdCargoDetail = e.Row.Cells[0].Text;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Lists not-yet-received max/min events for a line's destination and culture, filtered by
        /// part (or model when the part id is not positive) and supplier (or customer when the
        /// supplier id is not positive); IdPart 0 with IdModel 9 filters on 9. The line's current
        /// event id is passed in LstIdMaxMinEvent. Errors leave an empty list.
        /// </summary>
        private IList<MaxMinEvent> getAvailableMaxMinEvents(CargoReleaseDetails cargoReleaseDetail)
        {
            LoginInfo li = getLoginInfo();
            MaxMinEventBLL maxMinEventBLL = new MaxMinEventBLL(li);
            MaxMinEventFinder filter = new MaxMinEventFinder();
            IList<MaxMinEvent> lstMaxMinEvent = null;
            try
            {
                filter.IdDestinationLocation = cargoReleaseDetail.IdDestinationLocation;
                filter.Culture = li.Culture;
                filter.IdPartModel = cargoReleaseDetail.IdPart > 0 ? cargoReleaseDetail.IdPart : cargoReleaseDetail.IdModel;
                filter.IdSupplierCustomer = cargoReleaseDetail.IdSupplier > 0 ? cargoReleaseDetail.IdSupplier : cargoReleaseDetail.IdCustomer;
                filter.Received = false;
                if (cargoReleaseDetail.IdMaxMinEvent > 0) filter.LstIdMaxMinEvent = cargoReleaseDetail.IdMaxMinEvent.ToString();
                lstMaxMinEvent = maxMinEventBLL.Select(filter);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
            return lstMaxMinEvent ?? new List<MaxMinEvent>();
        }

        /// <summary>
        /// Registers a script defining OpenWindowCrossDocking for the cross docking popup, 960 by
        /// 650, with release and origin ids, then a second script that calls it; the definition is
        /// registered first.
        /// </summary>
        protected void btnOpenCrossDocking_Click(Object sender, EventArgs e)
        {
            try
            {
                Scripts.Script script = new Script();
                ScriptManager.RegisterStartupScript(this.udpCargoRelease, this.GetType(), "opencrossdockingdef", script.OpenPopUpWindow("OpenWindowCrossDocking", "Pop_AddCrossDocking.aspx?idCargoRelease=" + idCargoRelease.Value + "&idLocation=" + hdnLocationNumber.Value, 960, 650), true);
                ScriptManager.RegisterStartupScript(this.udpCargoRelease, this.GetType(), "opencrossdockingcall", "OpenWindowCrossDocking();", true);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }

        }

        /// <summary>
        /// Runs ExcecuteScripts just before render so its added captions appear in the output.
        /// </summary>
        protected void grdDetailsGroup_PreRender(object sender, EventArgs e)
        {
            try
            {
                ExcecuteScripts();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Registers a client loop calling igualarows for each row index of the sibling grdDetails,
        /// passing the client ids of this grid and grdDetails; the handlers below do the same for
        /// grdEditar, grdSee and grdDelete under their own script keys.
        /// </summary>
        protected void grdSeeComments_PreRender(object sender, EventArgs e)
        {
            try
            {
                GridView gMaster = (GridView)sender;
                GridView gDetails = (GridView)((GridViewRow)gMaster.NamingContainer).FindControl("grdDetails");
                ScriptManager.RegisterStartupScript(udpCargoRelease, this.GetType(), "commentsRows", "for (var j = 0; j < " + gDetails.Rows.Count.ToString() + "; j++) igualarows(j, " + gMaster.ClientID.ToString() + ", " + gDetails.ClientID.ToString() + ");", true);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Same row-matching script for grdEditar, under key "editRows".
        /// </summary>
        protected void grdEditar_PreRender(object sender, EventArgs e)
        {
            try
            {
                GridView gMaster = (GridView)sender;
                GridView gDetails = (GridView)((GridViewRow)gMaster.NamingContainer).FindControl("grdDetails");
                ScriptManager.RegisterStartupScript(udpCargoRelease, this.GetType(), "editRows", "for (var j = 0; j < " + gDetails.Rows.Count.ToString() + "; j++) igualarows(j, " + gMaster.ClientID.ToString() + ", " + gDetails.ClientID.ToString() + ");", true);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Same row-matching script for grdSee, under key "seeRows".
        /// </summary>
        protected void grdSee_PreRender(object sender, EventArgs e)
        {
            try
            {
                GridView gMaster = (GridView)sender;
                GridView gDetails = (GridView)((GridViewRow)gMaster.NamingContainer).FindControl("grdDetails");
                ScriptManager.RegisterStartupScript(udpCargoRelease, this.GetType(), "seeRows", "for (var j = 0; j < " + gDetails.Rows.Count.ToString() + "; j++) igualarows(j, " + gMaster.ClientID.ToString() + ", " + gDetails.ClientID.ToString() + ");", true);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Same row-matching script for grdDelete, under key "deleteRows".
        /// </summary>
        protected void grdDelete_PreRender(object sender, EventArgs e)
        {
            try
            {
                GridView gMaster = (GridView)sender;
                GridView gDetails = (GridView)((GridViewRow)gMaster.NamingContainer).FindControl("grdDetails");
                ScriptManager.RegisterStartupScript(udpCargoRelease, this.GetType(), "deleteRows", "for (var j = 0; j < " + gDetails.Rows.Count.ToString() + "; j++) igualarows(j, " + gMaster.ClientID.ToString() + ", " + gDetails.ClientID.ToString() + ");", true);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Opens the transport document form in new-document mode for this release.
        /// Response.Redirect with true ends the response by throwing ThreadAbortException, which
        /// this catch does not handle.
        /// </summary>
        protected void btnNewTransportDocument_Click(object sender, EventArgs e)
        {
            try
            {
                Response.Redirect("..\\..\\Formas\\ConsultarDocumentoTransporte.aspx?Opcion=Nuevo&IdCargoRelease=" + idCargoRelease.Value.ToString(), true);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Same target page in query mode, listing documents of this release.
        /// </summary>
        protected void btnSearchTransportDocument_Click(object sender, EventArgs e)
        {
            try
            {
                Response.Redirect("..\\..\\Formas\\ConsultarDocumentoTransporte.aspx?Opcion=Consultar&IdCargoRelease=" + idCargoRelease.Value.ToString(), true);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Shows the partial-material figures and hides the full ones in wdwApply.
        /// </summary>
        protected void rdbMissingMaterial_Click(object sender, EventArgs e)
        {
            lblAmountShippedDataM.Visible =
            lblAmountMissingDataM.Visible =
            lblAmountPendingDataM.Visible =
            lblAmountAvailableAfterDataM.Visible = true;

            lblAmountShippedDataF.Visible =
            lblAmountMissingDataF.Visible =
            lblAmountPendingDataF.Visible =
            lblAmountAvailableAfterDataF.Visible = false;
        }

        /// <summary>
        /// Shows the full-material figures and hides the partial ones.
        /// </summary>
        protected void rdbFullMaterial_Click(object sender, EventArgs e)
        {
            lblAmountShippedDataM.Visible =
            lblAmountMissingDataM.Visible =
            lblAmountPendingDataM.Visible =
            lblAmountAvailableAfterDataM.Visible = false;

            lblAmountShippedDataF.Visible =
            lblAmountMissingDataF.Visible =
            lblAmountPendingDataF.Visible =
            lblAmountAvailableAfterDataF.Visible = true;
        }


        /// <summary>
        /// Esta función convierte la Lista de Objetos de Destino a una Lista de Strings con los Ids
        /// </summary>
        /// <param name="Source"></param>
        /// <returns></returns>
        protected string InTransformList(IList<Ubicacion> Source)
        {
            // Every id is followed by a comma, so ids 12 and 40 give "12,40," and an empty list
            // gives an empty string.
            string list = "";

            foreach (var item in Source)
                list = list + item.IdUbicacion.ToString() + ",";

            return list;
        }

        /// <summary>
        /// Esta funcion convierte la Lista de Strings con los Ids a una Lista de Objetos de Destino
        /// </summary>
        /// <param name="Source"></param>
        /// <returns></returns>
        protected IList<Ubicacion> OutTransformList(string Source)
        {
            // Resolves each id of a comma-terminated list with its own location lookup; ids not
            // found are dropped, and lookup errors are shown while the loop continues.
            IList<Ubicacion> DestList = new List<Ubicacion>();
            string[] DestArray = Source.Split(',');
            // Splitting "12,40," yields "12", "40" and a trailing empty piece, and the loop stops
            // before the last piece. The list must therefore end with a comma: "12,40" would drop
            // 40, and an empty string yields no items.
            for (int i = 0; i < DestArray.Length - 1; i++)
            {
                try
                {
                    UbicacionFinder uf = new UbicacionFinder();
                    UbicacionBLL ubBLL = new UbicacionBLL(SupplyTrackPage.getLoginInfo());
                    // A piece that is not a number throws FormatException, which the catch here
                    // does not handle.
                    uf.IdUbicacion = Int32.Parse(DestArray[i]);
                    IList<Ubicacion> ldl = new List<Ubicacion>();
                    ldl = ubBLL.Select(uf);
                    if (ldl != null && ldl.Count > 0) DestList.Add(ldl[0]);
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
                }
            }

            return DestList;
        }


        /// <summary>
        /// Sends the "Solicitud" notification for a saved release with the current login; for a new
        /// release it does nothing.
        /// </summary>
        protected void btnSendNotification_Click(object sender, EventArgs e)
        {
            if (idCargoRelease.Value != "-1")
            {
                try
                {
                    LoginInfo liSession = SupplyTrackPage.getLoginInfo();
                    CargoReleaseBLL shipmentBLL = new CargoReleaseBLL(liSession);
                    if (shipmentBLL.EnviarNotificacion("Solicitud", Int32.Parse(idCargoRelease.Value), liSession.Login,
                                            Server.MapPath("~/Recursos/Plantillas/NotificacionCargoRelease.xslt"),
                                            liSession.Culture, liSession.IdCompany, ConfigurationSettings.AppSettings["DirSitio"]))
                    {
                        if (shipmentBLL.MessageExeption != String.Empty)
                        {
                            if (shipmentBLL.CorreosExeption == String.Empty)
                                lblExceptions.Text = shipmentBLL.MessageExeption;
                            else
                                lblExceptions.Text = shipmentBLL.MessageExeption + shipmentBLL.CorreosExeption;
                        }
                        else
                            ScriptManager.RegisterStartupScript(this.udpCargoRelease, this.GetType(), Resources.SupplyTrack.NotificationSent, "alert('" + Resources.SupplyTrack.NotificationSent + "');", true);
                    }
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
                }
            }
        }

        /// <summary>
        /// Creates a transport document from this release. The page validators must pass and Apply
        /// must save the form first. On a positive document id the document buttons are hidden,
        /// insurances are copied to the document, the user is asked whether to open it, and a
        /// "Generar" shipment notification is sent.
        /// </summary>
        protected void btnCreateBL_Click(object sender, EventArgs e)
        {
            try
            {
                if (!IsValid) return;

                if (this.Apply())
                {
                    LoginInfo liSession = SupplyTrackPage.getLoginInfo();
                    DocumentoTransporteBLL bl = new DocumentoTransporteBLL(liSession);
                    int idCargoReleaseInt;

                    // Only a saved release with a positive id continues.
                    if (Int32.TryParse(idCargoRelease.Value, out idCargoReleaseInt) && idCargoReleaseInt > 0)
                    {
                        try
                        {

                            int iddocumentotransporte;

                            if ((iddocumentotransporte = bl.CreateBLFromCargoRelease(idCargoReleaseInt)) > 0)
                            {
                                btnCreateBL.Enabled = false;
                                btnNewTransportDocument.Enabled = false;
                                btnNewTransportDocument.Visible = false;
                                btnSearchTransportDocument.Enabled = false;
                                btnSearchTransportDocument.Visible = false;
                                btnCreateBL.Visible = false;

                                bl.InsertInsurances(idCargoReleaseInt, iddocumentotransporte);
                                String script =
                                    "../../Formas/DocumentoTransporte.aspx?IdDocumentoTransporte=" + iddocumentotransporte.ToString() +
                                    "&IdTipoTransporte=" + this.ddlTransportType.SelectedValue;

                                // The script key is the current time text, so each click registers
                                // under a new key; the confirm dialog navigates to the document
                                // page with the selected ddlTransportType value.
                                ScriptManager.RegisterStartupScript(udpCargoRelease, this.GetType(),
                                  DateTime.Now.ToString(), "if(confirm('" + Resources.SupplyTrack.ShowBLQuestion + "'))window.location = '" + script + "';", true);

                                bl.EnviarNotificacion("Generar", iddocumentotransporte, liSession.Login,
                                                                Server.MapPath("../../Recursos/Plantillas/NotificacionEmbarque.xslt"),
                                                                Server.MapPath("../../"));
                            }
                        }
                        catch (SupplyTrackValidationException ex)
                        {
                            lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
                        }
                    }
                }
            }

            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        private void DisplayBLLError(String exception)
        {
            String messageLog = String.Empty;

            switch (exception)
            {
                case "1BLL240":
                    messageLog += Resources.Errors.BLL240;
                    break;
                case "1BLL241":
                    messageLog += Resources.Errors.BLL241;
                    break;
                case "1BLL242":
                    messageLog += Resources.Errors.BLL242;
                    break;
                case "1BLL243":
                    messageLog += Resources.Errors.BLL243;
                    break;
                case "1BLL244":
                    messageLog += Resources.Errors.BLL244;
                    break;
                case "1BLL245":
                    messageLog += Resources.Errors.BLL245;
                    break;
                case "1BLL246":
                    messageLog += Resources.Errors.BLL246;
                    break;
                case "1BLL247":
                    messageLog += Resources.Errors.BLL247;
                    break;
                case "1BLL248":
                    messageLog += Resources.Errors.BLL248;
                    break;
                case "1BLL249":
                    messageLog += Resources.Errors.BLL249;
                    break;
                case "1BLL250":
                    messageLog += Resources.Errors.BLL250;
                    break;
                case "1BLL251":
                    messageLog += Resources.Errors.BLL251;
                    break;
                case "1BLL252":
                    messageLog += Resources.Errors.BLL252;
                    break;
                case "1BLL253":
                    messageLog += Resources.Errors.BLL253;
                    break;
                case "1BLL254":
                    messageLog += Resources.Errors.BLL254;
                    break;
                case "1BLL255":
                    messageLog += Resources.Errors.BLL255;
                    break;
                default:
                    messageLog += LocRM.GetString(exception);
                    break;
            }

            lblExceptions.Text += messageLog + "<br />";
        }

        /// <summary>
        /// Sends the "Autorizar" notification for a saved release with the current login.
        /// </summary>
        protected void btnNotification_Click(object sender, EventArgs e)
        {
            if (idCargoRelease.Value != "-1")
            {
                try
                {
                    LoginInfo liSession = SupplyTrackPage.getLoginInfo();
                    CargoReleaseBLL shipmentBLL = new CargoReleaseBLL(liSession);
                    if (shipmentBLL.EnviarNotificacion("Autorizar", Int32.Parse(idCargoRelease.Value), liSession.Login,
                                            Server.MapPath("~/Recursos/Plantillas/NotificacionCargoRelease.xslt"),
                                            liSession.Culture, liSession.IdCompany, ConfigurationSettings.AppSettings["DirSitio"]))
                    {
                        if (shipmentBLL.MessageExeption != String.Empty)
                        {
                            if (shipmentBLL.CorreosExeption == String.Empty)
                                lblExceptions.Text = shipmentBLL.MessageExeption;
                            else
                                lblExceptions.Text = shipmentBLL.MessageExeption + shipmentBLL.CorreosExeption;
                        }
                        else
                            ScriptManager.RegisterStartupScript(this.udpCargoRelease, this.GetType(), Resources.SupplyTrack.NotificationSent, "alert('" + Resources.SupplyTrack.NotificationSent + "');", true);
                    }
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
                }
            }
        }

        /// <summary>
        /// Authorizes the checked detail lines. Each selected line is updated through
        /// statusUpdateAutorize; for a saved release a CargoReleaseAuthorized object is created
        /// with the release id inside a using block, so it is disposed right after the id is set.
        /// The print button then shows and the grid reloads.
        /// </summary>
        protected void btnAuthorize_Click(object sender, EventArgs e)
        {
            IList<CargoReleaseDetails> cr = checkBoxesSelected();

            for (int i = 0; i < cr.Count; i++)
            {
                LoginInfo li = getLoginInfo();
                CargoReleaseDetailsBLL crd = new CargoReleaseDetailsBLL(li);
                crd.statusUpdateAutorize(cr[i]);

            }

            if (idCargoRelease.Value != "-1")
            {
                using (CargoReleaseAuthorized ev = new CargoReleaseAuthorized())
                {
                    ev.IdCargoRelease = Int32.Parse(idCargoRelease.Value);                    
                }
            }

            btnPrint.Visible = true;
            loadGridCargoReleaseDetail();
        }

        /// <summary>
        /// Collects checked lines of every group whose status cell 10 is not "A" as detail objects
        /// with Status 'A', the current time and the current login. Lines already authorized were
        /// checked and locked by grdDetails_RowDataBound and are skipped by the cell 10 test. Any
        /// selection also hides btnAuthorize.
        /// </summary>
        public IList<CargoReleaseDetails> checkBoxesSelected()
        {
            LoginInfo LI = getLoginInfo();
            CargoReleaseDetailFinder crd = new CargoReleaseDetailFinder();
            CargoReleaseBLL crBLL = new CargoReleaseBLL(LI);

            IList<CargoReleaseDetails> lst = new List<CargoReleaseDetails>();

            for (int i = 0; i < grdDetailsGroup.Rows.Count; i++)
            {
                GridView gDetails = grdDetailsGroup.Rows[i].Cells[4].FindControl("grdDetails") as GridView;

                if (gDetails != null)
                {
                    foreach (GridViewRow gvr in gDetails.Rows)
                    {
                        bool grdCheck = ((CheckBox)gvr.FindControl("chkAuthorized")).Checked;

                        if (grdCheck)
                        {
                            String s = gvr.Cells[10].Text;
                            if (s != "A")
                            {
                                CargoReleaseDetails cr = new CargoReleaseDetails();
                                cr.IdCargoReleaseDetail = Int32.Parse(gvr.Cells[0].Text);
                                cr.Status = 'A';
                                cr.DateAuthorized = DateTime.Now;
                                cr.Authorized = LI.Login;
                                lst.Add(cr);
                                btnAuthorize.Visible = false;
                            }
                        }
                    }
                }
            }
            return lst;
        }

        /// <summary>
        /// Opens the logistic route search window. Destination cities come from each destination
        /// row's hdnIdCity field: cities 3 and 8 build ",3,8", and the leading comma is removed to
        /// give "3,8". The window also gets the hidden field to fill, an optional number filter,
        /// ddlTransportType's value and the origin city.
        /// </summary>
        protected void btnSearchLogisticRoute_Click(object sender, EventArgs e)
        {
            try
            {
                String logisticRouteNumber = txtLogisticRouteNumber.Text.Trim();
                string lstDestinations = string.Empty;

                foreach (GridViewRow gRow in grdDestination.Rows)
                    lstDestinations += "," + (gRow.Cells[10].FindControl("hdnIdCity") as HiddenField).Value;
                if (lstDestinations.StartsWith(",")) lstDestinations = lstDestinations.Remove(0, 1);

                string script = "window.open('../../formas/ConsultarRutasLogisticas.aspx?Opcion=Consultar&M=1&CtlRetorno=" + hdnIdLogisticRoute.ClientID + (logisticRouteNumber != string.Empty ? "&filterParam=" + logisticRouteNumber : string.Empty) +
                    "&IdTipoTransporte=" + this.ddlTransportType.SelectedValue +
                    "&IdOriginCity=" + this.hdnIdLocationCity.Value + "&LstDestinations=" + lstDestinations +
                    "','searchLogisticRoute','location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=750,height=450');";
                ScriptManager.RegisterStartupScript(udpCargoRelease, this.GetType(), DateTime.Now.ToString(), script, true);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// A static [WebMethod] on a page is an ASP.NET page method that client script can call;
        /// loadCargoRelease also calls it directly. It rebuilds login data from the culture, Login
        /// and IdCompania session values, searches by id unless the id is -1 and by number
        /// otherwise, and returns number, id and transport type, or a one-element array holding
        /// null when nothing matches.
        /// </summary>
        [WebMethod()]
        public static string[] validateLogisticRoute(string LogisticRouteNumber, int idLogisticRoute)
        {
            try
            {
                LoginInfo li = new LoginInfo();
                li.Culture = HttpContext.Current.Session["culture"].ToString();
                li.Login = HttpContext.Current.Session["Login"].ToString();
                li.IdCompany = Int32.Parse(HttpContext.Current.Session["IdCompania"].ToString());
                RutaLogisticaBLL logisticRouteBLL = new RutaLogisticaBLL(li);
                RutaLogisticaFinder filter = new RutaLogisticaFinder();

                if (idLogisticRoute != -1)
                    filter.IdRutaLogistica = idLogisticRoute;
                else
                    filter.Numero = LogisticRouteNumber;

                filter.Cultura = li.Culture;
                IList<RutaLogistica> lstLogisticRoutes = logisticRouteBLL.Select(filter);

                return lstLogisticRoutes.Count > 0 ? new string[] { lstLogisticRoutes[0].Numero, lstLogisticRoutes[0].IdRutaLogistica.ToString(), lstLogisticRoutes[0].IdTipoTransporte.ToString() } : new string[1];

            }
            catch (SupplyTrackValidationException e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Each SCM invoice link opens its popup through Script.SCMInvoicePopUpLink with the
        /// invoice id and the application root URL.
        /// </summary>
        protected void grdSCMInvoice_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                FacturaCompra f = e.Row.DataItem as FacturaCompra;
                LinkButton lkb = (LinkButton)e.Row.FindControl("lkbInvoice");
                lkb.OnClientClick = Script.SCMInvoicePopUpLink(f.IdFactura, this.ResolveUrl("~"));
            }
        }

        #endregion

        #region Close Cargo Release
        /// <summary>
        /// Closes a saved release through a chain of steps, most gated by company settings.
        /// Preconditions throw validation exceptions shown as messages: a defined supplier when
        /// external sending is configured, and a catalog entry for the default cargo type. Invoices
        /// may be created and aligned, and a failed invoice stops the chain. Then a transport
        /// document may be created, package content is copied, CloseCargoRelease runs, a
        /// notification or a merchandise request window follows, optional external sending and
        /// automatic authorization run, and the release is reloaded.
        /// </summary>
        protected void btnCloseCargoRelease_Click(object sender, EventArgs e)
        {

            if (idCargoRelease.Value != "-1")
            {
                try
                {
                    LoginInfo LI = SupplyTrackPage.getLoginInfo();

                    bool blResult = true;

                    // External sending needs the setting, a license value and a defined supplier;
                    // a missing supplier aborts closing before any change.
                    if (new SettingsBLL(SupplyTrackPage.getLoginInfo()).SelectColumnValueFromSettinsByColumnNameBool("SendCrossDockToExternalWebService").BoolResult
                        && !String.IsNullOrEmpty(ApplicationSettings.LicenseWebService)
                        && !new CargoReleaseBLL(LI).HasDefinedSupplierForCrossDock(Int32.Parse(idCargoRelease.Value)))
                    {
                        throw new SupplyTrackValidationException(Resources.SupplyTrack.NotDefinedSupplierForCrossDockToSendWS);
                    }

                    // Catalog domain 32 must contain an entry named by the DefaultCargoType
                    // setting; otherwise closing stops with BadDefaultCargo formatted with that
                    // name.
                    Catalogo catcargo = new Catalogo();
                    catcargo.IdDominio = 32;
                    catcargo.Name = new SettingsBLL(LI).SelectColumnValueFromSettinsByColumnNameString("DefaultCargoType").StringResult;

                    CatalogoBLL blCatalogo = new CatalogoBLL(LI);
                    catcargo = blCatalogo.SelectCatalogoByNameAndDominio(catcargo);

                    if (catcargo == null)
                    {
                        throw new SupplyTrackValidationException(String.Format(Resources.SupplyTrack.BadDefaultCargo, new SettingsBLL(LI).SelectColumnValueFromSettinsByColumnNameString("DefaultCargoType").StringResult));
                    }

                    bool blnCreateInvoiceInCrossDock = new SupplyTrack.BLL.SettingsBLL(LI).SelectColumnValueFromSettinsByColumnNameBool("CreateInvoiceInCrossDock").BoolResult;

                    if (blnCreateInvoiceInCrossDock)
                    {
                        string pageName = string.Empty;
                        IList<Factura> ifList = new List<Factura>();


                        CargoReleaseBLL BllCargoRelease = new CargoReleaseBLL(LI);
                        FacturaBLL blInvoiceFactura = new FacturaBLL(LI);



                        // Invoices are created from the release, and for each one a
                        // CargoReleaseInvoiceCreated object is created with the invoice id inside
                        // a using block.
                        ifList = blInvoiceFactura.CreateInvoicesFromCargoRelease(Int32.Parse(idCargoRelease.Value));

                        #region Bitacora
                        if (ifList.Count > 0)
                        {
                            foreach (Factura f in ifList)
                            {
                                Factura IfIdFacturaEvent = f;

                                using (CargoReleaseInvoiceCreated ev = new CargoReleaseInvoiceCreated())
                                {
                                    ev.IdPurchaseInvoice = IfIdFacturaEvent.IdFactura;
                                }
                            }
                        }
                        #endregion


                        foreach (Factura fv in ifList)
                        {
                            Factura myFactura = fv;

                            // A negative invoice id marks a failed invoice: blResult turns false,
                            // the not-closed message is shown and the remaining invoices are
                            // skipped.
                            if (myFactura.IdFactura < 0)
                            {
                                blResult = false;
                                ScriptManager.RegisterStartupScript(Page, this.GetType(), "CrossDockNotClosedSuccesfully", "ShowMessage('" + Resources.SupplyTrack.CrossDockNotClosedSuccesfully + "');", true);
                                break;
                            }

                            /* Actualizar el transportador, definido en la pantalla de CrossDocking, en la factura generada, si ambos no corresponden al mismo transportador */
                            if (((myFactura.IdTransportista <= 0 && BllCargoRelease.Select(Int32.Parse(idCargoRelease.Value)).IdTransportSupplier > 0)) || (myFactura.IdTransportista > 0 && (myFactura.IdTransportista != BllCargoRelease.Select(Int32.Parse(idCargoRelease.Value)).IdTransportSupplier)))
                            {
                                // Reached when the invoice has no carrier but the release has one,
                                // or when both have different carriers. Invoice 0 with release 14
                                // becomes 14; invoice 9 with release 0 becomes 0; 14 with 14 is
                                // left alone.
                                myFactura.IdTransportista = BllCargoRelease.Select(Int32.Parse(idCargoRelease.Value)).IdTransportSupplier;
                                blInvoiceFactura.Update(myFactura);
                            }

                            #region Inserting or Updating Container Data captured in CargoRelease

                            // Creates or updates the invoice's FacturaXPedimento record and copies
                            // the grid containers and seals to it.
                            InsertUpdate(myFactura);

                            #endregion Inserting or Updating Container Data captured in CargoRelease
                        }

                        // Purchase releases open the invoice view with Type=P, others with Type=S;
                        // this popup is registered after the loop even when an invoice failed.
                        if (BllCargoRelease.IsPurchaseCargoRelease(Int32.Parse(idCargoRelease.Value)))
                        {
                            pageName = "Pop_CreateViewInvoices.aspx?IdCargoRelease=" + idCargoRelease.Value + "&Type=P";
                        }
                        else
                        {
                            pageName = "Pop_CreateViewInvoices.aspx?IdCargoRelease=" + idCargoRelease.Value + "&Type=S";
                        }

                        //Mostrar la ventana de "Pop_CreateViewInvoices"
                        ScriptManager.RegisterStartupScript(Page, this.GetType(), "ViewCreateInvoices", "OpenPopViewInvoices('" + pageName + "');", true);

                    }

                    if (blResult)
                    {
                        // With CreateTransportDocumentOnCrossDock on, the document is created
                        // here; the second argument is true when CreateInvoiceInCrossDock is off.
                        if (new SettingsBLL(SupplyTrackPage.getLoginInfo()).SelectColumnValueFromSettinsByColumnNameBool("CreateTransportDocumentOnCrossDock").BoolResult)
                        {

                            DocumentoTransporteBLL dtBLL = new DocumentoTransporteBLL(LI);
                            int IdGuiaGenerada = -1;
                            IdGuiaGenerada = dtBLL.CreateTransportDocumentFromCargoRelease(Int32.Parse(idCargoRelease.Value), !blnCreateInvoiceInCrossDock, this.TipoOperacion);

                            if (IdGuiaGenerada > 0)
                            {
                                string guia1 = dtBLL.Select(IdGuiaGenerada).Guia1;

                                // The "##" marker in the resource text is replaced by the
                                // document's Guia1.
                                string message = Resources.SupplyTrack.CrossDockTransportDocument.Replace("##", guia1);

                                ScriptManager.RegisterStartupScript(Page, this.GetType(), "CrossDockTransportDocument", "ShowMessage('" + message + "');", true);
                            }
                        }
                    }

                    if (blResult)
                    {
                        CargoReleaseBLL crBLL = new CargoReleaseBLL(SupplyTrackPage.getLoginInfo());

                        CargoReleaseDetailsBLL crdBLL = new CargoReleaseDetailsBLL(SupplyTrackPage.getLoginInfo());
                        CargoReleaseDetailFinder crFilter = new CargoReleaseDetailFinder();
                        crFilter.IdCargoRelease = Int32.Parse(idCargoRelease.Value);
                        // For every detail line, package content is copied for each package id
                        // linked to it.
                        IList<CargoReleaseDetails> lstCargoReleaseDetail = crdBLL.Select(crFilter);

                        foreach (CargoReleaseDetails crdVar in lstCargoReleaseDetail)
                        {
                            IList<Int32> _idBLPackagesFromDetail = crdBLL.GetIdBLPackageFromDetail(crdVar.IdCargoReleaseDetail);
                            // Copying PackageContent by detail
                            PrePackageContentBLL _blPrePackageContent = new PrePackageContentBLL(SupplyTrackPage.getLoginInfo());
                            foreach (int _idBLPackage in _idBLPackagesFromDetail)
                                _blPrePackageContent.CopyPackageContent(_idBLPackage);
                        }

                        PackagesConfigurationBLL blPackConfig = new PackagesConfigurationBLL(SupplyTrackPage.getLoginInfo());
                        string idSelInvoice = blPackConfig.SelectInvoiceFromCargoRelease(Int32.Parse(idCargoRelease.Value));

                        // When the release has invoices, Pop_PackagesConfiguration opens with the
                        // invoice id list as IdInvoice.
                        if (!String.IsNullOrEmpty(idSelInvoice))
                        {
                            string scriptString = "window.open('Pop_PackagesConfiguration.aspx?IdInvoice=" + idSelInvoice + "');";
                            ScriptManager.RegisterStartupScript(Page, this.GetType(), "VerifyCustomPackages", scriptString, true);
                        }

                        // CloseCargoRelease returns a list of ids; a non-empty list is shown in
                        // stwMerchandiseRequest instead of sending the "Generar" notification.
                        List<int> result = crBLL.CloseCargoRelease(int.Parse(idCargoRelease.Value), LI.Culture, LI.Login, LI.IdCompany, ConfigurationSettings.AppSettings["DirSitio"]);

                        if (result != null && result.Count > 0)
                        {
                            this.stwMerchandiseRequest.bindAndShow(result);
                        }
                        else
                        {
                            if (crBLL.EnviarNotificacion("Generar",
                                Int32.Parse(idCargoRelease.Value),
                                SupplyTrackPage.getLoginInfo().Login,
                                Server.MapPath("~/Recursos/Plantillas/NotificacionCargoRelease.xslt"),
                                LI.Culture, LI.IdCompany, ConfigurationSettings.AppSettings["DirSitio"]))
                            {

                                if (crBLL.MessageExeption != String.Empty)
                                {
                                    if (crBLL.CorreosExeption == String.Empty)
                                        lblExceptions.Text = crBLL.MessageExeption;
                                    else
                                        lblExceptions.Text = crBLL.MessageExeption + crBLL.CorreosExeption;
                                }
                                else
                                    ScriptManager.RegisterStartupScript(this.udpCargoRelease, this.GetType(), Resources.SupplyTrack.NotificationSent, "alert('" + Resources.SupplyTrack.NotificationSent + "');", true);
                            }
                        }

                        // The closed message is registered whether or not a notification was sent.
                        ScriptManager.RegisterStartupScript(Page, this.GetType(), "CrossDockClosedSuccesfully", "ShowMessage('" + Resources.SupplyTrack.CrossDockClosedSuccesfully + "');", true);

                        //send to external
                        if (new SettingsBLL(SupplyTrackPage.getLoginInfo()).SelectColumnValueFromSettinsByColumnNameBool("SendCrossDockToExternalWebService").BoolResult
                            && idCargoRelease.Value != "-1")
                        {
                            // External sending after closing; its errors are shown but do not undo
                            // the close.
                            int idCargoReleaseCloseToSend = Int32.Parse(idCargoRelease.Value);

                            if (!String.IsNullOrEmpty(ApplicationSettings.LicenseWebService))
                            {
                                try
                                {
                                    CargoReleaseBLL sendBLL = new CargoReleaseBLL(SupplyTrackPage.getLoginInfo());
                                    sendBLL.SendToExternal(idCargoReleaseCloseToSend, ApplicationSettings.LicenseWebService);
                                }
                                catch (SupplyTrackValidationException ex)
                                {
                                    lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
                                }
                            }
                        }

                        // When the company authorizes automatically, every line not yet "A" is
                        // authorized with the current time and login, a CargoReleaseAuthorized
                        // object is created, print shows and the grid reloads.
                        if (crBLL.IsAuthorizeAutomaticallyCargoReleaseBLL(SupplyTrackPage.getLoginInfo().IdCompany))
                        {
                            CargoReleaseDetailsBLL detBLL = new CargoReleaseDetailsBLL(LI); 
                            CargoReleaseDetails crD = new CargoReleaseDetails();
                            crD.IdCargoRelease = Int32.Parse(idCargoRelease.Value);
                            CargoReleaseDetailsBLL crdBLLStatus = new CargoReleaseDetailsBLL(LI);
                            IList<CargoReleaseDetails> CargoReleaseStatus = crdBLLStatus.SelectStatus(crD);

                            foreach (CargoReleaseDetails cr in CargoReleaseStatus)
                            {
                                if (cr.Status.ToString().ToUpper() != "A")
                                {
                                    cr.Status = 'A';
                                    cr.DateAuthorized = DateTime.Now;
                                    cr.Authorized = LI.Login;

                                    detBLL.statusUpdateAutorize(cr);

                                }
                            }

                            if (idCargoRelease.Value != "-1")
                            {
                                using (CargoReleaseAuthorized ev = new CargoReleaseAuthorized())
                                {
                                    ev.IdCargoRelease = Int32.Parse(idCargoRelease.Value);
                                }
                            }

                            btnPrint.Visible = true;
                            loadGridCargoReleaseDetail();
                        }

                        // Final reload so status, buttons and grids reflect the closed record.
                        loadCargoRelease();
                    }
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
                }
            }
        }

        /// <summary>
        /// Sends a saved release to the external service when a license value exists, then reloads
        /// it to show the resend caption and the new send date as tooltip; without a license
        /// nothing happens.
        /// </summary>
        protected void btnSendToExternal_Click(object sender, EventArgs e)
        {
            if (idCargoRelease.Value != "-1")
            {
                int idCargoRelease = Int32.Parse(this.idCargoRelease.Value);

                if (!String.IsNullOrEmpty(ApplicationSettings.LicenseWebService))
                {
                    CargoReleaseBLL crBLL = new CargoReleaseBLL(SupplyTrackPage.getLoginInfo());
                    crBLL.SendToExternal(idCargoRelease, ApplicationSettings.LicenseWebService);

                    CargoRelease cargoRelease = crBLL.Select(idCargoRelease);
                    this.btnSendToExternal.Text = Resources.SupplyTrack.ReSendToExternal;
                    this.btnSendToExternal.ToolTip = cargoRelease.SentToExternalDate.HasValue ? cargoRelease.SentToExternalDate.Value.ToString("MM/dd/yyyy") : string.Empty;
                }
            }
        }

        #endregion

        #region set Buttons

        /// <summary>
        /// Sets buttons from the release state. Closed releases show the send-notification button;
        /// users with role 803 or 784 also get the transport document buttons, but only for a
        /// closed, not reshipped release and only while CreateTransportDocumentOnCrossDock is off,
        /// since with it on the closing chain creates the document. Every editing button is hidden
        /// once closed.
        /// </summary>
        private void setButtonProperties(CargoRelease cargoRelease)
        {
            bool closed = cargoRelease.DocumentStatus == "F";
            bool crossDockCreateBl = new SettingsBLL(SupplyTrackPage.getLoginInfo()).SelectColumnValueFromSettinsByColumnNameBool("CreateTransportDocumentOnCrossDock").BoolResult;

            btnSendNotification.Visible = closed;

            if (new SecurityBLL(SupplyTrackPage.getLoginInfo()).IsInRole("803") || new SecurityBLL(SupplyTrackPage.getLoginInfo()).IsInRole("784"))
            {
                btnNewTransportDocument.Visible = closed && (!cargoRelease.ReShipped) && (!crossDockCreateBl);
                btnSearchTransportDocument.Visible = closed && (!cargoRelease.ReShipped) && (!crossDockCreateBl);
                btnCreateBL.Visible = closed && (!cargoRelease.ReShipped) && (!crossDockCreateBl);
            }

            btnLocationNumber.Visible =
            btnSearchLocationNumber.Visible =
            btnValidateLogisticRouteNumber.Visible =
            btnSearchLogisticRoute.Visible =
            btnDestination.Visible =
            btnSearchDestination.Visible =
            btnDeleteDestination.Visible =
            btnApply.Visible =
            btnOpenCrossDocking.Visible =
            btnAddMerchandiseWarehouse.Visible =
            btnDeleteDetail.Visible =
            btnDeleteCargoRelease.Visible = !closed;


            // Closing is offered only for an open release with at least one detail group and no
            // pending quantity.
            btnCloseCargoRelease.Visible = !closed && grdDetailsGroup.Rows.Count > 0 && !PendingDetails;
        }

        #endregion

        #region Security

        /// <summary>
        /// Adjusts buttons from the stored status on every request. A closed release hides apply,
        /// notification and delete and shows authorize; an open one shows apply and delete and
        /// hides notification and authorize. When every detail line is "A", authorize is hidden and
        /// send-notification shown.
        /// </summary>
        private void setControlsStateByStatus(int IdCargoRelease)
        {
            CargoRelease shipment = new CargoRelease();
            CargoReleaseBLL shipmentBLL = new CargoReleaseBLL(SupplyTrackPage.getLoginInfo());
            CargoReleaseDetails cargoReleaseDetail = new CargoReleaseDetails();

            cargoReleaseDetail.IdCargoRelease = IdCargoRelease;
            CargoReleaseDetailsBLL objImportCargoReBll = new CargoReleaseDetailsBLL(SupplyTrackPage.getLoginInfo());
            IList<CargoReleaseDetails> lstCargoReleaseDetails = objImportCargoReBll.SelectStatus(cargoReleaseDetail);


            shipment = shipmentBLL.Select(IdCargoRelease);
            if (shipment.DocumentStatus == "F")
            {
                btnApply.Visible = false;
                btnNotification.Visible = false;
                btnDeleteCargoRelease.Visible = false;
                btnAuthorize.Visible = true;
            }
            else
            {
                btnApply.Visible = true;
                btnNotification.Visible = false;
                btnDeleteCargoRelease.Visible = true;
                btnAuthorize.Visible = false;
            }

            bool _flag = true;

            // The loop breaks at the first line that is not "A" with _flag true, so it ends false
            // only when all lines are "A": A,A gives false, A,P gives true, and no lines keeps the
            // initial true.
            foreach (CargoReleaseDetails CargoReleaseCR in lstCargoReleaseDetails)
            {
                if (CargoReleaseCR.Status.ToString().ToUpper() == "A")
                {
                    _flag = false;
                }
                else
                {
                    _flag = true;
                    break;
                }

            }
            if (_flag == false)
            {
                btnAuthorize.Visible = false;
                btnSendNotification.Visible = true;
            }

        }

        /// <summary>
        /// Returns true when at least one detail line of this release is not "A", meaning something
        /// is left to authorize; with no lines it returns false.
        /// </summary>
        private bool IsAutorizedCargoReleaseDetails(LoginInfo li)
        {
            CargoReleaseDetailsBLL crdBLL = new CargoReleaseDetailsBLL(li);
            CargoReleaseDetails crd = new CargoReleaseDetails();
            crd.IdCargoRelease = Int32.Parse(idCargoRelease.Value);
            CargoReleaseDetailsBLL cpd = new CargoReleaseDetailsBLL(li);
            IList<CargoReleaseDetails> lstCargoReleaseDetails = cpd.SelectStatus(crd);
            bool flag = false;

            foreach (CargoReleaseDetails crdVar in lstCargoReleaseDetails)
            {
                if (crdVar.Status.ToString().ToUpper() != "A")
                {
                    flag = true;
                    break;
                }
            }

            return flag;
        }

        #endregion Security

        #region Containers

        /* Grid Events Containers*/

        protected void grdContainers_RowDeleting(Object sender, GridViewDeleteEventArgs e)
        {
            // Deletes one container row. A saved container, whose key is not -1, has its seals and
            // seal relation deleted in the database, then the container itself; the grids are then
            // rebuilt without it.
            string script = String.Format("dlgErrorText('');");
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "cleanError1", script, true);

            IList<Container> lstContainers = getListContainer();
            IList<SealXContainer> lstSealsGrid = getListSealsXContainer();
            IList<SealXContainer> lstSealsGridAux = new List<SealXContainer>();

            int idContainer = Convert.ToInt32(e.Keys["IdContainer"]);

            //eliminado de BD
            if (idContainer != -1)
            {
                ContainerBLL blContainer = new ContainerBLL(SupplyTrackPage.getLoginInfo());
                //eliminado relacion de Seals
                foreach (SealXContainer item in lstSealsGrid)
                {
                    SealXContainer gritem = (SealXContainer)item;
                    if (gritem.IdContainer == idContainer)
                    {
                        if (gritem.IdSealXContainer > 0)
                        {
                            blContainer.DeleteSealXContainerById(gritem.IdSealXContainer);
                        }
                    }
                }
                //eliminado relacion y contenedor
                blContainer.DeleteSealByIdContainer(idContainer);
                blContainer.DeleteContainer(idContainer);

            }
            //corremos eliminar siguientes y actualizar en todos los registros.
            foreach (SealXContainer item in lstSealsGrid)
            {
                // Seals registered to the deleted row index are collected first and removed
                // afterwards, because a list cannot be changed while it is being enumerated.
                SealXContainer gritem = (SealXContainer)item;
                if (gritem.RegisterContainer == e.RowIndex)
                {
                    lstSealsGridAux.Add(gritem);
                }
            }

            foreach (SealXContainer item in lstSealsGridAux)
            {
                lstSealsGrid.Remove(item);
            }

            //eliminado de lista
            if (lstContainers.Count > 0)
            {
                // getListContainer reads visible rows in order, so e.RowIndex matches the list
                // position for a grid bound from real containers.
                lstContainers.RemoveAt(e.RowIndex);
            }

            // Seals of later containers shift down one register so they still point at the same
            // container: deleting row 1 of 3 moves register 2 to 1, while footer seals at -1 stay.
            foreach (SealXContainer item in lstSealsGrid)
            {
                if (item.RegisterContainer > e.RowIndex)
                {
                    item.RegisterContainer = item.RegisterContainer - 1;
                }
            }

            // Placeholders keep both footers rendered when a list becomes empty.
            if (lstSealsGrid.Count == 0)
            {
                SealXContainer item = new SealXContainer();
                lstSealsGrid.Add(item);
                grdSeals.DataSource = lstSealsGrid;
                grdSeals.DataBind();
                grdSeals.Rows[0].Visible = false;
            }
            else
            {
                grdSeals.DataSource = null;
                grdSeals.DataSource = lstSealsGrid;
                grdSeals.DataBind();
            }

            if (lstContainers.Count == 0)
            {
                Container item = new Container();
                lstContainers.Add(item);
                grdContainers.DataSource = lstContainers;
                grdContainers.DataBind();
                grdContainers.Rows[0].Visible = false;
            }
            else
            {
                grdContainers.DataSource = null;
                grdContainers.DataSource = lstContainers;
                grdContainers.DataBind();

            }

            // Rebinding recreated the footer, so its type dropdown is filled again.
            LoadDropDownTrasportDlg();

            // The height here counts containers: 150 plus 20 per container.
            dlgSeals.Height = 150 + (lstContainers.Count * 20);
        }

        /// <summary>
        /// Reads containers from the visible grid rows: id from the first data key, type name and
        /// number from labels, and RegisterContainer from the row index, the value seals use to
        /// find their container. The type id is looked up by type name and stored as null when the
        /// lookup gives less than 1.
        /// </summary>
        public IList<Container> getListContainer()
        {
            LoginInfo LI = getLoginInfo();
            CatalogoBLL blCatalogo = new CatalogoBLL(LI);

            IList<Container> lstContainerGrid = new List<Container>();
            Container selContainerGrid;

            foreach (GridViewRow grdRow in grdContainers.Rows)
            {
                if (grdRow.Visible)
                {
                    selContainerGrid = new Container();
                    selContainerGrid.IdContainer = Convert.ToInt32(grdContainers.DataKeys[grdRow.RowIndex].Values[0]);
                    selContainerGrid.Nombre = ((Label)grdRow.FindControl("lblddlContainers")).Text;
                    selContainerGrid.IdContainerType =  blCatalogo.SelectIdCatalogoPorTipoDeContenedor(selContainerGrid.Nombre);
                    selContainerGrid.IdContainerType = (selContainerGrid.IdContainerType) >= 1 ? selContainerGrid.IdContainerType : null;                    

                    selContainerGrid.container = ((Label)grdRow.FindControl("grdlblContainers")).Text;
                    selContainerGrid.RegisterContainer = grdRow.RowIndex;
                    lstContainerGrid.Add(selContainerGrid);
                }
            }
            return lstContainerGrid;
        }

        /// <summary>
        /// Fills the footer type dropdown with active entries of catalog domain 13, sorted by Name
        /// under en-US and by Nombre otherwise, and displaying Nombre only under es-MX. A "(---)"
        /// entry with value -1 is inserted first and selected; addNewContainer refuses -1. The
        /// footer must exist, so this runs after the container grid is bound.
        /// </summary>
        private void LoadDropDownTrasportDlg()
        {
            LoginInfo LI = getLoginInfo();
            CatalogoBLL blCatalogo = new CatalogoBLL(LI);
            CatalogoFinder ctf = new CatalogoFinder();

            ctf.IdDominio = 13; //filtro per id dominio
            ctf.Activo = true; //filtro per status

            IList<Catalogo> ct = blCatalogo.Select(ctf);

            DropDownList ddlContainersT 
                = (DropDownList)this.grdContainers.FooterRow.FindControl("ddlEquipmentTypeDlg");

            ddlContainersT.Items.Clear();
            ddlContainersT.SelectedIndex = -1;
            ddlContainersT.SelectedValue = null;
            ddlContainersT.ClearSelection();

            if (LI.Culture.Equals("en-US"))
                ddlContainersT.DataSource = ct.OrderBy(item => item.Name);
            else
                ddlContainersT.DataSource = ct.OrderBy(item => item.Nombre);

            ddlContainersT.DataTextField = LI.Culture == "es-MX" ? "Nombre" : "Name";
            ddlContainersT.DataValueField = "IdCatalogo";            
            ddlContainersT.DataBind();
            ddlContainersT.Items.Insert(0, "(---)");
            ddlContainersT.Items[0].Value = "-1";
            ddlContainersT.SelectedValue = "-1";

        }

        /// <summary>
        /// Handles the seal buttons of the container grid. Both seal commands open the seal dialog
        /// and any other command closes it. The row command stores the container's row index and
        /// database id for addNewSealXContainer and shows only that container's seals; the footer
        /// command uses -1 for both, showing seals typed before their container is added.
        /// </summary>
        protected void grdContainers_RowCommand(Object sender, GridViewCommandEventArgs e)
        {
            int cantidaRowsList = 0;

            //Abrir Seals
            if (e.CommandName.Equals("btnSealsOnRegister") || e.CommandName.Equals("btnSealsOnFotter"))
            {
                dlgSeals.VisibleOnLoad = true;
            }
            else
            {
                dlgSeals.VisibleOnLoad = false;
            }

            if (e.CommandName.Equals("btnSealsOnRegister"))
            {

                string regisContainer = e.CommandArgument.ToString();
                hdnRegistroContenedor.Value = regisContainer;
                // The row index argument selects the data key; a -1, blank or null key means the
                // container is not saved yet.
                string regisSelContainer = this.grdContainers.DataKeys[int.Parse(regisContainer)].Values[0].ToString();
                if (regisSelContainer == "-1" || regisSelContainer == "" || (regisSelContainer) == null)
                {
                    hdnIdContainer.Value = "-1";
                }
                else
                {
                    hdnIdContainer.Value = regisSelContainer;
                }

                foreach (GridViewRow grdRow in grdSeals.Rows)
                {
                    Label lblRegisterContainer =
                                    (Label)grdRow.Cells[2].FindControl("grdSealLabelContainer");

                    string textRegister = lblRegisterContainer.Text;
                    if (textRegister != regisContainer)
                    {
                        grdRow.Visible = false;
                    }
                    else
                    {
                        grdRow.Visible = true;
                        cantidaRowsList++;
                    }

                }

                dlgSeals.Height = 150 + (cantidaRowsList * 20);
                udpSeals.Update();
                

            }
             
            if (e.CommandName.Equals("btnSealsOnFotter"))
            {
                
                hdnRegistroContenedor.Value = "-1";
                hdnIdContainer.Value = "-1";
                
                foreach (GridViewRow grdRow in grdSeals.Rows)
                {
                    Label lblRegisterContainer =
                                    (Label)grdRow.Cells[2].FindControl("grdSealLabelContainer");

                    Label getVisible =
                                    (Label)grdRow.Cells[0].FindControl("grdlblSeal");

                    string textRegister = lblRegisterContainer.Text;

                    if (textRegister != "-1")
                    {
                        grdRow.Visible = false;
                    }
                    else
                    {
                        grdRow.Visible = true;
                        cantidaRowsList++;
                    }

                    // Rows with an empty seal, such as the placeholder, are hidden in any case.
                    if (getVisible.Text == "")
                    {
                        grdRow.Visible = false;
                    }
                }

                dlgSeals.Height = 150 + (cantidaRowsList * 20);
                udpSeals.Update();

            }
            
        }

        /// <summary>
        /// Puts one container row into edit mode. The current list is saved as JSON in
        /// hdnLstContainers, because in edit mode the row shows inputs instead of the labels
        /// getListContainer reads; cancel and update rebuild from that snapshot. The edit row gets
        /// its type dropdown and number, other rows lose edit and delete, and the footer add
        /// controls and apply button are hidden.
        /// </summary>
        protected void grdContainers_RowEditing(Object sender, GridViewEditEventArgs e)
        {

            dlgSeals.VisibleOnLoad = false;

            int rowIndex = e.NewEditIndex;
            GridViewRow grdRow = grdContainers.Rows[rowIndex];
            
            LoginInfo li = getLoginInfo();
            CatalogoBLL blCatalogo = new CatalogoBLL(li);
            int idContainerType = -1;
            String nombre = String.Empty; ;
            String tcontainer = String.Empty;

            nombre = ((Label)grdRow.FindControl("lblddlContainers")).Text;
            idContainerType = blCatalogo.SelectIdCatalogoPorTipoDeContenedor(nombre);

            // A type name with no catalog match gives -1, which leaves the "(---)" entry selected.
            idContainerType = (idContainerType) < 1 ? -1 : idContainerType;
            

            tcontainer = ((Label)grdRow.FindControl("grdlblContainers")).Text;

            IList<Container> lstContainerGrid = new List<Container>();

            lstContainerGrid = getListContainer();

            String jsonString = JsonConvert.SerializeObject(lstContainerGrid);
            hdnLstContainers.Value = jsonString;

            grdContainers.EditIndex = rowIndex;
            grdContainers.DataSource = lstContainerGrid;
            grdContainers.DataBind();
            // The edit dropdown exists only after binding with EditIndex set, so it is filled
            // afterwards.
            LoadDropDownddlEquipmentTypeDlgE(idContainerType, rowIndex);
            TextBox txtTypeSymbol = (TextBox)grdContainers.Rows[rowIndex].FindControl("grdtxtContainersE");
            txtTypeSymbol.Text = tcontainer;

            foreach (GridViewRow gRow in grdContainers.Rows)
            {
                if (gRow.RowIndex != rowIndex)
                {
                    Button btnEdit = gRow.FindControl("btnEditContainer") as Button;
                    if (btnEdit != null)
                    {
                        btnEdit.Enabled = false;
                    }
                    
                    Button btnDelete = gRow.FindControl("btnDeleteContainers") as Button;
                    if (btnDelete != null)
                    {
                        btnDelete.Enabled = false;
                    }
                }
            }

            DropDownList ddlContainersT =
                (DropDownList)grdContainers.FooterRow.FindControl("ddlEquipmentTypeDlg");
            TextBox grdtxtContainers =
                (TextBox)grdContainers.FooterRow.FindControl("grdtxtContainers");
            Button btnSealsE =
                (Button)grdContainers.FooterRow.FindControl("btnSeals");
            Button btnAddContainers =
                (Button)grdContainers.FooterRow.FindControl("btnAddContainers");

            ddlContainersT.Visible = false;
            grdtxtContainers.Visible = false;
            btnSealsE.Visible = false;
            btnAddContainers.Visible = false;
            grdContainers.FooterRow.Visible = true;
            btnApplyContainer.Visible = false;
        }

        /// <summary>
        /// Leaves edit mode by rebinding the JSON snapshot, then restores the footer controls and
        /// refills the footer dropdown that rebinding recreated.
        /// </summary>
        protected void grdContainers_RowCancelingEdit(Object sender, GridViewCancelEditEventArgs e)
        {
            dlgSeals.VisibleOnLoad = false;

            int rowIndex = e.RowIndex;
            
            IList<Container> lstContainerGrid = new List<Container>();
            lstContainerGrid = JsonConvert.DeserializeObject<IList<Container>>(hdnLstContainers.Value);

            grdContainers.EditIndex = -1;
            grdContainers.DataSource = lstContainerGrid;
            grdContainers.DataBind();

            DropDownList ddlContainersT =
                (DropDownList)grdContainers.FooterRow.FindControl("ddlEquipmentTypeDlg");
            TextBox grdtxtContainers =
                (TextBox)grdContainers.FooterRow.FindControl("grdtxtContainers");
            Button btnSealsE =
                (Button)grdContainers.FooterRow.FindControl("btnSeals");
            Button btnAddContainers =
                (Button)grdContainers.FooterRow.FindControl("btnAddContainers");

            ddlContainersT.Visible = true;
            grdtxtContainers.Visible = true;
            btnSealsE.Visible = true;
            btnAddContainers.Visible = true;
            grdContainers.FooterRow.Visible = true;
            btnApplyContainer.Visible = true;

            LoadDropDownTrasportDlg();

        }

        /// <summary>
        /// Saves an edited container into the JSON snapshot and rebinds; nothing is written to the
        /// database here, since Apply does that later through ActualizarContainer. The number must
        /// differ from every other row's number, or the dialog shows the repeated-container message
        /// and the row stays in edit mode.
        /// </summary>
        protected void grdContainers_RowUpdating(Object sender, GridViewUpdateEventArgs e)
        {
            dlgSeals.VisibleOnLoad = false;

            int rowIndex = e.RowIndex;
            string scriptCleaner = String.Format("dlgErrorTextCont('');");
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "cleanError2", scriptCleaner, true);

            //revisar conteo
            bool containContainer = false;

            string processList = String.Empty;

            DropDownList ddlContainersTE =
                (DropDownList)grdContainers.Rows[rowIndex].FindControl("ddlEquipmentTypeDlgE");
            TextBox grdtxtContainersE =
                (TextBox)grdContainers.Rows[rowIndex].FindControl("grdtxtContainersE");

            #region validacion de repetido
            foreach (GridViewRow grdRow in grdContainers.Rows)
            {
                //Que no evalue su mismo registro
                if (grdRow.RowIndex != rowIndex)
                {
                    processList = ((Label)grdRow.FindControl("grdlblContainers")).Text;

                    if (processList == grdtxtContainersE.Text.Trim())
                    {
                        containContainer = true;
                        break;
                    }
                }
            }
            #endregion

            if (!containContainer)
            {
                IList<Container> lstContainerGrid = new List<Container>();
                lstContainerGrid = JsonConvert.DeserializeObject<IList<Container>>(hdnLstContainers.Value);
                foreach (Container grC in lstContainerGrid)
                {
                    // The snapshot item is matched by RegisterContainer, the row index it was read
                    // with.
                    if (grC.RegisterContainer == rowIndex)
                    {
                        grC.IdContainerType = Int32.Parse(ddlContainersTE.SelectedValue);
                        grC.container = grdtxtContainersE.Text;
                        // The type text comes from the selected entry's text, so choosing "(---)"
                        // stores that text with type id -1.
                        grC.Nombre = ddlContainersTE.SelectedItem.ToString();
                    }
                }

                grdContainers.EditIndex = -1;
                grdContainers.DataSource = lstContainerGrid;
                grdContainers.DataBind();



                DropDownList ddlContainersT =
                        (DropDownList)grdContainers.FooterRow.FindControl("ddlEquipmentTypeDlg");
                TextBox grdtxtContainers =
                    (TextBox)grdContainers.FooterRow.FindControl("grdtxtContainers");
                Button btnSealsE =
                    (Button)grdContainers.FooterRow.FindControl("btnSeals");
                Button btnAddContainers =
                    (Button)grdContainers.FooterRow.FindControl("btnAddContainers");

                ddlContainersT.Visible = true;
                grdtxtContainers.Visible = true;
                btnSealsE.Visible = true;
                btnAddContainers.Visible = true;
                grdContainers.FooterRow.Visible = true;
                btnApplyContainer.Visible = true;
                LoadDropDownTrasportDlg();
            }
            else
            {
                String script;
                script = String.Empty;
                script =
                    String.Format("dlgErrorTextCont('" + Resources.SupplyTrack.CannotAddRepeatedContainer + "');");
                ScriptManager.RegisterStartupScript(Page, GetType(), "showError", script, true);
            }
        }

        /// <summary>
        /// Fills the edit row's type dropdown the same way as LoadDropDownTrasportDlg and selects
        /// the given type, or "(---)" when the id is not positive.
        /// </summary>
        private void LoadDropDownddlEquipmentTypeDlgE(int idContainerType, int index)
        {
            LoginInfo LI = getLoginInfo();
            CatalogoBLL blCatalogo = new CatalogoBLL(LI);
            CatalogoFinder ctf = new CatalogoFinder();

            ctf.IdDominio = 13; //filtro per id dominio
            ctf.Activo = true; //filtro per status

            IList<Catalogo> ct = blCatalogo.Select(ctf);

            DropDownList ddlContainersTE =
                (DropDownList)grdContainers.Rows[index].FindControl("ddlEquipmentTypeDlgE");

            //cleanDropDownList

            ddlContainersTE.Items.Clear();
            ddlContainersTE.SelectedIndex = -1;
            ddlContainersTE.SelectedValue = null;
            ddlContainersTE.ClearSelection();

            if (LI.Culture.Equals("en-US"))
                ddlContainersTE.DataSource = ct.OrderBy(item => item.Name);
            else
                ddlContainersTE.DataSource = ct.OrderBy(item => item.Nombre);
            ddlContainersTE.DataTextField = LI.Culture == "es-MX" ? "Nombre" : "Name";
            ddlContainersTE.DataValueField = "IdCatalogo";
            ddlContainersTE.DataBind();
            ddlContainersTE.Items.Insert(0, "(---)");
            ddlContainersTE.Items[0].Value = "-1";
            if (idContainerType > 0)
            {
                ddlContainersTE.SelectedValue = idContainerType.ToString();
            }
            else
            {
                ddlContainersTE.SelectedValue = "-1";
            }
        }

        /* Events */

        protected void btnAddContainer_Click(object sender, EventArgs e)
        {
            // Adds a container, refills the footer dropdown recreated by rebinding, and keeps the
            // dialog open; btnApplyContainer_Click adds and closes it.
            addNewContainer();
            LoadDropDownTrasportDlg();
            dlgContainer.VisibleOnLoad = true;
        }

        /// <summary>
        /// Adds the container typed in the grid footer. It needs a number, a selected type other
        /// than -1 and a number not already in any row. For a saved release the container is
        /// inserted at once and takes its new id; otherwise it waits with id -1. Seals entered
        /// through the footer seal command (register -1) are then assigned to the new container's
        /// row index and, for a saved release, inserted with the new container id.
        /// </summary>
        public void addNewContainer()
        {
            int idCargoRelease = -1;
            idCargoRelease = Int32.Parse(this.idCargoRelease.Value.ToString());

            int cantidaRowsList = 0;
            int idCto = -1;

            // Clears the container dialog's error text first.
            string script = String.Format("dlgErrorTextCont('');");
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "cleanError2", script, true);

            LoginInfo lInfo = getLoginInfo();

            ContainerBLL blContainer = new ContainerBLL(lInfo);
            
            IList<Container> lstContrainerGrid = getListContainer();
            
            Container addSelContainer = new Container();
            DropDownList ddlContainersT =
                (DropDownList)grdContainers.FooterRow.FindControl("ddlEquipmentTypeDlg");
            TextBox grdtxtContainers =
                (TextBox)grdContainers.FooterRow.FindControl("grdtxtContainers");

            bool containContainer = false;

            string processList = String.Empty;
            foreach (GridViewRow grdRow in grdContainers.Rows)
            {
                processList = ((Label)grdRow.FindControl("grdlblContainers")).Text;

                if (processList == grdtxtContainers.Text.Trim())
                {
                    containContainer = true;
                    break;
                }
            }
            if (grdtxtContainers.Text.Trim() != "" && Int32.Parse(ddlContainersT.SelectedValue) != -1 && (!containContainer))
            {

                addSelContainer.IdContainer = -1;
                addSelContainer.IdContainerType = Int32.Parse(ddlContainersT.SelectedValue);
                addSelContainer.Nombre = ddlContainersT.SelectedItem.ToString();
                addSelContainer.container = grdtxtContainers.Text;

                if (idCargoRelease != -1)
                {
                    //agrego id de cargo release
                    addSelContainer.IdCargoRelease = idCargoRelease;
                    addSelContainer.Active = true;
                    addSelContainer.IdContainer = blContainer.Insert(addSelContainer);
                    idCto = addSelContainer.IdContainer;
                }

                lstContrainerGrid.Add(addSelContainer);

                if (lstContrainerGrid.Count == 0)
                {
                    Container item = new Container();
                    lstContrainerGrid.Add(item);
                    grdContainers.DataSource = lstContrainerGrid;
                    grdContainers.DataBind();
                    grdContainers.Rows[0].Visible = false;
                }
                else
                {
                    grdContainers.DataSource = null;
                    grdContainers.DataSource = lstContrainerGrid;
                    grdContainers.DataBind();
                }

                //recorrer los sellos para asignarlos al contenedor agregado
                int idComparateRegis = lstContrainerGrid.Count - 1;

                // The new container sits at the last index, Count - 1: with two containers before
                // it, it gets register 2, and waiting seals move from -1 to 2.
                IList<SealXContainer> lstSealXContainer = new List<SealXContainer>();
                lstSealXContainer = getListSealsXContainer();

                //Guardo cambios en la lista para mostrarla en la grilla
                foreach (SealXContainer item in lstSealXContainer)
                {
                    if (item.Seal != "")
                    {
                        item.Active = true;
                        if (item.RegisterContainer == -1)
                        {
                            item.RegisterContainer = idComparateRegis;

                            if (idCargoRelease != -1)
                            {
                                //guardar sellos a el reg -1

                                if (idCto != -1)
                                {
                                    item.IdContainer = idCto;
                                }

                                // A seal is inserted here only for a saved release; its
                                // IdContainer is the new container's id when one was inserted.
                                item.IdSealXContainer = blContainer.InsertSealXContainer(item);

                            }
                        }

                    }
                }

                if (lstSealXContainer.Count > 0)
                {
                    grdSeals.DataSource = lstSealXContainer.ToList();
                    grdSeals.DataBind();

                }
                else
                {
                    SealXContainer item = new SealXContainer();
                    lstSealXContainer.Add(item);
                    grdSeals.DataSource = lstSealXContainer;
                    grdSeals.DataBind();
                    grdSeals.Visible = true;
                    grdSeals.Rows[0].Visible = false;
                }

            }
            else
            {
                String script4;
                script4 = String.Empty;
                // A duplicate number shows the repeated-container message; any other refusal shows
                // the CannotAddEmptySeal text in the container dialog.
                if (containContainer)
                {
                    script4 = String.Format("dlgErrorTextCont('" + Resources.SupplyTrack.CannotAddRepeatedContainer + "');");
                }
                else
                {
                    script4 = String.Format("dlgErrorTextCont('" + Resources.SupplyTrack.CannotAddEmptySeal + "');");
                }

                ScriptManager.RegisterStartupScript(Page, GetType(), "showError", script4, true);
            }

        }

        protected void btnApplyContainer_Click(object sender, EventArgs e)
        {

            addNewContainer();
            dlgContainer.VisibleOnLoad = false;
        }

        /// <summary>
        /// Changing the page reloads seals through LoadTableSealsXContainer, which reads saved
        /// seals only.
        /// </summary>
        protected void grdSeals_PageIndexChanging(Object sender, GridViewPageEventArgs e)
        {
            grdSeals.PageIndex = e.NewPageIndex;
            LoadTableSealsXContainer();
        }

        /// <summary>
        /// Loads saved seals of a saved release. Each database container is matched to a grid
        /// container by its number text, and its seals take that grid row's index as
        /// RegisterContainer, so this must run after grdContainers is bound. An unsaved release, or
        /// one without seals, binds the hidden placeholder.
        /// </summary>
        protected void LoadTableSealsXContainer()
        {
            LoginInfo LI = getLoginInfo();
            int idcarRelease = -1;
            idcarRelease = Int32.Parse(idCargoRelease.Value.ToString());

            IList<Container> lstContrainerGrid = new List<Container>();

            ContainerBLL blContainer = new ContainerBLL(SupplyTrackPage.getLoginInfo());

            IList<SealXContainer> lstContrainerGridAux = new List<SealXContainer>();
            IList<SealXContainer> lstContrainerSealsGrid = new List<SealXContainer>();
            IList<Container> lstcontGridActual = new List<Container>();

            if (idcarRelease > 0)
            {
                lstContrainerGrid = blContainer.SelectContainerByIdCargoReleaseList(idcarRelease);
                lstcontGridActual = getListContainer();

                foreach (Container co in lstContrainerGrid)
                {
                    foreach (Container coAc in lstcontGridActual)
                    {
                        if (coAc.container == co.container)
                        {
                            lstContrainerSealsGrid = blContainer.SelectSealsByIdContainer(co.IdContainer);

                            if (lstContrainerSealsGrid.Count > 0)
                            {
                                foreach (SealXContainer sco in lstContrainerSealsGrid)
                                {
                                    sco.RegisterContainer = coAc.RegisterContainer;
                                    lstContrainerGridAux.Add(sco);
                                }
                            }

                        }
                    }
                }

            }

            if (lstContrainerGridAux.Count == 0)
            {
                SealXContainer item = new SealXContainer();
                lstContrainerGridAux.Add(item);
                grdSeals.DataSource = lstContrainerGridAux;
                grdSeals.DataBind();
                grdSeals.Visible = true;
                grdSeals.Rows[0].Visible = false;
                udpSeals.Update();
            }
            else
            {
                udpSeals.Update();
                grdSeals.DataSource = lstContrainerGridAux;
                grdSeals.DataBind();
                grdSeals.Visible = true;
            }

            // The height counts every loaded seal, the placeholder included.
            dlgSeals.Height = 150 + (lstContrainerGridAux.Count * 20);
        }

        /// <summary>
        /// Writes grid containers and their seals to the database. With the flag false a container
        /// is tied to the given release id, with true to a FacturaXPedimento id, as InsertUpdate
        /// does at closing. Containers with an empty number are skipped; id -1 means insert,
        /// otherwise update. Seals with the container's register take its id and are inserted when
        /// their id is -1, updated otherwise. It reads the grids, so it must run before they are
        /// cleared.
        /// </summary>
        public void ActualizarContainer(int idCargoReleaseActCont, bool idFacturaXPedimento)
        {
            LoginInfo lInfo = getLoginInfo();

            int CTOnumeros = -1;

            //obtener Contenedores grilla
            IList<Container> lstContrainerGrid = new List<Container>();

            lstContrainerGrid = getListContainer();

            ContainerBLL blContainer = new ContainerBLL(lInfo);

            //Obtener lista de sellos
            IList<SealXContainer> lstContrainerSealsGrid = new List<SealXContainer>();

            lstContrainerSealsGrid = getListSealsXContainer();

            int idRegisterGrid = -1;

            //Guardar/Actualizar grilla
            foreach (Container grC in lstContrainerGrid)
            {
                grC.Active = true;
                if (grC.container != "")
                {
                    if (!idFacturaXPedimento)
                    {
                        grC.IdCargoRelease = idCargoReleaseActCont;
                    }
                    else
                    {
                        grC.IdFacturaXPrepedimento = idCargoReleaseActCont;
                    }

                    if (grC.IdContainer == -1)
                    {
                        CTOnumeros = blContainer.Insert(grC);
                    }
                    else
                    {
                        blContainer.Update(grC);
                        CTOnumeros = grC.IdContainer;
                    }

                    //al momento de validar cuales sellos pertenecen a el.
                    idRegisterGrid = grC.RegisterContainer;

                    foreach (SealXContainer sXC in lstContrainerSealsGrid)
                    {
                        sXC.Active = true;
                        if (sXC.RegisterContainer == idRegisterGrid)
                        {
                            sXC.IdContainer = CTOnumeros;

                            if (sXC.IdSealXContainer != -1)
                            {
                                blContainer.UpdateSealXContainer(sXC);
                            }
                            else
                            {
                                blContainer.InsertSealXContainer(sXC);
                            }
                        }
                    }

                }
            }


        }

        /// <summary>
        /// Opens the container dialog with editing enabled only while btnApply is visible, so
        /// closed or read-only releases show containers without allowing changes.
        /// </summary>
        protected void btnContainer_Click(object sender, EventArgs e)
        {
            dlgContainer.VisibleOnLoad = true;
            LoadDropDownTrasportDlg();
            EnableOrDisableContainers(btnApply.Visible);
        }

        /// <summary>
        /// Changing the page reloads containers from the database, so containers not yet saved are
        /// not included.
        /// </summary>
        protected void grdContainers_PageIndexChanging(Object sender, GridViewPageEventArgs e)
        {
            grdContainers.PageIndex = e.NewPageIndex;
            LoadTableContainers();
        }

        /// <summary>
        /// Loads saved containers of a saved release and replaces each type id above zero with its
        /// catalog name, Nombre under es-MX and Name otherwise, or an empty name when the catalog
        /// entry is missing. An empty result binds the hidden placeholder. The seal dialog height
        /// is then set from the container count.
        /// </summary>
        protected void LoadTableContainers()
        {
            LoginInfo LI = getLoginInfo();
            int idcarRelease = -1;
            idcarRelease = Int32.Parse(this.idCargoRelease.Value.ToString());

            ContainerBLL blContainer = new ContainerBLL(SupplyTrackPage.getLoginInfo());

            IList<Container> lstContrainerGridAux = new List<Container>();
            if (idcarRelease > 0)
                lstContrainerGridAux = blContainer.SelectContainerByIdCargoReleaseList(idcarRelease);

            //asignar nombre unitario
            int IdCatalogSelect = -1;
            String culture = Session["culture"].ToString();

            CatalogoBLL blCatalogo = new CatalogoBLL(LI);

            foreach (Container item in lstContrainerGridAux)
            {
                IdCatalogSelect = item.IdContainerType.GetValueOrDefault(-1);

                if (IdCatalogSelect > 0)
                {
                    
                    Catalogo nuevoCatalogo = new Catalogo();
                    nuevoCatalogo = blCatalogo.SelectCatalogoEquipmentByIdCatalogo(IdCatalogSelect);

                    if (nuevoCatalogo != null)
                    {
                        if (culture == "es-MX")
                        {
                            item.Nombre = nuevoCatalogo.Nombre;
                        }
                        else
                        {
                            item.Nombre = nuevoCatalogo.Name;
                        }
                    }
                    else
                    {
                        item.Nombre = "";
                    }
                }
            }

            if (lstContrainerGridAux.Count == 0)
            {
                Container item = new Container();
                lstContrainerGridAux.Add(item);
                grdContainers.DataSource = lstContrainerGridAux;
                grdContainers.DataBind();
                grdContainers.Visible = true;
                grdContainers.Rows[0].Visible = false;
            }
            else
            {
                grdContainers.DataSource = null;
                grdContainers.DataSource = lstContrainerGridAux;
                grdContainers.DataBind();
                grdContainers.Visible = true;
            }
            dlgSeals.Height = 150 + (lstContrainerGridAux.Count * 20);
        }

        /// <summary>
        /// Rebinds both grids to a single hidden placeholder, discarding their content; Apply calls
        /// it after saving and before reloading from the database.
        /// </summary>
        public void BorrarDatosGridContainersGridSeals()
        {
            IList<Container> lstContrainerGridAux = new List<Container>();
            Container item = new Container();

            lstContrainerGridAux.Add(item);
            grdContainers.DataSource = lstContrainerGridAux;
            grdContainers.DataBind();
            grdContainers.Rows[0].Visible = false;


            IList<SealXContainer> lstContrainerSealsGridAux = new List<SealXContainer>();
            SealXContainer item2 = new SealXContainer();

            lstContrainerSealsGridAux.Add(item2);
            grdSeals.DataSource = lstContrainerSealsGridAux;
            grdSeals.DataBind();
            grdSeals.Rows[0].Visible = false;

        }

        /// <summary>
        /// Enables or disables every add, apply, edit and delete button in the container and seal
        /// dialogs; the footer lookups are guarded because FooterRow is null until the grid renders
        /// a footer.
        /// </summary>
        public void EnableOrDisableContainers(bool condicion)
        {
            if (grdContainers.FooterRow != null)
            {
                Button btnAddContainers =
                    (Button)grdContainers.FooterRow.FindControl("btnAddContainers");
                btnAddContainers.Enabled = condicion;
            }

            btnApplyContainer.Enabled = condicion;

            foreach (GridViewRow gRow in grdContainers.Rows)
            {
                if (gRow.RowType == DataControlRowType.DataRow)
                {
                    Button btnEdit = gRow.FindControl("btnEditContainer") as Button;
                    if (btnEdit != null)
                    {
                        btnEdit.Enabled = condicion;
                    }

                    Button btnDelete = gRow.FindControl("btnDeleteContainers") as Button;
                    if (btnDelete != null)
                    {
                        btnDelete.Enabled = condicion;
                    }
                }
            }

            if (grdSeals.FooterRow != null)
            {
                Button btnAddSeal =
                    (Button)grdSeals.FooterRow.FindControl("btnAddSeal");
                btnAddSeal.Enabled = condicion;
                btnApplySeal.Enabled = condicion;

                foreach (GridViewRow gRow in grdSeals.Rows)
                {
                    if (gRow.RowType == DataControlRowType.DataRow)
                    {
                        Button btnDelete = gRow.FindControl("btnDeleteSeal") as Button;
                        if (btnDelete != null)
                        {
                            btnDelete.Enabled = condicion;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Makes sure the invoice has a FacturaXPedimento record and copies the grid containers and
        /// seals to it. An existing record is loaded by invoice id, otherwise a new one is
        /// inserted. IdRegimen and IdAduana are set to -1, the carrier to the invoice's carrier or
        /// -1, and the transport identifier is taken from txtTransportID.
        /// </summary>
        public void InsertUpdate(Factura objFactura)
        {
            LoginInfo objLoginInfo = getLoginInfo();

            #region Container
            FacturaXPedimentoBLL blFactPrepedimento = new FacturaXPedimentoBLL();

            ContainerBLL blContainer = new ContainerBLL(objLoginInfo);
            Container selContainer = new Container();

            FacturaXPedimento pedimento = blFactPrepedimento.SelectObjectFacturaXPedimentoByIdFactura(objFactura.IdFactura);
            bool blnInsertar = false;
            if (pedimento == null)
            {
                pedimento = new FacturaXPedimento();
                blnInsertar = true;
            }

            pedimento.IdFactura = objFactura.IdFactura;
            pedimento.IdRegimen = -1;
            pedimento.IdAduana = -1;

            if (objFactura.IdTransportista > 0)
            {
                pedimento.IdTransportista = objFactura.IdTransportista;
            }
            else
            {
                
                pedimento.IdTransportista = -1;
            }

            pedimento.IdentificadorTransporte = txtTransportID.Text;

            if (blnInsertar)
            {
                Int32 iResultInsert = blFactPrepedimento.InsertFacturaXPedimentoF(pedimento);
                // Containers are copied only when the insert returned a positive id.
                if (iResultInsert > 0)
                {
                    selContainer.IdFacturaXPrepedimento = iResultInsert;
                    selContainer.Active = true;

                    ActualizarContainer(iResultInsert, true);
                }
            }
            else
            {
                // An existing record is updated and receives the containers when its id is
                // positive.
                blFactPrepedimento.UpdateCamposFacturaXPedimento(pedimento);
                if (pedimento.IdFacturaXPrepedimento > 0)
                {
                    ActualizarContainer(pedimento.IdFacturaXPrepedimento, true);
                }
            }
            #endregion Container            
        }

        #endregion
    }
}
