/*
 * Drives one yard reception screen: it records arriving equipment lines taken from packing lists,
 * the transport units that brought them, and the site, guard-house and condition data, then saves,
 * notifies, marks units out and closes. Page_Load checks roles, sets culture and texts, and on
 * first load picks one of three entries from the query string: no-packing-list mode, an existing
 * reception by id, or a new reception for a location. Hidden fields carry state between postbacks,
 * and IdReception stays -1 until the first save. Click handlers write through the BLL classes and
 * then reload the grids, whose row-bound handlers fill per-row lists and markers.
 */
#region namespaces
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Resources;
using System.Threading;
using System.Globalization;
using System.Reflection;
using System.Configuration;
using System.Collections.Generic;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.WEB.Scripts;
using SupplyTrack.WEB.UserControls;
using Brimelor.Shared;
using Brimelor.Shared.Enums;
using WebControlsEx;
using System.Data;

#endregion

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddYMSReception : SupplyTrackPage
    {
        /// <summary>
        /// Localized string source. Page_Load builds it on every request before any handler runs.
        /// loadGrdEquipmentReceived and loadDataReception build it again from the same AppStrings
        /// setting before they read strings.
        /// </summary>
        protected ResourceManager LocRM;

        #region protected properties

        /// <summary>
        /// Checks role code 1060 for the current login on each access, through a new SecurityBLL
        /// each time. Page_Load combines it with the received flag to decide whether Apply is
        /// shown.
        /// </summary>
        protected bool CanApply
        {
            get
            {
                return new SecurityBLL(getLoginInfo()).IsInRole("1060");
            }
        }

        #endregion

        #region protected override methods
        /// <summary>
        /// The master page must be chosen in PreInit, the last point at which ASP.NET accepts a
        /// MasterPageFile change. MasterType=pop selects the popup master and any other value
        /// selects the default one. With no MasterType, the master declared in the markup stays.
        /// </summary>
        protected override void OnPreInit(EventArgs e)
        {
            if (Request.QueryString["MasterType"] != null)
            {
                String MasterType = Request.QueryString["MasterType"];

                switch (MasterType)
                {
                    case "pop":
                        this.MasterPageFile = "~/web/masters/pop_MasterDefault.Master";
                        break;
                    default:
                        this.MasterPageFile = "~/web/masters/MasterDefault.Master";
                        break;
                }
            }

            base.OnPreInit(e);
        }
        #endregion

        #region public methods
        #region Page_Load method
        /// <summary>
        /// Runs on every request before the click handlers, so whatever it sets is in place when a
        /// handler runs: role-based visibility, culture, LocRM, grid headers and button states.
        /// First-load setup sits in the IsPostBack block, while the custom getIdYMSLocation
        /// postback and the received/closed button rules run every time. Only
        /// SupplyTrackValidationException is caught and shown; other exceptions leave the method.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                Script scriptKeys = new Script();
                LoginInfo loginInfo = getLoginInfo();
                SecurityBLL securityBLL = new SecurityBLL(loginInfo);

                // Users without role 1059 are sent away. Response.Redirect with one argument ends
                // the response, so nothing below runs for them.
                if (!securityBLL.IsInRole("1059"))
                    Response.Redirect("~/formas/noacceso.aspx?OcultarMenu=1");

                // Visibility of Apply and Delete is assigned again further down from the received
                // flag, so those later assignments decide what renders. The warehouse button keeps
                // this role-based value unless no-packing-list mode hides it.
                btnApply.Visible = securityBLL.IsInRole("1060");
                btnDelete.Visible = securityBLL.IsInRole("1061");
                btnReceiveInWMS.Visible = securityBLL.IsInRole("859");

                // CreateSpecificCulture turns a neutral culture code into a specific culture, so
                // dates and numbers, such as the current-date text below, format for the user. The
                // UI culture drives resource lookups.
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(loginInfo.Culture);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(loginInfo.Culture);
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
                Page.Title = LocRM.GetString("YMSRecepcion");

                // Labels keep their text in view state, so both message labels are cleared on each
                // request and only errors from this request show.
                lblExceptions.Text = string.Empty;
                lblHeaderMessages.Text = string.Empty;

                // Header texts are set on every request. Indices 1 to 13 must match the column
                // order in the markup, and Apply and Delete read cell contents by these same
                // positions.
                grdEquipmentReceive.Columns[1].HeaderText = Resources.SupplyTrack.Exception;
                grdEquipmentReceive.Columns[2].HeaderText = LocRM.GetString("Transporte");
                grdEquipmentReceive.Columns[3].HeaderText = LocRM.GetString("Transportista");
                grdEquipmentReceive.Columns[4].HeaderText = Resources.SupplyTrack.TransportDocument;
                grdEquipmentReceive.Columns[5].HeaderText = Resources.SupplyTrack.BLMasterNumber;
                grdEquipmentReceive.Columns[6].HeaderText = LocRM.GetString("ETA");
                grdEquipmentReceive.Columns[7].HeaderText = Resources.SupplyTrack.EquipmentNumber;
                grdEquipmentReceive.Columns[8].HeaderText = LocRM.GetString("TipoEquipo");
                grdEquipmentReceive.Columns[9].HeaderText = LocRM.GetString("Marca");
                grdEquipmentReceive.Columns[10].HeaderText = LocRM.GetString("NumeroSerie#");
                grdEquipmentReceive.Columns[11].HeaderText = LocRM.GetString("Recibio");
                grdEquipmentReceive.Columns[12].HeaderText = LocRM.GetString("YMSLocation");
                grdEquipmentReceive.Columns[13].HeaderText = LocRM.GetString("Eliminar");

                if (!Page.IsPostBack)
                {
                    // Initial state for a fresh page: no pending packing lists, and -1 for both
                    // location and reception, meaning none chosen and nothing saved. Received
                    // starts at 0, and Page_Load treats any ClosedYMS value other than "1" as
                    // open.
                    hdnPendingEquipments.Value = string.Empty;
                    IdLocation.Value = IdReception.Value = "-1";

                    ReceivedWMS.Value = "0";
                    ClosedYMS.Value = "0;";

                    lblEquipmentYMS.Text = LocRM.GetString("EquipmentYMS");
                    lblEquipmentReceived.Text = LocRM.GetString("EquiposRecibidos");
                    
                    lblTitle.InnerHtml = LocRM.GetString("YMSRecepcion");
                    lblEntity.Text = LocRM.GetString("Entidad") + ":";
                    lblIdYMSReception.Text = LocRM.GetString("YMSRecepcion") + ":";
                    lblCompanyName.Text = LocRM.GetString("RazonSocial") + ":";
                    lblLocation.Text = LocRM.GetString("NumeroUbicacion") + ":";
                    lblType.Text = LocRM.GetString("Tipo") + ":";
                    lblAdress.Text = LocRM.GetString("Domicilio") + ":";
                    lblCity.Text = LocRM.GetString("Ciudad") + "/" + LocRM.GetString("CP") + ":";
                    lblState.Text = LocRM.GetString("Estado") + ":";
                    lblCountry.Text = LocRM.GetString("Pais") + ":";
                    lblReceived.Text = LocRM.GetString("RecibirPor") + ":";
                    lblSend.Text = LocRM.GetString("EnviarA") + ":";
                    lblComments.Text = LocRM.GetString("Observaciones") + ":";
                    btnApply.Text = LocRM.GetString("Aplicar");
                    btnDelete.Text = LocRM.GetString("Eliminar");
                    btnCloseYMS.Text = Resources.SupplyTrack.Close;
                    btnReceiveInWMS.Text = LocRM.GetString("RecepcionAlmacen");
                    lblGuardHouse.Text = LocRM.GetString("Caseta") + ":";
                    lblCurrentDate.Text = LocRM.GetString("FechaActual") + ":";
                    lblDriverName.Text = LocRM.GetString("NombreConductor") + ":";
                    lblCondition.Text = LocRM.GetString("Condicion") + ":";
                    btnAddTransport.Text = LocRM.GetString("AddTransport");
                    btnDeleteTransport.Text = LocRM.GetString("DeleteTransport");
                    btnDeleteBeforeReception.Text = LocRM.GetString("DeleteTransport");
                    btnApplyEquipmentOut.Text = LocRM.GetString("ApplyEquipmentOut");
                    btnSearchEquipments.Value = LocRM.GetString("BuscaEquiposTransito");

                    // Each required-field validator displays an empty warning block and puts the
                    // localized required-field text in its tooltip.
                    rfvGuardHouse.ErrorMessage = "<div class='MensajeAdvertencia'></div>";
                    rfvGuardHouse.ToolTip = LocRM.GetString("infoRequerido");
                    rfvDriverName.ErrorMessage = "<div class='MensajeAdvertencia'></div>";
                    rfvDriverName.ToolTip = LocRM.GetString("infoRequerido");
                    RequiredFieldValidatorReceiver.ErrorMessage = "<div class='MensajeAdvertencia'></div>";
                    RequiredFieldValidatorReceiver.ToolTip = LocRM.GetString("infoRequerido");

                    grdTransportYMS.Columns[1].HeaderText = LocRM.GetString("TipoEquipo");
                    grdTransportYMS.Columns[2].HeaderText = LocRM.GetString("Identificador");
                    grdTransportYMS.Columns[3].HeaderText = LocRM.GetString("Loaded");
                    grdTransportYMS.Columns[4].HeaderText = LocRM.GetString("Out");
                    grdTransportYMS.Columns[5].HeaderText = LocRM.GetString("DateOut");
                    grdTransportYMS.Columns[6].HeaderText = LocRM.GetString("Eliminar");

                    // The current date and a 24-hour start time are captured once, on first load;
                    // postbacks do not refresh them.
                    txtCurrentDate.Text = DateTime.Now.ToString(Resources.SupplyTrack.DateTimeFormat12);
                    hfInitialTime.Value = DateTime.Now.ToString(Resources.SupplyTrack.ShortTimeFormat24);
                    
                    
                    // First entry: receiving with no equipment and no reception id. The transport
                    // grid is bound to an empty list and the form switches to the no-packing-list
                    // layout. IdLocation stays -1 until the user picks a location, so the location
                    // block below is skipped.
                    if (Request.QueryString["receiveWithoutEquipment"] != null && 
                        Request.QueryString["receiveWithoutEquipment"].ToString() == "true" && 
                        Request.QueryString["idreception"] == null)
                    {
                        var yMSInOut = new List<YMSInOut>();

                        grdTransportYMS.DataSource = yMSInOut;
                        grdTransportYMS.DataBind();

                        setFormReceptionWithoutPackingList();
                    }
                    else if (Request.QueryString["idreception"] != null)
                    {
                        IdReception.Value = Request.QueryString["idreception"].ToString();

                        if (int.Parse(IdReception.Value) > 0)
                        {
                            loadDataReception();
                            loadGrdEquipmentReceived();
                            loadGrdTransportYMSReception();
                        }
                    }
                    else
                    {
                        // Third entry: a new reception for a location given as idLocation. The
                        // warehouse button stays disabled until Apply saves. Without idLocation
                        // the method returns here, which skips the rest of first-load setup as
                        // well as the postback dispatch and button rules below.
                        IdReception.Value = "-1";
                        btnReceiveInWMS.Enabled = false;

                        if (Request.QueryString["idLocation"] != null)
                        {
                            IdLocation.Value = Request.QueryString["idlocation"].ToString();

                            var userFinder = new UserFinder();
                            userFinder.Login = Session["Login"].ToString();

                            var userBLL = new UserBLL(loginInfo);
                            var users = userBLL.Select(userFinder);

                            // The guard-house list depends on the location, so it is filled with
                            // the location id and the user's culture. Fill receives Description as
                            // the text field, IdCatalog as the value field, and two localized
                            // texts.
                            var catalogFinder = new CatalogFinder();
                            catalogFinder.IdLocation = int.Parse(IdLocation.Value);
                            catalogFinder.Culture = loginInfo.Culture;

                            var catGuardHouseBLL = new CatGuardHouseBLL(loginInfo);
                            var catGuardHouses = catGuardHouseBLL.Select(catalogFinder);

                            cmbGuardHouse.Fill(
                                    catGuardHouses,
                                    "Description",
                                    "IdCatalog",
                                    LocRM.GetString("AllItemsCmb"),
                                    LocRM.GetString("NoHayRegistros"));
                        }
                        else
                            return;
                    }

                    // Runs for entries that produced a location. It shows the location's address
                    // data, stores its time limit in hfTimeLimit and loads the transport grid for
                    // the current reception id.
                    if (IdLocation.Value != "-1" && IdLocation.Value != string.Empty)
                    {
                        setLocationInfo(int.Parse(IdLocation.Value));
                        loadGrdTransportYMSReception();
                    }

                    // Chooses the transport buttons from IdReception. This is the only call, so
                    // later postbacks keep whatever it set.
                    ShowEquipmentButtons();

                    // The search popup's script is registered once, on first load. Its arguments
                    // carry btnValidateAddEquipment's UniqueID joined with the location id and the
                    // IdTransportDocument query value (-1 when absent), plus the client id of
                    // hdnPendingEquipments. btnValidateAddEquipment_Click later reads the chosen
                    // packing lists from the postback event argument.
                    if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchEquipmentsInTransit"))
                        ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchEquipmentsInTransit", scriptKeys.OpenPopUpWindow(
                            "OpenWindowSearchEquipmentsInTransit",
                          "Pop_SearchEquipmentsInTransit.aspx",
                            btnValidateAddEquipment.UniqueID + "&IdLocation=" + IdLocation.Value + "&IdTransportDocument=" + (Request.QueryString["IdTransportDocument"] ?? "-1"),
                            hdnPendingEquipments.ClientID,
                            1200,
                            604),
                            true);

                    // Wires the search button to the function registered above, so the function
                    // name must match the name given there.
                    btnSearchEquipments.Attributes.Add("onclick", "OpenWindowSearchEquipmentsInTransit()");

                    // The client time-limit check runs only when setLocationInfo stored a non-zero
                    // limit and the reception id is greater than 1, so new receptions (-1) never
                    // trigger it. Example: a limit of 17:30 on reception 42 registers
                    // TimeLimitCheck(), while a limit of 00:00 does not.
                    if (hfTimeLimit.Value != "" && hfTimeLimit.Value != "00:00" && int.Parse(IdReception.Value) > 1)
                        ScriptManager.RegisterStartupScript(udpAddYMSReception, this.GetType(), "compara", "TimeLimitCheck();", true);

                    // The time-zone control gets the company and the location. In no-packing-list
                    // mode the location is still -1 at this point.
                    tzcDate.idCompany = loginInfo.IdCompany;
                    tzcDate.idSecondaryLocation = int.Parse(IdLocation.Value);

                    // Only the third entry reaches here with both parameters absent. Its location
                    // came from the query string, so the location text box and its lookup buttons
                    // are disabled.
                    if (Request.QueryString["receiveWithoutEquipment"] == null && Request.QueryString["idreception"] == null)
                    {
                        txtUbicacion.Enabled = false;
                        btnValUbicacion.Enabled = false;
                        btnUbicacionEmb.Disabled = true;
                    }
                }

                // Custom postback dispatch on the event-target value. getIdYMSLocation carries the
                // chosen location id as the event argument. It is trimmed and parsed, then used to
                // refresh the location data, the transport grid and the guard-house list. This
                // runs on every postback, before any button handler.
                if (Request.Params[postEventSourceID] != null)
                {
                    switch (Request.Params[postEventSourceID])
                    {
                        case "getIdYMSLocation":
                            IdLocation.Value = Request.Params[postEventArgumentID].ToString().Trim();
                            setLocationInfo(int.Parse(IdLocation.Value));
                            loadGrdTransportYMSReception();

                            fillCmbGuardHouse(int.Parse(IdLocation.Value));

                            break;
                    }
                }

                // On postbacks the grid rows come from view state, so this reflects the last
                // binding. Handlers that rebind later in the request set this row's visibility
                // again themselves.
                trEquipmentReceived.Visible = (grdEquipmentReceive.Rows.Count > 0);

                // Received and closed come from hidden fields that loadDataReception fills with 1
                // or 0. Received hides the editing buttons; closed leaves them visible but
                // disabled. Example: for a user who may apply, a saved reception that is closed
                // but not received shows Apply, Delete and Close greyed out.
                var received = false;
                var closed = (ClosedYMS.Value == "1");

                if (ReceivedWMS.Value != string.Empty)
                {
                    received = ReceivedWMS.Value == "1";
                }

                btnSearchEquipments.Visible = !received;

                btnApply.Visible = !received && CanApply;
                btnDelete.Visible = !received;
                // Close is offered only for a saved reception, meaning IdReception differs from -1
                // or the query id is above 0. A new page with IdReception -1 and no query id hides
                // it.
                btnCloseYMS.Visible = !received && (IdReception.Value != "-1" || (Request.QueryString["idreception"] != null && int.Parse(Request.QueryString["idreception"].ToString()) > 0));

                btnSearchEquipments.Disabled = closed;

                btnApply.Enabled = !closed;
                btnDelete.Enabled = !closed;
                btnCloseYMS.Enabled = !closed;

                // Manual notification needs a saved reception. The CSS class switches between the
                // enabled and disabled look.
                btnSendNotification.Visible = IdReception.Value != "-1";
                btnSendNotification.CssClass = IdReception.Value != "-1" ? Resources.SupplyTrack.ButtonSendNotificationClass : Resources.SupplyTrack.ButtonSendNotificationDisabledClass;


                // For a reception opened by id, the reception is read again on each request. The
                // notify button is hidden unless the trimmed current login equals the reception's
                // login exactly, case included.
                if (Request.QueryString["idreception"] != null)
                {
                    var login = getLoginInfo();
                    var entity = new YMSReception();
                    var finder = new YMSReceptionFinder();
                    var bllyms = new YMSReceptionBLL(getLoginInfo());
                    finder.IdYMSReception = int.Parse(Request.QueryString["idreception"].ToString());
                    entity = bllyms.Select(finder.IdYMSReception);
                    if (login.Login.Trim() != entity.Login.Trim())
                        btnSendNotification.Visible = false;
                }

            }
            catch (SupplyTrackValidationException ex)
            {
                // Validation errors from any step above become a display message, and the rest of
                // the method after the failing step does not run.
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        #endregion
        #endregion

        #region private methods
        /// <summary>
        /// Switches to the no-packing-list layout through CSS display rather than Visible, so the
        /// hidden rows are still rendered and exist on the client. The warehouse button gets both
        /// Visible false and display none. Called from the first entry and from loadDataReception
        /// for receptions saved without packing lists.
        /// </summary>
        private void setFormReceptionWithoutPackingList()
        {
            trReceiveWithoutPackingList.Style.Add(HtmlTextWriterStyle.Display, "table-row");
            trBtnSearchEquipments.Style.Add(HtmlTextWriterStyle.Display, "none");
            trEquipmentReceived.Style.Add(HtmlTextWriterStyle.Display, "none");
            btnReceiveInWMS.Visible = false;
            btnReceiveInWMS.Style.Add(HtmlTextWriterStyle.Display, "none");
        }

        /// <summary>
        /// Rebinds the guard-house list for a location, with the same arguments as the inline fills
        /// in Page_Load and loadDataReception. It reads LocRM, which Page_Load has already set
        /// before any caller runs.
        /// </summary>
        private void fillCmbGuardHouse(int idLocation)
        {
            LoginInfo loginInfo = getLoginInfo();

            var catalogFinder = new CatalogFinder();
            catalogFinder.IdLocation = idLocation;
            catalogFinder.Culture = loginInfo.Culture;

            var catGuardHouseBLL = new CatGuardHouseBLL(loginInfo);
            var catGuardHouses = catGuardHouseBLL.Select(catalogFinder);

            cmbGuardHouse.Fill(
                    catGuardHouses,
                    "Description",
                    "IdCatalog",
                    LocRM.GetString("AllItemsCmb"),
                    LocRM.GetString("NoHayRegistros"));
        }

        /// <summary>
        /// Copies the first matching location's data into the header labels and hidden fields; an
        /// empty result makes the [0] index fail. The time limit is stored as 24-hour HH:mm, so
        /// 5:30 PM becomes 17:30, and Page_Load treats 00:00 as no limit.
        /// </summary>
        private void setLocationInfo(int idLocation)
        {
            LoginInfo loginInfo = getLoginInfo();

            var ubicacionFinder = new UbicacionFinder();
            ubicacionFinder.IdUbicacion = idLocation;
            ubicacionFinder.Culture = loginInfo.Culture;

            var ubicacionBLL = new UbicacionBLL(loginInfo);
            var ubicaciones = ubicacionBLL.Select(ubicacionFinder);

            lblEntityData.Text = ubicaciones[0].NumeroEntidad;
            lblCompanyNameData.Text = ubicaciones[0].RazonSocial;
            hdnIdUbicacion.Value = idLocation.ToString();
            txtUbicacion.Text = ubicaciones[0].NumeroUbicacion;
            lblTypeData.Text = ubicaciones[0].TipoUbicacion;
            lblAdressData.Text = ubicaciones[0].Domicilio;
            lblCityData.Text = ubicaciones[0].Ciudad + "/" + ubicaciones[0].CP;
            lblStateData.Text = ubicaciones[0].Estado;
            lblCountryData.Text = ubicaciones[0].Pais;
            string time = ubicaciones[0].TimeLimit.Hour.ToString("00") + ":" + ubicaciones[0].TimeLimit.Minute.ToString("00");
            hfTimeLimit.Value = ubicaciones[0].TimeLimit.ToString("HH:mm");
        }

        /// <summary>
        /// Rebuilds the equipment grid from the saved reception plus the pending packing lists
        /// chosen in the popup. When Select finds no reception but packing lists are pending, lines
        /// are read straight from those packing lists. Each line is marked Valid only if its
        /// packing list has no temporary invoice. RowDataBound turns that flag into hdnValid, which
        /// Apply checks before saving a line.
        /// </summary>
        protected void loadGrdEquipmentReceived()
        {

            LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

            trEquipmentReceived.Visible = true;


            LoginInfo loginInfo = getLoginInfo();

            try
            {
                var ymsReceptionBLL = new YMSReceptionBLL(loginInfo);
                IList<YMSReceptionDetail> details = null;
                // Dashes in the pending list become commas for this call, so 12-15 is passed as
                // 12,15. The fallback finder below receives the field unchanged.
                YMSReception entity = ymsReceptionBLL.Select(int.Parse(this.IdReception.Value), this.hdnPendingEquipments.Value.Replace('-',','));

                if (entity != null)
                    details = entity.Details;
                else if (hdnPendingEquipments.Value != string.Empty)
                {
                	var ymsReceptionDetailFinder = new YMSReceptionDetailFinder();
                	ymsReceptionDetailFinder.IncludePackingListIds = true;
                	ymsReceptionDetailFinder.PackingListIds = hdnPendingEquipments.Value;
                	ymsReceptionDetailFinder.OnlyPackingLists = true;

                	var ymsReceptionDetailBLL = new YMSReceptionDetailBLL(loginInfo);

                    details = ymsReceptionDetailBLL.Select(ymsReceptionDetailFinder);
                }

                var packingListBLL = new PackingListBLL(loginInfo);
                IList<YMSReceptionDetail> details2 = null;

                if (details != null)
                {
                    // One HasTemporaryInvoice call is made per line. Example: lines for packing
                    // lists 7 and 8, where only 8 has a temporary invoice, get Valid true and
                    // false.
                    foreach (var detail in details)
                    {
                        detail.Valid = (!packingListBLL.HasTemporaryInvoice(detail.IdPackingList));
                    }
                }

                // Binding raises grdEquipmentReceive_RowDataBound for each line and
                // grdEquipmentReceive_DataBound once. A null or empty source hides the section.
                grdEquipmentReceive.DataSource = details;
                grdEquipmentReceive.DataBind();

                if (details == null || details.Count == 0)
                    trEquipmentReceived.Visible = false;
                

            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        #region Botones New,Consult

        /// <summary>
        /// Both navigation buttons leave the page with endResponse true, so unsaved input is
        /// dropped.
        /// </summary>
        protected void btnNew_Click(object sender, EventArgs e)
        {
            Response.Redirect("Pag_YMSReceptionPending.aspx", true);
        }

        protected void btnConsult_Click(object sender, EventArgs e)
        {
            Response.Redirect("Pag_SearchYMSReception.aspx", true);
        }
        #endregion Botones New, Consult
        #endregion Consulta el registro actual y lo muestra en pantalla
        /// <summary>
        /// Reloads the equipment grid from the current hidden state and shows any validation error
        /// in the label.
        /// </summary>
        protected void btnHidden_Click(object sender, EventArgs e)
        {
            try
            {
                loadGrdEquipmentReceived();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Loads the saved header by IdReception and sets IdLocation, ReceivedWMS and ClosedYMS,
        /// which Page_Load reads for its button rules. The guard-house list is refilled before the
        /// saved guard house is selected, because that value must be among the items. A reception
        /// without a date makes Date.Value throw InvalidOperationException.
        /// </summary>
        protected void loadDataReception()
        {
            LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
            LoginInfo loginInfo = getLoginInfo();
            var bll = new YMSReceptionBLL(loginInfo);

            try
            {
                var finder = new YMSReceptionFinder();
                finder.IdYMSReception = int.Parse(IdReception.Value);

                IList<YMSReception> list = bll.Select(finder);

                IdLocation.Value = list[0].IdLocation.ToString();
                ReceivedWMS.Value = (list[0].WMSReceived) ? "1" : "0";
                ClosedYMS.Value = (list[0].Closed) ? "1" : "0";

                var catalogFinder = new CatalogFinder();
                catalogFinder.IdLocation = int.Parse(IdLocation.Value);
                catalogFinder.Culture = loginInfo.Culture;

                var catGuardHouseBLL = new CatGuardHouseBLL(loginInfo);
                var catGuardHouses = catGuardHouseBLL.Select(catalogFinder);

                cmbGuardHouse.Fill(
                        catGuardHouses,
                        "Description",
                        "IdCatalog",
                        LocRM.GetString("AllItemsCmb"),
                        LocRM.GetString("NoHayRegistros"));

                
                lblIdYMSReceptionData.Text = list[0].IdYMSReception.ToString();
                tzcDate.CompanyDateTime = list[0].Date.Value;
                tzcDate.idCompany = loginInfo.IdCompany;
                tzcDate.idSecondaryLocation = int.Parse(IdLocation.Value);
                txtSend.Text = list[0].SendTo;
                txtComments.Text = list[0].Remarks;
                cmbGuardHouse.SelectedValue = list[0].IdCatGuardHouse.ToString();
                txtDriverName.Text = list[0].DriverName;
                txtReceivedData.Text = list[0].Receiver;

                // Good condition gets the normal comment style, while bad condition marks comments
                // as required, matching Apply, which rejects a bad condition with empty comments.
                // Example: Condition false checks rdbBad and sets the RequiredField class.
                if (list[0].Condition)
                {
                    rdbGood.Checked = true;
                    txtComments.CssClass = "textarea";
                }
                else
                {
                    rdbBad.Checked = true;
                    txtComments.CssClass = "RequiredField";
                }

                var userFinder = new UserFinder();
                userFinder.Login = list[0].Login;
                var userBLL = new UserBLL(loginInfo);
                var users = userBLL.Select(userFinder);

                
                
                // Receptions saved without packing lists reopen in the layout they were created
                // with.
                if (!list[0].ReceptionWithPackingList)
                    setFormReceptionWithoutPackingList();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        #region Aplicar los cambios hechos al registro
        /// <summary>
        /// Saves the reception in order: it checks the validators and the bad-condition comment,
        /// gathers unsaved equipment lines, then inserts or updates the header. After that it
        /// inserts transport rows, reloads, and sends a notification when new lines were saved.
        /// Lines whose packing list has a temporary invoice are skipped and reported by an alert
        /// after the save.
        /// </summary>
        protected void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                bool red = false;

                if (!IsValid)
                    return;

                // validate returns true when comments are empty, so a bad condition without a
                // comment stops here with its message shown.
                if (rdbBad.Checked)
                    if (validate())
                        return;

                LoginInfo loginInfo = getLoginInfo();

                string op = string.Empty;
                var list = new List<YMSReceptionDetail>();

                foreach (GridViewRow gRow in grdEquipmentReceive.Rows)
                {
                    var lblIdYMSReceptionDetail = gRow.FindControl("lblIdYMSReceptionDetail") as Label;

                    // Only unsaved lines (detail id -1) are sent; saved lines are left as they
                    // are.
                    if (lblIdYMSReceptionDetail.Text == "-1")
                    {
                        var detail = new YMSReceptionDetail();
                        var item = (YMSReceptionDetail)gRow.DataItem;

                        // A yard location is required for every unsaved line. The first line
                        // without one (value 0 or below) aborts the whole save with the 1BLL143
                        // message and a grid reload, even if earlier lines were complete.
                        detail.IdYMSLocation = int.Parse(((WebControlsEx.DropDownListEx)gRow.FindControl("ddlYMSLocation")).SelectedValue);
                        if (detail.IdYMSLocation > 0)
                        {
                            detail.IdPackingList = int.Parse((gRow.FindControl("lblIdPackingList") as Label).Text);
                            // Cells are read by position: 2, 3, 4, 7 and 8 are the transport,
                            // carrier, transport document, equipment number and equipment type
                            // columns headed in Page_Load. Reordering columns changes what gets
                            // saved.
                            detail.TransportType = gRow.Cells[2].Text;
                            detail.TransportSupplier = gRow.Cells[3].Text;
                            detail.TrackingNumber = gRow.Cells[4].Text;
                            detail.EquipmentNumber = gRow.Cells[7].Text;
                            detail.EquipmentDescription = gRow.Cells[8].Text;
                            detail.Brand = (gRow.FindControl("txtBrand") as TextBox).Text;
                            detail.SerialNumber = (gRow.FindControl("txtSerialNumber") as TextBox).Text;
                            detail.IdBLMaster = int.Parse((gRow.FindControl("lblIdBLMaster") as Label).Text);

                            // hdnValid is 1 when RowDataBound found no temporary invoice. Other
                            // lines are left out and set the red flag that triggers the alert.
                            if ((gRow.FindControl("hdnValid") as HiddenField).Value == "1")
                                list.Add(detail);
                            else
                                red = true;
                        }
                        else
                        {
                            lblHeaderMessages.Text = LocRM.GetString("1BLL143");
                            lblExceptions.Text = LocRM.GetString("1BLL143");
                            loadGrdEquipmentReceived();
                            return;
                        }
                    }
                }

                // Company and login come from session, and location and reception id come from
                // hidden fields. IdReception -1 here means a new reception.
                var ymsReception = new YMSReception();
                ymsReception.Date = tzcDate.CompanyDateTime;
                ymsReception.IdLocation = int.Parse(IdLocation.Value);
                ymsReception.IdCompany = int.Parse(Session["IdCompania"].ToString());
                ymsReception.Login = Session["Login"].ToString();
                ymsReception.SendTo = txtSend.Text.Trim();
                ymsReception.Remarks = txtComments.Text.Trim();
                ymsReception.Details = list;
                ymsReception.IdYMSReception = int.Parse(IdReception.Value);
                ymsReception.DriverName = txtDriverName.Text.Trim();
                ymsReception.Receiver = txtReceivedData.Text;

                if (rdbGood.Checked)
                    ymsReception.Condition = true;
                else
                    ymsReception.Condition = false;

                // The guard house is set only when the list has a selected value.
                if (cmbGuardHouse.SelectedValue != null)
                    ymsReception.IdCatGuardHouse = int.Parse(cmbGuardHouse.SelectedValue);

                YMSReceptionBLL ymsReceptionBLL = new YMSReceptionBLL(loginInfo);

                try
                {
                    int idYMSReceptionTmp;
                    // An id above 0 updates the existing reception with op Modificar. Otherwise
                    // Insert returns the new id, which replaces -1 in IdReception, with op
                    // Generar. The op text is passed on to the notification.
                    if (int.Parse(IdReception.Value) > 0)
                    {
                        ymsReceptionBLL.Update(ymsReception);
                        op = "Modificar";
                    }
                    else
                    {
                        idYMSReceptionTmp = ymsReceptionBLL.Insert(ymsReception);
                        IdReception.Value = idYMSReceptionTmp.ToString();
                        op = "Generar";
                    }
                    // Once the reception is saved, pending packing lists are cleared because they
                    // are now stored as lines, and the warehouse button is enabled.
                    if (IdReception.Value != "-1" && !string.IsNullOrEmpty(IdReception.Value))
                    {
                        btnReceiveInWMS.Enabled = true;
                        hdnPendingEquipments.Value = string.Empty;
                    }

                    var ymsInOutBLL = new YMSInOutBLL(loginInfo);
                    var ymsInOutDetailsBLL = new YMSInOutDetailsBLL(loginInfo);
                    var grdTransportDetails = new GridView();

                    YMSInOut ymsInOut;

                    int idYMSInOutTmp;
                    // Every transport grid row becomes a new YMSInOut for this reception, with
                    // DateIn now and Out false. IdEquipment is assigned only when a type other
                    // than -1 is chosen. The insert runs whenever IdEquipment is not -1 at that
                    // point.
                    foreach (GridViewRow gRow in grdTransportYMS.Rows)
                    {
                        ymsInOut = new YMSInOut();
                        ymsInOut.IdYMSReception = int.Parse(IdReception.Value);

                        var ddlTypeTransport = (DropDownList)gRow.Cells[1].FindControl("ddlTypeTransport");

                        if (ddlTypeTransport.SelectedValue != "-1")
                        {
                            ymsInOut.IdEquipment = int.Parse(ddlTypeTransport.SelectedValue);
                        }
                        if (ymsInOut.IdEquipment != -1 || ymsInOut.IdEquipment == null)
                        {
                            ymsInOut.Identifier = (gRow.Cells[2].FindControl("txtTransportIdentifier") as TextBox).Text;
                            if ((gRow.Cells[3].FindControl("chkTransportLoaded") as CheckBox).Checked)
                                ymsInOut.Loaded = true;
                            else
                                ymsInOut.Loaded = false;
                            ymsInOut.DateIn = DateTime.Now;
                            ymsInOut.Out = false;

                            idYMSInOutTmp = ymsInOutBLL.Insert(ymsInOut);

                            ymsInOut.IdYMSInOut = idYMSInOutTmp;
                        }
                    }

                    // Reloads header data after the save so ReceivedWMS, ClosedYMS and the guard
                    // house reflect the stored record.
                    loadDataReception();

                    // A notification goes out only when this save included new lines. On a true
                    // result, a non-empty MessageExeption is shown, with CorreosExeption appended
                    // when present; otherwise an alert confirms the send.
                    if (list.Count > 0)
                    {
                        if (ymsReceptionBLL.EnviarNotificacion(op, int.Parse(IdReception.Value), Session["Login"].ToString(),
                            Server.MapPath("~/Recursos/Plantillas/NotificacionRecepcionYMS.xslt"), loginInfo.Culture, loginInfo.IdCompany, ConfigurationSettings.AppSettings["DirSitio"]))
                        {

                            if (ymsReceptionBLL.MessageExeption != string.Empty)
                            {
                                if (ymsReceptionBLL.CorreosExeption == string.Empty)
                                    lblExceptions.Text = ymsReceptionBLL.MessageExeption;
                                else
                                    lblExceptions.Text = ymsReceptionBLL.MessageExeption + ymsReceptionBLL.CorreosExeption;
                            }
                            else
                                ScriptManager.RegisterStartupScript(udpAddYMSReception, this.GetType(), Resources.SupplyTrack.NotificationSent, "alert('" + Resources.SupplyTrack.NotificationSent + "');", true);
                        
                        }
                    }

                    // red means at least one line was skipped for a temporary invoice, and the
                    // alert tells the user after the rest was saved.
                    if (red)
                    {
                        ScriptManager.RegisterStartupScript(udpAddYMSReception, this.GetType(), Resources.SupplyTrack.TemporaryNotReceived, "alert('" + Resources.SupplyTrack.TemporaryNotReceived + "');", true);
                    }

                    btnSendNotification.Visible = IdReception.Value != "-1";
                    btnSendNotification.CssClass = IdReception.Value != "-1" ? Resources.SupplyTrack.ButtonSendNotificationClass : Resources.SupplyTrack.ButtonSendNotificationDisabledClass;


                }
                catch (SupplyTrackValidationException ex)
                {
                    lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                }

                // Runs even when the inner save failed, so Close follows whatever IdReception
                // holds now.
                btnCloseYMS.Visible = IdReception.Value != "-1";

                // Reloads both grids so saved lines show their new ids and read-only layout, and
                // stored transport rows replace the edited ones.
                loadGrdEquipmentReceived();
                loadGrdTransportYMSReception();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Removes one packing list id from the comma-separated pending list. Example: 12,15,20
        /// with 15 gives 12,20. Only the first equal entry is removed, and an id not in the list
        /// leaves the value unchanged.
        /// </summary>
        private void deletePendingEquipment(string idPackingList)
        {
            var pendingEquipments = new List<string>(this.hdnPendingEquipments.Value.Split(','));

            pendingEquipments.Remove(idPackingList);

            hdnPendingEquipments.Value = string.Join(",", pendingEquipments.ToArray());
        }

        #endregion
        #region Funcion que Elimina un registro
        /// <summary>
        /// Deletes checked lines. Unsaved ones are only dropped from the pending list; saved ones
        /// are deleted through the BLL. Each saved delete has its own catch, so one failure shows
        /// its message and the loop goes on. The grid is reloaded at the end.
        /// </summary>
        protected void btnDelete_Click(object sender, EventArgs e)
        {

            try
            {
                LoginInfo loginInfo = getLoginInfo();

                var list = new List<YMSReceptionDetail>();

                if (grdEquipmentReceive.Rows != null)
                {
                    foreach (GridViewRow row in grdEquipmentReceive.Rows)
                    {
                        if (((CheckBox)row.FindControl("chkDelete")).Checked)
                        {
                            var lblIdYMSReceptionDetail = row.FindControl("lblIdYMSReceptionDetail") as Label;

                            if (lblIdYMSReceptionDetail.Text == "-1")
                            {
                                var idPackingList = (row.FindControl("lblIdPackingList") as Label).Text;

                                deletePendingEquipment(idPackingList);
                            }
                            else
                            {
                                var ymsReceptionDetailBLL = new YMSReceptionDetailBLL(loginInfo);

                                try
                                {
                                    var idBLMaster = int.Parse((row.FindControl("lblIdBLMaster") as Label).Text);

                                    // Lines tied to a BL master (id above 0) use the
                                    // three-argument delete, with the equipment number from cell
                                    // 7. Other lines are deleted by detail id only.
                                    if (idBLMaster > 0)
                                        ymsReceptionDetailBLL.Delete(idBLMaster, int.Parse(((Label)row.FindControl("lblIdYMSReceptionDetail")).Text), row.Cells[7].Text.ToString());
                                    else
                                        ymsReceptionDetailBLL.Delete(int.Parse(((Label)row.FindControl("lblIdYMSReceptionDetail")).Text));
                                }
                                catch (SupplyTrackValidationException ex)
                                {
                                    lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                                }
                            }
                        }
                    }

                    loadGrdEquipmentReceived();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }


        #endregion

        /// <summary>
        /// Returns true when comments are empty, after showing message 1BLL199 in both labels; true
        /// means the caller should stop.
        /// </summary>
        protected bool validate()
        {
            if (txtComments.Text.Trim().Length == 0)
            {
                lblHeaderMessages.Text = LocRM.GetString("1BLL199");
                lblExceptions.Text = LocRM.GetString("1BLL199");
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Walks three naming containers up from the checkbox to the grid row. It enables that
        /// row's location validator only while the box is checked, so a location is required just
        /// for checked rows.
        /// </summary>
        protected void chkReceived_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                Obout.Grid.GridRow gRow = (Obout.Grid.GridRow)((CheckBox)sender).NamingContainer.NamingContainer.NamingContainer;
                ((RequiredFieldValidator)gRow.Cells[9].FindControl("rfvYMSLocation")).Enabled = ((CheckBox)sender).Checked;
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Passes the location on to the warehouse reception page when one is known; -1 leaves the
        /// query string off.
        /// </summary>
        protected void btnReceiveInWMS_Click(object sender, EventArgs e)
        {
            try
            {
                string strRedirect = "Pag_WMSReception.aspx";

                if (IdLocation.Value != "-1")
                    strRedirect += "?IdLocation=" + IdLocation.Value;

                Response.Redirect(strRedirect, true);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// Sends a notification with op Solicitud for a saved reception; an unsaved one (-1) does
        /// nothing. Results are shown the same way as after Apply.
        /// </summary>
        protected void btnSendNotification_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo loginInfo = getLoginInfo();

                if (int.Parse(IdReception.Value) != -1)
                {
                    var bll = new YMSReceptionBLL(getLoginInfo());
                    if (bll.EnviarNotificacion("Solicitud", int.Parse(IdReception.Value), Session["Login"].ToString(),
                        Server.MapPath("~/Recursos/Plantillas/NotificacionRecepcionYMS.xslt"), loginInfo.Culture, loginInfo.IdCompany, ConfigurationSettings.AppSettings["DirSitio"]))
                    {
                        
                        if (bll.MessageExeption != string.Empty)
                        {
                            if (bll.CorreosExeption == string.Empty)
                                lblExceptions.Text = bll.MessageExeption;
                            else
                                lblExceptions.Text = bll.MessageExeption + bll.CorreosExeption;
                        }
                        else
                            ScriptManager.RegisterStartupScript(udpAddYMSReception, this.GetType(), Resources.SupplyTrack.NotificationSent, "alert('" + Resources.SupplyTrack.NotificationSent + "');", true);                        
                        
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// Postback target of the search popup, whose event argument holds the chosen packing
        /// lists. The grid reloads only when the value changed. A missing argument counts as empty,
        /// so it clears a non-empty pending list and reloads.
        /// </summary>
        protected void btnValidateAddEquipment_Click(object sender, EventArgs e)
        {
            try
            {
                string packingLists = Request.Params[postEventArgumentID] ?? string.Empty;

                if (hdnPendingEquipments.Value != packingLists)
                {
                    hdnPendingEquipments.Value = packingLists;
                    loadGrdEquipmentReceived();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Per-line setup. Unsaved lines (id 0 or below) show editable brand, serial and location
        /// inputs, and each gets its own list of receivable yard locations for the current
        /// location, with one query per line. They also get a pending or cannot-receive text and
        /// hdnValid 1 or 0, which Apply reads. Saved lines hide the inputs and keep the labels.
        /// </summary>
        protected void grdEquipmentReceive_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                LoginInfo loginInfo = getLoginInfo();

                if (e.Row.RowType == DataControlRowType.DataRow && e.Row.RowIndex != -1)
                {
                    var item = e.Row.DataItem as YMSReceptionDetail;
                    if (item.IdYMSReceptionDetail <= 0)
                    {
                        ((HtmlTableRow)e.Row.FindControl("trLblBrand")).Visible = false;
                        ((HtmlTableRow)e.Row.FindControl("trLblSerialNumber")).Visible = false;
                        ((HtmlTableRow)e.Row.FindControl("trLblYMSLocation")).Visible = false;

                        var ddlYMSLocation = (WebControlsEx.DropDownListEx)e.Row.FindControl("ddlYMSLocation");

                        var ymsLocationBLL = new YMSLocationBLL(getLoginInfo());
                        var ymsLocationFinder = new YMSLocationFinder();
                        ymsLocationFinder.IdLocation = int.Parse(IdLocation.Value);
                        ymsLocationFinder.CanReceive = true;

                        var ymsLocations = ymsLocationBLL.Select(ymsLocationFinder);

                        ddlYMSLocation.Fill(ymsLocations, "STCode", "IdYMSLocation", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));

                        ((CompareValidator)e.Row.FindControl("cmvYMSLocation")).ErrorMessage = "<div class='MensajeAdvertencia'/>";
                        ((CompareValidator)e.Row.FindControl("cmvYMSLocation")).ToolTip = LocRM.GetString("infoRequerido");


                        if (item.Valid)
                        {
                            ((Label)e.Row.FindControl("lblPending")).Text = LocRM.GetString("PendienteRecibir");
                            ((Label)e.Row.FindControl("lblPending")).Visible = true;
                            ((HtmlGenericControl)e.Row.FindControl("divLink")).Visible = false;
                            ((HiddenField)e.Row.FindControl("hdnValid")).Value = "1";
                        }
                        else
                        {
                            ((Label)e.Row.FindControl("lblPending")).Text = Resources.SupplyTrack.CantReceiveTemporary;
                            ((Label)e.Row.FindControl("lblPending")).Visible = true;
                            ((HtmlGenericControl)e.Row.FindControl("divLink")).Visible = false;
                            ((HiddenField)e.Row.FindControl("hdnValid")).Value = "0";
                        }


                        // For a new reception with no driver typed, the driver is taken from the
                        // first bound line with a non-blank driver. A typed name is never
                        // overwritten.
                        if ((IdReception.Value == string.Empty || IdReception.Value == "-1") && txtDriverName.Text.Trim() == string.Empty)
                        {
                            txtDriverName.Text = item.Driver;
                        }
                    }
                    else
                    {
                        ((HtmlTableRow)e.Row.FindControl("trTxtBrand")).Visible = false;
                        ((HtmlTableRow)e.Row.FindControl("trTxtSerialNumber")).Visible = false;
                        ((HtmlTableRow)e.Row.FindControl("trDdlYMSLocation")).Visible = false;
                    }

                    // Exception marker levels: 0 when the line has no exceptions, 1 when it has
                    // any, and 2 as soon as one is critical, at which point the loop stops.
                    // Example: three exceptions with the second critical give 2. The control shows
                    // the first exception's id either way.
                    var exceptionRiskLevel = 0;
                    var exceptionTrack = new ExceptionTrack();
                    var exceptionTrackFinder = new ExceptionTrackFinder();
                    var exceptionTrackBLL = new ExceptionTrackBLL(getLoginInfo());

                    IList<ExceptionTrack> exceptionTrackList = new List<ExceptionTrack>();

                    exceptionTrackList = exceptionTrackBLL.GetMilestoneException(DocumentGeneralType.YMSReception,
                                                        item.IdYMSReceptionDetail, 0);

                    if (exceptionTrackList.Count > 0)
                    {
                        foreach (var itemCls in exceptionTrackList)
                        {
                            exceptionRiskLevel = 1;
                            if (itemCls.Critico)
                            {
                                exceptionRiskLevel = 2;
                                break;
                            }
                        }

                        ManualException manualException = e.Row.FindControl("exception") as ManualException;
                        manualException.HideLabel = true;
                        manualException.IdException = exceptionTrackList[0].IdException;
                        manualException.DocType = DocumentGeneralType.YMSReception.ToString();
                        manualException.IdDocument = item.IdYMSReceptionDetail;
                        manualException.Hide = false;
                        
                        if (exceptionRiskLevel == 2)
                            manualException.MarkExceptionCritical = true;
                        else if(exceptionRiskLevel == 1)
                            manualException.MarkException = true;
                    }
                }


                
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Runs once after binding. If every row has a positive detail id (all lines saved, or no
        /// rows at all), the header location row is hidden; otherwise the header's bulk location
        /// list is filled with receivable yard locations. A row whose id label fails to parse
        /// counts as unsaved, and nothing happens when the grid has no header row.
        /// </summary>
        protected void grdEquipmentReceive_DataBound(object sender, EventArgs e)
        {
            var isOldYMS = true;

            foreach (GridViewRow gRow in grdEquipmentReceive.Rows)
            {
                var lblIdYMSReceptionDetail = gRow.FindControl("lblIdYMSReceptionDetail") as Label;
                int idYMSReceptionDetail;

                if (!int.TryParse(lblIdYMSReceptionDetail.Text, out idYMSReceptionDetail) || idYMSReceptionDetail <= 0)
                {
                    isOldYMS = false;
                    break;
                }
            }

            if (isOldYMS && grdEquipmentReceive.HeaderRow != null)
            {
                var trDdlYMSLocation = grdEquipmentReceive.HeaderRow.FindControl("trDdlYMSLocation") as HtmlTableRow;
                trDdlYMSLocation.Visible = false;
            }
            else if(grdEquipmentReceive.HeaderRow != null)
            {
                var ddlYMSLocation = grdEquipmentReceive.HeaderRow.FindControl("ddlYMSLocationAll") as DropDownList;

                var ymsLocationBLL = new YMSLocationBLL(getLoginInfo());
                var ymsLocationFinder = new YMSLocationFinder();
                ymsLocationFinder.IdLocation = int.Parse(IdLocation.Value);
                ymsLocationFinder.CanReceive = true;

                var ymsLocations = ymsLocationBLL.Select(ymsLocationFinder);

                ddlYMSLocation.DataSource = ymsLocations;
                ddlYMSLocation.DataBind();
            }
        }

        #region Informacion de Transporte de equipo que ingresa al Patio
        #region Cargar grid
        /// <summary>
        /// Binds the transport grid for IdReception, showing stored rows as they are. With none
        /// stored, a new reception (id below 0) gets one blank YMSInOut so an entry row appears,
        /// while a saved reception gets an empty grid.
        /// </summary>
        protected void loadGrdTransportYMSReception()
        {
            LoginInfo loginInfo = getLoginInfo();

            try
            {
                var ymsInOutBLL = new YMSInOutBLL(loginInfo);
                IList<YMSInOut> entity = null;

                entity = ymsInOutBLL.SelectYMSInOut(int.Parse(IdReception.Value));

                if (entity.Count > 0)
                {
                    grdTransportYMS.DataSource = entity;
                    grdTransportYMS.DataBind();
                    var ymsInOutDetailsBLL = new YMSInOutDetailsBLL(loginInfo);

                    IList<YMSInOutDetail> details = new List<YMSInOutDetail>();
                }
                else
                {
                    if (int.Parse(IdReception.Value) < 0)
                    {
                        List<YMSInOut> lstYMSInOut = new List<YMSInOut>();
                        YMSInOut yMSInOut = new YMSInOut();
                        lstYMSInOut.Add(yMSInOut);

                        grdTransportYMS.DataSource = lstYMSInOut;
                        grdTransportYMS.DataBind();
                    }
                    else
                    {                        
                        grdTransportYMS.DataSource = entity;
                        grdTransportYMS.DataBind();
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        #endregion
        #region Cuando los datos son vinculados en el grid
        /// <summary>
        /// Fills each row's transport type list, with one query per row. Only rows bound from a
        /// YMSInOut with an id above 0 get stored values. Rows bound from the DataTable of the add
        /// and delete-before handlers are not YMSInOut, so they get defaults here and those
        /// handlers copy the values back afterwards.
        /// </summary>
        protected void grdTransportYMS_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            LoginInfo loginInfo = getLoginInfo();

            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow && e.Row.RowIndex != -1)
                {
                    YMSInOut item = e.Row.DataItem as YMSInOut;

                    DropDownList ddlTypeTransport = (DropDownList)e.Row.Cells[1].FindControl("ddlTypeTransport");

                    var bll = new EquipmentBLL(loginInfo);
                    IList<Equipment> equcipment = bll.SelectTransportType(loginInfo.Culture);
                    ddlTypeTransport.DataSource = equcipment;
                    ddlTypeTransport.DataBind();

                    TextBox txtTransportIdentifier = (TextBox)e.Row.Cells[2].FindControl("txtTransportIdentifier");

                    Label lblDateOutTransport = (Label)e.Row.Cells[5].FindControl("lblDateOutTransport");
                    lblDateOutTransport.Text = "-----";

                    Label lblIdYMSInOut = (Label)e.Row.Cells[0].FindControl("lblIdYMSInOut");

                    CheckBox chkTransportLoaded = (CheckBox)e.Row.Cells[3].FindControl("chkTransportLoaded");
                    CheckBox chkTransportOut = (CheckBox)e.Row.Cells[4].FindControl("chkTransportOut");

                    if (item != null && item.IdYMSInOut>0)
                    {
                        if (item.IdEquipment != -1 || item.IdEquipment == null)
                        {
                            ddlTypeTransport.SelectedValue = item.IdEquipment.ToString();
                        }
                        txtTransportIdentifier.Text = item.Identifier;

                        // A null Loaded counts as unchecked. Out is read through .Value, so every
                        // stored row must have Out set.
                        chkTransportLoaded.Checked = ((item.Loaded.HasValue && item.Loaded.Value) ? true : false);
                        chkTransportOut.Checked = item.Out.Value;

                        if (item.DateOut.HasValue)
                            lblDateOutTransport.Text = item.DateOut.Value.ToString(Resources.SupplyTrack.DateFormat);
                        else
                            lblDateOutTransport.Text = "-----";


                        // On a saved reception, stored rows are read-only except the Out box. That
                        // box stays editable only while the unit is still in; once out, it cannot
                        // be cleared here.
                        if (int.Parse(IdReception.Value) > 0)
                        {
                            ddlTypeTransport.Enabled = false;
                            txtTransportIdentifier.Enabled = false;
                            chkTransportLoaded.Enabled = false;
                            chkTransportOut.Enabled = !chkTransportOut.Checked;
                        }
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        #endregion
        #region Borrar registro
        /// <summary>
        /// Deletes checked rows that have a stored id. Unsaved rows (-1) are skipped and disappear
        /// anyway, because the grid reloads from stored data.
        /// </summary>
        protected void btnDeleteTransport_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo loginInfo = getLoginInfo();

                var list = new List<YMSInOut>();

                var ymsInOutBLL = new YMSInOutBLL(loginInfo);

                if (grdTransportYMS.Rows != null)
                {
                    Label lblIdYMSInOut;
                    foreach (GridViewRow row in grdTransportYMS.Rows)
                    {
                        // A table cell is not a naming container, so FindControl on any cell
                        // searches the whole row; the cell index does not limit the lookup.
                        if (((CheckBox)row.Cells[5].FindControl("chkDeleteTransport")).Checked)
                        {
                            
                            lblIdYMSInOut = (Label)row.Cells[0].FindControl("lblIdYMSInOut");

                            if (lblIdYMSInOut.Text != "-1"){
                            ymsInOutBLL.DeleteYMSInOut(int.Parse(lblIdYMSInOut.Text));
                            }
                        }
                    }
                    loadGrdTransportYMSReception();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        #endregion
        #region Actualizar campo Out
        /// <summary>
        /// Marks every row with Out checked as out now, sending only the id, Out and DateOut to
        /// Update. It then reloads so rows now out show as locked on a saved reception.
        /// </summary>
        protected void btnApplyEquipmentOut_Click(object sender, EventArgs e)
        {
            LoginInfo loginInfo = getLoginInfo();
            var ymsInOutBLL = new YMSInOutBLL(loginInfo);
            var ymsInOutDetailsBLL = new YMSInOutDetailsBLL(loginInfo);

            try
            {

                foreach (GridViewRow gRow in grdTransportYMS.Rows)
                {
                    if (((CheckBox)gRow.Cells[4].FindControl("chkTransportOut")).Checked)
                    {
                        var ymsInOut = new YMSInOut();

                        ymsInOut.IdYMSInOut = int.Parse(((Label)gRow.Cells[0].FindControl("lblIdYMSInOut")).Text);

                        ymsInOut.Out = true;
                        ymsInOut.DateOut = DateTime.Now;

                        ymsInOutBLL.Update(ymsInOut);
                    }
                }

                loadGrdTransportYMSReception();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Adds a blank transport row without saving. Current rows are copied into a DataTable,
        /// then a row is appended with id -1, no type, an empty identifier, unchecked boxes and a
        /// ---- date, and the grid is rebound. RowDataBound does not read DataRow data, so the loop
        /// after binding copies each value back into its row by index. Example: two rows become
        /// three, the third blank.
        /// </summary>
        protected void btnAddTransport_Click(object sender, EventArgs e)
        {
            LoginInfo loginInfo = getLoginInfo();
            System.Data.DataSet dsCondo = new System.Data.DataSet();
            dsCondo.Clear();
            DataTable dtGrid;
            dtGrid = new DataTable();
            dtGrid.Clear();
            dtGrid.Columns.Add("IdYMSInOut", typeof(int));
            dtGrid.Columns.Add("Type_Transport", typeof(int));
            dtGrid.Columns.Add("Identifier", typeof(string));
            dtGrid.Columns.Add("TransportLoaded", typeof(bool));
            dtGrid.Columns.Add("TransportOut", typeof(bool));
            dtGrid.Columns.Add("TransportDate", typeof(string));

            foreach (GridViewRow gRow in grdTransportYMS.Rows)
            {
                Label IdYMSIO = (Label)gRow.FindControl("lblIdYMSInOut");
                DropDownList Trans = (DropDownList)gRow.FindControl("ddlTypeTransport");
                TextBox Ident = (TextBox)gRow.FindControl("txtTransportIdentifier");
                CheckBox Loaded = (CheckBox)gRow.FindControl("chkTransportLoaded");
                CheckBox Out = (CheckBox)gRow.FindControl("chkTransportOut");
                Label Date = (Label)gRow.FindControl("lblDateOutTransport");

                DataRow dr = dtGrid.NewRow();
                dr["IdYMSInOut"] = IdYMSIO.Text;
                dr["Type_Transport"] = Trans.SelectedValue;
                dr["Identifier"] = Ident.Text;
                dr["TransportLoaded"] = Loaded.Checked;
                dr["TransportOut"] = Out.Checked;
                dr["TransportDate"] = Date.Text;
                dtGrid.Rows.Add(dr);
            }

            DataRow drNew = dtGrid.NewRow();
            drNew["IdYMSInOut"] = "-1";
            drNew["Identifier"] = string.Empty;
            drNew["TransportLoaded"] = false;
            drNew["TransportOut"] = false;
            drNew["TransportDate"] = "----";
            dtGrid.Rows.Add(drNew);

            dsCondo.Tables.Add(dtGrid);

            grdTransportYMS.DataSource = dtGrid;
            grdTransportYMS.DataBind();

            var ymsInOutDetailsBLL = new YMSInOutBLL(loginInfo);
            IList<YMSInOut> entity = ymsInOutDetailsBLL.SelectTransportType(loginInfo.Culture);

            int rowIndex;
            // Row indexes match the DataTable's row order because the grid was just bound from
            // that table.
            foreach (GridViewRow gRow in grdTransportYMS.Rows)
            {
                rowIndex = gRow.RowIndex;
                Label IdYMSIO = (Label)gRow.Cells[0].FindControl("lblIdYMSInOut");
                IdYMSIO.Text = dtGrid.Rows[rowIndex]["IdYMSInOut"].ToString();
                DropDownList Trans = (DropDownList)gRow.Cells[1].FindControl("ddlTypeTransport");
                Trans.SelectedValue = dtGrid.Rows[rowIndex]["Type_Transport"].ToString();
                TextBox Ident = (TextBox)gRow.Cells[2].FindControl("txtTransportIdentifier");
                Ident.Text = dtGrid.Rows[rowIndex]["Identifier"].ToString();
                CheckBox Loaded = (CheckBox)gRow.Cells[3].FindControl("chkTransportLoaded");
                Loaded.Checked = (Boolean.Parse(dtGrid.Rows[rowIndex]["TransportLoaded"].ToString()));
                CheckBox Out = (CheckBox)gRow.Cells[4].FindControl("chkTransportOut");
                Out.Checked = (Boolean.Parse(dtGrid.Rows[rowIndex]["TransportOut"].ToString()));
                Label Date = (Label)gRow.Cells[5].FindControl("lblDateOutTransport");
                Date.Text = dtGrid.Rows[rowIndex]["TransportDate"].ToString();

            }
        }

        /// <summary>
        /// Drops checked transport rows without touching stored data, for use before the reception
        /// is saved. It uses the same copy, rebind and restore steps as btnAddTransport_Click.
        /// Example: three rows with the second checked become two.
        /// </summary>
        protected void btnDeleteBeforeReception_Click(object sender, EventArgs e)
        {
            LoginInfo loginInfo = getLoginInfo();
            System.Data.DataSet dsCondo = new System.Data.DataSet();
            dsCondo.Clear();
            DataTable dtGrid;
            dtGrid = new DataTable();
            dtGrid.Clear();
            dtGrid.Columns.Add("IdYMSInOut", typeof(int));
            dtGrid.Columns.Add("Type_Transport", typeof(int));
            dtGrid.Columns.Add("Identifier", typeof(string));
            dtGrid.Columns.Add("TransportLoaded", typeof(bool));
            dtGrid.Columns.Add("TransportOut", typeof(bool));
            dtGrid.Columns.Add("TransportDate", typeof(string));

            foreach (GridViewRow gRow in grdTransportYMS.Rows)
            {
                Label IdYMSIO = (Label)gRow.FindControl("lblIdYMSInOut");
                DropDownList Trans = (DropDownList)gRow.FindControl("ddlTypeTransport");
                TextBox Ident = (TextBox)gRow.FindControl("txtTransportIdentifier");
                CheckBox Loaded = (CheckBox)gRow.FindControl("chkTransportLoaded");
                CheckBox Out = (CheckBox)gRow.FindControl("chkTransportOut");
                Label Date = (Label)gRow.FindControl("lblDateOutTransport");
                CheckBox Del = (CheckBox)gRow.FindControl("chkDeleteTransport");

                if (!Del.Checked)
                {
                    DataRow dr = dtGrid.NewRow();
                    dr["IdYMSInOut"] = IdYMSIO.Text;
                    dr["Type_Transport"] = Trans.SelectedValue;
                    dr["Identifier"] = Ident.Text;
                    dr["TransportLoaded"] = Loaded.Checked;
                    dr["TransportOut"] = Out.Checked;
                    dr["TransportDate"] = Date.Text;
                    dtGrid.Rows.Add(dr);
                }
            }

            dsCondo.Tables.Add(dtGrid);

            grdTransportYMS.DataSource = dtGrid;
            grdTransportYMS.DataBind();

            var ymsInOutDetailsBLL = new YMSInOutBLL(loginInfo);
            IList<YMSInOut> entity = ymsInOutDetailsBLL.SelectTransportType(loginInfo.Culture);

            int dr1;
            foreach (GridViewRow gRow in grdTransportYMS.Rows)
            {
                dr1 = gRow.RowIndex;
                Label IdYMSIO = (Label)gRow.Cells[0].FindControl("lblIdYMSInOut");
                IdYMSIO.Text = dtGrid.Rows[dr1]["IdYMSInOut"].ToString();
                DropDownList Trans = (DropDownList)gRow.Cells[1].FindControl("ddlTypeTransport");
                Trans.SelectedValue = dtGrid.Rows[dr1]["Type_Transport"].ToString();
                TextBox Ident = (TextBox)gRow.Cells[2].FindControl("txtTransportIdentifier");
                Ident.Text = dtGrid.Rows[dr1]["Identifier"].ToString();
                CheckBox Loaded = (CheckBox)gRow.Cells[3].FindControl("chkTransportLoaded");
                Loaded.Checked = (Boolean.Parse(dtGrid.Rows[dr1]["TransportLoaded"].ToString()));
                CheckBox Out = (CheckBox)gRow.Cells[4].FindControl("chkTransportOut");
                Out.Checked = (Boolean.Parse(dtGrid.Rows[dr1]["TransportOut"].ToString()));
                Label Date = (Label)gRow.Cells[5].FindControl("lblDateOutTransport");
                Date.Text = dtGrid.Rows[dr1]["TransportDate"].ToString();

            }
        }
        #endregion
        #endregion
        #region Codigos pertenecientes a la recepcion sin listado de empaque

        /// <summary>
        /// Saves a reception with no equipment lines and ReceptionWithPackingList false. A saved
        /// reception is updated; a new one is inserted and IdReception takes its id. Unlike Apply,
        /// the notification is sent every time, and Out is taken from each row's checkbox.
        /// </summary>
        protected void btnReceiveWithoutPackingList_OnClick(object sender, EventArgs e)
        {
            LoginInfo loginInfo = getLoginInfo();
            var ymsReception = new YMSReception();

            var ymsReceptionBLL = new YMSReceptionBLL(loginInfo);

            var list = new List<YMSReceptionDetail>();

            var ymsInOutBLL = new YMSInOutBLL(loginInfo);
            var ymsInOutDetailsBLL = new YMSInOutDetailsBLL(loginInfo);

            string op = string.Empty;

            ymsReception.Date = tzcDate.CompanyDateTime;
            ymsReception.IdLocation = int.Parse(IdLocation.Value);
            ymsReception.IdCompany = int.Parse(Session["IdCompania"].ToString());
            ymsReception.Login = Session["Login"].ToString();
            ymsReception.SendTo = txtSend.Text.Trim();
            ymsReception.Remarks = txtComments.Text.Trim();
            ymsReception.Details = list;
            ymsReception.IdYMSReception = int.Parse(IdReception.Value);
            ymsReception.DriverName = txtDriverName.Text.Trim();
            ymsReception.Receiver = txtReceivedData.Text;
            ymsReception.ReceptionWithPackingList = false;


            if (rdbGood.Checked)
                ymsReception.Condition = true;
            else
                ymsReception.Condition = false;

            if (cmbGuardHouse.SelectedValue != null)
                ymsReception.IdCatGuardHouse = int.Parse(cmbGuardHouse.SelectedValue);

            try
            {
                int idYMSReceptionTmp;
                if (int.Parse(IdReception.Value) > 0)
                {
                    ymsReceptionBLL.Update(ymsReception);
                    op = "Modificar";

                    // All stored transport rows are removed before the loop re-inserts every grid
                    // row, so rows left in the grid are kept and rows removed from it are gone.
                    ymsInOutBLL.DeleteYMSInOutByReceptionYMS(int.Parse(IdReception.Value));
                }
                else
                {
                    idYMSReceptionTmp = ymsReceptionBLL.Insert(ymsReception);
                    IdReception.Value = idYMSReceptionTmp.ToString();
                    op = "Generar";                                        
                }
                
                YMSInOut ymsInOut;
                int idYMSInOutTmp;

                foreach (GridViewRow gRow in grdTransportYMS.Rows)
                {
                    ymsInOut = new YMSInOut();
                    ymsInOut.IdYMSReception = int.Parse(IdReception.Value);
                    
                    // The row's type is assigned here when the fresh YMSInOut passes this test. A
                    // row left with IdEquipment -1 is not inserted.
                    if (ymsInOut.IdEquipment != -1 || ymsInOut.IdEquipment == null)
                    {
                        ymsInOut.IdEquipment = int.Parse(((DropDownList)gRow.Cells[1].FindControl("ddlTypeTransport")).SelectedValue);
                    }
                    if (ymsInOut.IdEquipment != -1 || ymsInOut.IdEquipment == null)
                    {
                        ymsInOut.Identifier = (gRow.Cells[2].FindControl("txtTransportIdentifier") as TextBox).Text;
                        if ((gRow.Cells[3].FindControl("chkTransportLoaded") as CheckBox).Checked)
                            ymsInOut.Loaded = true;
                        else
                            ymsInOut.Loaded = false;
                        ymsInOut.DateIn = DateTime.Now;
                        if ((gRow.FindControl("chkTransportOut") as CheckBox).Checked)
                            ymsInOut.Out = true;
                        else
                            ymsInOut.Out = false;
                        idYMSInOutTmp = ymsInOutBLL.Insert(ymsInOut);
                        ymsInOut.IdYMSInOut = idYMSInOutTmp;
                    }                    
                }
               
                // Reloads the grids and then the header, so flags and layout match the stored
                // record before the notification is sent.
                loadGrdEquipmentReceived();
                loadGrdTransportYMSReception();
                loadDataReception();
                if (ymsReceptionBLL.EnviarNotificacion(op, int.Parse(IdReception.Value), Session["Login"].ToString(),
                    Server.MapPath("~/Recursos/Plantillas/NotificacionRecepcionYMS.xslt"), loginInfo.Culture, loginInfo.IdCompany, ConfigurationSettings.AppSettings["DirSitio"]))
                {

                    if (ymsReceptionBLL.MessageExeption != string.Empty)
                    {
                        if (ymsReceptionBLL.CorreosExeption == string.Empty)
                            lblExceptions.Text = ymsReceptionBLL.MessageExeption;
                        else
                            lblExceptions.Text = ymsReceptionBLL.MessageExeption + ymsReceptionBLL.CorreosExeption;
                    }
                    else
                        ScriptManager.RegisterStartupScript(udpAddYMSReception, this.GetType(), Resources.SupplyTrack.NotificationSent, "alert('" + Resources.SupplyTrack.NotificationSent + "');", true);
                
                }
                
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
            
            
        }

        #endregion
        #region Informacion de Ubicación
        /// <summary>
        /// Looks up a typed location number among the YMS locations the user may use within the
        /// session's entity, passing only the first two letters of the culture (es-MX becomes es).
        /// The first match becomes IdLocation and refreshes the location data, transport grid and
        /// guard houses. No match clears the text box.
        /// </summary>
        protected void btnValUbicacion_Click(object sender, EventArgs e)
        {
            LoginInfo loginInfo = getLoginInfo();

            var ubicacionBLL = new UbicacionBLL(loginInfo);
            var ubicacionFinder = new UbicacionFinder();
            IList<Ubicacion> entity = new List<Ubicacion>();

            ubicacionFinder.Culture = loginInfo.Culture.Substring(0, 2);
            ubicacionFinder.IdEntidad = int.Parse(Session["IdEntidad"].ToString());
            ubicacionFinder.NumeroUbicacion = txtUbicacion.Text.ToString();
            ubicacionFinder.Login = loginInfo.Login;
            entity = ubicacionBLL.SelectAvailableUserLocationsForYMS(ubicacionFinder);

            if (entity.Count > 0)
            {
                IdLocation.Value = entity[0].IdUbicacion.ToString();
                setLocationInfo(int.Parse(IdLocation.Value));
                loadGrdTransportYMSReception();

                fillCmbGuardHouse(int.Parse(IdLocation.Value));
            }
            else
            {
                txtUbicacion.Text = string.Empty;
            }
        }

        #endregion
        #region Función que muestra o oculta botones
        /// <summary>
        /// Saved receptions (id above 0) get the out and stored-delete buttons. Unsaved ones get
        /// the add and delete-before buttons, which work only on grid contents.
        /// </summary>
        private void ShowEquipmentButtons()
        {
            if (int.Parse(IdReception.Value) > 0)
            {
                btnApplyEquipmentOut.Visible = true;
                btnDeleteTransport.Visible = true;
                btnDeleteBeforeReception.Visible = false;
                btnAddTransport.Visible = false;
            }
            else
            {
                btnApplyEquipmentOut.Visible = false;
                btnDeleteTransport.Visible = false;
                btnDeleteBeforeReception.Visible = true;
                btnAddTransport.Visible = true;
            }
        }
        #endregion

        /// <summary>
        /// Closes the reception whose id comes from the query string first, otherwise from
        /// IdReception. An id of 0 or below, or an unparseable hidden value, closes nothing. After
        /// closing, the editing controls are disabled in this response.
        /// </summary>
        protected void btnCloseYMS_Click(object sender, EventArgs e)
        {
            try
            {
                var ymsBLL = new YMSReceptionBLL(getLoginInfo());

                var idYMSReception = -1;
                var tmp = 0;

                if (Request.QueryString["idreception"] != null)
                {
                    idYMSReception = int.Parse(Request.QueryString["idreception"].ToString());
                    }
                else if(int.TryParse(IdReception.Value, out tmp))
                {
                    idYMSReception = tmp;
                }

                if (idYMSReception > 0)
                {
                    ymsBLL.CloseYMSReception(idYMSReception);

                    btnSearchEquipments.Disabled = true;
                    btnApply.Enabled = false;
                    btnDelete.Enabled = false;
                    btnCloseYMS.Enabled = false;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
    }
}
