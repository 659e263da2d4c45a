/*
 * Drives the page that creates and edits a shipping notice: a header (folio, date, destination,
 * transport type, driver, entry number, comment), a grid of detail lines tied to sales order
 * items, and dialogs for containers and their seals. Page_Load either loads an existing notice
 * from the IdShippingNotice query value and passes it through Apply, or prepares a new folio;
 * Apply inserts or updates the header and then calls LoadProfile, which unlocks fields by role and
 * by confirmation state. Confirm records the manager and shipment confirmations and Close closes
 * the notice, each redirecting back to the page with the id on success. ViewState keeps the notice
 * id and folio between postbacks, while containers and seals not yet saved live only in the two
 * GridViews until ActualizarContainer writes them, or are inserted at once when the notice id is
 * already known. Static page methods answer client script lookups for sales orders, parts, models,
 * shipped quantities and invoice numbers.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Objects.Others;
using SupplyTrack.Tools;
using SupplyTrack.Events;
using System.Web.UI;
using Newtonsoft.Json;
using Brimelor.Shared.Enums;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddShippingNotice : SupplyTrackPage
    {
        /// <summary>
        /// Set to 1 by Page_Load when the loaded notice's transport type has IsAir set, and reset
        /// to 0 at the start of every first (non-postback) load. LoadProfile reads it in the
        /// section for role 1393 to show the transport fields disabled instead of enabled. Being
        /// static, it belongs to the type rather than to one page instance.
        /// </summary>
        private static int airco = 0;
        /// <summary>
        /// Holds the result of the role check with code 1478 made in Page_Load on first load;
        /// onRowDataBound makes the same check on its own for each row.
        /// </summary>
        private static bool trufal = false;
        /// <summary>
        /// Folio of the loaded notice, kept in ViewState under idFolio_. Page_Load sets it on first
        /// load of an existing notice and Apply sets it from txtFolio for a new one. The postback
        /// reload, EditShippingNotice, InsertShippingNotice, DeleteShippingNotice, Close, Confirm
        /// and checkShippingNoticeForUpdates all find the notice by this folio plus a company id,
        /// so it must be set before any of them runs. It is null until assigned.
        /// </summary>
        public string idFolio
        {
            get
            {
                return (string)ViewState["idFolio_"];
            }
            set
            {
                ViewState["idFolio_"] = value;
            }
        }

        /// <summary>
        /// Opens the attach-file window only while no invoice is linked to the notice.
        /// IdShippingNotice_Viewstate and StrIdShippingNotice must both hold integers, since
        /// int.Parse throws on null or text; StrIdShippingNotice is filled by Apply. The window URL
        /// takes its id from hdnIdShippingNotice, while the existence check uses the notice loaded
        /// by StrIdShippingNotice, and an IdShippingNotice of 0 there means nothing is opened.
        /// </summary>
        protected void btnAttachedFiles_Click(object sender, EventArgs e)
        {
            FacturaBLL blFact = new FacturaBLL(getLoginInfo());
            if (blFact.SelectFacturasByIdShippingNotice(int.Parse(IdShippingNotice_Viewstate)).Count == 0)
            {
                ShippingNoticeBLL shippingNoticeBLL = new ShippingNoticeBLL(getLoginInfo());

                FacturaVentaBLL facturaVentaBLL = new FacturaVentaBLL(getLoginInfo());
                string idship = hdnIdShippingNotice.Value;
                ShippingNotice shippingNotice = shippingNoticeBLL.Select(int.Parse(StrIdShippingNotice));
                // The script is registered against the clicked button so it runs after the
                // partial-page response; the attach page receives DocType=SNO and the hidden
                // field's id in its query string.
                if (shippingNotice.IdShippingNotice != 0)
                    ScriptManager.RegisterStartupScript((Button)sender, this.GetType(), "me",
                                                        "javascript:window.open('Pag_AttachFile.aspx?DocType=SNO&Id=" + idship + "', 'ShippingNotice', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=800,height=600');", true);
            }
        }
        //Objeto : Shipping notice
        public string _strIdShippingNotice
        {
            // ViewState-backed notice id as text, written by Apply on all three of its paths (open
            // update, closed reload and first insert); null until Apply has run for this page's
            // ViewState.
            get { return (string)ViewState["_strIdShippingNotice_"]; }
            set { ViewState["_strIdShippingNotice_"] = value; }
        }
        //Propiedad Id Shipping notice
        public string StrIdShippingNotice
        {
            // Read-only view of _strIdShippingNotice, used by IsConfirmed, btnAttachedFiles_Click,
            // btnCreateInvoice_Click and FillgrdSalesOrder.
            get
            {
                return _strIdShippingNotice;
            }
        }

        //Objeto Url Web Service Sales Order With Details
        public string URLWebServiceSalesOrderWithDetails
        {
            // Builds the web service URL through WebService.URLWS each time it is read; nothing is
            // cached.
            get
            {
                return new SupplyTrack.Tools.WebService().URLWS(SupplyTrack.Tools.WService.SalesOrderWithDetails);
            }
        }
        //Objeto Url Login
        public string Login
        {
            get
            {
                // Reads the login from LoginInfo.CurrentLoginInfo rather than from the
                // getLoginInfo() helper the rest of the page uses.
                return LoginInfo.CurrentLoginInfo.Login;
            }
        }
        //Propiedad Url Web Service Sales Order Item
        public string URLWebServiceSalesOrderItem
        {
            get
            {
                // Same per-read lookup as the other service URL properties, for the SalesOrderItem
                // service.
                return new SupplyTrack.Tools.WebService().URLWS(SupplyTrack.Tools.WService.SalesOrderItem);
            }
        }
        //Obtiene el idcustomer de la ubicacion en sesion.
        public string IdCustomer
        {
            get
            {
                // Customer id of the notice's destination, stored by Page_Load and by Apply from
                // the destination location's entity. Returns "-1" when unset, a value that
                // FillgrdSalesOrder passes through Int32.Parse, so the default still parses.
                return ViewState["_IdCustomer"] != null ? (string)ViewState["_IdCustomer"] : "-1";
            }
            set
            {
                ViewState["_IdCustomer"] = value;
            }
        }
        /// <summary>
        /// Notice id as text in ViewState. Page_Load copies the IdShippingNotice query value into
        /// it on first load and Apply sets it after inserting a new notice. Apply treats a parsable
        /// value as its update path; LoadProfile, Close, btnCreateInvoice_Click and
        /// btnAttachedFiles_Click parse it with int.Parse and so need a value, while AllowClose
        /// callers substitute "-1" when it is null.
        /// </summary>
        public string IdShippingNotice_Viewstate
        {
            get
            {
                return (string)ViewState["IdShippingNotice_"];
            }
            set
            {
                ViewState["IdShippingNotice_"] = value;
            }
        }
        public bool IsShippingAllowConfirmQty
        {
            get
            {
                // Queries the ShippingAllowConfirmQty setting on every read. LoadProfile uses it
                // to choose between making txtQuantityShipped editable and copying the request
                // quantity text into it.
                return new SettingsBLL(getLoginInfo()).SelectColumnValueFromSettinsByColumnNameBool("ShippingAllowConfirmQty").BoolResult;
            }
        }
        public string URLWebServiceModel
        {
            get
            {
                // Resolved on each read like the other service URL properties, for the Modelo
                // service.
                return new SupplyTrack.Tools.WebService().URLWS(SupplyTrack.Tools.WService.Modelo);
            }
        }
        public string URLWebServiceDetalle
        {
            get
            {
                // Resolved on each read, for the ShippingNoticeDetail service.
                return new SupplyTrack.Tools.WebService().URLWS(SupplyTrack.Tools.WService.ShippingNoticeDetail);
            }
        }
        public bool IsConfirmed
        {
            get
            {
                // True only when StrIdShippingNotice parses to a positive id and the stored notice
                // has a ManagerConfirmDate. For example "12" with a confirmed notice gives true,
                // while null or "abc" makes TryParse write 0 over the -1 start value, so the
                // positive check fails and the result stays false without a database call.
                bool Confirmed = false;
                int SNOTIde = -1;
                ShippingNoticeBLL BLL = new ShippingNoticeBLL(getLoginInfo());
                ShippingNotice SNOTI = new ShippingNotice();

                int.TryParse(StrIdShippingNotice, out SNOTIde);

                if (SNOTIde > 0)
                {
                    SNOTI = BLL.Select(SNOTIde);

                    if (SNOTI != null && SNOTI.ManagerConfirmDate.HasValue)
                    {
                        Confirmed = true;
                    }
                }

                return Confirmed;
            }
        }
        public ShippingNotice CurrentShippingNotice
        {
            get
            {
                // Loads the notice named by the IdShippingNotice query value on every read. A
                // missing key becomes an empty string that fails to parse, and an unknown id
                // returns null; both end in an Exception with the message "Shipping Notice not
                // available.", which OnPreRender catches and shows in lblMessage.
                int currentShippingNoticeId;
                if (int.TryParse(Request.QueryString["IdShippingNotice"] ?? "", out currentShippingNoticeId))
                {
                    var bShippingNotice = new ShippingNoticeBLL(getLoginInfo());
                    var oShippingNotice = bShippingNotice.Select(currentShippingNoticeId);
                    if (oShippingNotice != null) return oShippingNotice;
                }
                throw new Exception("Shipping Notice not available.");
            }
        }
        public bool isAllowEnterSalesInvoiceNumberPermission
        {
            get
            {
                // Role check with code 1542, evaluated on each read through a new SecurityBLL.
                SecurityBLL bSecurity = new SecurityBLL(getLoginInfo());
                return bSecurity.IsInRole("1542");
            }
        }
        public string OrderStatus
        {
            get
            {
                // Reads the ShippedOrderStatusValues setting as a string on each access.
                return new SettingsBLL(getLoginInfo()).SelectColumnValueFromSettinsByColumnNameString("ShippedOrderStatusValues").StringResult;
            }
        }

        #region BUTTON CLICK EVENTS

        #region PAGE_LOAD
        /// <summary>
        /// Load de la pagina.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // First request: fill the form from the notice named in the query string, or prepare a
            // new folio. Postbacks go to the else branch, which only reacts to specific event
            // targets and reloads the detail grid when needed.
            if (!Page.IsPostBack)
            {
                // Cleared before the transport type of a loaded notice can set it to 1, so a value
                // from an earlier load does not carry into this one.
                airco = 0;
                DateTime dtNow = DateTime.Now;
                string strInvoiceNumber = null;
                string strCompany = Request.QueryString["Company"];
                LoginInfo objLoginInfo = getLoginInfo();
                ShippingNotice objShippingNotice = new ShippingNotice();
                ShippingNoticeBLL oShippingNoticeBLL = new ShippingNoticeBLL(objLoginInfo);
                UbicacionBLL oUbicacionBLL = new UbicacionBLL(objLoginInfo);
                EntidadBLL oEntidadBLL = new EntidadBLL(objLoginInfo);
                EntidadFinder oEntidadFinder = new EntidadFinder();
                CatalogoBLL oCatalogoBLL = new CatalogoBLL(objLoginInfo);
                SecurityBLL sec = new SecurityBLL(getLoginInfo());
                trufal = sec.IsInRole("1478");

                dteInitialDate.SelectedDate = dtNow;
                // The first two letters of Session["culture"] (for example "en" from "en-US") set
                // the grid language; a session without a culture makes ToString throw here.
                grdResults.Language = Session["culture"].ToString().Substring(0, 2);
                txtDateFrom.Text = dtNow.ToShortDateString();
                // strInvoiceNumber holds the raw IdShippingNotice query value, null when absent;
                // the same value goes into IdShippingNotice_Viewstate so later postbacks know the
                // notice.
                strInvoiceNumber = Request.QueryString["IdShippingNotice"];
                IdShippingNotice_Viewstate = Request.QueryString["IdShippingNotice"];

                var listTrans = oCatalogoBLL.SelectTipoTransporte();
                // Transport types come from the catalog with idCatalogo as value; the text column
                // follows the culture prefix, name for "en" and nombre for anything else.
                txtTransportType.DataSource = listTrans;
                txtTransportType.DataValueField = "idCatalogo";
                if (Session["culture"].ToString().Substring(0, 2) == "en")
                    txtTransportType.DataTextField = "name";
                else
                    txtTransportType.DataTextField = "nombre";
                txtTransportType.DataBind();
                // The "(---)" item with value -1 is inserted after DataBind because binding
                // replaces the item list. Apply maps -1 back to a null IdTransportType, and the
                // check further down uses it to lock the transport fields.
                ListItem seleccionaDropDown = new ListItem("(---)", "-1");
                txtTransportType.Items.Insert(0, seleccionaDropDown);

                // The print button and Excel link are shown only for an existing notice.
                // GenerateExcelReportURL parses the query value with Int32.Parse, so a non-numeric
                // IdShippingNotice throws here.
                if (IdShippingNotice_Viewstate != null)
                {
                    btnImprime.Visible = true;
                    lnkExportExcel.Visible = true;
                    lnkExportExcel.NavigateUrl = GenerateExcelReportURL();
                }

                // With an encrypted Company query value, the company id is decrypted with the
                // PublicKeyEncrypt app setting and must parse as an int; otherwise the login's
                // company is used. In both branches a missing or non-numeric notice id becomes 0
                // through TryParse and is copied into hdnIdShippingNotice.
                if (strCompany != null && strCompany != string.Empty)
                {
                    int result;
                    int.TryParse(strInvoiceNumber, out result);
                    objShippingNotice.IdShippingNotice = result;
                    hdnIdShippingNotice.Value = result.ToString();
                    hdnIdShippingNotice.Value = result.ToString();
                    Encryption64 encrypt = new Encryption64();
                    strCompany = encrypt.Decrypt(strCompany, ConfigurationSettings.AppSettings["PublicKeyEncrypt"]);
                    objShippingNotice.IdCompany = int.Parse(strCompany);
                }
                else
                {
                    int.TryParse(strInvoiceNumber, out int result);
                    objShippingNotice.IdShippingNotice = result;
                    hdnIdShippingNotice.Value = result.ToString();
                    hdnIdShippingNotice.Value = result.ToString();
                    objShippingNotice.IdCompany = objLoginInfo.IdCompany;
                }
                // Load an existing notice when either a company or a notice id came in the query
                // string. Select(...).First() throws on an empty result, and the catch redirects
                // to the bare page, which ends this request and starts a blank form.
                if ((strCompany != null && strCompany != string.Empty) || strInvoiceNumber != null)
                {
                    try
                    {
                        objShippingNotice = oShippingNoticeBLL.Select(objShippingNotice).First();
                    }
                    catch (Exception)
                    {
                        Response.Redirect("Pag_AddShippingNotice.aspx");
                    }
                    // idFolio is what later postbacks and grid handlers use to find this notice
                    // again.
                    idFolio = objShippingNotice.Folio;
                    txtFolio.Text = objShippingNotice.Folio;
                    dteInitialDate.SelectedDate = objShippingNotice.ShippingDate;
                    txtDateFrom.Text = objShippingNotice.ShippingDate.ToShortDateString();
                    // The transport type decides the container area. A non-air type clears both
                    // grids, then loads stored containers, then their seals, then the footer type
                    // list, in that order because LoadTableSalesXContainer matches seals to the
                    // container rows already bound and LoadDropDownTrasportDlg needs the bound
                    // grid's footer row. An air type only clears the grids and sets airco; no type
                    // clears them too. IsAir.Value throws when the stored flag is null.
                    if (objShippingNotice.IdTransportType.HasValue)
                    {
                        var transT = new SupplyTrack.DAL.TransportTypeDAL().SelectTransportTypeByIdCatalog(objShippingNotice.IdTransportType.Value);
                        if (!transT.IsAir.Value)
                        {
                            BorrarDatosGridContainersGridSeals();
                            LoadTableContainers();
                            LoadTableSalesXContainer();
                            LoadDropDownTrasportDlg();
                            txtDriverName.Text = objShippingNotice.DriverName;
                            txtTransportID.Text = objShippingNotice.IdentificadorTransporte;
                        }
                        else
                        {
                            BorrarDatosGridContainersGridSeals();
                            airco = 1;
                        }
                    }
                    else
                    {
                        BorrarDatosGridContainersGridSeals();
                    }
                    txtEntryNumber.Text = objShippingNotice.EntryNumber;
                    txtComment.Text = objShippingNotice.comment;
                    // Client-side handlers call ValidarCaracteres with a limit of 1000 on every
                    // key press and key release in the comment box.
                    txtComment.Attributes.Add("onkeypress", "ValidarCaracteres(this,1000);");
                    txtComment.Attributes.Add("onkeyup", "ValidarCaracteres(this,1000);");

                    IdCustomer = objShippingNotice.IdCustomer.ToString();
                    // Selects the stored transport type, or the -1 placeholder when there is none;
                    // Apply, called below, parses this selected value, so it has to be set first.
                    if (objShippingNotice.IdTransportType.HasValue)
                    {
                        txtTransportType.SelectedValue = objShippingNotice.IdTransportType.ToString();
                    }
                    else
                    {
                        txtTransportType.SelectedValue = "-1";
                    }

                    // Destination text and id come from the location's entity; any failure in
                    // these lookups is swallowed and leaves the destination box unchanged.
                    try
                    {
                        oEntidadFinder.IdEntidad = oUbicacionBLL.Select(objShippingNotice.IdDestinationLocation).IdEntidad;
                        txtDestination.Text = oEntidadBLL.SelectentityById(oEntidadFinder).First().RazonSocial;
                        txtDestination.valueID = oUbicacionBLL.Select(objShippingNotice.IdDestinationLocation).IdUbicacion.ToString();

                    }
                    catch (Exception)
                    {
                    }

                    //if the shippingnotice is closed, the textbox have to be disabled
                    if (objShippingNotice.Closed)
                    {
                        PanelHeader.Enabled = false;
                        dteInitialDate.Enabled = false;
                    }
                    // Runs the save handler with a null EventArgs. Because this is not a postback,
                    // Apply skips its validation check, finds IdShippingNotice_Viewstate set and
                    // takes its update path: for an open notice the values just copied into the
                    // form are written back through Update, and LoadProfile then unlocks fields by
                    // role and confirmation state.
                    Apply(this, null);
                }
                else
                {
                    // New notice: LoadProfile with all flags false only enables btnApply for role
                    // 1391. The next folio is requested with a length of 10; when none comes back,
                    // txtFolio becomes editable so the user can type one.
                    NumberPatternBLL oNumberPatternBLL = new NumberPatternBLL(objLoginInfo);
                    LoadProfile(false, false, false, false, false);
                    txtFolio.Text = oNumberPatternBLL.NextShippingNoticeFolioNumber(new NumberPattern() { NumberLength = 10 }) ?? string.Empty;
                    // With no notice id yet, AllowClose receives -1.
                    if (sec.IsInRole("1393"))
                        btnClose.Visible = oShippingNoticeBLL.AllowClose(Convert.ToInt32(IdShippingNotice_Viewstate ?? "-1"));
                    if (txtFolio.Text == string.Empty)
                        txtFolio.ReadOnly = false;
                }
                // When no transport type is selected, BlockTransportFields clears and disables
                // driver, transport id and the container controls.
                if (txtTransportType.SelectedItem.Value == "-1")
                {
                    BlockTransportFields();
                }

                IterateThroughControlsToAvoidDoublePostback(this, "btnApply");
                // Closing the model dialog posts back with the event target cleangrdDetailByModel,
                // which the postback switch below turns into emptying that grid.
                DialogDetailByModel.OnClientClose = "__doPostBack('cleangrdDetailByModel', '');";

            }
            else // if is posback
            {

                // On each postback the print button and Excel link are set again while a notice id
                // is in ViewState.
                if (IdShippingNotice_Viewstate != null)
                {
                    btnImprime.Visible = true;
                    lnkExportExcel.Visible = true;
                    lnkExportExcel.NavigateUrl = GenerateExcelReportURL();
                }
                #region true o false on load

                // postEventSourceID and postEventArgumentID are the Page constants for the
                // __EVENTTARGET and __EVENTARGUMENT form fields, so these cases match the names
                // passed to __doPostBack by onRowDataBound and by the dialog close script. The
                // delete arguments are detail ids that onRowDataBound encrypted with
                // Crypto.Encrypt.
                switch (Request[postEventSourceID])
                {
                    case "cleangrdDetailByModel":
                        cleangrdDetailByModel();
                        break;
                    case "DeleteShippingNotice":
                        // Any failure in decrypting, parsing or deleting is swallowed for the
                        // plain delete; the shipped-detail case below has no such guard.
                        try
                        {
                            string decrypted = Crypto.Decrypt(Request[postEventArgumentID].ToString());
                            this.DeleteShippingNotice(Int32.Parse(decrypted));
                        }
                        catch (Exception) { }
                        break;
                    // Shipped lines go through ConfirmDeleteShippedDetail, which deletes only when
                    // the posted confirm_value is "Yes".
                    case "ConfirmDeleteShippedDetail":
                        string decrypted2 = Crypto.Decrypt(Request[postEventArgumentID].ToString());
                        this.ConfirmDeleteShippedDetail(Int32.Parse(decrypted2));
                        break;
                }
                // Clear runs only when the target is btnClear and the argument is exactly "Clear".
                if (Request[postEventSourceID] == "btnClear" &&
                    Request[postEventArgumentID] == "Clear")
                {
                    ClearFields();
                }
                if (Request[postEventSourceID] == "HidebtnCreateInvoice")
                    tdCreateInvoice.Visible = false;
                #endregion true o false on load
                // && binds tighter than ||, so the grid reloads when (the rows collection exists,
                // a folio is known and there are no rows) or when the event target contains
                // Button1. For example, a postback from Button1 on a full grid still reloads it,
                // while an empty grid with no folio does not.
                if (grdResults.Rows != null && !string.IsNullOrEmpty(idFolio) && grdResults.Rows.Count < 1 || (Request[postEventSourceID].ToString().Contains("Button1")))
                {
                    // Button1 also empties the model-detail grid before the reload.
                    if (Request[postEventSourceID] != null)
                        if (Request[postEventSourceID].ToString().Contains("Button1"))
                            cleangrdDetailByModel();
                    // The grid is first bound to null, then refilled with the details of the
                    // notice found by the session login's company and idFolio; when no notice
                    // matches it stays empty.
                    SupplyTrack.Objects.Others.FillObjects.FillOboutGrid(grdResults, null, Session["culture"].ToString());

                    LoginInfo objLoginInfo = (LoginInfo)this.Session["objLoginInfo"];
                    ShippingNoticeDetailBLL oShippingNoticeDetailBLL = new ShippingNoticeDetailBLL(objLoginInfo);
                    ShippingNoticeBLL oShippingNoticeBLL = new ShippingNoticeBLL(objLoginInfo);
                    ShippingNotice oShippingNotice = new ShippingNotice();
                    oShippingNotice.IdCompany = objLoginInfo.IdCompany;
                    oShippingNotice.Folio = idFolio;
                    IList<ShippingNotice> oInvoiceList = oShippingNoticeBLL.Select(oShippingNotice);
                    if (oInvoiceList.Count > 0)
                    {
                        IList<ShippingNoticeDetail> selectedShippingNoticeDetail = oShippingNoticeDetailBLL.Select(new ShippingNoticeDetail() { IdShippingNotice = oInvoiceList[0].IdShippingNotice });
                        SupplyTrack.Objects.Others.FillObjects.FillOboutGrid(grdResults, selectedShippingNoticeDetail, Session["culture"].ToString());
                    }
                }
            }   //end if(!this.Page.IsPostBack)
        }
        /// <summary>
        /// Names evaluaHfdIDSO as the client-side function of the line-number custom validator
        /// before the page loads and its validation script is rendered.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            this.customtxtLineNumber.ClientValidationFunction = "evaluaHfdIDSO";
        }
        #endregion PAGE_LOAD

        /// <summary>
        /// Borrar espacios del form
        /// </summary>
        private void ClearFields()
        {
            // Resets the header date to today and empties entry number, driver, destination (text
            // and id) and comment, then clears both container and seal grids; folio and transport
            // type keep their values.
            dteInitialDate.SelectedDate = DateTime.Now;
            txtDateFrom.Text = DateTime.Now.ToShortDateString();
            txtEntryNumber.Text = string.Empty;
            txtDriverName.Text = string.Empty;
            txtDestination.Text = string.Empty;
            txtDestination.valueID = string.Empty;
            txtComment.Text = string.Empty;
            BorrarDatosGridContainersGridSeals();
        }

        /// <summary>
        /// Load profile based
        /// </summary>
        /// <param name="IsBtnApplyClick"></param>
        private void LoadProfile(bool IsBtnApplyClick, bool isPManagerConfirm, bool isShipmentDepConfirm, bool isClosed, bool hasDetails)
        {
            // Every call first hides the transport type list and label; within this method only
            // the role 1393 branches for a fully confirmed or a closed notice show them again. The
            // role sections below run in sequence, so a user in several roles gets the union of
            // what each section unlocks.
            txtTransportType.Visible = false;
            lblTransportType.Visible = false;
            // opens sessions
            UserBLL oUserBLL = new UserBLL(getLoginInfo());
            IList<User> oUserList;
            UserFinder oUserFinder = new UserFinder();
            oUserFinder.Login = getLoginInfo().Login;

            //evaluamos al compañia url
            string strCompany = Request.QueryString["Company"];
            bool validateCompany = false;

            // After a save or grid change: show the column panel, hide Clear, and show New and
            // Apply only for users with role 1391 who lack role 1402. A closed notice hides Apply
            // and shows the create-invoice cell when the CreateInvoiceShippingNotice setting is on
            // and no invoice exists yet for IdShippingNotice_Viewstate, which must then parse.
            if (IsBtnApplyClick)
            {
                PanelColumns.Visible = true;
                btnClear.Visible = false;
                btnApply.Enabled = true;
                this.btnNew.Visible = this.btnApply.Visible = new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1391") && !new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1402");
                if (isClosed)
                {
                    btnApply.Visible = false;
                    if ((new SettingsBLL(getLoginInfo()).SelectColumnValueFromSettinsByColumnNameBool("CreateInvoiceShippingNotice").BoolResult) && (new FacturaBLL(getLoginInfo()).SelectFacturasByIdShippingNotice(int.Parse(IdShippingNotice_Viewstate)).Count == 0))
                        tdCreateInvoice.Visible = true;
                }

            }

            // An encrypted Company in the query string must decrypt to the login's company id;
            // otherwise no role section runs and every control keeps its markup state. Without the
            // parameter the check passes.
            if (strCompany != null && strCompany != string.Empty)
            {
                Encryption64 encrypt = new Encryption64();
                strCompany = encrypt.Decrypt(strCompany, ConfigurationSettings.AppSettings["PublicKeyEncrypt"]);
                if (getLoginInfo().IdCompany.ToString() == strCompany)
                {
                    validateCompany = true;
                }
            }
            else
                validateCompany = true;

            if (validateCompany)
            {
                oUserList = oUserBLL.SelectUsersGroupsByLogin(oUserFinder);
                #region Shipping_Notice_TIJ
                // Role 1391 section: on first display it only enables Apply. After a save it opens
                // the request fields, adding in the grid, the column at index 23 (where
                // onRowDataBound looks for btnDelete), Confirm and the add-detail buttons, but
                // only while neither confirmation date is set and the notice is open.
                if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1391"))
                {
                    if (!IsBtnApplyClick)
                        btnApply.Enabled = true;
                    else
                    {
                        if (!isPManagerConfirm && !isShipmentDepConfirm && !isClosed)
                        {
                            txtCustomerPO.ReadOnly = false;
                            txtCustomsInvoice.ReadOnly = false;
                            txtSalesOrder.ReadOnly = false;
                            txtLineNumber.ReadOnly = false;
                            txtCarrierInstructions.ReadOnly = false;
                            txtProject.ReadOnly = false;
                            grdResults.AllowAddingRecords = true;
                            grdResults.Columns[23].Visible = true;
                            this.btnConfirm.Visible = true;
                            this.btnAddDetail.Visible = true;
                            this.btnAddDetailByModel.Visible = true;
                            txtQuantityRequest.ReadOnly = false;
                        }
                    }
                }
                #endregion
                #region Warehouse Department
                // Role 1392 section: only after manager confirmation, before shipment
                // confirmation, on an open notice. It opens the packing and weight fields and
                // turns on the shipped quantity, tracking and weight validators; shipped quantity
                // is editable only when IsShippingAllowConfirmQty is true, otherwise it takes the
                // request quantity text, so "25" in the request box becomes "25" shipped.
                if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1392"))
                {
                    if (IsBtnApplyClick)
                    {
                        if (isPManagerConfirm && !isShipmentDepConfirm && !isClosed)
                        {
                            txtTrackingNumber.ReadOnly = false;
                            if (IsShippingAllowConfirmQty)
                            {
                                txtQuantityShipped.ReadOnly = false;
                            }
                            else
                            {
                                txtQuantityShipped.Text = txtQuantityRequest.Text;
                            }
                            txtQtyBundles.ReadOnly = false;
                            txtPackagePercentWeight.ReadOnly = false;
                            radBXSSKID.Enabled = true;
                            txtSKIDNumber.ReadOnly = false;
                            txtPLNumber.ReadOnly = false;
                            txtQtyPerSKID.ReadOnly = false;
                            txtQtyPerBox.ReadOnly = false;
                            txtWeightPerBox.ReadOnly = false;
                            txtTotalWeight.ReadOnly = false;
                            grdResults.Columns[23].Visible = true;
                            this.btnConfirm.Visible = true;
                            this.RequiredFieldQuantityShipped.Enabled = true;
                            this.RequiredFieldTrackingNumber.Enabled = true;
                            this.RequiredFieldWeight.Enabled = true;
                            txtComments.ReadOnly = false;
                            this.txtSKIDHeight.ReadOnly = this.txtSKIDLength.ReadOnly = this.txtSKIDWidth.ReadOnly = false;
                        }
                    }
                }
                #endregion
                #region Shipment Department
                // Role 1393 section: with both confirmations on an open notice it reopens the
                // request and packing fields (request quantity stays read-only), turns on the
                // shipped validators and grid adding, shows Close when AllowClose permits it, and
                // shows the transport and comment block.
                if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1393"))
                {
                    if (IsBtnApplyClick)
                    {
                        if (isPManagerConfirm && isShipmentDepConfirm && !isClosed)
                        {
                            txtCustomerPO.ReadOnly = false;
                            txtCustomsInvoice.ReadOnly = false;
                            txtSalesOrder.ReadOnly = false;
                            txtLineNumber.ReadOnly = false;
                            txtCarrierInstructions.ReadOnly = false;
                            txtProject.ReadOnly = false;
                            txtTrackingNumber.ReadOnly = false;
                            txtQuantityRequest.ReadOnly = true;
                            if (IsShippingAllowConfirmQty)
                            {
                                txtQuantityShipped.ReadOnly = false;
                            }
                            else
                            {
                                txtQuantityShipped.Text = txtQuantityRequest.Text;
                            }
                            txtQtyBundles.ReadOnly = false;
                            txtPackagePercentWeight.ReadOnly = false;
                            radBXSSKID.Enabled = true;
                            txtSKIDNumber.ReadOnly = false;
                            txtPLNumber.ReadOnly = false;
                            txtQtyPerSKID.ReadOnly = false;
                            txtQtyPerBox.ReadOnly = false;
                            txtWeightPerBox.ReadOnly = false;
                            txtTotalWeight.ReadOnly = false;
                            grdResults.AllowAddingRecords = true;
                            grdResults.Columns[23].Visible = true;
                            this.RequiredFieldQuantityShipped.Enabled = true;
                            this.RequiredFieldWeight.Enabled = true;
                            this.RequiredFieldTrackingNumber.Enabled = true;
                            btnClose.Visible = new ShippingNoticeBLL(getLoginInfo()).AllowClose(Convert.ToInt32(IdShippingNotice_Viewstate ?? "-1"));
                            txtComments.ReadOnly = false;
                            this.txtSKIDHeight.ReadOnly = this.txtSKIDLength.ReadOnly = this.txtSKIDWidth.ReadOnly = false;
                            // airco, set by Page_Load for an air transport type, makes the
                            // transport and container controls visible but disabled; otherwise
                            // they are enabled and the entry number becomes required.
                            if(airco == 1)
                            {
                                lblContainer.Visible = true;
                                lblDriverName.Visible = true;
                                lblEntryNumber.Visible = true;
                                btnContainers.Visible = true;
                                lblTransportID.Visible = true;
                                txtTransportID.Visible = true;
                                txtDriverName.Visible = true;
                                txtEntryNumber.Visible = true;
                                btnContainers.Enabled = false;
                                txtTransportID.Enabled = false;
                                txtDriverName.Enabled = false;
                                EnableOrDisableContainers(false);
                            }
                            else
                            {
                                lblContainer.Visible = true;
                                lblEntryNumber.Visible = true;
                                lblDriverName.Visible = true;
                                btnContainers.Visible = true;
                                lblTransportID.Visible = true;
                                txtTransportID.Visible = true;
                                txtEntryNumber.Visible = true;
                                txtDriverName.Visible = true;
                                btnContainers.Enabled = true;
                                txtTransportID.Enabled = true;
                                txtDriverName.Enabled = true;
                                requiredtxtEntryNumber.Enabled = true;
                                EnableOrDisableContainers(true);
                            }
                            txtTransportType.Visible = true;
                            lblTransportType.Visible = true;
                            txtComment.Visible = true;
                            lblComment.Visible = true;
                            
                        }
                        // Reached for every closed notice regardless of the confirmation flags:
                        // each transport and comment control is shown read-only and container
                        // editing is switched off.
                        if (isClosed)
                        {
                            lblContainer.Visible = true;
                            lblEntryNumber.Visible = true;
                            lblDriverName.Visible = true;
                            btnContainers.Visible = true;
                            lblTransportID.Visible = true;
                            txtTransportID.Visible = true;
                            txtEntryNumber.Visible = true;
                            txtDriverName.Visible = true;
                            btnContainers.Enabled = false;
                            txtTransportID.Enabled = false;
                            txtEntryNumber.Enabled = false;
                            txtDriverName.Enabled = false;
                            txtTransportType.Visible = true;
                            lblTransportType.Visible = true;
                            txtTransportType.Enabled = false;
                            txtComment.Visible = true;
                            lblComment.Visible = true;
                            txtComment.Enabled = false;
                            EnableOrDisableContainers(false);
                        }
                    }
                }
                #endregion
            }
        }
        /// <summary>
        /// Obtener el ID de la SALES ORDER mediante el texto de la misma
        /// </summary>
        /// <param name="SalesOrderNumber"></param>
        /// <returns></returns>
        [System.Web.Services.WebMethod]
        public static string GetIDSalesOrder(string SalesOrderNumber)
        {
            // Page method for client script: searches orders with this number in the login's
            // company and returns the first match's IdOrden as text, or an empty string when none
            // matches.
            string idSalesOrder = string.Empty;
            OrdenCompraBLL oSalesOrderBLL = new OrdenCompraBLL(getLoginInfo());
            OrdenCompraFinder oSalesOrderFinder = new OrdenCompraFinder();
            oSalesOrderFinder.NumeroOrden = SalesOrderNumber;
            oSalesOrderFinder.IdCompania = getLoginInfo().IdCompany;
            IList<OrdenCompra> oSOM = oSalesOrderBLL.SelectOrdenCompraByCompany(oSalesOrderFinder);
            if (oSOM.Count > 0)
                idSalesOrder = oSOM.First().IdOrden.ToString();
            return idSalesOrder;
        }
        /// <summary>
        /// Obtener el numero de parte mediante la consulta del IDSalesOrderDetail y el IdShippingNoticeDetail
        /// </summary>
        /// <param name="idSalesOrderDetail"></param>
        /// <param name="idShippingNoticeDetail"></param>
        /// <returns></returns>
        [System.Web.Services.WebMethod]
        public static string[] GetPartNumber(string idSalesOrderDetail, string idShippingNoticeDetail)
        {
            // Returns four strings: [0] the company part number, [1] the part description (Spanish
            // when the login culture starts with "es", English otherwise), [2] the order item's
            // CantidadPorFacturarUMC, and [3] the detail's QuantityRequest, falling back to
            // CantidadPorFacturarUMC. Any failure is swallowed, so slots not yet filled stay null;
            // [2] is written before the part lookup, so it can be set while [0] is not.
            string[] valueReturn = new string[4];
            OrdenDetalleBLL od_bll = new OrdenDetalleBLL(getLoginInfo());
            OrdenDetalle od = new OrdenDetalle();
            ParteBLL bParte = new ParteBLL(getLoginInfo());
            Parte partOf = new Parte();
            ShippingNoticeDetailBLL bSND = new ShippingNoticeDetailBLL(getLoginInfo());
            try
            {

                decimal QuantityRequest;
                if (!string.IsNullOrEmpty(idShippingNoticeDetail))
                    QuantityRequest = bSND.Select(Int32.Parse(idShippingNoticeDetail)).QuantityRequest;
                else
                    QuantityRequest = 0;

                // The order item is read twice, once for the quantities and once for its IdParte,
                // which drives the part lookups.
                od = od_bll.Select(Int32.Parse(idSalesOrderDetail));
                partOf.IdParte = od_bll.Select(Int32.Parse(idSalesOrderDetail)).IdParte;

                valueReturn[2] = od.CantidadPorFacturarUMC.ToString();
                valueReturn[0] = bParte.SelectPartById(partOf).First().NumeroParteCompania;
                // Example: with no detail id, QuantityRequest is 0 and a pending quantity of 40
                // gives "40" in [3]; a detail with QuantityRequest 25 gives "25".
                valueReturn[3] = QuantityRequest == 0 ? od.CantidadPorFacturarUMC.ToString() : QuantityRequest.ToString();

                switch (getLoginInfo().Culture.Substring(0, 2))
                {
                    case "es":
                        valueReturn[1] = bParte.SelectPartById(partOf).First().DescParte;
                        break;
                    default:
                        valueReturn[1] = bParte.SelectPartById(partOf).First().DescParteIngles;
                        break;
                }

            }
            catch (Exception)
            {
            }

            // Retornamos la descripcion de la parte y el numeroParteCompania
            return valueReturn;
        }

        /// <summary>
        /// Go to the searh form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Search(object sender, EventArgs e)
        {
            // Redirects to the search page, which ends this request.
            Response.Redirect("Pag_SearchShippingNotice.aspx");
        }
        #region Btn_Logic_Another
        /// <summary>
        /// Methodo utilizado para guardar el shipping notice
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Apply(object sender, EventArgs e)
        {
            // On a postback, failed validators stop the save. Page_Load also calls this on first
            // load, where IsPostBack is false and the check is skipped.
            if (Page.IsPostBack && !Page.IsValid)
                return;

            //parametros instaciados
            LoginInfo objLoginInfo = getLoginInfo();
            IList<ShippingNoticeDetail> selectedInvoiceDetail;
            ShippingNotice objInvoice = new ShippingNotice();
            ShippingNoticeBLL oInvoiceBLL = new ShippingNoticeBLL(objLoginInfo);
            UbicacionFinder oUbicacionFinder = new UbicacionFinder();
            UbicacionBLL oUbicacionBLL = new UbicacionBLL(objLoginInfo);
            IList<ShippingNotice> oInvoiceList;
            ShippingNoticeDetail oInvoiceDetail = new ShippingNoticeDetail();
            ShippingNoticeDetailBLL oInvoiceDetailBLL = new ShippingNoticeDetailBLL(objLoginInfo);
            bool vEmailNotify = false;
            string strCompany = Request.QueryString["Company"];
            SupplyTrack.DAL.TransportTypeDAL oTransportTypeDAL = new SupplyTrack.DAL.TransportTypeDAL();
            ShippingNoticeHistoryBLL oInvoiceHistoryBLL = new ShippingNoticeHistoryBLL(objLoginInfo);

            ShippingNoticeHistoryBLL blShippingNoticeHistory = new ShippingNoticeHistoryBLL(objLoginInfo);
            #region ORDEN DETALLE
            OrdenDetalleBLL odBLL = new OrdenDetalleBLL(getLoginInfo());
            OrdenDetalle od = new OrdenDetalle();
            #endregion ORDEN DETALLE

            //logica de bloqueo
            bool isLockRequired = true;
            int result;


            // The notice to edit comes first from the ViewState id, then from the query string;
            // with neither, a new notice is built from txtFolio and the company (decrypted from
            // the Company parameter or the login's). isLockRequired stays true only on that
            // new-notice path and selects the insert branch below.
            if (!string.IsNullOrEmpty(IdShippingNotice_Viewstate) && int.TryParse(IdShippingNotice_Viewstate, out result))
            {
                objInvoice = oInvoiceBLL.Select(result);
                isLockRequired = false;
            }
            else if (Request.QueryString["IdShippingNotice"] != null)
            {
                result = int.Parse(Request.QueryString["IdShippingNotice"]);
                objInvoice = oInvoiceBLL.Select(result);
                isLockRequired = false;
            }
            else
            {
                idFolio = txtFolio.Text;
                objInvoice.Folio = idFolio;
                if (strCompany != null && strCompany != string.Empty)
                {
                    Encryption64 e64 = new Encryption64();
                    strCompany = e64.Decrypt(strCompany, ConfigurationSettings.AppSettings["PublicKeyEncrypt"]);
                    objInvoice.IdCompany = int.Parse(strCompany);
                }
                else
                    objInvoice.IdCompany = objLoginInfo.IdCompany;
            }


            //Variable  para la bsuqueda de ubicacion
            int IdUbicacion = -1;
            int oResult = -1;
            //editar encabezado
            if (!isLockRequired)
            {
                // The selected value may be the -1 placeholder, for which TransT can be null; the
                // checks below test TransT for null before reading IsAir.
                TransportType TransT = oTransportTypeDAL.SelectTransportTypeByIdCatalog(Int32.Parse(txtTransportType.SelectedValue));
                
                // Open notice: copy the header fields from the form and update the stored record.
                if (!objInvoice.Closed)
                {
                    objInvoice.ShippingDate = dteInitialDate.SelectedDate;
                    // The destination changes only when valueID parses to a positive id; an empty
                    // valueID keeps the stored location, while "57" replaces it with 57.
                    objInvoice.IdDestinationLocation = int.TryParse(txtDestination.valueID, out IdUbicacion) && IdUbicacion > 0 ? IdUbicacion : objInvoice.IdDestinationLocation;
                    objInvoice.EntryNumber = txtEntryNumber.Text;
                    objInvoice.comment = txtComment.Text;
                    // IdCustomer follows the destination location's entity, both on the notice and
                    // in ViewState for FillgrdSalesOrder.
                    var Ubicacion = oUbicacionBLL.Select(objInvoice.IdDestinationLocation);
                    if (Ubicacion != null)
                    {
                        objInvoice.IdCustomer = Ubicacion.IdEntidad;
                        IdCustomer = Ubicacion.IdEntidad.ToString();
                    }
                    objInvoice.DriverName = txtDriverName.Text;
                    // The dropdown value is stored first and replaced with null when it is the -1
                    // placeholder; an air type also blanks the driver name in both the object and
                    // the text box.
                    objInvoice.IdTransportType = int.Parse(txtTransportType.SelectedValue.ToString());
                    if (TransT != null && TransT.IsAir.Value)
                    {
                        objInvoice.DriverName = txtDriverName.Text = string.Empty;
                    }
                    if (txtTransportType.SelectedValue == "-1")
                    {
                        objInvoice.IdTransportType = null;
                    }
                    oInvoiceDetail.IdShippingNotice = objInvoice.IdShippingNotice;
                    oInvoiceDetail.Consumption = null;
                    // Details are read with Consumption set to null as part of the filter; the
                    // list feeds LoadProfile and the grid at the end.
                    selectedInvoiceDetail = oInvoiceDetailBLL.Select(oInvoiceDetail);
                    //guardamos el id del shipping notice
                    _strIdShippingNotice = objInvoice.IdShippingNotice.ToString();

                    objInvoice.IdentificadorTransporte = txtTransportID.Text;
                    // The change check reads the stored record, so it has to run before Update;
                    // afterwards both sides would match.
                    vEmailNotify = checkShippingNoticeForUpdates(objInvoice);
                    oInvoiceBLL.Update(objInvoice);
                    // For ground types (or no type), containers and seals typed in the dialogs are
                    // saved from the grids by ActualizarContainer before the grids are cleared and
                    // reloaded from the database; clearing first would lose rows not yet saved.
                    if (TransT == null || !TransT.IsAir.Value)
                    {
                        ActualizarContainer(objInvoice.IdShippingNotice);
                        BorrarDatosGridContainersGridSeals();
                        LoadTableContainers();
                        LoadTableSalesXContainer();
                        LoadDropDownTrasportDlg();
                    } else
                    {
                        // Borrar contenedor
                        BorrarDatosGridContainersGridSeals();
                        // For an air type the grids are cleared and reloaded, then every stored
                        // container of this notice is deleted together with its seals.
                        LoadTableContainers();
                        LoadTableSalesXContainer();
                        LoadDropDownTrasportDlg();
                        IList<Container> lstcontainers = new List<Container>();
                        ContainerBLL container = new ContainerBLL(objLoginInfo);
                        IList<SealXContainer> lstseals = new List<SealXContainer>();

                        // Only an existing notice (id above 0) is queried; each container's seals
                        // are deleted before the container itself.
                        if (objInvoice.IdShippingNotice > 0)
                        {
                            lstcontainers = container.SelectContainerByIdShippingNotice(objInvoice.IdShippingNotice);
                        }
                        foreach (Container con in lstcontainers)
                        {
                            container.DeleteSealByIdContainer(con.IdContainer);
                            container.DeleteContainer(con.IdContainer);
                        }

                    }
                    if (vEmailNotify)
                    {
                        ShippingNoticeDetailBLL blShippingNoticeDetail = new ShippingNoticeDetailBLL(objLoginInfo);
                    }
                }
                else //cuando es editado y esta cerrado solo se editan comentarios, contactos y fechas.
                {
                    // Closed notice: no Update is called in this branch. The form is refilled from
                    // the stored record, discarding edits; an air type blanks driver and transport
                    // id on screen and on the object, otherwise the container grids are reloaded.
                    // A failed destination lookup is rethrown with "ERROR\n" before its message.
                    EntidadBLL blEntidad = new EntidadBLL(objLoginInfo);
                    EntidadFinder finder = new EntidadFinder();
                    oInvoiceDetail.IdShippingNotice = objInvoice.IdShippingNotice;
                    oInvoiceDetail.Consumption = null;
                    selectedInvoiceDetail = oInvoiceDetailBLL.Select(oInvoiceDetail);
                    //guardamos el id del shipping notice
                    _strIdShippingNotice = objInvoice.IdShippingNotice.ToString();
                    dteInitialDate.SelectedDate = objInvoice.ShippingDate;
                    txtDateFrom.Text = objInvoice.ShippingDate.ToShortDateString();
                    txtDriverName.Text = objInvoice.DriverName;
                    objInvoice.IdTransportType = int.Parse(txtTransportType.SelectedValue.ToString());
                    txtTransportID.Text = objInvoice.IdentificadorTransporte;
                    if (TransT != null && TransT.IsAir.Value)
                    {
                        objInvoice.DriverName = txtDriverName.Text = string.Empty;
                        objInvoice.IdentificadorTransporte = txtTransportID.Text = string.Empty;
                        BorrarDatosGridContainersGridSeals();
                    }
                    else
                    {
                        BorrarDatosGridContainersGridSeals();
                        LoadTableContainers();
                        LoadTableSalesXContainer();
                        LoadDropDownTrasportDlg();
                    }
                    if (txtTransportType.SelectedValue == "-1")
                    {
                        objInvoice.IdTransportType = null;
                    }
                    txtEntryNumber.Text = objInvoice.EntryNumber;
                    txtComment.Text = objInvoice.comment;
                    hdnIdShippingNotice.Value = objInvoice.IdShippingNotice.ToString();
                    try
                    {
                        finder.IdEntidad = oUbicacionBLL.Select(objInvoice.IdDestinationLocation).IdEntidad;
                        txtDestination.Text = blEntidad.SelectentityById(finder).First().RazonSocial;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("ERROR\n" + ex.Message);
                    }
                }
            }
            else //first time shippingnotice is saved
            {

                // New notice: Closed starts false, an unparsable destination id becomes -1, and
                // the customer is copied only when a location is found.
                objInvoice.ShippingDate = dteInitialDate.SelectedDate;
                objInvoice.IdDestinationLocation = int.TryParse(txtDestination.valueID, out IdUbicacion) ? IdUbicacion : -1;
                objInvoice.EntryNumber = txtEntryNumber.Text;
                objInvoice.DriverName = txtDriverName.Text;
                objInvoice.Closed = false;
                objInvoice.comment = txtComment.Text;
                var Ubicacion = oUbicacionBLL.Select(objInvoice.IdDestinationLocation);
                if (Ubicacion != null)
                {
                    objInvoice.IdCustomer = Ubicacion.IdEntidad;
                    IdCustomer = Ubicacion.IdEntidad.ToString();
                }

                // hdnIdTransportType receives the name of DocumentGeneralType.ShippingNotice here,
                // while BlockTransportFields stores the selected transport value in the same
                // field.
                hdnIdTransportType.Value = DocumentGeneralType.ShippingNotice.ToString();
                // Insert returns the new id, which is stored as the ViewState id (so later
                // postbacks take the update path) and as _strIdShippingNotice.
                oResult = oInvoiceBLL.Insert(objInvoice);
                _strIdShippingNotice = IdShippingNotice_Viewstate = oResult.ToString();
                txtFolio.Text = objInvoice.Folio;
                // A ShippingNoticeCreated object for the new id is created and disposed at once;
                // the block has no body, so any effect comes from its construction or disposal.
                using (var shippingNoticeCreated = new ShippingNoticeCreated { IdShippingNotice = oResult }) { }

                oInvoiceDetail.IdShippingNotice = oResult;
                hdnIdShippingNotice.Value = oInvoiceDetail.IdShippingNotice.ToString();
                selectedInvoiceDetail = oInvoiceDetailBLL.Select(oInvoiceDetail);
                // Containers and seals entered before the first save are written under the new id,
                // then the grids are reloaded from the database.
                ActualizarContainer(oResult);
                BorrarDatosGridContainersGridSeals();
                LoadTableContainers();
                LoadTableSalesXContainer();
                LoadDropDownTrasportDlg();

            }

            // Every branch above assigns selectedInvoiceDetail, so the count is defined here; the
            // confirmation dates and Closed flag come from the object as it stands after the
            // branch.
            LoadProfile(true, objInvoice.ManagerConfirmDate.HasValue, objInvoice.ShipmentDepConfirmDate.HasValue, objInvoice.Closed, (selectedInvoiceDetail.Count > 0));

            // Runs after LoadProfile and so overrides it for role 1393: Close visibility from
            // AllowClose, attachments shown, container and driver controls enabled. An air notice
            // with both confirmations then gets the transport controls shown but disabled;
            // IsAir.Value throws if the flag is null.
            if (new SecurityBLL(objLoginInfo).IsInRole("1393"))
            {
                btnClose.Visible = oInvoiceBLL.AllowClose(Convert.ToInt32(IdShippingNotice_Viewstate ?? "-1"));
                btnAttachedFiles.Visible = true;
                lblAttachedFile.Visible = true;
                btnContainers.Enabled = true;
                txtDriverName.Enabled = true;
                EnableOrDisableContainers(true);
                if (objInvoice.IdTransportType != null)
                {
                    TransportType TransT = new SupplyTrack.DAL.TransportTypeDAL().SelectTransportTypeByIdCatalog((int)objInvoice.IdTransportType);
                    if (TransT.IsAir.Value && objInvoice.ManagerConfirmDate != null && objInvoice.ShipmentDepConfirmDate != null)
                    {
                        txtTransportType.Visible = true;
                        lblTransportType.Visible = true;
                        lblContainer.Visible = true;
                        lblDriverName.Visible = true;
                        lblEntryNumber.Visible = true;
                        btnContainers.Visible = true;
                        lblTransportID.Visible = true;
                        txtTransportID.Visible = true;
                        txtDriverName.Visible = true;
                        txtEntryNumber.Visible = true;
                        btnContainers.Enabled = false;
                        txtTransportID.Enabled = false;
                        txtDriverName.Enabled = false;
                        EnableOrDisableContainers(false);
                    }
                }
            }

            SupplyTrack.Objects.Others.FillObjects.FillOboutGrid(grdResults, selectedInvoiceDetail, Session["culture"].ToString());
            // The state label reads Open or Closed from the resource file.
            if (objInvoice != null && !objInvoice.Closed)
            {
                lblEstado.Text = Resources.SupplyTrack.Open;
                lblEstado.Visible = true;
                lblState.Visible = true;
            }
            else
            {
                lblEstado.Text = Resources.SupplyTrack.Closed;
                lblEstado.Visible = true;
                lblState.Visible = true;
            }
            // After the first insert the page redirects to its own URL with the new id, so the
            // next request loads the notice through the query string; the condition excludes
            // requests that already carry an id.
            if (isLockRequired && oResult != -1 && Request.QueryString["IdShippingNotice"] == null)
            {
                string url = "Pag_AddShippingNotice.aspx?IdShippingNotice=" + oResult.ToString();
                Response.Redirect(url);
            }
            // Both dialogs are set not to open when the response loads.
            dlgSeals.VisibleOnLoad = false;
            dlgContainer.VisibleOnLoad = false;
        }
        /// <summary>
        /// Metodo utilizado para editar los registros de Shipping Notice Details
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void EditShippingNotice(object sender, Obout.Grid.GridRecordEventArgs e)
        {
            // Grid update handler. The notice is found by the login's company and idFolio, and
            // each record field is copied into a detail whose id comes from IdShippingNoticeDetail
            // (0 when it does not parse). Text fields turn empty strings into null. Numeric
            // packing fields become null when they do not parse or are not above zero, so
            // WeightPerBox "0" or "abc" gives null and "2.5" gives 2.5; QuantityShipped keeps any
            // parsed value.
            ShippingNoticeHistoryBLL blShippingNoticeHistory = new ShippingNoticeHistoryBLL(getLoginInfo());
            ShippingNoticeDetail ShippingNoticeDetail = new ShippingNoticeDetail();
            ShippingNoticeDetailBLL ShippingNoticeDetailBLL = new ShippingNoticeDetailBLL(getLoginInfo());

            int result;
            double result_double;
            decimal result_decimal, quantitybpS, quantityppB, weightPerBox, totalWeight, skidHeight, skidLength, skidWidth;

            ShippingNotice objInvoice = new ShippingNotice();
            ShippingNoticeBLL oInvoiceBLL = new ShippingNoticeBLL(getLoginInfo());
            IList<ShippingNotice> oInvoiceDetailList;
            IList<ShippingNoticeHistory> lstShippingNoticeHistory;
            IList<ShippingNoticeDetail> selectedInvoiceDetail;
            ShippingNoticeHistoryBLL blHistory = new ShippingNoticeHistoryBLL(getLoginInfo());
            #region ORDEN DETALLE

            OrdenDetalleBLL odBLL = new OrdenDetalleBLL(getLoginInfo());
            OrdenDetalle od = new OrdenDetalle();

            #endregion ORDEN DETALLE


            //datos insertados
            objInvoice.IdCompany = getLoginInfo().IdCompany;
            objInvoice.Folio = idFolio;
            oInvoiceDetailList = oInvoiceBLL.Select(objInvoice);
            try
            {
                objInvoice = oInvoiceDetailList.First();
                ShippingNoticeDetail.IdShippingNoticeDetail = int.TryParse(e.Record["IdShippingNoticeDetail"].ToString(), out result) ? result : 0;
                ShippingNoticeDetail.IdShippingNotice = oInvoiceDetailList.First().IdShippingNotice;
                ShippingNoticeDetail.Project = e.Record["Project"].ToString() != string.Empty ? e.Record["Project"].ToString() : null;
                ShippingNoticeDetail.CustomerPO = e.Record["CustomerPO"].ToString() == string.Empty ? null : e.Record["CustomerPO"].ToString();
                ShippingNoticeDetail.CustomerInvoice = e.Record["CustomerInvoice"].ToString() == string.Empty ? null : e.Record["CustomerInvoice"].ToString();
                ShippingNoticeDetail.IdSalesOrderDetail = Int32.TryParse(e.Record["IdSalesOrderDetail"].ToString(), out result) ? result : -1;
                ShippingNoticeDetail.CarriersShippingInstructions = e.Record["CarriersShippingInstructions"].ToString() != string.Empty ? e.Record["CarriersShippingInstructions"].ToString() : null;
                ShippingNoticeDetail.TrackingNumber = e.Record["TrackingNumber"].ToString() != string.Empty ? e.Record["TrackingNumber"].ToString() : null;
                ShippingNoticeDetail.Comments = e.Record["Comments"].ToString() != string.Empty ? e.Record["Comments"].ToString() : null;
                if (double.TryParse(e.Record["PackagePercentWeight"].ToString(), out result_double))
                    if (result_double > 0)
                        ShippingNoticeDetail.PackagePercentWeight = result_double;
                    else
                        ShippingNoticeDetail.PackagePercentWeight = null;
                else
                    ShippingNoticeDetail.PackagePercentWeight = null;
                if (decimal.TryParse(e.Record["QuantityShipped"].ToString(), out result_decimal))
                    ShippingNoticeDetail.QuantityShipped = result_decimal;
                else
                    ShippingNoticeDetail.QuantityShipped = null;

                if (decimal.TryParse(e.Record["QuantityOfBundles"].ToString(), out result_decimal))
                    if (result_decimal > 0)
                        ShippingNoticeDetail.QuantityOfBundles = result_decimal;
                    else
                        ShippingNoticeDetail.QuantityOfBundles = null;
                else
                    ShippingNoticeDetail.QuantityOfBundles = null;
                // SKID is true only for the text "true" in any letter case; anything else,
                // including empty, is false.
                ShippingNoticeDetail.SKID = (e.Record["SKID"].ToString().ToUpper() == "TRUE" ? true : false);
                ShippingNoticeDetail.SKIDNumber = e.Record["SKIDNumber"].ToString() == string.Empty ? null : e.Record["SKIDNumber"].ToString();
                ShippingNoticeDetail.PackingListNumber = e.Record["PackingListNumber"].ToString() == string.Empty ? null : e.Record["PackingListNumber"].ToString();
                if (decimal.TryParse(e.Record["QuantityBoxesPerSKID"].ToString(), out quantitybpS))
                    if (quantitybpS > 0)
                        ShippingNoticeDetail.QuantityBoxesPerSKID = quantitybpS;
                    else
                        ShippingNoticeDetail.QuantityBoxesPerSKID = null;
                else
                    ShippingNoticeDetail.QuantityBoxesPerSKID = null;
                if (decimal.TryParse(e.Record["QuantityPiecesPerBox"].ToString(), out quantityppB))
                    if (quantityppB > 0)
                        ShippingNoticeDetail.QuantityPiecesPerBox = quantityppB;
                    else
                        ShippingNoticeDetail.QuantityPiecesPerBox = null;
                else
                    ShippingNoticeDetail.QuantityPiecesPerBox = null;
                if (decimal.TryParse(e.Record["WeightPerBox"].ToString(), out weightPerBox))
                    if (weightPerBox > 0)
                        ShippingNoticeDetail.WeightPerBox = weightPerBox;
                    else
                        ShippingNoticeDetail.WeightPerBox = null;
                else
                    ShippingNoticeDetail.WeightPerBox = null;
                if (decimal.TryParse(e.Record["TotalWeight"].ToString(), out totalWeight))
                    if (totalWeight > 0)
                        ShippingNoticeDetail.TotalWeight = totalWeight;
                    else
                        ShippingNoticeDetail.TotalWeight = null;
                else
                    ShippingNoticeDetail.TotalWeight = null;

                if (decimal.TryParse(e.Record["SKIDHeight"].ToString(), out skidHeight))
                    if (skidHeight > 0)
                        ShippingNoticeDetail.SKIDHeight = skidHeight;
                    else
                        ShippingNoticeDetail.SKIDHeight = null;
                else
                    ShippingNoticeDetail.SKIDHeight = null;
                if (decimal.TryParse(e.Record["SKIDLength"].ToString(), out skidLength))
                    if (skidLength > 0)
                        ShippingNoticeDetail.SKIDLength = skidLength;
                    else
                        ShippingNoticeDetail.SKIDLength = null;
                else
                    ShippingNoticeDetail.SKIDLength = null;

                if (decimal.TryParse(e.Record["SKIDWidth"].ToString(), out skidWidth))
                    if (skidWidth > 0)
                        ShippingNoticeDetail.SKIDWidth = skidWidth;
                    else
                        ShippingNoticeDetail.SKIDWidth = null;
                else
                    ShippingNoticeDetail.SKIDWidth = null;

                // QuantityRequest uses decimal.Parse, so a blank or non-numeric value throws and
                // goes to the catch below.
                ShippingNoticeDetail.QuantityRequest = decimal.Parse(e.Record["QuantityRequest"].ToString());

                ShippingNoticeDetail.LastModification = DateTime.Now;

                // The linked order item gives the unit of measure, which defaults to 1 when no
                // item is found for the id (-1 when the id does not parse).
                od = odBLL.Select(Int32.TryParse(e.Record["IdSalesOrderDetail"].ToString(), out result) ? result : -1);

                ShippingNoticeDetail.IdUnitOfMeasure = od != null ? od.IdUMC : 1;

                // With the TransmitSalesOrderToShippingNotice setting on and the item's order
                // shipped, the line is marked Valid and its shipped quantity is replaced by the
                // order item's CantidadUMP, overriding what was typed.
                if(od!=null)
                if (new SettingsBLL(getLoginInfo()).SelectColumnValueFromSettinsByColumnNameBool("TransmitSalesOrderToShippingNotice").BoolResult)
                    if (new OrdenVentaBLL(LoginInfo.CurrentLoginInfo).isShipped(od.IdOrden))
                    {
                        ShippingNoticeDetail.Valid = true;
                        ShippingNoticeDetail.QuantityShipped = od.CantidadUMP;
                    }


                // History rows are built from the edited detail and inserted before
                // UpdateShippingNoticeDetails writes the detail.
                lstShippingNoticeHistory = blHistory.BuildFrom(ShippingNoticeDetail);
                #region Obtener empleado.
                UserBLL oUserBLL = new UserBLL(getLoginInfo());
                IList<User> oUserList;
                UserFinder oUserFinder = new UserFinder();
                oUserFinder.Login = getLoginInfo().Login;
                oUserList = oUserBLL.SelectUsersGroupsByLogin(oUserFinder);
                #endregion
                foreach (ShippingNoticeHistory history in lstShippingNoticeHistory)
                {
                    blShippingNoticeHistory.Insert(history);
                }
                ShippingNoticeDetailBLL.UpdateShippingNoticeDetails(ShippingNoticeDetail);
            }
            catch (Exception ex)
            {
                // The error is logged, then a new Exception carries the method name and message
                // with the original's InnerException attached.
                Objects.ErrorLog.Insert(ex, "Error updating Shipping Notice Detail.");

                throw new Exception("EROOR!: Pag_AddShippingNotice.EditShippingNotice\n" + ex.Message, ex.InnerException);
            }
            // After saving, the details are read again by notice id to refresh LoadProfile, the
            // Close button for role 1393 and the grid.
            ShippingNoticeDetail = new ShippingNoticeDetail() { IdShippingNotice = oInvoiceDetailList.First().IdShippingNotice };
            selectedInvoiceDetail = ShippingNoticeDetailBLL.Select(ShippingNoticeDetail);
            LoadProfile(true, objInvoice.ManagerConfirmDate.HasValue, objInvoice.ShipmentDepConfirmDate.HasValue, objInvoice.Closed, (selectedInvoiceDetail.Count > 0));
            if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1393"))
                btnClose.Visible = new ShippingNoticeBLL(getLoginInfo()).AllowClose(Convert.ToInt32(IdShippingNotice_Viewstate ?? "-1"));

            SupplyTrack.Objects.Others.FillObjects.FillOboutGrid(grdResults, selectedInvoiceDetail, Session["culture"].ToString());
        }
        /// <summary>
        /// Metodo para eliminar los registros de Detalles de Shipping Notice
        /// </summary>
        /// <param name="Id_Detail"></param>
        public void DeleteShippingNotice(int Id_Detail)
        {
            // Removes one detail line by id. && binds tighter than ||, so the line is deleted when
            // it exists and its order is not shipped, or whenever the user has role 1523; a
            // shipped line without that role stays and showMessage is set. The notice must be
            // found by idFolio and the query string must carry IdShippingNotice, since First and
            // int.Parse throw otherwise.
            int id_Detail = Id_Detail;
            ShippingNoticeDetail ShippingNoticeDetail = new ShippingNoticeDetail();
            ShippingNoticeDetailBLL ShippingNoticeDetailBLL = new ShippingNoticeDetailBLL(getLoginInfo());
            ShippingNotice objInvoice = new ShippingNotice();
            ShippingNoticeBLL oInvoiceBLL = new ShippingNoticeBLL(getLoginInfo());
            IList<ShippingNotice> oInvoiceList;
            IList<ShippingNoticeDetail> selectedInvoiceDetail;
            bool showMessage = false;
            ShippingNoticeDetail.IdShippingNoticeDetail = id_Detail;
            selectedInvoiceDetail = ShippingNoticeDetailBLL.Select(new ShippingNoticeDetail() { IdShippingNoticeDetail = id_Detail });
            if (selectedInvoiceDetail.Count > 0 && !new OrdenVentaBLL(getLoginInfo()).isShipped(selectedInvoiceDetail[0].IdSalesOrder) || new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1523"))
                ShippingNoticeDetailBLL.PhysicalDelete(ShippingNoticeDetail);
            else
                showMessage = true;
            //datos insertados
            objInvoice.IdCompany = getLoginInfo().IdCompany;
            objInvoice.Folio = idFolio;
            oInvoiceList = oInvoiceBLL.Select(objInvoice);
            objInvoice = oInvoiceList.First();
            selectedInvoiceDetail = ShippingNoticeDetailBLL.Select(new ShippingNoticeDetail() { IdShippingNotice = int.Parse(Request.QueryString["IdShippingNotice"]) });
            LoadProfile(true, objInvoice.ManagerConfirmDate.HasValue, objInvoice.ShipmentDepConfirmDate.HasValue, objInvoice.Closed, (selectedInvoiceDetail.Count > 0));
            if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1393"))
                btnClose.Visible = new ShippingNoticeBLL(getLoginInfo()).AllowClose(Convert.ToInt32(IdShippingNotice_Viewstate ?? "-1"));
            SupplyTrack.Objects.Others.FillObjects.FillOboutGrid(grdResults, selectedInvoiceDetail, Session["culture"].ToString());
            // The alert is registered as a startup script, then Response.Redirect reloads the same
            // raw URL as a new GET request and ends this one.
            if (showMessage)
            {
                string script = "alert('" + Resources.SupplyTrack.TheDetailCannotBeDeleted + "');";
                ScriptManager.RegisterStartupScript((Page)this, this.GetType(), "Alert", script, true);
            }
            Response.Redirect(Request.RawUrl);
        }
        /// <summary>
        /// Metodo para registrar los detalles (parts) de un Shipping Notice
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void InsertShippingNotice(object sender, Obout.Grid.GridRecordEventArgs e)
        {
            // Grid insert handler. Unlike EditShippingNotice, zero or negative packing values are
            // kept as parsed, PackagePercentWeight is left untouched when it does not parse, a
            // packing list detail can be linked, and QuantityRequest must parse above zero or a
            // SupplyTrackValidationException with the CantidadCero message is thrown.
            // resultPackingListDetail first holds the parsed order item id and is later reused for
            // the new detail id.
            ShippingNoticeHistoryBLL blShippingNoticeHistory = new ShippingNoticeHistoryBLL(getLoginInfo());
            ShippingNoticeDetail ShippingNoticeDetail = new ShippingNoticeDetail();
            ShippingNoticeDetailBLL ShippingNoticeDetailBLL = new ShippingNoticeDetailBLL(getLoginInfo());

            int resultPackingListDetail;
            double result_double;
            decimal result, quantitybpS, quantityppB, weightPerBox, totalWeight, skidHeight, skidLength, skidWidth, quantityRequest;
            int idPackingListDetail;

            ShippingNotice objInvoice = new ShippingNotice();
            ShippingNoticeBLL oInvoiceBLL = new ShippingNoticeBLL(getLoginInfo());
            IList<ShippingNotice> oInvoiceList;
            IList<ShippingNoticeHistory> lstShippingNoticeHistory;
            IList<ShippingNoticeDetail> selectedInvoiceDetail;
            ShippingNoticeHistoryBLL blHistory = new ShippingNoticeHistoryBLL(getLoginInfo());
            #region ORDEN DETALLE

            OrdenDetalleBLL odBLL = new OrdenDetalleBLL(getLoginInfo());
            OrdenDetalle od = new OrdenDetalle();

            #endregion ORDEN DETALLE


            //datos insertados
            objInvoice.IdCompany = getLoginInfo().IdCompany;
            objInvoice.Folio = idFolio;
            oInvoiceList = oInvoiceBLL.Select(objInvoice);
            try
            {

                objInvoice = oInvoiceList.First();

                ShippingNoticeDetail.IdShippingNotice = objInvoice.IdShippingNotice;
                ShippingNoticeDetail.Project = e.Record["Project"].ToString() != string.Empty ? e.Record["Project"].ToString() : null;
                ShippingNoticeDetail.CustomerPO = e.Record["CustomerPO"].ToString() == string.Empty ? null : e.Record["CustomerPO"].ToString();
                ShippingNoticeDetail.CustomerInvoice = e.Record["CustomerInvoice"].ToString() == string.Empty ? null : e.Record["CustomerInvoice"].ToString();
                ShippingNoticeDetail.IdSalesOrderDetail = Int32.TryParse(e.Record["IdSalesOrderDetail"].ToString(), out resultPackingListDetail) ? resultPackingListDetail : -1;
                ShippingNoticeDetail.CarriersShippingInstructions = e.Record["CarriersShippingInstructions"].ToString() != string.Empty ? e.Record["CarriersShippingInstructions"].ToString() : null;
                ShippingNoticeDetail.TrackingNumber = e.Record["TrackingNumber"].ToString() != string.Empty ? e.Record["TrackingNumber"].ToString() : null;
                ShippingNoticeDetail.Comments = e.Record["Comments"].ToString() != string.Empty ? e.Record["Comments"].ToString() : null;

                if (double.TryParse(e.Record["PackagePercentWeight"].ToString(), out result_double))
                    ShippingNoticeDetail.PackagePercentWeight = result_double;
                if (decimal.TryParse(e.Record["QuantityShipped"].ToString(), out result))
                    ShippingNoticeDetail.QuantityShipped = result;
                else
                    ShippingNoticeDetail.QuantityShipped = null;

                if (decimal.TryParse(e.Record["QuantityOfBundles"].ToString(), out result))
                    ShippingNoticeDetail.QuantityOfBundles = result;
                else
                    ShippingNoticeDetail.QuantityOfBundles = null;

                ShippingNoticeDetail.SKID = (e.Record["SKID"].ToString().ToUpper() == "TRUE" ? true : false);
                ShippingNoticeDetail.SKIDNumber = e.Record["SKIDNumber"].ToString() == string.Empty ? null : e.Record["SKIDNumber"].ToString();

                // A missing IdPackingListDetail key hands null to TryParse, which then fails. The
                // link is kept only when the packing list detail, its packing list and that list's
                // record are all found, and PackingListNumber is then taken from that record;
                // otherwise IdPackingListDetail is null and PackingListNumber is not set.
                if (int.TryParse(e.Record["IdPackingListDetail"] != null ? e.Record["IdPackingListDetail"].ToString() : null, out idPackingListDetail))
                {
                    DetallePackingListBLL detallePackingListBLL = new DetallePackingListBLL(getLoginInfo());
                    DetallePackingListFinder detallePackingListFinder = new DetallePackingListFinder()
                    {
                        IdDetallePackingList = idPackingListDetail
                    };
                    PackingListBLL packingListBLL = new PackingListBLL(getLoginInfo());
                    PackingListFinder packingListFinder = new PackingListFinder();

                    detallePackingListFinder = detallePackingListBLL.SelectPackingListByDetalle(detallePackingListFinder);
                    if (detallePackingListFinder != null)
                    {
                        packingListFinder.IdPackingList = detallePackingListFinder.IdPackingList;
                        var id = packingListBLL.Select(packingListFinder);

                        if (id.Count > 0)
                        {
                            ShippingNoticeDetail.IdPackingListDetail = idPackingListDetail;
                            ShippingNoticeDetail.PackingListNumber = id.First().PackingListNumber;
                        }
                        else
                            ShippingNoticeDetail.IdPackingListDetail = null;
                    }
                    else
                        ShippingNoticeDetail.IdPackingListDetail = null;
                }
                else
                    ShippingNoticeDetail.IdPackingListDetail = null;

                if (decimal.TryParse(e.Record["QuantityBoxesPerSKID"].ToString(), out quantitybpS))
                    ShippingNoticeDetail.QuantityBoxesPerSKID = quantitybpS;
                else
                    ShippingNoticeDetail.QuantityBoxesPerSKID = null;

                if (decimal.TryParse(e.Record["QuantityPiecesPerBox"].ToString(), out quantityppB))
                    ShippingNoticeDetail.QuantityPiecesPerBox = quantityppB;
                else
                    ShippingNoticeDetail.QuantityPiecesPerBox = null;

                if (decimal.TryParse(e.Record["WeightPerBox"].ToString(), out weightPerBox))
                    ShippingNoticeDetail.WeightPerBox = weightPerBox;
                else
                    ShippingNoticeDetail.WeightPerBox = null;

                if (decimal.TryParse(e.Record["TotalWeight"].ToString(), out totalWeight))
                    ShippingNoticeDetail.TotalWeight = totalWeight;
                else
                    ShippingNoticeDetail.TotalWeight = null;

                if (decimal.TryParse(e.Record["SKIDHeight"].ToString(), out skidHeight))
                    ShippingNoticeDetail.SKIDHeight = skidHeight;
                else
                    ShippingNoticeDetail.SKIDHeight = null;
                if (decimal.TryParse(e.Record["SKIDLength"].ToString(), out skidLength))
                    ShippingNoticeDetail.SKIDLength = skidLength;
                else
                    ShippingNoticeDetail.SKIDLength = null;

                if (decimal.TryParse(e.Record["SKIDWidth"].ToString(), out skidWidth))
                    ShippingNoticeDetail.SKIDWidth = skidWidth;
                else
                    ShippingNoticeDetail.SKIDWidth = null;

                if (decimal.TryParse(e.Record["QuantityRequest"].ToString(), out quantityRequest) && quantityRequest > 0)
                    ShippingNoticeDetail.QuantityRequest = quantityRequest;
                else
                    throw new SupplyTrackValidationException(Resources.SupplyTrack.CantidadCero);

                ShippingNoticeDetail.LastModification = DateTime.Now;

                od = odBLL.Select(Int32.TryParse(e.Record["IdSalesOrderDetail"].ToString(), out resultPackingListDetail) ? resultPackingListDetail : -1);

                ShippingNoticeDetail.IdUnitOfMeasure = od != null ? od.IdUMC : 1;

                // Same TransmitSalesOrderToShippingNotice rule as in EditShippingNotice, except
                // that Valid is not set here.
                if (od != null)
                    if (new SettingsBLL(getLoginInfo()).SelectColumnValueFromSettinsByColumnNameBool("TransmitSalesOrderToShippingNotice").BoolResult)
                        if (new OrdenVentaBLL(LoginInfo.CurrentLoginInfo).isShipped(od.IdOrden))
                            ShippingNoticeDetail.QuantityShipped = od.CantidadUMP;



                lstShippingNoticeHistory = blHistory.BuildFrom(ShippingNoticeDetail);

                // History rows are inserted after the detail so that each can carry the new detail
                // id returned by Insert.
                resultPackingListDetail = ShippingNoticeDetailBLL.Insert(ShippingNoticeDetail);
                #region Obtener empleado.
                UserBLL oUserBLL = new UserBLL(getLoginInfo());
                IList<User> oUserList;
                UserFinder oUserFinder = new UserFinder();
                oUserFinder.Login = getLoginInfo().Login;
                oUserList = oUserBLL.SelectUsersGroupsByLogin(oUserFinder);
                #endregion
                foreach (ShippingNoticeHistory history in lstShippingNoticeHistory)
                {
                    history.IdShippingNoticeDetail = resultPackingListDetail;
                    blShippingNoticeHistory.Insert(history);
                }

            }
            catch (Exception ex)
            {
                // Logs through ErrorLogBLL and throws the same exception object again.
                SupplyTrack.BLL.ErrorLogBLL.InsertErrorLog(ex, getLoginInfo());
                throw ex;
            }

            ShippingNoticeDetail = new ShippingNoticeDetail() { IdShippingNotice = oInvoiceList.First().IdShippingNotice };
            selectedInvoiceDetail = ShippingNoticeDetailBLL.Select(ShippingNoticeDetail);
            LoadProfile(true, objInvoice.ManagerConfirmDate.HasValue, objInvoice.ShipmentDepConfirmDate.HasValue, objInvoice.Closed, (selectedInvoiceDetail.Count > 0));
            if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1393"))
                btnClose.Visible = new ShippingNoticeBLL(getLoginInfo()).AllowClose(Convert.ToInt32(IdShippingNotice_Viewstate ?? "-1"));
            SupplyTrack.Objects.Others.FillObjects.FillOboutGrid(grdResults, selectedInvoiceDetail, Session["culture"].ToString());
        }
        /// <summary>
        /// Btn close nuevo logico
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Close(object sender, EventArgs e)
        {
            // Closes the notice found by idFolio, but only when it has at least one detail line.
            // With the CreateConsumptionInShippingNotice setting on, consumptions are created
            // first; a SupplyTrackValidationException there or during closing shows its message in
            // lblMessage instead of redirecting. On success the ShippingNoticeClosed object, and
            // ShippingNoticeModifiedAtClosing when history reports changes at closing, are created
            // and disposed before redirecting to the page with the id.
            lblMessage.Text = string.Empty;
            ShippingNoticeDetail ShippingNoticeDetail = new ShippingNoticeDetail();
            ShippingNoticeDetailBLL ShippingNoticeDetailBLL = new ShippingNoticeDetailBLL(getLoginInfo());
            ShippingNotice oInvoice2 = new ShippingNotice();
            ShippingNoticeBLL oInvoiceBLL2 = new ShippingNoticeBLL(getLoginInfo());
            oInvoice2.Folio = idFolio;
            oInvoice2.IdCompany = getLoginInfo().IdCompany;
            IList<ShippingNotice> oInvoiceList = oInvoiceBLL2.Select(oInvoice2);
            ShippingNoticeDetail.IdShippingNotice = oInvoiceList.First().IdShippingNotice;
            IList<ShippingNoticeDetail> selectedInvoiceDetail = ShippingNoticeDetailBLL.Select(ShippingNoticeDetail);

            if (selectedInvoiceDetail.Count > 0)
            {
                try
                {
                    #region CreateConsumption
                    if (new SettingsBLL(getLoginInfo()).SelectColumnValueFromSettinsByColumnNameBool("CreateConsumptionInShippingNotice").BoolResult)
                    {
                        oInvoiceBLL2.CreateConsumptions(oInvoiceList.First().IdShippingNotice);
                    }
                    #endregion CreateConsumption

                    //cerramos un shipping notice
                    oInvoice2.IdShippingNotice = CloseShippingNotice(oInvoice2, oInvoiceList);

                    bool Sucessfully = true;
                    if (Sucessfully)
                    {
                        using (var shippingNoticeClosed = new ShippingNoticeClosed() { IdShippingNotice = oInvoice2.IdShippingNotice }) { }

                        #region ShippingNoticeBoolModifiedAtClosing
                        ShippingNoticeHistoryBLL bModified = new ShippingNoticeHistoryBLL(getLoginInfo());
                        if (bModified.isModifiedAtClosing(oInvoice2.IdShippingNotice))
                        {
                            using (var shippingNoticeModifiedAtClosing = new ShippingNoticeModifiedAtClosing() { IdShippingNotice = oInvoice2.IdShippingNotice }) { }
                        }
                        #endregion ShippingNoticeModifiedAtClosing

                        string url = "Pag_AddShippingNotice.aspx?IdShippingNotice=" + oInvoice2.IdShippingNotice.ToString();
                        Response.Redirect(url);
                    }
                }
                catch (SupplyTrackValidationException sex)
                {
                    lblMessage.Visible = true;
                    lblMessage.Text = sex.Message;
                }

            }
            else
            {
                string script = "alert('" + Resources.Errors.CloseShippingNoticeError + "');";
                ClientScript.RegisterStartupScript(this.GetType(), "script", script, true);
            }
            // Reached when there was no redirect (no details or a validation error): reloads the
            // notice by IdShippingNotice_Viewstate, which must parse, and sets the state label.
            ShippingNotice objS = new ShippingNotice();
            ShippingNotice objInvoice = new ShippingNotice();
            ShippingNoticeBLL oInvoiceBLL = new ShippingNoticeBLL(getLoginInfo());
            objInvoice.IdShippingNotice = int.Parse(IdShippingNotice_Viewstate);
            objInvoice.IdCompany = getLoginInfo().IdCompany;
            objS = oInvoiceBLL.Select(objInvoice).First();
            if (!objS.Closed)
            {
                lblEstado.Text = Resources.SupplyTrack.Open;
                lblEstado.Visible = true;
                lblState.Visible = true;
            }
            else
            {
                lblEstado.Text = Resources.SupplyTrack.Closed;
                lblEstado.Visible = true;
                lblState.Visible = true;
            }
        }
        /// <summary>
        /// The object passed in is replaced by the first listed notice, so that stored record is
        /// what gets Closed, UserClose and DateClosed and is written; its id is returned so the
        /// caller's object can take it.
        /// </summary>
        private int CloseShippingNotice(ShippingNotice objShippingNotice, IList<ShippingNotice> lstShippingNotice)
        {
            ShippingNoticeBLL oInvoiceBLL = new ShippingNoticeBLL(getLoginInfo());
            objShippingNotice = lstShippingNotice.First();
            objShippingNotice.Closed = true;
            objShippingNotice.UserClose = getLoginInfo().Login;
            objShippingNotice.DateClosed = DateTime.Now;

            oInvoiceBLL.Update(objShippingNotice);

            return objShippingNotice.IdShippingNotice;
        }
        /// <summary>
        /// Nueva funcion de confirmacion
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Confirm(object sender, EventArgs e)
        {
            //inicializar variables
            var bND = new ShippingNoticeDetail();
            // Moves the notice found by idFolio through two confirmations, tested in this order:
            // with no manager confirmation yet, role 1391 stamps ManagerConfirmDate and the user;
            // after it, with no shipment confirmation, role 1392 stamps ShipmentDepConfirmDate and
            // the user; otherwise role 1393 only validates. A user holding several roles gets the
            // first stage that matches. Each stamp creates and disposes an event object and
            // redirects to the page with the id.
            var blND = new ShippingNoticeDetailBLL(getLoginInfo());
            var bSN = new ShippingNotice();
            var blSN = new ShippingNoticeBLL(getLoginInfo());

            //Objetos uilizados, inicilizacion de lista shippingnotice
            IList<ShippingNotice> lstShippingNotice;
            IList<ShippingNoticeDetail> selectedInvoiceDetail;
            #region Obtener empleado.
            UserBLL oUserBLL = new UserBLL(getLoginInfo());
            IList<User> oUserList;
            UserFinder oUserFinder = new UserFinder();
            oUserFinder.Login = getLoginInfo().Login;
            oUserList = oUserBLL.SelectUsersGroupsByLogin(oUserFinder);
            #endregion
            bSN.Folio = idFolio;
            bSN.IdCompany = getLoginInfo().IdCompany;

            //distintas condiciones a la salida de la consulta del shippingnotice
            lstShippingNotice = blSN.Select(bSN);
            bND.IdShippingNotice = lstShippingNotice.First().IdShippingNotice;
            selectedInvoiceDetail = blND.Select(bND);

            if (selectedInvoiceDetail.Count > 0)
            {
                // Stage one needs both ManagerConfirmDate and UserPManagerConfirm empty; stage two
                // needs both of them set and both shipment fields empty.
                if (lstShippingNotice.Count > 0 && lstShippingNotice.First().ManagerConfirmDate == null && lstShippingNotice.First().UserPManagerConfirm == null && new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1391"))
                {
                    bSN = lstShippingNotice.First();
                    bSN.ManagerConfirmDate = DateTime.Now;
                    bSN.UserPManagerConfirm = getLoginInfo().Login;
                    blSN.Update(bSN);
                    using (var shippingNoticeClosed = new ShippingNoticeFirstConfirmation() { IdShippingNotice = bSN.IdShippingNotice }) { }

                    string url = "Pag_AddShippingNotice.aspx?IdShippingNotice=" + bSN.IdShippingNotice.ToString();
                    Response.Redirect(url);
                }
                else if (lstShippingNotice.Count > 0 && lstShippingNotice.First().ManagerConfirmDate != null && lstShippingNotice.First().UserPManagerConfirm != null && lstShippingNotice.First().ShipmentDepConfirmDate == null && lstShippingNotice.First().UserShipmentDepConfirm == null && new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1392"))
                {
                    // Only the first detail line is checked, and the error shows only when it has
                    // neither QuantityShipped nor TrackingNumber; one of the two is enough to
                    // confirm.
                    if (selectedInvoiceDetail.First().QuantityShipped == null && selectedInvoiceDetail.First().TrackingNumber == null)
                    {
                        Error.Visible = true;
                        Error.Text = Resources.Errors.ErrorShippingDepartment;
                        Error.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        bSN = lstShippingNotice.First();
                        bSN.ShipmentDepConfirmDate = DateTime.Now;
                        bSN.UserShipmentDepConfirm = getLoginInfo().Login;
                        blSN.Update(bSN);
                        using (var shippingNoticeClosed = new ShippingNoticeSecondConfirmation() { IdShippingNotice = bSN.IdShippingNotice }) { }

                        string url = "Pag_AddShippingNotice.aspx?IdShippingNotice=" + bSN.IdShippingNotice.ToString();
                        Response.Redirect(url);
                    }
                }
                else if (lstShippingNotice.Count > 0 && new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1393"))
                {
                    if (selectedInvoiceDetail.First().QuantityShipped == null && selectedInvoiceDetail.First().TrackingNumber == null)
                    {
                        Error.Visible = true;
                        Error.Text = Resources.Errors.ErrorShippingDepartment;
                        Error.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        string url = "Pag_AddShippingNotice.aspx?IdShippingNotice=" + bSN.IdShippingNotice.ToString();
                        Response.Redirect(url);
                    }
                }

            }
            else
            {
                // A notice without detail lines gets this alert instead of any confirmation.
                string script = "alert('" + Resources.Errors.ConfirmShippingNoticeError + "');";
                ClientScript.RegisterStartupScript(this.GetType(), "script", script, true);
            }
        }
        #endregion
        /// <summary>
        /// Checa si hubo cambios en un shippingnotice para mandar el correo a los correspondientes
        /// </summary>
        /// <param name="newShippingNotice"></param>
        /// <returns></returns>
        private bool checkShippingNoticeForUpdates(ShippingNotice newShippingNotice)
        {
            // Reloads the stored notice by idFolio and company (decrypted from Company or from the
            // login) and returns true when any of 14 header fields differs from the given object:
            // closed state, driver, entry number, folio, company, destination, seal number,
            // shipping date, close date and user, and both confirmation dates and users. Comment,
            // transport type, transport id and customer are not compared, so a change only to the
            // comment returns false.
            string strCompany = Request.QueryString["Company"];
            ShippingNoticeBLL bShippingNotice = new ShippingNoticeBLL(getLoginInfo());
            ShippingNotice currentShippingNotice = new ShippingNotice() { Folio = idFolio };

            if (strCompany != null && strCompany != string.Empty)
            {
                Encryption64 e64 = new Encryption64();
                strCompany = e64.Decrypt(strCompany, ConfigurationSettings.AppSettings["PublicKeyEncrypt"]);
                currentShippingNotice.IdCompany = int.Parse(strCompany);
            }
            else
                currentShippingNotice.IdCompany = getLoginInfo().IdCompany;

            currentShippingNotice = bShippingNotice.Select(currentShippingNotice).First();
            return !(currentShippingNotice.Closed == newShippingNotice.Closed &&
                currentShippingNotice.DriverName == newShippingNotice.DriverName &&
                currentShippingNotice.EntryNumber == newShippingNotice.EntryNumber &&
                currentShippingNotice.Folio == newShippingNotice.Folio &&
                currentShippingNotice.IdCompany == newShippingNotice.IdCompany &&
                currentShippingNotice.IdDestinationLocation == newShippingNotice.IdDestinationLocation &&
                currentShippingNotice.SealNumber == newShippingNotice.SealNumber &&
                currentShippingNotice.ShippingDate == newShippingNotice.ShippingDate &&
                currentShippingNotice.DateClosed == newShippingNotice.DateClosed &&
                currentShippingNotice.UserClose == newShippingNotice.UserClose &&
                currentShippingNotice.ManagerConfirmDate == newShippingNotice.ManagerConfirmDate &&
                currentShippingNotice.UserPManagerConfirm == newShippingNotice.UserPManagerConfirm &&
                currentShippingNotice.ShipmentDepConfirmDate == newShippingNotice.ShipmentDepConfirmDate &&
                currentShippingNotice.UserShipmentDepConfirm == newShippingNotice.UserShipmentDepConfirm);
        }
        public void onRowDataBound(object sender, Obout.Grid.GridRowEventArgs e)
        {
            // Per-row setup of the details grid. For data rows the cell at index 31 must hold the
            // sales order item id as an integer; the shipped indicator gets the apply icon when
            // isShipped is true for it and an empty source otherwise, and the cell at index 7
            // turns "True" into the Skid text and anything else into Box.
            try
            {
                ShippingNoticeDetailBLL bSND = new ShippingNoticeDetailBLL(getLoginInfo());
                ShippingNotice oSN = new ShippingNotice();
                ShippingNoticeBLL oSNB = new ShippingNoticeBLL(getLoginInfo());
                var id_SOD = e.Row.DataItem as ShippingNoticeDetail;

                // evento para marcar la linea del grid si esta embarcado.
                if (e.Row.RowType == Obout.Grid.GridRowType.DataRow)
                {
                    OrdenDetalle oSOD = new OrdenDetalle();
                    int salesOrderDetail = int.Parse(e.Row.Cells[31].Text);
                    HtmlImage img = (HtmlImage)e.Row.Cells[0].FindControl("ImgShippedIndicator");
                    bool isShipped = new OrdenVentaBLL(LoginInfo.CurrentLoginInfo).isShipped(salesOrderDetail);
                    if (isShipped)
                        img.Src = "../Images/icons/ST-icon-apply2.png";
                    else
                        img.Src = "";
                    if (e.Row.Cells[7].Text == "True")
                        e.Row.Cells[7].Text = Resources.SupplyTrack.Skid;
                    else
                        e.Row.Cells[7].Text = Resources.SupplyTrack.Box;
                    #region Acciones agregadas al btn DELETE dependiendo del permiso de usuario
                    // The delete button appears only for role 1478. Its click posts back with the
                    // target DeleteShippingNotice and the Crypto-encrypted text of cell 23 when
                    // the line is not shipped; for a shipped line, role 1528 gets the
                    // ConfirmDeleteShippedDetail target plus a client confirm call, and other
                    // users get an alert with MessageNotEliminateShippedDetail. Page_Load decrypts
                    // the argument and dispatches on the target.
                    try
                    {
                        if (e.Row.RowType == Obout.Grid.GridRowType.DataRow)
                        {
                            var dr = e.Row.DataItem as System.Data.DataRowView;
                            bool isAllowed = new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1478");
                            if (isAllowed)
                            {
                                Button btn = (Button)e.Row.Cells[23].FindControl("btnDelete");
                                string ID_SND = Crypto.Encrypt(e.Row.Cells[23].Text);
                                if (!new OrdenVentaBLL(getLoginInfo()).isShipped(salesOrderDetail))
                                {
                                    btn.Attributes.Add("OnClick", "javascript:__doPostBack('DeleteShippingNotice','" + ID_SND + "'); return false;");
                                }
                                else
                                {
                                    bool isAbleToDeleteShipped = new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1528");
                                    if (isAbleToDeleteShipped)
                                    {
                                        btn.Attributes.Add("OnClick", "javascript:__doPostBack('ConfirmDeleteShippedDetail','" + ID_SND + "'); return ConfirmDeleteShippedDetail(); ");
                                    }
                                    else
                                    {
                                        btn.Attributes.Add("OnClick", "alert('" + Resources.SupplyTrack.MessageNotEliminateShippedDetail + "'); ");
                                    }
                                }
                                btn.Visible = true;
                            }
                        }
                    }
                    catch (SupplyTrackValidationException sex)
                    {
                        lblMessage.Text = getSupplyTrackErrorMessage(sex.Message);
                    }
                    #endregion
                }
            }
            catch (SupplyTrackValidationException sex)
            { }
        }
        /// <summary>
        /// Se crea una factura de un shipping notice.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnCreateInvoice_Click(object sender, EventArgs e)
        {
            // Creates an invoice from the notice unless one already exists, in which case the
            // create cell is just hidden. The event argument "ManuallyInvoiceNumber" makes it use
            // txtInvoiceNumber; otherwise an empty number is passed. CreateInvoice's result picks
            // the outcome: 0 shows the CiaSinUbicacion message with the company entity number, a
            // positive id hides the cell and calls openCreatedInvoiceFromShippingNotice, and a
            // negative value calls openNotCreatedInvoiceFromShippingNotice with the notice id.
            FacturaBLL blFact = new FacturaBLL(getLoginInfo());
            if (blFact.SelectFacturasByIdShippingNotice(int.Parse(IdShippingNotice_Viewstate)).Count == 0)
            {
                ShippingNoticeBLL bs = new ShippingNoticeBLL(getLoginInfo());
                FacturaVentaBLL b = new FacturaVentaBLL(getLoginInfo());
                ShippingNotice shippingNotice = bs.Select(int.Parse(StrIdShippingNotice));

                string eventArgument = Request[postEventArgumentID] != null ? Request[postEventArgumentID] : string.Empty;

                string invoiceNumber = string.Empty;

                if (eventArgument == "ManuallyInvoiceNumber")
                {
                    invoiceNumber = txtInvoiceNumber.Text;

                }
                int newInvoiceForShippingNoticeId = b.CreateInvoice(shippingNotice, invoiceNumber);

                if (newInvoiceForShippingNoticeId == 0) //cia no existe
                {
                    EntidadBLL eb = new EntidadBLL(getLoginInfo());

                    SupplyTrack.Objects.Entidad at = eb.Select(shippingNotice.IdCompany);
                    string message = string.Format(Resources.SupplyTrack.CiaSinUbicacion, at.NumeroEntidad);
                    lblMessage.Text = message;
                    lblMessage.Visible = true;
                }
                else if (newInvoiceForShippingNoticeId > 0)
                {
                    tdCreateInvoice.Visible = false;

                    ClientScript.RegisterStartupScript(this.GetType(), "myScript", "openCreatedInvoiceFromShippingNotice(" + newInvoiceForShippingNoticeId.ToString() + ");", true);
                    lblMessage.Visible = false;
                }
                else
                {
                    ClientScript.RegisterStartupScript(this.GetType(), "myScript", "openNotCreatedInvoiceFromShippingNotice(" + StrIdShippingNotice + ");", true);
                }
            }
            else
            {
                tdCreateInvoice.Visible = false;
            }
        }
        public void FillgrdSalesOrder()
        {
            // Fills the by-model grid when hdfIdModel holds an integer. It fetches detail rows not
            // yet shipped for that model, IdCustomer and the login, formats DeliveryTime as
            // MM/dd/yyyy for en-US or dd/MM/yyyy for es-MX (other cultures leave OrderDateS
            // unset), and when rows exist and both requiredQtyByModel and StrIdShippingNotice
            // parse, lets AssignFIFOQuantity spread the required quantity across them before
            // binding. Otherwise the grid is not rebound.
            ShippingNoticeDetailBLL blSND = new ShippingNoticeDetailBLL(getLoginInfo());
            int result;
            if (Int32.TryParse(hdfIdModel.Value, out result))
            {
                decimal newResult;
                OrdenVentaBLL myBLL = new OrdenVentaBLL(new LoginInfo());
                IList<ShippingNoticeDetail> sndL = blSND.GetShippingNoticeDetailsNotShipped(result,
                    Int32.Parse(IdCustomer), getLoginInfo().Login);
                #region idomas
                for (int i = 0; i < sndL.Count; i++)
                {
                    if (sndL[i].DeliveryTime != null)
                    {
                        if (getLoginInfo().Culture.Equals("en-US"))
                            sndL[i].OrderDateS = sndL[i].DeliveryTime.Value.ToString("MM/dd/yyyy");
                        if (getLoginInfo().Culture.Equals("es-MX"))
                            sndL[i].OrderDateS = sndL[i].DeliveryTime.Value.ToString("dd/MM/yyyy");
                    }
                }
                #endregion
                int newresult;
                IList<ShippingNoticeDetail> newL;
                if (sndL.Count > 0) // si tiene una venta la cantidad de elementos es mayor a 0
                {
                    if (decimal.TryParse(requiredQtyByModel.Text, out newResult) && Int32.TryParse(StrIdShippingNotice, out newresult))
                    {
                        newL = blSND.AssignFIFOQuantity(sndL, newResult, newresult);
                        //calcular la cantidad requerida de cada sales order (consultando la cantidad por facturar)
                        SupplyTrack.Objects.Others.FillObjects.FillOboutGrid(grdDetailByModel, newL, LoginInfo.CurrentLoginInfo.Culture);
                    }
                }
            }
        }
        protected void grdDetailByModel_Rebind(object sender, EventArgs e)
        {
            // The grid's rebind event recomputes its rows from the current model, customer and
            // required quantity.
            this.FillgrdSalesOrder();
        }
        public void grdDetailByModel_DataBound(object sender, Obout.Grid.GridRowEventArgs e)
        {
            // Each data row's quantity and customer PO boxes get the row index as their class, so
            // both inputs of the third row carry class "2".
            if (e.Row.RowType == Obout.Grid.GridRowType.DataRow)
            {
                TextBox txtQtyRequired = (TextBox)e.Row.Cells[4].FindControl("txtQtyRequired");
                TextBox txtPOCustomer = (TextBox)e.Row.Cells[5].FindControl("txtPOCustomer");
                txtQtyRequired.Attributes.Add("class", e.Row.RowIndex.ToString());
                txtPOCustomer.Attributes.Add("class", e.Row.RowIndex.ToString());
            }
        }
        /// <summary>
        /// Valida la cantidad de lo que se quiere embarcar con el detalle de la sales order
        /// </summary>
        /// <param name="IdSalesOrderItemder"></param>
        /// <param name="strQuantityShipped"></param>
        /// <returns></returns>
        [System.Web.Services.WebMethod(EnableSession = true)]
        public static string validateQuantityShipped(string IdSalesOrderItemder, string strQuantityShipped)
        {
            // Page method with session access: throws with the ShippedGreaterThanOrder message
            // when the shipped quantity exceeds the order item's CantidadUMC and returns an empty
            // string otherwise. With CantidadUMC 100, "120" throws and "100" passes; when either
            // argument does not parse, no check is made and the result is empty.
            int intIdSalesOrderItem;
            decimal decQuantityShipped;
            if (int.TryParse(IdSalesOrderItemder, out intIdSalesOrderItem) && decimal.TryParse(strQuantityShipped, out decQuantityShipped))
            {
                OrdenDetalleBLL ordenDetalleBLL = new OrdenDetalleBLL(getLoginInfo());
                OrdenDetalle ordenDetalle = new OrdenDetalle();

                ordenDetalle = ordenDetalleBLL.Select(intIdSalesOrderItem);

                if (decQuantityShipped > ordenDetalle.CantidadUMC)
                {
                    throw new Exception(Resources.Errors.ShippedGreaterThanOrder);
                }
            }
            return string.Empty;
        }
        /// <summary>
        /// Se obtiene la descripcion de un modelo y la unidad de medida de producto de un modelo
        /// </summary>
        /// <param name="p_IdModel"></param>
        /// <returns></returns>
        [System.Web.Services.WebMethod]
        public static string[] GetModelDescription(string p_IdModel)
        {
            // Returns [0] the model description and [1] the name of the catalog entry for its
            // IdUMP. When IdUMP is not positive, [1] comes from the freshly constructed Catalogo.
            // An unparsable id, a missing model or any exception leaves the slots null.
            string[] valueReturn = new string[2];
            ModeloBLL bM = new ModeloBLL(new LoginInfo());
            CatalogoBLL bC = new CatalogoBLL(getLoginInfo());
            Catalogo cat = new Catalogo();
            Modelo M = new Modelo();

            try
            {
                int result;
                if (Int32.TryParse(p_IdModel, out result))
                {
                    M = bM.Select(result);

                    if (M != null)
                    {
                        if (M.IdUMP > 0) cat = bC.Select(Convert.ToInt32(M.IdUMP));
                        valueReturn[0] = M.Description;
                        if (cat != null) valueReturn[1] = cat.Name;
                    }
                }
            }
            catch (Exception)
            {

            }

            return valueReturn;
        }
        [System.Web.Services.WebMethod(EnableSession = true)]
        public static string InsertDetail(List<Detail> p_Detail)
        {
            // Page method with session access: hands a non-empty list to
            // ShippingNoticeDetailBLL.InsertDetail with the session's login and returns an empty
            // string in every case.
            string returnMessage = string.Empty;
            if (p_Detail.Count > 0)
            {
                LoginInfo objLoginInfo = (LoginInfo)System.Web.HttpContext.Current.Session["objLoginInfo"];
                ShippingNoticeDetailBLL bSND = new ShippingNoticeDetailBLL(objLoginInfo);
                bSND.InsertDetail(p_Detail);
            }
            return returnMessage;
        }
        protected void cleangrdDetailByModel()
        {
            // Binding null empties the by-model grid; called from the dialog-close postback and
            // from Button1 postbacks.
            SupplyTrack.Objects.Others.FillObjects.FillOboutGrid(grdDetailByModel, null, LoginInfo.CurrentLoginInfo.Culture);
        }

        private string GenerateExcelReportURL()
        {
            // Uses the query string id, not ViewState, so it throws when IdShippingNotice is
            // missing or not numeric; both callers reach it only while IdShippingNotice_Viewstate
            // is set.
            var report = new Servicios.DownloadReport.ShippingNoticeExcelReport()
            {
                IdShippingNotice = Int32.Parse(Request.QueryString["IdShippingNotice"])
            };

            return report.GenerateURL();
        }

        protected override void OnPreRender(EventArgs e)
        {
            // Runs on every request after the event handlers. The destination box is enabled only
            // while the detail grid has no rows and the notice is open, so the destination cannot
            // change once lines exist. With no query id, CurrentShippingNotice throws and its
            // message lands in lblMessage.
            base.OnPreRender(e);

            try
            {
                if (grdResults.Rows != null)
                    txtDestination.Enabled(grdResults.Rows.Count == 0 && !CurrentShippingNotice.Closed);
            }
            catch (Exception ex)
            {
                this.lblMessage.Text = ex.Message ?? ex.ToString();
            }
        }
        protected void ConfirmDeleteShippedDetail(int Id_Detail)
        {

            // Deletes only when the posted form field confirm_value is exactly "Yes"; any other or
            // missing value does nothing.
            string confirmValue = Request.Form["confirm_value"];
            if (confirmValue == "Yes")
            {
                this.DeleteShippingNotice(Id_Detail);
            }
        }

        #endregion BUTTON CLICK EVENTS

        /// <summary>
        /// Este metodo se usa cuando se le da clic en Yes de la advertencia en automaticInvoiceNumber
        /// </summary>
        [System.Web.Services.WebMethod(EnableSession = true)]
        public static string ValidateInvoiceNumber(string invoiceNumber)
        {
            // Throws with InvoiceAlreadyExists when an invoice with this number exists in the
            // login's company, which reaches the caller as a failed call; a free number returns an
            // empty string.
            LoginInfo uLogin = getLoginInfo();

            FacturaBLL facturaBLL = new FacturaBLL(uLogin);
            FacturaFinder facturaFinder = new FacturaFinder()
            {
                NumeroFactura = invoiceNumber,
                IdCompania = uLogin.IdCompany

            };
            IList<Factura> facturaCollection = facturaBLL.SelectByFinder(facturaFinder);

            if (facturaCollection.Count > 0)
            {
                throw new Exception(Resources.SupplyTrack.InvoiceAlreadyExists);
            }

            return string.Empty;
        }

        #region Seals and Containers

        #region Seals!

        protected void btnApplySeal_Click(object sender, EventArgs e)
        {
            // Adds the seal and closes the dialog; btnAddSeal_Click adds it and keeps the dialog
            // open for the next one.
            addNewSealXContainer();
            dlgSeals.VisibleOnLoad = false;
        }
        protected void btnAddSeal_Click(object sender, EventArgs e)
        {
            addNewSealXContainer();
            dlgSeals.VisibleOnLoad = true;
        }

        public void addNewSealXContainer()
        {
            // Adds the footer seal text to the container row named by hdnRegistroContenedor (a
            // grid row index, or -1 for seals typed before their container exists). A blank seal
            // or one already present on the same row is refused with an error in the dialog. The
            // seal is inserted at once only when hdnIdContainer holds a saved container id;
            // otherwise it keeps id -1 until ActualizarContainer or addNewContainer writes it.
            int Heigth = 0;
            string script = "dlgErrorText('');";
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "cleanError2", script, true);
            LoginInfo log = getLoginInfo();
            ContainerBLL blContainer = new ContainerBLL(log);
            IList<SealXContainer> lstSeal = getListSealsXContainer();
            // hdnRegistroContenedor must hold an integer; grdContainers_RowCommand sets it to a
            // row index or -1.
            int nRegistro = int.Parse(hdnRegistroContenedor.Value);
            int idRegister = -1;
            string textSeal = string.Empty;

            bool found = false;
            TextBox seal = (TextBox)grdSeals.FooterRow.FindControl("grdtxtSeal");
            // Duplicates are checked only among rows of the same container register, so the same
            // seal text may sit on two containers.
            foreach (GridViewRow row in grdSeals.Rows)
            {
                textSeal = ((Label)row.FindControl("grdlblSeal")).Text;
                idRegister = System.Convert.ToInt32(((Label)(row.FindControl("grdSealLabelContainer"))).Text);
                if (idRegister == nRegistro)
                {
                    if (textSeal == seal.Text.Trim())
                    {
                        found = true;
                        break;
                    }
                }
            }
            if (!(seal.Text.Trim() == "") && !found)
            {
                int idContenedor = int.Parse(hdnIdContainer.Value);
                SealXContainer sl = new SealXContainer();
                sl.IdSealXContainer = -1;
                sl.IdContainer = idContenedor;
                sl.Seal = seal.Text;
                sl.RegisterContainer = nRegistro;
                sl.Active = true;

                if (idContenedor != -1)
                {
                    // InsertSealXContainer returns the new id, which replaces -1 so a later delete
                    // or ActualizarContainer treats the seal as saved.
                    sl.IdSealXContainer = blContainer.InsertSealXContainer(sl);
                }

                lstSeal.Add(sl);
                if (lstSeal.Count > 0)
                {
                    grdSeals.DataSource = lstSeal;
                    grdSeals.DataBind();

                    dlgSeals.Height = 150 + (20 * lstSeal.Count);
                    udpSeals.Update();
                }
                else
                {
                    SealXContainer sxc = new SealXContainer();
                    lstSeal.Add(sxc);
                    grdSeals.DataSource = lstSeal;
                    grdSeals.DataBind();
                    grdSeals.Visible = true;
                    grdSeals.Rows[0].Visible = false;
                    udpSeals.Update();
                }
                string z = hdnRegistroContenedor.Value;
                // Only seals of the current register stay visible, and the dialog height is 150
                // plus 20 per visible seal, so 3 seals give 210.
                foreach (GridViewRow row in grdSeals.Rows)
                {
                    Label lblSeal = (Label)row.Cells[2].FindControl("grdSealLabelContainer");
                    if (lblSeal.Text != z)
                    {
                        row.Visible = false;
                    }
                    else
                    {
                        row.Visible = true;
                        Heigth++;
                    }
                }
                dlgSeals.Height = 150 + (Heigth * 20);
            }
            else
            {
                string scriptError = string.Empty;
                if (found)
                {
                    scriptError = "dlgErrorText('" + Resources.SupplyTrack.SealAlreadyExists + "');";
                }
                else
                {
                    scriptError = "dlgErrorText('" + Resources.SupplyTrack.CannotAddEmptySeal + "');";
                }
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "showError", scriptError, true);
            }
        }

        /// <summary>
        /// Método: Se llena un IList de SealXContainer
        /// </summary>
        /// <returns>IList<SealXContainer>: Lista de registros en grdSeals</returns>
        public IList<SealXContainer> getListSealsXContainer()
        {
            // Rebuilds the seal list from the grid rows, hidden ones included, skipping rows whose
            // seal label is empty such as the placeholder row. Each entry takes its id from
            // DataKeys and its container register from the label; IdContainer and Active are left
            // unset here.
            IList<SealXContainer> lstSeal = new List<SealXContainer>();
            SealXContainer sl;

            string seal = string.Empty;
            foreach (GridViewRow row in grdSeals.Rows)
            {
                seal = ((Label)row.FindControl("grdlblSeal")).Text;
                if (seal != "")
                {
                    sl = new SealXContainer();
                    sl.IdSealXContainer = System.Convert.ToInt32(grdSeals.DataKeys[row.RowIndex].Values[0]);
                    sl.Seal = seal;
                    sl.RegisterContainer = System.Convert.ToInt32(((Label)(row.FindControl("grdSealLabelContainer"))).Text);
                    lstSeal.Add(sl);
                }
            }
            return lstSeal;
        }
        protected void grdSeals_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            // Deletes a saved seal (id other than -1) from the database, drops the entry at the
            // same index from the rebuilt list, and rebinds with a hidden placeholder when nothing
            // is left so the footer stays. Visible rows and dialog height are then recomputed for
            // the current register.
            int esto = 0;
            string script = "dlgErrorText('');";
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "cleanError1", script, true);
            IList<SealXContainer> lstSeal = getListSealsXContainer();
            //proceso para eliminar
            int idSealXContainer = System.Convert.ToInt32(e.Keys["IdSealXContainer"]);
            if (idSealXContainer != -1)
            {
                ContainerBLL blContainer = new ContainerBLL(getLoginInfo());
                blContainer.DeleteSealXContainerById(idSealXContainer);
            }
            if (lstSeal.Count > 0)
            {
                lstSeal.RemoveAt(e.RowIndex);
            }
            if (lstSeal.Count == 0)
            {
                SealXContainer sxc = new SealXContainer();
                lstSeal.Add(sxc);
                grdSeals.DataSource = lstSeal;
                grdSeals.DataBind();
                grdSeals.Rows[0].Visible = false;
                udpSeals.Update();
            }
            else
            {
                grdSeals.DataSource = null;
                grdSeals.DataSource = lstSeal;
                grdSeals.DataBind();
                udpSeals.Update();
            }
            string z = hdnRegistroContenedor.Value;
            foreach (GridViewRow row in grdSeals.Rows)
            {
                Label lblSeal = (Label)row.Cells[2].FindControl("grdSealLabelContainer");
                if (lblSeal.Text != z)
                {
                    row.Visible = false;
                }
                else
                {
                    row.Visible = true;
                    esto++;
                }
            }
            dlgSeals.Height = 150 + (esto * 20);
        }
        #endregion

        #region Container!

        /// <summary>
        /// Enable disable fields of Transport information & menu OPT: Shipper/ContainerShipper/AIR
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void txtTransportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every change of transport type clears driver, transport id and both grids through
            // BlockTransportFields.
            BlockTransportFields();
        }

        private void BlockTransportFields()
        {
            // Stores the selected value in hdnIdTransportType and disables driver, transport id
            // and the container controls when the selected text is "AIR" or "AEREO" or the value
            // is the -1 placeholder; any other type enables them. This matches on display text,
            // while Page_Load and Apply use the transport type's IsAir flag.
            txtDriverName.Text = string.Empty;
            txtTransportID.Text = string.Empty;
            BorrarDatosGridContainersGridSeals();
            hdnIdTransportType.Value = txtTransportType.SelectedValue;
            if (txtTransportType.SelectedItem.Text == "AIR" || txtTransportType.SelectedItem.Text == "AEREO" || txtTransportType.SelectedItem.Value == "-1")
            {
                btnContainers.Enabled = false;
                txtDriverName.Enabled = false;
                txtTransportID.Enabled = false;
                EnableOrDisableContainers(false);
            }
            else
            {
                btnContainers.Enabled = true;
                txtDriverName.Enabled = true;
                txtTransportID.Enabled = true;
                EnableOrDisableContainers(true);
            }
        }
        protected void grdContainers_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            // A saved container has its seals and itself deleted from the database. In the grids,
            // seals on the deleted row are removed and seals on later rows shift down one so they
            // stay with their renumbered container: deleting row 1 of rows 0, 1, 2 drops row 1's
            // seals and moves row 2's seals to 1. Both grids are rebound, with a hidden
            // placeholder when empty, and the footer type list is reloaded.
            string script = "dlgErrorText('');";
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "cleanError1", script, true);
            IList<Container> lstContainer = getListContainer();
            IList<SealXContainer> lstSeals = getListSealsXContainer();
            IList<SealXContainer> lstAux = new List<SealXContainer>();
            //proceso para eliminar
            int idContainer = System.Convert.ToInt32(e.Keys["IdContainer"]);
            if (idContainer != -1)
            {
                ContainerBLL blContainer = new ContainerBLL(getLoginInfo());
                foreach (SealXContainer h in lstSeals)
                {
                    SealXContainer temp = h;
                    if (temp.IdContainer == idContainer)
                    {
                        if (temp.IdSealXContainer > 0)
                        {
                            blContainer.DeleteSealXContainerById(temp.IdSealXContainer);
                        }
                    }
                }
                blContainer.DeleteSealByIdContainer(idContainer);
                blContainer.DeleteContainer(idContainer);
            }
            foreach (SealXContainer g in lstSeals)
            {
                SealXContainer temp = g;
                if (temp.RegisterContainer == e.RowIndex)
                {
                    lstAux.Add(temp);
                }
            }
            foreach (SealXContainer aux in lstAux)
            {
                lstSeals.Remove(aux);
            }
            if (lstContainer.Count > 0)
            {
                lstContainer.RemoveAt(e.RowIndex);
            }
            foreach (SealXContainer sl in lstSeals)
            {
                if (sl.RegisterContainer > e.RowIndex)
                {
                    sl.RegisterContainer = sl.RegisterContainer - 1;
                }
            }
            if (lstSeals.Count == 0)
            {
                SealXContainer sxc = new SealXContainer();
                lstSeals.Add(sxc);
                grdSeals.DataSource = lstSeals;
                grdSeals.DataBind();
                grdSeals.Rows[0].Visible = false;
            }
            else
            {
                grdSeals.DataSource = null;
                grdSeals.DataSource = lstSeals;
                grdSeals.DataBind();
            }
            if (lstContainer.Count == 0)
            {
                Container conta = new Container();
                lstContainer.Add(conta);
                grdContainers.DataSource = lstContainer;
                grdContainers.DataBind();
                grdContainers.Rows[0].Visible = false;
            }
            else
            {
                grdContainers.DataSource = null;
                grdContainers.DataSource = lstContainer;
                grdContainers.DataBind();
            }
            LoadDropDownTrasportDlg();
            // Here the seal dialog height follows the container count rather than the seal count.
            dlgSeals.Height = 150 + (lstContainer.Count * 20);
        }

        /// <summary>
        /// Método: Se llena un IList de Container
        /// </summary>
        /// <returns>IList<Container>: Lista de registros en grdContainers</returns>
        public IList<Container> getListContainer()
        {
            // Reads visible container rows only, which skips the hidden placeholder. The type id
            // is looked up from the displayed type name and kept only when it is 1 or more,
            // otherwise null; RegisterContainer is the row index, the key seals use to point at
            // their container.
            LoginInfo log = getLoginInfo();
            CatalogoBLL blCatalogo = new CatalogoBLL(log);
            IList<Container> lstContainer = new List<Container>();
            Container cn;

            foreach (GridViewRow row in grdContainers.Rows)
            {
                if (row.Visible)
                {
                    cn = new Container();
                    cn.IdContainer = System.Convert.ToInt32(grdContainers.DataKeys[row.RowIndex].Values[0]);
                    cn.Nombre = ((Label)(row.FindControl("lblddlContainers"))).Text;
                    cn.IdContainerType = blCatalogo.SelectIdCatalogoPorTipoDeContenedor(cn.Nombre);
                    cn.IdContainerType = cn.IdContainerType >= 1 ? cn.IdContainerType : null;
                    cn.container = ((Label)(row.FindControl("grdlblContainers"))).Text;
                    cn.RegisterContainer = row.RowIndex;
                    lstContainer.Add(cn);
                }
            }
            return lstContainer;
        }

        private void LoadDropDownTrasportDlg()
        {
            // Fills the footer equipment type list from active catalog entries of domain 13.
            // Sorting tests for en-US and the text field tests for es-MX, so with another culture
            // the list is sorted by Nombre and shows Name. The "(---)" item with value -1 is added
            // after binding and selected, which addNewContainer treats as no choice. The grid must
            // already be bound so its FooterRow exists.
            LoginInfo log = getLoginInfo();
            CatalogoBLL blCatalogo = new CatalogoBLL(log);

            CatalogoFinder finder = new CatalogoFinder();
            finder.IdDominio = 13;
            finder.Activo = true;

            IList<Catalogo> lstReturn;
            lstReturn = blCatalogo.Select(finder);

            DropDownList listTasks = (DropDownList)grdContainers.FooterRow.FindControl("ddlEquipmentTypeDlg");
            listTasks.Items.Clear();
            listTasks.SelectedIndex = -1;
            listTasks.SelectedValue = null;
            listTasks.ClearSelection();
            if (log.Culture.Equals("en-US"))
                listTasks.DataSource = lstReturn.OrderBy(item => item.Name);
            else
                listTasks.DataSource = lstReturn.OrderBy(item => item.Nombre);
            listTasks.DataTextField = log.Culture == "es-MX" ? "Nombre" : "Name";
            listTasks.DataValueField = "IdCatalogo";
            listTasks.DataBind();

            //Insert blanco that means Seleccionar
            listTasks.Items.Insert(0, "(---)");
            listTasks.Items[0].Value = "-1";
            
            listTasks.SelectedValue = "-1";
        }

        protected void grdContainers_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // The two seal commands open the seal dialog; any other command keeps it closed.
            // btnSealsOnRegister makes the clicked row the current register, records its saved id
            // or -1, and shows only that row's seals. btnSealsOnFotter selects register -1, for
            // seals typed before their container is added, and shows only those with text. The
            // dialog height is 150 plus 20 per visible seal.
            int esto = 0;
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
                string registro = e.CommandArgument.ToString();
                hdnRegistroContenedor.Value = registro;
                string idCont = grdContainers.DataKeys[int.Parse(registro)].Values[0].ToString();
                if (idCont == "-1" || idCont == "" || idCont == null)
                {
                    hdnIdContainer.Value = "-1";
                }
                else
                {
                    hdnIdContainer.Value = idCont;
                }
                foreach (GridViewRow row in grdSeals.Rows)
                {
                    Label lblSeal = (Label)row.Cells[2].FindControl("grdSealLabelContainer");
                    if (lblSeal.Text != registro)
                    {
                        row.Visible = false;
                    }
                    else
                    {
                        row.Visible = true;
                        esto++;
                    }
                }
                dlgSeals.Height = 150 + (esto * 20);
                udpSeals.Update();
            }
            if (e.CommandName.Equals("btnSealsOnFotter"))
            {
                hdnRegistroContenedor.Value = "-1";
                hdnIdContainer.Value = "-1";
                foreach (GridViewRow row in grdSeals.Rows)
                {
                    Label lblSeal = (Label)row.Cells[2].FindControl("grdSealLabelContainer");
                    Label lblSealContainer = (Label)row.Cells[0].FindControl("grdlblSeal");
                    if (lblSeal.Text != "-1")
                    {
                        row.Visible = false;
                    }
                    else
                    {
                        row.Visible = true;
                        esto++;
                    }
                    if (lblSealContainer.Text == "")
                    {
                        row.Visible = false;
                    }
                }
                dlgSeals.Height = 150 + (esto * 20);
                udpSeals.Update();
            }
        }

        protected void grdContainers_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // Changing page reloads containers from the database, so rows that exist only in the
            // grid are not carried over.
            grdContainers.PageIndex = e.NewPageIndex;
            LoadTableContainers();
        }
        /// <summary>
        /// Load Grid Container.
        /// </summary>
        protected void LoadTableContainers()
        {
            // The hidden field id wins when above 0, else the ViewState id; hdnIdShippingNotice
            // must hold an integer since int.Parse reads it. Type names come from the equipment
            // catalog, Nombre for es-MX and Name otherwise, and an entry not found gives an empty
            // name. An empty result binds one hidden placeholder so the footer row is rendered.
            LoginInfo log = getLoginInfo();
            int result = -1;
            Int32.TryParse(IdShippingNotice_Viewstate, out result);
            result = int.Parse(hdnIdShippingNotice.Value.ToString()) > 0 ? int.Parse(hdnIdShippingNotice.Value.ToString()) : result;
            ContainerBLL blContainer = new ContainerBLL(getLoginInfo());
            IList<Container> lstContainer = new List<Container>();
            if (result > 0)
                lstContainer = blContainer.SelectContainerByIdShippingNotice(result);
            int se = -1;
            string culture = Session["culture"].ToString();
            CatalogoBLL b_Cat = new CatalogoBLL(log);
            Catalogo c;
            foreach (Container cont in lstContainer)
            {
                se = cont.IdContainerType ?? -1;
                if(se>0)
                {
                    c = new Catalogo();
                    c = b_Cat.SelectCatalogoEquipmentByIdCatalogo(se);
                    if (c != null)
                    {
                        if (culture == "es-MX")
                        {
                            cont.Nombre=c.Nombre;
                        }
                        else
                        {
                            cont.Nombre=c.Name;
                        }
                    }else
                    {
                        cont.Nombre = "";
                    }
                }
            }
            if (lstContainer.Count == 0)
            {
                Container sxc = new Container();
                lstContainer.Add(sxc);
                grdContainers.DataSource = lstContainer;
                grdContainers.DataBind();
                grdContainers.Visible = true;
                grdContainers.Rows[0].Visible = false;
            }
            else
            {
                grdContainers.DataSource = null;
                grdContainers.DataSource = lstContainer;
                grdContainers.DataBind();
                grdContainers.Visible = true;
            }
            dlgSeals.Height = 150 + (lstContainer.Count * 20);
        }
        protected void btnAddContainer_Click(object sender, EventArgs e)
        {
            // Adds the container and reopens the dialog with a refilled footer type list;
            // btnApplyContainer_Click adds it and closes the dialog.
            addNewContainer();
            LoadDropDownTrasportDlg();
            dlgContainer.VisibleOnLoad = true;
        }
        protected void btnApplyContainer_Click(object sender, EventArgs e)
        {
            addNewContainer();
            dlgContainer.VisibleOnLoad = false;
        }

        public void addNewContainer()
        {
            // Adds the footer container. The text must be non-blank, a type must be chosen and the
            // text must not match any row; otherwise an error is shown in the dialog. When the
            // notice id is not -1 the container is inserted at once. Seals typed earlier under
            // register -1 then move to the new row's index and are inserted when the notice id is
            // known; with two existing rows, the new container is row 2 and its waiting seals get
            // register 2.
            int result = -1;
            Int32.TryParse(IdShippingNotice_Viewstate, out result);
            result = int.Parse(hdnIdShippingNotice.Value.ToString()) > 0 ? int.Parse(hdnIdShippingNotice.Value.ToString()) : result;
            string script = "dlgErrorTextCont('');";
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "cleanError2", script, true);
            int idNuevoContenedor = -1;

            LoginInfo log = getLoginInfo();
            ContainerBLL blContainer = new ContainerBLL(log);
            IList<Container> lstContainer = getListContainer();
            Container container = new Container();
            DropDownList ddlContainer = (DropDownList)grdContainers.FooterRow.FindControl("ddlEquipmentTypeDlg");
            TextBox con = (TextBox)grdContainers.FooterRow.FindControl("grdtxtContainers");
            bool found = false;
            string containers = string.Empty;

            foreach (GridViewRow row in grdContainers.Rows)
            {
                containers = ((Label)row.FindControl("grdlblContainers")).Text;
                if (containers == con.Text.Trim())
                {
                    found = true;
                    break;
                }
            }
            if (!(con.Text.Trim() == "") && int.Parse(ddlContainer.SelectedValue) != -1 && !found)
            {

                container.IdContainer = -1;
                container.IdContainerType = int.Parse(ddlContainer.SelectedValue);
                container.Nombre = ddlContainer.SelectedItem.ToString();
                container.container = con.Text;
                if (result != -1)
                {
                    container.IdShippingNotice = result;
                    container.Active = true;
                    // Insert returns the new id, stored on the object and kept in
                    // idNuevoContenedor for the waiting seals.
                    container.IdContainer = blContainer.Insert(container);
                    idNuevoContenedor = container.IdContainer;
                }

                lstContainer.Add(container);
                if (lstContainer.Count == 0)
                {
                    Container sxc = new Container();
                    lstContainer.Add(sxc);
                    grdContainers.DataSource = lstContainer;
                    grdContainers.DataBind();
                    grdContainers.Rows[0].Visible = false;
                }
                else
                {
                    grdContainers.DataSource = null;
                    grdContainers.DataSource = lstContainer;
                    grdContainers.DataBind();
                }

                int idRegistroContenedor = lstContainer.Count - 1;
                IList<SealXContainer> lstSeal = new List<SealXContainer>();
                lstSeal = getListSealsXContainer();

                foreach (SealXContainer sl in lstSeal)
                {
                    if (sl.Seal != "")
                    {
                        sl.Active = true;
                        if (sl.RegisterContainer == -1)
                        {
                            sl.RegisterContainer = idRegistroContenedor;
                            if (result != -1)
                            {
                                if (idNuevoContenedor != -1)
                                {
                                    sl.IdContainer = idNuevoContenedor;
                                }
                                sl.IdSealXContainer = blContainer.InsertSealXContainer(sl);
                            }
                        }
                    }
                }
                if (lstSeal.Count > 0)
                {
                    grdSeals.DataSource = lstSeal.ToList();
                    grdSeals.DataBind();
                }
                else
                {
                    SealXContainer sxc = new SealXContainer();
                    lstSeal.Add(sxc);
                    grdSeals.DataSource = lstSeal;
                    grdSeals.DataBind();
                    grdSeals.Visible = true;
                    grdSeals.Rows[0].Visible = false;
                }
            }
            else
            {
                string scriptError = string.Empty;
                if (found)
                {
                    scriptError = "dlgErrorTextCont('" + Resources.SupplyTrack.CannotAddRepeatedContainer + "');";
                }
                else
                {
                    scriptError = "dlgErrorTextCont('" + Resources.SupplyTrack.CannotAddEmptySeal + "');";
                }
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "showError", scriptError, true);
            }
        }


        /// <summary>
        /// Borra los datos del grdContainers y grdSeals
        /// </summary>
        public void BorrarDatosGridContainersGridSeals()
        {
            // Binds one blank item to each grid and hides its row, which empties both grids while
            // keeping a bound row set so FooterRow, searched by other methods for the add
            // controls, is present.
            IList<Container> lstCont = new List<Container>();
            Container c = new Container();
            lstCont.Add(c);
            grdContainers.DataSource = lstCont;
            grdContainers.DataBind();
            grdContainers.Rows[0].Visible = false;

            IList<SealXContainer> lstSL = new List<SealXContainer>();
            SealXContainer sl = new SealXContainer();
            lstSL.Add(sl);
            grdSeals.DataSource = lstSL;
            grdSeals.DataBind();
            grdSeals.Rows[0].Visible = false;
        }
        protected void btnContainer_Click(object sender, EventArgs e)
        {
            // Opens the container dialog with the footer type list refilled.
            dlgContainer.VisibleOnLoad = true;
            LoadDropDownTrasportDlg();
        }

        public void ActualizarContainer(int idShippingNoticeInsert)
        {
            // Saves the grid state under the given notice id: each container with text is inserted
            // when its id is -1 or updated otherwise, and every seal whose register equals that
            // container's row index gets the container id and is updated, or inserted when its id
            // is -1. Seals whose register matches no saved container row are not written. Apply
            // calls this before reloading the grids.
            LoginInfo log = getLoginInfo();
            ContainerBLL blContainer = new ContainerBLL(log);
            IList<Container> lstContainer = getListContainer();
            IList<SealXContainer> lstSeal = getListSealsXContainer();
            int idNuevoContenedor = -1;
            foreach (Container container in lstContainer)
            {
                container.Active = true;
                // Rows with empty container text are skipped together with their seals.
                if (container.container != "")
                {
                    container.IdShippingNotice = idShippingNoticeInsert;

                    if (container.IdContainer == -1)
                    {
                        idNuevoContenedor = blContainer.Insert(container);
                    }
                    else
                    {
                        blContainer.Update(container);
                        idNuevoContenedor = container.IdContainer;
                    }
                    int idRegister = container.RegisterContainer;
                    foreach (SealXContainer sl in lstSeal)
                    {

                        sl.Active = true;
                        if (sl.RegisterContainer == idRegister)
                        {
                            sl.IdContainer = idNuevoContenedor;
                            if (sl.IdSealXContainer != -1)
                            {
                                blContainer.UpdateSealXContainer(sl);
                            }
                            else
                            {
                                blContainer.InsertSealXContainer(sl);
                            }
                        }
                    }
                }
            }
        }

        protected void grdContainers_RowEditing(object sender, GridViewEditEventArgs e)
        {
            // Puts one container row into edit mode. The current rows are serialized to JSON in
            // hdnLstContainers so cancel and update can rebind from that snapshot. The edit row
            // gets its type list preselected from the shown type name and its text box filled;
            // edit and delete on the other rows, the footer add controls and the apply button are
            // turned off until the edit ends.
            dlgSeals.VisibleOnLoad = false;
            int i = e.NewEditIndex;
            GridViewRow gvrEdit = grdContainers.Rows[i];
            LoginInfo log = SupplyTrackPage.getLoginInfo();
            CatalogoBLL blCatalogo = new CatalogoBLL(log);
            int idCatalogoContainer = -1;
            string nombreContainer = string.Empty;
            string containerName = string.Empty;
            nombreContainer = ((Label)gvrEdit.FindControl("lblddlContainers")).Text;
            idCatalogoContainer = blCatalogo.SelectIdCatalogoPorTipoDeContenedor(nombreContainer);
            idCatalogoContainer = idCatalogoContainer < 1 ? -1 : idCatalogoContainer;
            containerName = ((Label)gvrEdit.FindControl("grdlblContainers")).Text;
            //Respaldar lo que le hayan hecho en las otras filas.
            IList<Container> lstContInicial = new List<Container>();
            lstContInicial = getListContainer();

            string json = JsonConvert.SerializeObject(lstContInicial);
            hdnLstContainers.Value = json;
            grdContainers.EditIndex = i;
            grdContainers.DataSource = lstContInicial;
            grdContainers.DataBind();

            LoadDropDownddlEquipmentTypeDlgE(idCatalogoContainer, i);
            TextBox conE = (TextBox)grdContainers.Rows[i].FindControl("grdtxtContainersE");
            conE.Text = containerName;
            //Deshabilitar los otros
            foreach (GridViewRow row in grdContainers.Rows)
            {

                if (row.RowIndex != i)
                {
                    Button edit = row.FindControl("btnEditContainer") as Button;
                    if (edit != null)
                    {
                        edit.Enabled = false;
                    }

                    Button btnDeleteContainers = row.FindControl("btnDeleteContainers") as Button;
                    if (btnDeleteContainers != null)
                    {
                        btnDeleteContainers.Enabled = false;
                    }
                }
            }
            //Quitar los elementos del otro grid.
            DropDownList ddlContainer = (DropDownList)grdContainers.FooterRow.FindControl("ddlEquipmentTypeDlg");
            TextBox con = (TextBox)grdContainers.FooterRow.FindControl("grdtxtContainers");
            Button agregarSeal = (Button)grdContainers.FooterRow.FindControl("btnSeals");
            Button agregarContainer = (Button)grdContainers.FooterRow.FindControl("btnAddContainers");
            ddlContainer.Visible = false;
            con.Visible = false;
            agregarSeal.Visible = false;
            agregarContainer.Visible = false;
            grdContainers.FooterRow.Visible = true;
            btnApplyContainer.Visible = false;

        }
        protected void grdContainers_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            // Rebinds from the JSON snapshot taken when editing started, so the edited row returns
            // to its earlier values, and restores the footer controls and type list.
            dlgSeals.VisibleOnLoad = false;
            int i = e.RowIndex;
            IList<Container> lstContEdicion = new List<Container>();
            lstContEdicion = JsonConvert.DeserializeObject<IList<Container>>(hdnLstContainers.Value);
            grdContainers.EditIndex = -1;
            grdContainers.DataSource = lstContEdicion;
            grdContainers.DataBind();
            DropDownList ddlContainer = (DropDownList)grdContainers.FooterRow.FindControl("ddlEquipmentTypeDlg");
            TextBox con = (TextBox)grdContainers.FooterRow.FindControl("grdtxtContainers");
            Button agregarSeal = (Button)grdContainers.FooterRow.FindControl("btnSeals");
            Button agregarContainer = (Button)grdContainers.FooterRow.FindControl("btnAddContainers");
            ddlContainer.Visible = true;
            con.Visible = true;
            agregarSeal.Visible = true;
            agregarContainer.Visible = true;
            grdContainers.FooterRow.Visible = true;
            btnApplyContainer.Visible = true;
            LoadDropDownTrasportDlg();
        }
        protected void grdContainers_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            // Applies the edited type and text to the snapshot entry whose RegisterContainer
            // equals the row index, unless the text matches another row, in which case an error is
            // shown and edit mode stays. Nothing is written to the database here; the change lives
            // in the grid until Apply calls ActualizarContainer.
            dlgSeals.VisibleOnLoad = false;
            int i = e.RowIndex;
            string script = "dlgErrorTextCont('');";
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "cleanError2", script, true);

            bool found = false;
            string containers = string.Empty;

            DropDownList ddlContainer = (DropDownList)grdContainers.Rows[i].FindControl("ddlEquipmentTypeDlgE");
            TextBox con = (TextBox)grdContainers.Rows[i].FindControl("grdtxtContainersE");
            foreach (GridViewRow row in grdContainers.Rows)
            {
                if (row.RowIndex != i)
                {
                    containers = ((Label)row.FindControl("grdlblContainers")).Text;
                    if (containers == con.Text.Trim())
                    {
                        found = true;
                        break;
                    }
                }
            }
            if (!found)
            {
                IList<Container> lstContInicial = new List<Container>();
                lstContInicial = JsonConvert.DeserializeObject<IList<Container>>(hdnLstContainers.Value);
                foreach (Container c in lstContInicial)
                {
                    if (c.RegisterContainer == i)
                    {
                        c.IdContainerType = int.Parse(ddlContainer.SelectedValue);
                        c.container = con.Text;
                        c.Nombre = ddlContainer.SelectedItem.ToString();
                    }
                }

                grdContainers.EditIndex = -1;
                grdContainers.DataSource = lstContInicial;
                grdContainers.DataBind();
                DropDownList ddlContainer2 = (DropDownList)grdContainers.FooterRow.FindControl("ddlEquipmentTypeDlg");
                TextBox con2 = (TextBox)grdContainers.FooterRow.FindControl("grdtxtContainers");

                Button agregarSeal2 = (Button)grdContainers.FooterRow.FindControl("btnSeals");
                Button agregarContainer2 = (Button)grdContainers.FooterRow.FindControl("btnAddContainers");

                ddlContainer2.Visible = true;
                con2.Visible = true;
                agregarSeal2.Visible = true;
                agregarContainer2.Visible = true;
                grdContainers.FooterRow.Visible = true;
                btnApplyContainer.Visible = true;
                LoadDropDownTrasportDlg();
            }
            else
            {
                string scriptError = string.Empty;
                scriptError = "dlgErrorTextCont('" + Resources.SupplyTrack.CannotAddRepeatedContainer + "');";
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "showError", scriptError, true);
            }
        }

        private void LoadDropDownddlEquipmentTypeDlgE(int idContainerType, int index)
        {
            // Same list as the footer type list, bound into the edit row's ddlEquipmentTypeDlgE
            // and preselecting idContainerType when positive, else the -1 placeholder.
            LoginInfo log = getLoginInfo();
            CatalogoBLL blCatalogo = new CatalogoBLL(log);

            CatalogoFinder finder = new CatalogoFinder();
            finder.IdDominio = 13;
            finder.Activo = true;

            IList<Catalogo> lstReturn;
            lstReturn = blCatalogo.Select(finder);

            DropDownList ddlEquipmentTypeE = (DropDownList)grdContainers.Rows[index].FindControl("ddlEquipmentTypeDlgE");
            ddlEquipmentTypeE.Items.Clear();
            ddlEquipmentTypeE.SelectedIndex = -1;
            ddlEquipmentTypeE.SelectedValue = null;
            ddlEquipmentTypeE.ClearSelection();
            if (log.Culture.Equals("en-US"))
                ddlEquipmentTypeE.DataSource = lstReturn.OrderBy(item => item.Name);
            else
                ddlEquipmentTypeE.DataSource = lstReturn.OrderBy(item => item.Nombre);
            ddlEquipmentTypeE.DataTextField = log.Culture == "es-MX" ? "Nombre" : "Name";
            ddlEquipmentTypeE.DataValueField = "IdCatalogo";
            ddlEquipmentTypeE.DataBind();

            //Insert blanco that means Seleccionar
            ddlEquipmentTypeE.Items.Insert(0, "(---)");
            ddlEquipmentTypeE.Items[0].Value = "-1";
            if (idContainerType > 0)
            {
                ddlEquipmentTypeE.SelectedValue = idContainerType.ToString();
            }
            else
            {
                ddlEquipmentTypeE.SelectedValue = "-1";
            }
        }

        protected void grdSeals_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // Changing the seal page reloads seals from the database.
            grdSeals.PageIndex = e.NewPageIndex;
            LoadTableSalesXContainer();
        }

        /// <summary>
        /// Load Grid Seals.
        /// </summary>
        protected void LoadTableSalesXContainer()
        {
            // Loads stored seals and ties them to grid rows: each stored container is matched to
            // container rows with equal container text, and its seals take that row's
            // RegisterContainer, so a stored container "ABC" shown in row 2 gives all its seals
            // register 2. grdContainers must already be bound, as Page_Load and Apply ensure. With
            // no seals a hidden placeholder keeps the footer.
            int result = -1;
            Int32.TryParse(IdShippingNotice_Viewstate, out result);
            result = int.Parse(hdnIdShippingNotice.Value.ToString()) > 0 ? int.Parse(hdnIdShippingNotice.Value.ToString()) : result;
            LoginInfo log = getLoginInfo();
            IList<Container> lstContainer = new List<Container>();
            ContainerBLL blContainer = new ContainerBLL(getLoginInfo());
            IList<SealXContainer> lstSeals = new List<SealXContainer>();
            IList<SealXContainer> lstSealsCont = new List<SealXContainer>();
            IList<Container> lstContData = new List<Container>();
            if (result > 0)
            {
                lstContainer = blContainer.SelectContainerByIdShippingNotice(result);
                lstContData = getListContainer();
                
                foreach (Container c in lstContainer)
                {
                    foreach (Container f in lstContData)
                    {
                        
                        if(f.container == c.container)
                        {
                            lstSealsCont = blContainer.SelectSealsByIdContainer(c.IdContainer);
                            if (lstSealsCont.Count > 0)
                            {
                                foreach (SealXContainer s in lstSealsCont)
                                {
                                    s.RegisterContainer = f.RegisterContainer;
                                    
                                    lstSeals.Add(s);
                                }
                            }
                        }

                    }
                }
            }
            if (lstSeals.Count == 0)
            {
                SealXContainer sl = new SealXContainer();
                lstSeals.Add(sl);
                grdSeals.DataSource = lstSeals;
                grdSeals.DataBind();
                grdSeals.Visible = true;
                grdSeals.Rows[0].Visible = false;
                udpSeals.Update();
            }
            else
            {
                udpSeals.Update();
                grdSeals.DataSource = lstSeals;
                grdSeals.DataBind();
                grdSeals.Visible = true;
            }
            dlgSeals.Height = 150 + (lstSeals.Count * 20);
        }

        public void EnableOrDisableContainers(bool condicion)
        {
            // Switches every container and seal editing control to the given state: footer add
            // buttons, the apply button, and edit and delete buttons on data rows. Footer lookups
            // are skipped when a grid has no footer row.
            if (grdContainers.FooterRow != null)
            {
                Button btn = (Button)grdContainers.FooterRow.FindControl("btnAddContainers");
                btn.Enabled = condicion;
            }
            btnApplyContainer.Enabled = condicion;

            foreach (GridViewRow gvr in grdContainers.Rows)
            {
                if (gvr.RowType == DataControlRowType.DataRow)
                {
                    Button editarContenedor = gvr.FindControl("btnEditContainer") as Button;
                    if (editarContenedor != null)
                    {
                        editarContenedor.Enabled = condicion;
                    }

                    Button eliminarContenedor = gvr.FindControl("btnDeleteContainers") as Button;
                    if (eliminarContenedor != null)
                    {
                        eliminarContenedor.Enabled = condicion;
                    }
                }
            }
            if (grdSeals.FooterRow != null)
            {
                Button btn = (Button)grdSeals.FooterRow.FindControl("btnAddSeal");
                btn.Enabled = condicion;

                foreach (GridViewRow gvr in grdSeals.Rows)
                {
                    if (gvr.RowType == DataControlRowType.DataRow)
                    {
                        Button btnEliminarSeal = gvr.FindControl("btnDeleteSeal") as Button;
                        if (btnEliminarSeal != null)
                        {
                            btnEliminarSeal.Enabled = condicion;
                        }
                    }
                }
            }
        }
        #endregion

        #endregion
    }
}
