/*
 * Code-behind for a page that creates, edits, closes and deletes a warehouse withdrawal and its
 * groups of detail lines. On first load, Page_Load checks roles, sets the culture and reads
 * idWWithdrawal from the query string into a hidden field ("-1" when absent). It then loads the
 * default location and the cost centers, and loads the withdrawal when the id is positive. State
 * crosses postbacks through the hidden fields idWWithdrawal, hdnLocationNumber, hdnIdWWithdrawal
 * and hdnStatus, and through the ViewState flag PendingDetails. Grid binds set PendingDetails
 * before HideControls reads it, so binding must precede HideControls. A quantity edit runs
 * btnEdit_Click, then btnApplyDetails_Click, which fills and opens wdwApply, then
 * btnContinue_Click or btnCancelDetail_Click, and each of those rebinds the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;
using System.Resources;
using System.Reflection;
using System.Threading;
using System.Globalization;
using Resources;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.WEB.Scripts;
using WebControlsEx;
using SupplyTrack.BLL;
using System.Collections;

namespace SupplyTrack.WEB
{
    /// <summary>
    /// Pagina para crear o modificar una salida de almacén.
    /// </summary>
    public class Pag_AddWWithdrawal : SupplyTrackPage
    {
        #region controles

        /// <summary>
        /// These fields are bound by name to server controls declared in the page markup, so
        /// renaming one also requires changing the matching control ID there.
        /// </summary>
        protected ScriptManager ScriptManager1;
        /// <summary>
        /// btnCloseWWithdrawal_Click shows this control with the list of ids that CloseWWithdrawal
        /// returns, when that list is not empty.
        /// </summary>
        protected SupplyTrack.WEB.UserControls.MerchandiseRequestNotificationWindow stwMerchandiseRequest;
        /// <summary>
        /// Client script registered by btnApplyDetails_Click and btnContinue_Click opens and closes
        /// this window by its client name "wdwApply".
        /// </summary>
        protected DrameTec.Window.Window wdwApply;
        protected UpdatePanel udpApply;
        protected Label lblBLL;
        protected RadioButton rdbMissingMaterial;
        protected RadioButton rdbFullMaterial;
        /// <summary>
        /// Labels for the apply window. The ...DataM labels hold the figures for the
        /// incomplete-material option and the ...DataF labels hold those for the complete-material
        /// option. Both sets are filled together, and the radio-button handlers show only one set
        /// at a time.
        /// </summary>
        protected Label lblAmountRequired;
        protected Label lblAmountRequiredData;
        protected Label lblAmountShipped;
        protected Label lblAmountShippedDataM;
        protected Label lblAmountShippedDataF;
        protected Label lblAmountPending;
        protected Label lblAmountPendingDataM;
        protected Label lblAmountPendingDataF;
        protected Label lblAmountMissing;
        protected Label lblAmountMissingDataM;
        protected Label lblAmountMissingDataF;
        protected Label lblAmountAvailable;
        protected Label lblAmountAvailableData;
        protected Label lblAmountAvailableAfter;
        protected Label lblAmountAvailableAfterDataM;
        protected Label lblAmountAvailableAfterDataF;
        protected Label lblRemarks;
        protected TextBox txtRemarks;
        protected Button btnContinue;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnCancel;
        protected UpdatePanel udpWWithdrawal;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblTitle;
        /// <summary>
        /// Holds the id of the withdrawal across postbacks. "-1" marks a new, unsaved withdrawal.
        /// Handlers parse it with int.Parse, so it must always hold an integer.
        /// </summary>
        protected HiddenField idWWithdrawal;
        protected Button btnNew;
        protected Button btnSearch;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnPrint;
        protected Button btnSendNotification;
        protected Button btnEventManagement;
        protected Label lblEntity;
        protected Label lblEntityData;
        protected Label lblCompanyName;
        protected Label lblCompanyNameData;
        protected Label lblLocationNumber;
        protected TextBox txtLocationNumber;
        /// <summary>
        /// Holds the numeric location id, not the location number typed in txtLocationNumber.
        /// btnApply_Click and the detail handlers parse it as int, so a location must be loaded
        /// before saving.
        /// </summary>
        protected HiddenField hdnLocationNumber;
        protected Button btnLocationNumber;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnSearchLocationNumber;
        protected RequiredFieldValidator rfvLocationNumber;
        protected RequiredFieldValidator rfvLocation;
        protected Label lblType;
        protected Label lblTypeData;
        protected Label lblAddress;
        protected Label lblAddressData;
        protected Label lblCity;
        protected Label lblCityData;
        protected Label lblState;
        protected Label lblStateData;
        protected Label lblCountry;
        protected Label lblCountryData;
        protected Label lblWWithdrawalNumber;
        protected TextBox txtWWithdrawalNumber;
        protected RequiredFieldValidator rfvWWithdrawalNumber;
        protected RegularExpressionValidator revWWithdrawalNumber;
        protected SupplyTrack.WEB.UserControls.SupplyTrackTimeZoneControl stTimeZoneControl;
        protected Label lblCostCenter;
        protected WebControlsEx.DropDownListEx ddlCostCenter;
        protected Button btnValidateCostCenter;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnSearchCostCenter;
        protected Label lblCreatedBy;
        protected Label lblCreatedByData;
        protected Label lblStatus;
        protected Label lblComments;
        protected TextBox txtComments;
        protected Label lblExceptions;
        protected Button btnApply;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnAddMerchandiseWarehouse;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div1;
        protected Label lblDetails;
        protected System.Web.UI.HtmlControls.HtmlTable SecondTable;
        protected GridView grdDetailsGroup;
        protected Button btnDeleteDetail;
        protected Button btnDeleteWWithdrawal;
        protected Button btnCloseWWithdrawal;
        protected Button btnApplyDetails;
        protected Button btnCancelDetail;
        protected Button btnAddMerchandise;
        /// <summary>
        /// Holds the id of the detail line being re-quantified. btnApplyDetails_Click sets it from
        /// the button's CommandArgument, and btnContinue_Click reads it back on a later postback.
        /// </summary>
        protected HiddenField hdnIdWWithdrawal;
        protected HiddenField hdnStatus;
        protected DrameTec.Flyout2.Flyout Flyout;
        protected Panel Temp;

        #endregion

        /// <summary>
        /// Rebuilt in Page_Load on every request, before any event handler runs, so every handler
        /// and grid event can read localized strings from it.
        /// </summary>
        protected ResourceManager LocRM;

        protected string status = string.Empty;

        /// <summary>
        /// HideControls stores the loaded withdrawal's StatusValue here, so the status survives
        /// postbacks in hdnStatus.
        /// </summary>
        public string Status
        {
            get { return hdnStatus.Value.ToString(); }
            set { hdnStatus.Value = value; }
        }

        /// <summary>
        /// Stored in ViewState, so it survives postbacks, and a missing entry reads as false. It is
        /// reset to false before each group-grid bind and set to true by grdDetails_RowDataBound
        /// when any detail has a positive pending quantity. HideControls reads it to decide whether
        /// the close button is offered.
        /// </summary>
        protected bool PendingDetails
        {
            get { return (bool)(ViewState["PendingDetails"] ?? false); }
            set { ViewState["PendingDetails"] = value; }
        }
        #region eventos

        /// <summary>
        /// Evento del load de la página.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Only SupplyTrackValidationException is caught here. Other exceptions, such as a
            // FormatException from int.Parse, propagate out of the page.
            try
            {
                LoginInfo loginInfo = getLoginInfo();
                SecurityBLL securityBLL = new SecurityBLL(loginInfo);

                // Users without the viewing role are redirected to the no-access page. The next
                // two checks only set the initial visibility of the apply and delete buttons.
                if (!securityBLL.IsInRole("1075"))
                    Response.Redirect("~/formas/noacceso.aspx");

                btnApply.Visible = securityBLL.IsInRole("1076");
                btnDeleteWWithdrawal.Visible = securityBLL.IsInRole("1078");

                //Se coloca el lenguaje en el que debe desplegar la informacion la aplicacion.
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(loginInfo.Culture);
                // CurrentCulture controls number and date formatting, so every decimal.Parse and
                // ToString("F3") on this page follows the user's culture. With a comma-decimal
                // culture, for example, "12,500" parses as 12.5. CurrentUICulture selects the
                // resource strings.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(loginInfo.Culture);

                //Lee el recurso de Strings.
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

                // Each popup script is registered once per page under its key. The popups post
                // back through the hidden buttons btnLocationNumber and btnValidateCostCenter,
                // whose handlers read the chosen id from the postback event argument.
                Script script = new Script();

                // The "&SelectType=WWithdrawal" text is concatenated onto the button client id
                // argument that is passed to OpenPopUpWindow along with the text box id and a
                // 700x500 size.
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchLocationNumber"))
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchLocationNumber", script.OpenPopUpWindow("OpenWindowSearchLocationNumber", "Pop_SearchLocations.aspx", 
                        btnLocationNumber.ClientID + "&SelectType=WWithdrawal", 
                        txtLocationNumber.ClientID, 
                        700, 
                        500), true);

                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowCostCenter"))
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowCostCenter", script.OpenPopUpWindow("OpenWindowCostCenter", "Pop_SearchCostCenter.aspx", btnValidateCostCenter.ClientID, 700, 500), true);

                

                // Cleared on every request, so a message from an earlier postback does not stay on
                // screen after a successful action.
                lblExceptions.Text = string.Empty;

                Title = LocRM.GetString("SalidaAlmacen");
                btnCloseWWithdrawal.Text = Resources.SupplyTrack.Close;

                // Labels, texts and defaults are set only on the first load. After that, the
                // controls keep their values in ViewState across postbacks.
                if (!IsPostBack)
                {
                    // Buttons that need a saved withdrawal start hidden, including the delete
                    // button whose visibility the role check just set. loadWWithdrawal shows the
                    // print and delete buttons again when a positive id is loaded.
                    btnPrint.Visible = 
                        btnCloseWWithdrawal.Visible = 
                        btnDeleteDetail.Visible = 
                        btnDeleteWWithdrawal.Visible = 
                        btnAddMerchandiseWarehouse.Visible = false;

                    //Obtiene el valor de llave que se recibe como parámetro.
                    if (Request.QueryString["idWWithdrawal"] != null)
                        idWWithdrawal.Value = Request.QueryString["idWWithdrawal"];
                    else
                        idWWithdrawal.Value = "-1";

                    lblTitle.InnerHtml = LocRM.GetString("SalidaAlmacen");
                    lblEntity.Text = LocRM.GetString("Entidad") + ":";
                    lblCompanyName.Text = LocRM.GetString("RazonSocial") + ":";
                    lblLocationNumber.Text = LocRM.GetString("NumeroUbicacion") + ":";
                    lblType.Text = LocRM.GetString("Tipo") + ":";
                    lblAddress.Text = LocRM.GetString("Domicilio") + ":";
                    // The caption combines city and postal code, matching the "city/CP" value
                    // written into lblCityData.
                    lblCity.Text = LocRM.GetString("Ciudad") + "/" + LocRM.GetString("CP") + ":";
                    lblState.Text = LocRM.GetString("Estado") + ":";
                    lblCountry.Text = LocRM.GetString("Pais") + ":";
                    lblWWithdrawalNumber.Text = LocRM.GetString("Numero") + ":";
                    lblCreatedBy.Text = LocRM.GetString("Elaboro") + ":";
                    lblComments.Text = LocRM.GetString("Observaciones") + ":";

                    // This resource key is also one of the "Caso" values that
                    // SelectAvailableQuantity can return. In btnApplyDetails_Click, that value
                    // makes the incomplete-material option visible.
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

                    lblCostCenter.Text = LocRM.GetString("CentroCosto") + ":";

                    // Grid columns are addressed by index: column 0 holds the group id, column 3
                    // the delete controls, column 4 the details and column 6 the edit controls.
                    // Changing the column order in the markup requires updating these indexes and
                    // the Cells[n] reads in the handlers.
                    grdDetailsGroup.Columns[1].HeaderText = LocRM.GetString("Equipo");
                    grdDetailsGroup.Columns[3].HeaderText = LocRM.GetString("Eliminar");
                    grdDetailsGroup.Columns[4].HeaderText = LocRM.GetString("Detalles");
                    grdDetailsGroup.Columns[5].HeaderText = LocRM.GetString("Observaciones");
                    grdDetailsGroup.Columns[6].HeaderText = LocRM.GetString("Editar");

                    btnApply.Text = LocRM.GetString("Aplicar");
                    btnDeleteDetail.Text = LocRM.GetString("EliminarDetalle");
                    btnDeleteWWithdrawal.Text = LocRM.GetString("EliminarSalidaAlmacen");

                    btnCancel.Value = LocRM.GetString("Cancelar");
                    btnContinue.Text = LocRM.GetString("Continuar");

                    btnAddMerchandiseWarehouse.Value = LocRM.GetString("AddMerchandiseFromWarehouse");

                    //Valida el campo de la ubcacion de origen
                    rfvLocation.ToolTip = LocRM.GetString("infoRequerido");

                    //Obtiene el usuario de session, para obtener el nombre
                    UserFinder userFinder = new UserFinder();
                    // The current login is used as the only filter. lstUser[0] expects at least
                    // one matching user, and an empty list would throw.
                    userFinder.Login = loginInfo.Login;
                    

                    UserBLL userBLL = new UserBLL(loginInfo);
                    IList<User> lstUser = userBLL.Select(userFinder);
                    lblCreatedByData.Text = "<b>" + lstUser[0].Name + "</b>";

                    //Cargar la ubicacion por default
                    UbicacionBLL ubicacionBLL = new UbicacionBLL(loginInfo);
                    // When the user has a default location, it fills the location block and hides
                    // both location pickers. Otherwise an idLocation query parameter, if present,
                    // is loaded through loadLocation.
                    try
                    {
                        UbicacionFinder ubicacionFinder = new UbicacionFinder();
                        Ubicacion ubicacion = ubicacionBLL.SelectLocationDefault();
                        if (ubicacion != null)
                        {
                            hdnLocationNumber.Value = ubicacion.IdUbicacion.ToString();
                            lblEntityData.Text = ubicacion.IdUbicacion.ToString();
                            lblCompanyNameData.Text = ubicacion.RazonSocial;
                            txtLocationNumber.Text = ubicacion.NumeroUbicacion;
                            lblTypeData.Text = ubicacion.TipoUbicacion;
                            lblAddressData.Text = ubicacion.Domicilio;
                            lblCityData.Text = ubicacion.Ciudad + "/" + ubicacion.CP;
                            lblStateData.Text = ubicacion.Estado;
                            lblCountryData.Text = ubicacion.Pais;
                            btnLocationNumber.Visible = btnSearchLocationNumber.Visible = false;
                        }
                        else
                        {
                            if (Request.QueryString["idLocation"] != null)
                                loadLocation(int.Parse(Request.QueryString["idLocation"]));
                        }
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                    }

                    // The cost center list must be filled before loadWWithdrawal runs, because
                    // that method selects the saved cost center by value.
                    loadDropdownListCostCenter();

                    // Only positive ids load an existing withdrawal. "-1" or any value of 0 or
                    // less is treated as a new withdrawal.
                    if (int.Parse(idWWithdrawal.Value) > 0)
                    {
                        loadWWithdrawal();

                        //Agrega el evento para ver los memos al hacer click en el botón
                        btnEventManagement.Visible = true;
                        // Opens the event management popup for this withdrawal id in a 1000x300
                        // window.
                        btnEventManagement.Attributes.Add("onclick", "javascript:var w =window.open('Pag_EventManagement.aspx?MasterType=pop&IdWWithdrawal=" + idWWithdrawal.Value + " ',null," +
                        "'width=1000,height=300,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes')");
                    }
                    else
                    {
                        // For a new withdrawal, the time zone control uses the user's company and
                        // the idLocation query value. TryParse leaves l at 0 when the parameter is
                        // missing or not numeric, so "?idLocation=abc" gives 0.
                        stTimeZoneControl.idCompany = loginInfo.IdCompany;
                        int l;
                        int.TryParse(Request.QueryString["idLocation"], out l);
                        stTimeZoneControl.idSecondaryLocation = l;
                    }
                }

                // Runs on every request when the URL has no id. After btnApply_Click inserts a
                // withdrawal, the hidden field holds the new id, so from the next postback on the
                // delete button is enabled and the notification button is shown.
                if (Request.QueryString["idWWithdrawal"] == null)
                {
                    btnDeleteWWithdrawal.Enabled = idWWithdrawal.Value != "-1";
                    btnSendNotification.Visible = idWWithdrawal.Value != "-1";
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Evento Click para cerrar una salida de almacén.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">EventArgs.</param>
        protected void btnCloseWWithdrawal_Click(object sender, EventArgs e)
        {
            try
            {
                // Does nothing while the withdrawal is unsaved ("-1").
                if (int.Parse(idWWithdrawal.Value) != -1)
                {
                    try
                    {
                        LoginInfo loginInfo = getLoginInfo();
                        WWithdrawalBLL wWithdrawalBLL = new WWithdrawalBLL(loginInfo);
                        // CloseWWithdrawal returns a list of ids. When the list is not empty, the
                        // merchandise request window is shown with those ids and no notification
                        // is sent. When it is null or empty, the request notification is sent
                        // using the XSLT template.
                        List<int> lstDetails = wWithdrawalBLL.CloseWWithdrawal(int.Parse(idWWithdrawal.Value), loginInfo.Culture, loginInfo.Login, loginInfo.IdCompany, ConfigurationManager.AppSettings["DirSitio"]);
                        if (lstDetails != null && lstDetails.Count > 0)
                        {
                            stwMerchandiseRequest.bindAndShow(lstDetails);
                        }
                        else
                        {
                            if (wWithdrawalBLL.EnviarNotificacion("Solicitud", int.Parse(idWWithdrawal.Value), loginInfo.Login, Server.MapPath("~/Recursos/Plantillas/NotificacionWWithdrawal.xslt"), loginInfo.Culture, loginInfo.IdCompany, ConfigurationManager.AppSettings["DirSitio"]))
                            {
                                // When EnviarNotificacion returns true, MessageExeption and
                                // CorreosExeption on the same BLL instance carry any problem text.
                                // An empty MessageExeption means success and shows an alert;
                                // otherwise both texts are joined into lblExceptions. The same
                                // pattern appears in btnDeleteWWithdrawal_Click and
                                // btnSendNotification_Click.
                                if (wWithdrawalBLL.MessageExeption != string.Empty)
                                {
                                    if (wWithdrawalBLL.CorreosExeption == string.Empty)
                                        lblExceptions.Text = wWithdrawalBLL.MessageExeption;
                                    else
                                        lblExceptions.Text = wWithdrawalBLL.MessageExeption + wWithdrawalBLL.CorreosExeption;
                                }
                                else
                                    ScriptManager.RegisterStartupScript(udpWWithdrawal, this.GetType(), Resources.SupplyTrack.NotificationSent, "alert('" + Resources.SupplyTrack.NotificationSent + "');", true);
                            }
                        }
                        // Reads the withdrawal again so the buttons follow its status after
                        // closing. A status of "F" hides the add, close, apply and delete-detail
                        // controls.
                        HideControls(int.Parse(idWWithdrawal.Value));
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Evento Click para buscar la ubicación de origen.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">EventArgs.</param>
        protected void btnLocationNumber_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo loginInfo = getLoginInfo();
                UbicacionFinder ubicacionFinder = new UbicacionFinder();
                UbicacionBLL ubicacionBLL = new UbicacionBLL(loginInfo);

                // A non-empty event argument is a location id chosen in the popup; otherwise the
                // typed location number is searched within the user's company. With argument "0",
                // the finder stays empty, because only positive ids are copied into it.
                if (Request.Params[postEventArgumentID] != null && Request.Params[postEventArgumentID].Trim() != string.Empty)
                {
                    if (int.Parse(Request.Params[postEventArgumentID].Trim()) > 0)
                        ubicacionFinder.IdUbicacion = int.Parse(Request.Params[postEventArgumentID].Trim());
                }
                else
                {
                    ubicacionFinder.NumeroUbicacion = txtLocationNumber.Text.Trim();
                    ubicacionFinder.IdCompany = loginInfo.IdCompany;
                }

                // Only the first match fills the location block and the hidden location id.
                IList<Ubicacion> lstUbicaciones = ubicacionBLL.SelectLocationByUser(ubicacionFinder);

                if (lstUbicaciones.Count > 0)
                {
                    hdnLocationNumber.Value = lstUbicaciones[0].IdUbicacion.ToString();
                    lblEntityData.Text = lstUbicaciones[0].IdUbicacion.ToString();
                    lblCompanyNameData.Text = lstUbicaciones[0].RazonSocial;
                    txtLocationNumber.Text = lstUbicaciones[0].NumeroUbicacion;
                    lblTypeData.Text = lstUbicaciones[0].TipoUbicacion;
                    lblAddressData.Text = lstUbicaciones[0].Domicilio;
                    lblCityData.Text = lstUbicaciones[0].Ciudad + "/" + lstUbicaciones[0].CP;
                    lblStateData.Text = lstUbicaciones[0].Estado;
                    lblCountryData.Text = lstUbicaciones[0].Pais;
                }
                else
                {
                    // The location block keeps its previous values, and only the message is shown.
                    lblExceptions.Text = LocRM.GetString("1BLL0020");
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Evento Click para reinciar la página.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">EventArgs.</param>
        protected void btnNew_Click(object sender, EventArgs e)
        {
            // Redirecting to the bare URL drops idWWithdrawal from the query string, so Page_Load
            // starts a new withdrawal with id "-1".
            Response.Redirect("Pag_AddWWithdrawal.aspx", true);
        }

        /// <summary>
        /// Evento Click para guardar la salida de almacén.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">EventArgs.</param>
        protected void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo loginInfo = getLoginInfo();
                WWithdrawalBLL wWithdrawalBLL = new WWithdrawalBLL(loginInfo);

                WWithdrawal wWithdrawal = new WWithdrawal();

                // hdnLocationNumber must hold an integer, because an empty value makes int.Parse
                // throw before anything is saved.
                wWithdrawal.IdLocation = int.Parse(hdnLocationNumber.Value);
                wWithdrawal.Number = txtWWithdrawalNumber.Text.Trim();

                try
                {
                    // A validation error from the date control is shown, and the code below still
                    // builds and saves the withdrawal.
                    wWithdrawal.Date = stTimeZoneControl.CompanyDateTime;
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                }

                wWithdrawal.Login = loginInfo.Login;
                wWithdrawal.Remarks = txtComments.Text.Trim();
                // When no cost center is chosen, the "-1" entry added in
                // loadDropdownListCostCenter is sent as the cost center id.
                wWithdrawal.IdCostCenter = int.Parse(ddlCostCenter.SelectedValue);

                //Guarda una los cambios. (Update)
                if (int.Parse(idWWithdrawal.Value) > 0)
                {
                    wWithdrawal.IdWWithdrawal = int.Parse(idWWithdrawal.Value);
                    wWithdrawalBLL.Update(wWithdrawal);
                }
                //Guarda una nueva entidad. (Insert)
                else
                {
                    int idWWTmp = wWithdrawalBLL.Insert(wWithdrawal);
                    idWWithdrawal.Value = idWWTmp.ToString();
                    loadWWithdrawal();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Evento Click para buscar salida de almacén.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">EventArgs.</param>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            Response.Redirect("Pag_SearchWWithdrawal.aspx", true);
        }

        /// <summary>
        /// Evento RowDataBound del grid principal.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">EventArgs.</param>
        protected void grdDetailsGroup_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                // Cells[0] holds the group id. The bind code makes column 0 visible only during
                // DataBind, because a hidden bound column leaves its cells empty and int.Parse
                // would then fail here.
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    //Se trata de eliminar un Grupo que aun NO tiene detalles guardados en la BD
                    if (int.Parse(e.Row.Cells[0].Text) <= 0)
                    {
                        GridView gridTemp = (GridView)e.Row.FindControl("grdDelete");
                        GridView gridDetails = (GridView)e.Row.FindControl("grdSee");
                        GridView gridComments = (GridView)e.Row.FindControl("grdSeeComments");
                        GridView gridEdit = (GridView)e.Row.FindControl("grdEditar");

                        gridTemp.Visible = true;
                        ((CheckBox)e.Row.Cells[3].FindControl("chkDelete")).Visible = false;
                        gridDetails.Visible = true;
                        ((Button)e.Row.Cells[4].FindControl("btnSeeDetails")).Visible = false;

                        // The first column of each sub-grid is hidden for display only.
                        DataControlField header1 = (DataControlField)gridTemp.Columns[0];
                        DataControlField header2 = (DataControlField)gridDetails.Columns[0];
                        DataControlField header4 = (DataControlField)gridEdit.Columns[0];

                        header1.Visible = header2.Visible = header4.Visible = false;

                    }

                    //Se trata de eliminar un Grupo que ya tiene detalles guardados en la BD
                    if (int.Parse(e.Row.Cells[0].Text) > 0)
                    {
                        ((GridView)e.Row.Cells[3].FindControl("grdDelete")).Visible = false;
                        ((CheckBox)e.Row.Cells[3].FindControl("chkDelete")).Visible = true;
                        ((Button)e.Row.Cells[3].FindControl("btnSeeDetails")).Visible = true;
                        ((GridView)e.Row.Cells[6].FindControl("grdSee")).Visible = false;
                        ((GridView)e.Row.Cells[5].FindControl("grdSeeComments")).Visible = false;
                        ((GridView)e.Row.Cells[6].FindControl("grdEditar")).Visible = false;
                        ((Button)e.Row.Cells[3].FindControl("btnSeeDetails")).Attributes.Add("onclick", "javascript:my_window=window.open('Pop_SearchDetailsWWithdrawal.aspx?IdPackingList=" + e.Row.Cells[0].Text + "&IdWWithdrawal=" + idWWithdrawal.Value.ToString() + "',null,'width=2000,height=450,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');my_window.focus();");
                    }

                    // Cells[n].FindControl searches within the row's naming container, so the cell
                    // index does not limit which control is found. The nested detail grid hides
                    // its first column, which holds the detail id.
                    GridView grdDetail = (GridView)e.Row.Cells[2].FindControl("grdDetails");
                    grdDetail.Columns[0].Visible = false;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Evento RowDataBound del grid de editar.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">EventArgs.</param>
        protected void grdEditar_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                // Header and footer rows have RowIndex -1, so only data rows start in view mode:
                // edit shown, apply and delete hidden.
                if (e.Row.RowIndex > -1)
                {
                    ((Button)e.Row.Cells[1].FindControl("btnEdit")).Visible = true;
                    ((Button)e.Row.Cells[1].FindControl("btnApply")).Visible = false;
                    ((Button)e.Row.Cells[1].FindControl("btnDelete")).Visible = false;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Evento Click del boton Editar.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">EventArgs.</param>
        protected void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                ((GridViewRow)((Button)sender).NamingContainer).FindControl("btnDelete").Visible = true;
                ((GridViewRow)((Button)sender).NamingContainer).FindControl("btnApply").Visible = true;
                ((Button)sender).Visible = false;

                // Walks up the naming containers from the button to its edit-grid row, then to the
                // edit grid, then to the group row, and finds the nested detail grid in that group
                // row.
                GridView grdTmp = (GridView)((GridViewRow)((GridView)((GridViewRow)((Button)sender).NamingContainer).NamingContainer).NamingContainer).FindControl("grdDetails");
                foreach (GridViewRow row in grdTmp.Rows)
                {
                    // The detail row whose first cell matches the edit row's first cell switches
                    // from the quantity label to the quantity text box, and the search stops at
                    // the first match.
                    if (row.Cells[0].Text.Equals(((GridViewRow)((Button)sender).NamingContainer).Cells[0].Text))
                    {
                        row.Cells[5].FindControl("txtRequiredQuantity").Visible = true;
                        row.Cells[5].FindControl("lblRequiredQuantity").Visible = false;
                        break;
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Evento Click del botón Cancelar.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">EventArgs.</param>
        protected void btnCancelEdit_Click(object sender, EventArgs e)
        {
            try
            {
                ((GridViewRow)((Button)sender).NamingContainer).FindControl("btnEdit").Visible = this.Visible;
                ((GridViewRow)((Button)sender).NamingContainer).FindControl("btnApply").Visible = false;
                ((Button)sender).Visible = false;

                // Uses the same container walk as btnEdit_Click to return the matching detail row
                // to showing its label.
                GridView grdTmp = (GridView)((GridViewRow)((GridView)((GridViewRow)((Button)sender).NamingContainer).NamingContainer).NamingContainer).FindControl("grdDetails");
                foreach (GridViewRow row in grdTmp.Rows)
                {
                    if (row.Cells[0].Text.Equals(((GridViewRow)((Button)sender).NamingContainer).Cells[0].Text))
                    {
                        row.Cells[5].FindControl("txtRequiredQuantity").Visible = false;
                        row.Cells[5].FindControl("lblRequiredQuantity").Visible = true;
                        break;
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Evento RowDataBound del grid de comentarios.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">EventArgs.</param>
        protected void grdSeeComments_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowIndex > -1)
                {
                    // An empty or whitespace-only comment shows "--" and hides the comments
                    // button.
                    if (((Label)e.Row.FindControl("lblContentComments") as Label).Text.Trim().Equals(string.Empty))
                    {
                        (e.Row.FindControl("lblComments") as Label).Text = "--";
                        (e.Row.FindControl("lblComments") as Label).Visible = true;
                        (e.Row.FindControl("btnComments") as Button).Visible = false;
                    }
                    else
                    {
                        (e.Row.FindControl("btnComments") as Button).Attributes.Add("onmouseover", "cambia_hover(" + (e.Row.FindControl("btnComments") as Button).ClientID + "," + (e.Row.FindControl("pnlComments") as Panel).ClientID + ")");
                        (e.Row.FindControl("lblComments") as Label).Visible = false;
                        (e.Row.FindControl("btnComments") as Button).Visible = true;
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Evento Click para eliminar varios detalles de la salida de almacén.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">EventArgs.</param>
        protected void btnDeleteDetail_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo loginInfo = getLoginInfo();
                WWithdrawalBLL wWithdrawalBLL = new WWithdrawalBLL(loginInfo);
                WWithdrawalDetailsBLL wWithdrawalDetailsBLL = new WWithdrawalDetailsBLL(loginInfo);

                // This loop reads only groups with an id of 0 or less. Their grdDelete sub-grid
                // rows carry a checkbox and the detail id in the first cell.
                foreach (GridViewRow row in grdDetailsGroup.Rows)
                {
                    if (int.Parse(row.Cells[0].Text) <= 0)
                    {
                        GridView grdDelete = (GridView)row.Cells[5].FindControl("grdDelete") as GridView;
                        foreach (GridViewRow trRow in grdDelete.Rows)
                        {
                            if (((CheckBox)trRow.Cells[1].FindControl("chkDelete")).Checked)
                            {
                                // Each delete has its own try, so a failed delete does not stop
                                // the rest. When several fail, the last message is the one shown.
                                try
                                {
                                    wWithdrawalDetailsBLL.Delete(int.Parse(trRow.Cells[0].Text));
                                }
                                catch (SupplyTrackValidationException ex)
                                {
                                    lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                                }
                            }
                        }
                    }
                }
                // Rebinds from the database, so the grid, the close button and the location lock
                // reflect the remaining details.
                loadGridWWithdrawalDetail();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Evento Click para eliminar una salida de almacén.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">EventArgs.</param>
        protected void btnDeleteWWithdrawal_Click(object sender, EventArgs e)
        {
            LoginInfo loginInfo = getLoginInfo();
            WWithdrawalBLL wWithdrawalBLL = new WWithdrawalBLL(loginInfo);

            try
            {
                // The cancellation notification is sent first, while the withdrawal still exists
                // under this id. The delete follows whether or not the notification was sent.
                if (wWithdrawalBLL.EnviarNotificacion("Cancelar", int.Parse(idWWithdrawal.Value), Session["Login"].ToString(), Server.MapPath("~/Recursos/Plantillas/NotificacionWWithdrawal.xslt"), loginInfo.Culture, loginInfo.IdCompany, ConfigurationManager.AppSettings["DirSitio"]))
                {
                    if (wWithdrawalBLL.MessageExeption != string.Empty)
                    {
                        if (wWithdrawalBLL.CorreosExeption == string.Empty)
                            lblExceptions.Text = wWithdrawalBLL.MessageExeption;
                        else
                            lblExceptions.Text = wWithdrawalBLL.MessageExeption + wWithdrawalBLL.CorreosExeption;
                    }
                    else
                        ScriptManager.RegisterStartupScript(udpWWithdrawal, this.GetType(), Resources.SupplyTrack.NotificationSent, "alert('" + Resources.SupplyTrack.NotificationSent + "');", true);
                }
                // After the delete, Response.Redirect with endResponse true ends the request and
                // moves to the search page.
                wWithdrawalBLL.Delete(int.Parse(idWWithdrawal.Value));

                Response.Redirect("Pag_SearchWWithdrawal.aspx", true);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        #endregion

        #region metodos

        /// <summary>
        /// Este método limpia algunos campos de la página.
        /// </summary>
        private void cleanFields()
        {
            // Resets the page to a new-withdrawal state, and binding a null source empties the
            // group grid.
            idWWithdrawal.Value = "-1";
            lblEntityData.Text = string.Empty;
            lblCompanyNameData.Text = string.Empty;
            txtLocationNumber.Text = string.Empty;
            lblType.Text = string.Empty;
            lblAddress.Text = string.Empty;
            lblCity.Text = string.Empty;
            lblState.Text = string.Empty;
            lblCountry.Text = string.Empty;
            hdnLocationNumber.Value = string.Empty;
            txtWWithdrawalNumber.Text = string.Empty;

            //Limpia el grid
            grdDetailsGroup.DataSource = null;
            grdDetailsGroup.DataBind();
        }

        /// <summary>
        /// Método para cargar los datos de la salida de almacén.
        /// </summary>
        private void loadWWithdrawal()
        {
            LoginInfo loginInfo = getLoginInfo();
            WWithdrawalBLL wWithdrawalBLL = new WWithdrawalBLL(loginInfo);            
            WWithdrawal wWithdrawal = new WWithdrawal();

            try
            {
                // On a lookup error, the message is shown and the method returns without changing
                // the page.
                wWithdrawal = wWithdrawalBLL.Select(int.Parse(idWWithdrawal.Value));
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                return;
            }

            if (wWithdrawal != null)
            {
                txtWWithdrawalNumber.Text = wWithdrawal.Number;
                // Date is read through .Value, so a loaded withdrawal is expected to have a date.
                stTimeZoneControl.CompanyDateTime = wWithdrawal.Date.Value;
                stTimeZoneControl.idCompany = wWithdrawal.IdCompany;
                stTimeZoneControl.idSecondaryLocation = wWithdrawal.IdLocation;
                txtComments.Text = wWithdrawal.Remarks;
                // The saved cost center id must exist among the list items, which Page_Load fills
                // before calling this method.
                ddlCostCenter.SelectedValue = wWithdrawal.IdCostCenter.ToString();

                // "O" shows Open and "F" shows Closed. Any other status leaves lblStatus
                // unchanged.
                switch (wWithdrawal.StatusValue)
                {
                    case "O": lblStatus.Text = Resources.SupplyTrack.Open;
                        break;

                    case "F": lblStatus.Text = Resources.SupplyTrack.Closed;
                        break;
                }

                //Cargar la ubicación de origen
                loadLocation(wWithdrawal.IdLocation);

                // PendingDetails is cleared so the nested grid binds can set it again, and column
                // 0 is shown only while binding so the group ids reach the cells.
                PendingDetails = false;
                grdDetailsGroup.Columns[0].Visible = true;
                grdDetailsGroup.DataSource = wWithdrawal.LstWWithdrawalDetailGroup;
                grdDetailsGroup.DataBind();
                grdDetailsGroup.Columns[0].Visible = false;

                btnPrint.Visible = btnDeleteWWithdrawal.Visible = true;
                SecondTable.Visible = true;
                // The close and delete-detail buttons appear only when at least one group exists.
                // HideControls may hide the close button again for a closed status or for pending
                // details.
                btnCloseWWithdrawal.Visible = btnDeleteDetail.Visible = wWithdrawal.LstWWithdrawalDetailGroup.Count > 0;

                // Must run after the bind above, because it reads the PendingDetails value that
                // the bind just computed.
                HideControls(wWithdrawal);

                // The warehouse merchandise popup receives the current location id and withdrawal
                // id.
                btnAddMerchandiseWarehouse.Attributes.Add("onclick", "javascript:my_window=window.open('Pop_SearchMerchandiseWWithdrawal.aspx?IdLocation=" + 
                    hdnLocationNumber.Value + 
                    "&IdWWithdrawal=" + idWWithdrawal.Value.ToString() + "',null,'width=950,height=500,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');my_window.focus();");

                btnPrint.Attributes.Add("onclick", "javascript:my_window=window.open('../../Formas/ImpresionDocumentos.aspx?Tipo=WW&IdWWithdrawal=" + 
                    idWWithdrawal.Value.ToString() + 
                    "',null,'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');my_window.focus();");
                grdDetailsGroup.Visible = true;

                // The location fields are locked once the withdrawal has at least one group and
                // stay editable while it has none.
                disableLocation(wWithdrawal.LstWWithdrawalDetailGroup.Count > 0);
            }
            else
            {
                // Appends rather than replaces, so a message already in lblExceptions is kept.
                lblExceptions.Text += Resources.Errors.WWithdrawalNotFound;
            }
        }

        /// <summary>
        /// Metodo para inhabiliar la informacion de la localizacion
        /// </summary>
        /// <param name="disable">Si se inhabilita o no.</param>
        private void disableLocation(bool disable)
        {
            // The text box and the server button use Enabled, while the HTML input button uses
            // Disabled, which has the opposite sense.
            txtLocationNumber.Enabled = !disable;
            btnLocationNumber.Enabled = !disable;
            btnSearchLocationNumber.Disabled = disable;
        }

        /// <summary>
        /// Método para cargar la ubicación de origen.
        /// </summary>
        /// <param name="idLocation">Id de la ubicación de origen.</param>
        private void loadLocation(int idLocation)
        {
            LoginInfo loginInfo = getLoginInfo();
            UbicacionFinder ubicacionFinder = new UbicacionFinder();
            IList<Ubicacion> lstUbicaciones = new List<Ubicacion>();
            UbicacionBLL ubicacionBLL = new UbicacionBLL(loginInfo);

            ubicacionFinder.IdUbicacion = idLocation;

            try
            {
                // On a lookup error, the list stays empty and the location block keeps its
                // previous values.
                lstUbicaciones = ubicacionBLL.Select(ubicacionFinder);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }

            if (lstUbicaciones.Count > 0)
            {
                hdnLocationNumber.Value = lstUbicaciones[0].IdUbicacion.ToString();
                lblEntityData.Text = lstUbicaciones[0].IdUbicacion.ToString();
                lblCompanyNameData.Text = lstUbicaciones[0].RazonSocial;
                txtLocationNumber.Text = lstUbicaciones[0].NumeroUbicacion;
                lblTypeData.Text = lstUbicaciones[0].TipoUbicacion;
                lblAddressData.Text = lstUbicaciones[0].Domicilio;
                lblCityData.Text = lstUbicaciones[0].Ciudad + "/" + lstUbicaciones[0].CP;
                lblStateData.Text = lstUbicaciones[0].Estado;
                lblCountryData.Text = lstUbicaciones[0].Pais;
            }
        }

        /// <summary>
        /// Evento DataBoud del grid de detalles.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">EventArgs.</param>
        protected void grdDetails_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    // The pending quantity is parsed with the current culture. For example,
                    // "2.500" is greater than zero, so cell 6 turns red and PendingDetails becomes
                    // true, while "0.000" leaves both unchanged.
                    if (decimal.Parse(((Label)e.Row.FindControl("lblPendingQuantity")).Text) > 0)
                    {
                        e.Row.Cells[6].Style.Add(HtmlTextWriterStyle.Color, "Red");
                        PendingDetails = true;
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Evento DataBound del grid de detalles.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">EventArgs</param>
        protected void grdDetailsGroup_DataBound(object sender, EventArgs e)
        {
            try
            {
                // Enables delete-detail when the group grid has at least one row after binding.
                if ((sender as GridView).Rows.Count > 0) btnDeleteDetail.Enabled = true;
                else btnDeleteDetail.Enabled = false;
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Evento PreRender del Grid.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">EventArgs.</param>
        protected void grdDetailsGroup_PreRender(object sender, EventArgs e)
        {
            try
            {
                // Runs on every render. Controls added dynamically are not recreated on postback,
                // so the warehouse labels must be added again on each request.
                ExcecuteScripts();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Carga el control de la lista desplegabe: centro de costo
        /// </summary>
        private void loadDropdownListCostCenter()
        {
            try
            {
                LoginInfo loginInfo = getLoginInfo();
                CatCostCenterBLL catCostCenterBLL = new CatCostCenterBLL(loginInfo);
                CatalogFinder catCostCenterFinder = new CatalogFinder();
                catCostCenterFinder.Culture = loginInfo.Culture;
                
                // The "-1" entry is added to the list before Fill is called with the loaded cost
                // centers and the two placeholder texts.
                ddlCostCenter.Items.Add(new ListItem(LocRM.GetString("AllItemsCmb"), "-1"));

                IList<CatCostCenter> lstCatCostCenter = catCostCenterBLL.Select(catCostCenterFinder);

                ddlCostCenter.Fill(lstCatCostCenter, "Name", "IdCatalog", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }

            // Runs even after a lookup error, so the first item is selected when the method ends.
            ddlCostCenter.SelectedIndex = 0;
        }

        /// <summary>
        /// Evento para enviar la notificacion de la solicitud
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">EventArgs.</param>
        protected void btnSendNotification_Click(object sender, EventArgs e)
        {
            try
            {
                // Sends the request notification only for a saved withdrawal, and its result is
                // reported in the same way as in btnCloseWWithdrawal_Click.
                if (int.Parse(idWWithdrawal.Value) != -1)
                {
                    LoginInfo loginInfo = getLoginInfo();
                    WWithdrawalBLL wWithdrawalBLL = new WWithdrawalBLL(loginInfo);

                    if (wWithdrawalBLL.EnviarNotificacion("Solicitud", int.Parse(idWWithdrawal.Value), loginInfo.Login, Server.MapPath("~/Recursos/Plantillas/NotificacionWWithdrawal.xslt"), loginInfo.Culture, loginInfo.IdCompany, ConfigurationManager.AppSettings["DirSitio"]))
                    {
                        if (wWithdrawalBLL.MessageExeption != string.Empty)
                        {
                            if (wWithdrawalBLL.CorreosExeption == string.Empty)
                                lblExceptions.Text = wWithdrawalBLL.MessageExeption;
                            else
                                lblExceptions.Text = wWithdrawalBLL.MessageExeption + wWithdrawalBLL.CorreosExeption;
                        }
                        else
                            ScriptManager.RegisterStartupScript(udpWWithdrawal,
                                                                this.GetType(),
                                                                Resources.SupplyTrack.NotificationSent,
                                                                "alert('" +
                                                                Resources.SupplyTrack.NotificationSent + "');",
                                                                true);
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Validar el centro de costo
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">EventArgs.</param>
        protected void btnValidateCostCenter_Click(object sender, EventArgs e)
        {
            try
            {
                // The cost center id chosen in the popup arrives as the postback event argument,
                // and a missing argument becomes an empty string.
                string key = Request.Params[postEventArgumentID] ?? string.Empty;

                if (key != string.Empty)
                {
                    // When the id is not in the list, for example key "12" with no matching item,
                    // the list is cleared and reloaded once and the lookup is retried. If the id
                    // is still absent, the current selection is kept.
                    ListItem auxListItem = ddlCostCenter.Items.FindByValue(key);

                    if (auxListItem == null)
                    {
                        ddlCostCenter.Items.Clear();
                        loadDropdownListCostCenter();
                        auxListItem = ddlCostCenter.Items.FindByValue(key);
                    }

                    if (auxListItem != null)
                        ddlCostCenter.SelectedValue = key;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Oculta los controles que se presentan cuando se agrega una solicitud
        /// </summary>
        /// <param name="wWithdrawal">Instancia de salida de almacen</param>
        private void HideControls(WWithdrawal wWithdrawal)
        {
            // A null withdrawal changes nothing.
            if (wWithdrawal != null)
            {
                Status = wWithdrawal.StatusValue;
                // A closed withdrawal hides everything that changes it, including the grid's
                // delete column (index 3), and offers only the notification button. Any other
                // status shows the warehouse add button, hides the notification button, and shows
                // the close button only when PendingDetails is false.
                if (wWithdrawal.StatusValue == "F")
                {
                    btnAddMerchandise.Visible = false;
                    btnAddMerchandiseWarehouse.Visible = false;
                    btnCloseWWithdrawal.Visible = false;
                    btnApply.Visible = false;
                    btnSendNotification.Visible = true;
                    grdDetailsGroup.Columns[3].Visible = false;
                    btnDeleteDetail.Visible = false;
                }
                else
                {
                    btnAddMerchandiseWarehouse.Visible = true;
                    btnSendNotification.Visible = false;
                    if (PendingDetails)
                    {
                        btnCloseWWithdrawal.Visible = false;
                    }
                    else
                    {
                        btnCloseWWithdrawal.Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// Oculta los controles que se presentan cuando se agrega una solicitud
        /// </summary>
        /// <param name="idWWithdrawal">Id de la salida de almacen</param>
        private void HideControls(int idWWithdrawal)
        {
            // Reads the withdrawal by id and applies the same status rules as the overload above.
            // In the open case it leaves btnAddMerchandiseWarehouse unchanged. Ids of 0 or less do
            // nothing.
            WWithdrawalBLL wWithdrawalBLL = new WWithdrawalBLL(getLoginInfo());
            if (idWWithdrawal > 0)
            {
                WWithdrawal wWithdrawal;
                try
                {
                    wWithdrawal = wWithdrawalBLL.Select(idWWithdrawal);
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                    return;
                }
                if (wWithdrawal != null)
                {
                    Status = wWithdrawal.StatusValue;
                    if (wWithdrawal.StatusValue == "F")
                    {
                        btnAddMerchandise.Visible = false;
                        btnAddMerchandiseWarehouse.Visible = false;
                        btnCloseWWithdrawal.Visible = false;
                        btnApply.Visible = false;
                        btnSendNotification.Visible = true;
                        grdDetailsGroup.Columns[3].Visible = false;
                        btnDeleteDetail.Visible = false;
                    }
                    else
                    {
                        btnSendNotification.Visible = false;
                        btnCloseWWithdrawal.Visible = !PendingDetails;
                    }
                }
            }
        }

        /// <summary>
        /// Evento para cargar el grid de los detalles de la salida de almacén.
        /// </summary>
        private void loadGridWWithdrawalDetail()
        {
            LoginInfo loginInfo = getLoginInfo();
            WWithdrawalBLL wWithdrawalBLL = new WWithdrawalBLL(loginInfo);
            WWithdrawal wWithdrawal = new WWithdrawal();

            try
            {
                // Rebinds the groups from the database with the same sequence as loadWWithdrawal:
                // reset PendingDetails, show column 0 while binding, then apply HideControls.
                wWithdrawal = wWithdrawalBLL.Select(int.Parse(idWWithdrawal.Value));
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }

            PendingDetails = false;
            grdDetailsGroup.Columns[0].Visible = true;
            grdDetailsGroup.DataSource = wWithdrawal.LstWWithdrawalDetailGroup;
            grdDetailsGroup.DataBind();
            grdDetailsGroup.Columns[0].Visible = false;
            SecondTable.Visible = true;
            btnCloseWWithdrawal.Visible = btnDeleteDetail.Visible = wWithdrawal.LstWWithdrawalDetailGroup.Count > 0;
            disableLocation(wWithdrawal.LstWWithdrawalDetailGroup.Count > 0);

            HideControls(wWithdrawal);
        }

        /// <summary>
        /// Evento para hacer click en el boton de "Aplicar" de los detalles individualmente.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">EventArgs.</param>
        protected void btnApplyDetails_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo loginInfo = getLoginInfo();
                decimal differences = 0.0m;
                bool valid = false;
                // The clicked button's CommandArgument carries the detail id. Only a positive id
                // replaces hdnIdWWithdrawal; otherwise the stored id is used.
                if (((Button)sender).CommandArgument.Trim() != string.Empty)
                {
                    if (int.Parse(((Button)sender).CommandArgument.Trim()) > 0)
                        hdnIdWWithdrawal.Value = ((Button)sender).CommandArgument.Trim();
                }
                // Searches each group's nested detail grid for the row with that id, and stops at
                // the first match in both loops.
                foreach (GridViewRow row in grdDetailsGroup.Rows)
                {
                    GridView grdTemp = row.Cells[4].FindControl("grdDetails") as GridView;
                    foreach (GridViewRow subRow in grdTemp.Rows)
                    {
                        if (subRow.Cells[0].Text.Equals(hdnIdWWithdrawal.Value))
                        {
                            // Compares the saved quantity in the label with the typed quantity in
                            // the text box. For example, "10.000" and "12" give a difference of 2,
                            // and "12" is copied into lblAmountRequiredData.
                            decimal oldQuantity = decimal.Parse((subRow.Cells[5].FindControl("lblRequiredQuantity") as Label).Text);
                            decimal newQuantity = decimal.Parse((subRow.Cells[5].FindControl("txtRequiredQuantity") as TextBox).Text);
                            differences = newQuantity - oldQuantity;
                            if (differences != 0.0m)
                                lblAmountRequiredData.Text = ((TextBox)subRow.Cells[5].FindControl("txtRequiredQuantity")).Text;
                            valid = true;
                            break;
                        }
                    }
                    if (valid)
                    {
                        break;
                    }
                }
                // With no change in quantity, the grid is simply rebound, which leaves edit mode
                // without calling the BLL.
                if (differences != 0.0m)
                {
                    WWithdrawalDetailsBLL wWithdrawalDetailsBLL = new WWithdrawalDetailsBLL(loginInfo);
                    Ubicacion ubicacion = new Ubicacion();
                    WWithdrawalDetails wWithdrawalDetails = new WWithdrawalDetails();
                    decimal x;
                    // A value that does not parse leaves x at 0.
                    decimal.TryParse(lblAmountRequiredData.Text.Trim(), out x);
                    wWithdrawalDetails.RequiredQuantity = x;
                    wWithdrawalDetails.IdWWithdrawalDetail = int.Parse(hdnIdWWithdrawal.Value);
                    ubicacion.IdUbicacion = int.Parse(hdnLocationNumber.Value);

                    Dictionary<string, string> dict = null;
                    try
                    {
                        // The returned dictionary is read through the keys "Caso", "Inventario",
                        // "Shipped", "Pending" and "Sobrante". "Caso" is also a resource key for
                        // the message shown in lblBLL. An empty or null result only rebinds the
                        // grid.
                        dict = wWithdrawalDetailsBLL.SelectAvailableQuantity(wWithdrawalDetails, ubicacion);
                        if (dict != null && dict.Count > 0 && dict["Caso"] != null)
                        {
                            if (dict["Caso"].Equals("1BLL213"))
                                rdbMissingMaterial.Visible = true;
                            else
                                rdbMissingMaterial.Visible = false;

                            // The window opens with complete material selected, so the F figures
                            // are visible first.
                            rdbMissingMaterial.Checked = false;
                            rdbFullMaterial.Checked = true;
                            lblBLL.Text = LocRM.GetString(dict["Caso"]);
                            lblAmountAvailableData.Text = decimal.Parse(dict["Inventario"]).ToString("F3");
                            lblAmountShippedDataF.Visible =
                                lblAmountMissingDataF.Visible =
                                lblAmountPendingDataF.Visible =
                                lblAmountAvailableAfterDataF.Visible = true;

                            lblAmountShippedDataM.Visible =
                                lblAmountMissingDataM.Visible =
                                lblAmountPendingDataM.Visible =
                                lblAmountAvailableAfterDataM.Visible = false;

                            // Incomplete-material figures: ship what is already shipped plus what
                            // is available. With Inventario 5, Shipped 3, Pending 4, Sobrante 10
                            // and required 12: shipped is 3+5=8, missing is 12-8=4, pending is
                            // 4+5=9, and available after is 10-(9-4)=5.
                            lblAmountShippedDataM.Text = (decimal.Parse(dict["Shipped"]) + decimal.Parse(lblAmountAvailableData.Text)).ToString("F3");
                            lblAmountMissingDataM.Text = (decimal.Parse(lblAmountRequiredData.Text) - decimal.Parse(lblAmountShippedDataM.Text)).ToString("F3");
                            lblAmountPendingDataM.Text = (decimal.Parse(dict["Pending"]) + decimal.Parse(lblAmountAvailableData.Text)).ToString("F3");
                            lblAmountAvailableAfterDataM.Text = (decimal.Parse(dict["Sobrante"]) - (decimal.Parse(lblAmountPendingDataM.Text) - decimal.Parse(dict["Pending"]))).ToString("F3");

                            // Complete-material figures: ship the full required amount. With the
                            // same inputs: shipped is 12, missing is 0, pending is 12-3+4=13, and
                            // available after is 10-(13-4)=1.
                            lblAmountShippedDataF.Text = lblAmountRequiredData.Text;
                            lblAmountMissingDataF.Text = 0.0m.ToString("F3");
                            lblAmountPendingDataF.Text = (decimal.Parse(lblAmountShippedDataF.Text) - decimal.Parse(dict["Shipped"]) + decimal.Parse(dict["Pending"])).ToString("F3");
                            lblAmountAvailableAfterDataF.Text = (decimal.Parse(dict["Sobrante"]) - (decimal.Parse(lblAmountPendingDataF.Text) - decimal.Parse(dict["Pending"]))).ToString("F3");

                            // The script is registered on the update panel, so it runs after the
                            // partial postback and opens the apply window.
                            ScriptManager.RegisterStartupScript(
                                udpWWithdrawal,
                                this.GetType(),
                                "openWindow",
                                "wdwApply.Open();", true);
                        }
                        else
                            loadGridWWithdrawalDetail();
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                    }
                }
                else
                    loadGridWWithdrawalDetail();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Evento para cerrar la ventana de aplicar.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">EventArgs.</param>
        protected void btnCancelDetail_Click(object sender, EventArgs e)
        {
            try
            {
                // Rebinding from the database returns the edited row to view mode and drops the
                // typed quantity.
                loadGridWWithdrawalDetail();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Evento para cambiar los datos calculados en la ventana de Aplicar, cuando el usuario
        /// selecciona la opcion de "Material Incompleto".
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">EventArgs.</param>
        protected void rdbMissingMaterial_Click(object sender, EventArgs e)
        {
            // Shows the incomplete-material figures already computed in btnApplyDetails_Click,
            // with no new calculation.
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
        /// Evento para cambiar los datos calculados en la ventana de Aplicar, cuando el usuario
        /// selecciona la opcion de "Material Completo".
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">EventArgs.</param>
        protected void rdbFullMaterial_Click(object sender, EventArgs e)
        {
            // Shows the complete-material figures already computed in btnApplyDetails_Click.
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
        /// Evento para actualizar los datos del detalle y recalcular sus datos.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">EventArgs.</param>
        protected void btnContinue_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo loginInfo = getLoginInfo();
                WWithdrawalDetails wWithdrawalDetails = new WWithdrawalDetails();

                Ubicacion ubicacion = new Ubicacion();

                // Uses the detail id and required quantity that btnApplyDetails_Click left in the
                // hidden field and label, so this must follow that handler.
                wWithdrawalDetails.IdWWithdrawalDetail = int.Parse(hdnIdWWithdrawal.Value);
                wWithdrawalDetails.RequiredQuantity = decimal.Parse(lblAmountRequiredData.Text.Trim());
                wWithdrawalDetails.Remarks = txtRemarks.Text.Trim();

                ubicacion.IdUbicacion = int.Parse(hdnLocationNumber.Value);

                WWithdrawalDetailsBLL wWithdrawalDetailsBLL = new WWithdrawalDetailsBLL(loginInfo);
                try
                {
                    // rdbFullMaterial.Checked chooses between the complete and incomplete update,
                    // and the available inventory is parsed back from its F3 label.
                    wWithdrawalDetailsBLL.Update(wWithdrawalDetails, rdbFullMaterial.Checked, decimal.Parse(lblAmountAvailableData.Text.Trim()), ubicacion);
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                }
                // The grid is rebound and the window closed even when the update failed, in which
                // case the message stays in lblExceptions.
                loadGridWWithdrawalDetail();
                ScriptManager.RegisterStartupScript(udpWWithdrawal, this.GetType(), "closeWindow", "wdwApply.Close();", true);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Evento para agregar un set de mercancia en la salida de alamacén.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">EventArgs.</param>
        protected void btnAddMerchandise_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo loginInfo = getLoginInfo();
                WWithdrawalBLL wWithdrawalBLL = new WWithdrawalBLL(loginInfo);
                WWithdrawal wWithdrawal = new WWithdrawal();
                try
                {
                    // After a lookup error, wWithdrawal keeps the new empty instance created
                    // above, so the block below still runs.
                    wWithdrawal = wWithdrawalBLL.Select(int.Parse(idWWithdrawal.Value));
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                }

                if (wWithdrawal != null)
                {
                    // Uses the same rebind sequence as loadGridWWithdrawalDetail, so that
                    // PendingDetails is set before HideControls reads it.
                    PendingDetails = false;
                    grdDetailsGroup.Columns[0].Visible = true;
                    grdDetailsGroup.DataSource = wWithdrawal.LstWWithdrawalDetailGroup;
                    grdDetailsGroup.DataBind();
                    grdDetailsGroup.Columns[0].Visible = false;
                    SecondTable.Visible = true;
                    btnCloseWWithdrawal.Visible = btnDeleteDetail.Visible = wWithdrawal.LstWWithdrawalDetailGroup.Count > 0;

                    HideControls(wWithdrawal);

                    disableLocation(wWithdrawal.LstWWithdrawalDetailGroup.Count > 0);
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Método para quitar la opción de editar al listado si se trata de material en almacén.
        /// </summary>
        protected void ExcecuteScripts()
        {
            foreach (GridViewRow row in grdDetailsGroup.Rows)
            {
                // Adds the warehouse merchandise label to column 1 of each group whose id is 0 or
                // less, and relies on Cells[0] holding a numeric id.
                if (int.Parse(row.Cells[0].Text) <= 0)
                {
                    Label lblWarehose = new Label();
                    lblWarehose.Text = LocRM.GetString("MerchandiseWarehouse");
                    row.Cells[1].Controls.Add(lblWarehose);
                }
            }
        }

        #endregion
    }
}
