/*
 * Code-behind for a page that records, edits, deletes and searches deposits and withdrawals on
 * bank accounts. The page switches between a search mode and an entry mode. Search mode shows the
 * date-range filters and turns off the type, reference, amount and concept validators. Entry mode
 * shows the single date and time fields and turns those validators on. ViewState holds the
 * selected movement id and the last result table, so later saves modify the same movement and
 * paging needs no new query. Saving or deleting goes through clsCuentasBancarias, then emails
 * notifications batched by recipient language, then checks the account's minimum balance, which
 * can trigger a second notification and a popup.
 */
#region Using

using System;
using System.ComponentModel;
using System.Data;
using System.Configuration;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Reflection;
using System.Resources;
using MELTEMEX.SupplyTrack.Clases;
using Brimelor.Shared;
using System.Threading;
using System.Globalization;
using Brimelor.Shared.Enums;
using DocumentGeneralType = Brimelor.Shared.Enums.DocumentGeneralType;
using System.Xml;
using Brimelor.Shared.Tools;
using SupplyTrack.Tools;


#endregion

namespace SupplyTrack.Formas
{
	public class Depositos : SupplyTrackPage
	{
        /// <summary>
        /// Built again on every request in Page_Load from the resource base name in the AppStrings
        /// setting. Handlers that run before Page_Load on a request would see it null, which is why
        /// grdDepositos_ItemDataBound checks it.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;

        #region Window Controls

        protected System.Web.UI.ScriptManager scriptManager1;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdCeldaIzq;
        protected System.Web.UI.UpdatePanel udpFields;
        protected System.Web.UI.WebControls.Button btnNuevo;
        protected System.Web.UI.WebControls.Button ButtonConsultar;
        protected System.Web.UI.WebControls.Button btnClearFields;
        /// <summary>
        /// Hidden field holding the numeric account id. Apply and delete parse it with int.Parse,
        /// so it must hold a number by then. CargarGrid treats an empty value as "no account
        /// filter".
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtIdCuenta;
        protected System.Web.UI.HtmlControls.HtmlInputText txtCuenta;
        protected System.Web.UI.WebControls.Button btnConsultarCuenta;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnConsultarCuentas;
        protected System.Web.UI.WebControls.RequiredFieldValidator reqCuenta;
        /// <summary>
        /// Filled in Page_Load with "D" (deposit), "R" (withdrawal) and the placeholder "-1".
        /// CargarGrid treats "-1" as no type filter, and LimpiarControles resets to it.
        /// </summary>
        protected System.Web.UI.WebControls.DropDownList cboTipo;
        protected System.Web.UI.WebControls.CompareValidator compTipo;
        protected System.Web.UI.WebControls.Label lblBanco;
        protected System.Web.UI.WebControls.TextBox txtReferencia;
        protected System.Web.UI.WebControls.RequiredFieldValidator reqReferencia;
        protected System.Web.UI.WebControls.Label lblSucursal;
        /// <summary>
        /// Single date and time inputs, shown in entry mode. They are hidden in search mode, where
        /// tblRangoFechas takes their place.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlTable tblFechaHora;
        protected System.Web.UI.WebControls.TextBox txtFecha;
        protected DrameTec.Calendar2.Calendar calFecha;
        protected AjaxControlToolkit.MaskedEditExtender meeDate;
        protected AjaxControlToolkit.MaskedEditValidator mevDate;
        protected System.Web.UI.WebControls.TextBox txtHora;
        /// <summary>
        /// From/to date filters, shown only in search mode. Their text is passed to
        /// ConsultarMovimientos on every CargarGrid call, even when the table is hidden.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlTable tblRangoFechas;
        protected System.Web.UI.WebControls.TextBox txtFromDate;
        protected DrameTec.Calendar2.Calendar CalendarFromDate;
        protected System.Web.UI.WebControls.CompareValidator CompareFromDate;
        protected AjaxControlToolkit.MaskedEditExtender MaskEditFromDate;
        protected AjaxControlToolkit.MaskedEditValidator MaskedEditValidFromDate;
        protected System.Web.UI.WebControls.TextBox txtToDate;
        protected DrameTec.Calendar2.Calendar CalendarToDate;
        protected System.Web.UI.WebControls.CompareValidator CompareToDate;
        protected AjaxControlToolkit.MaskedEditExtender MaskedEditToDate;
        protected AjaxControlToolkit.MaskedEditValidator MaskedEditValidToDate;
        protected System.Web.UI.WebControls.RequiredFieldValidator reqFecha;
        protected System.Web.UI.WebControls.CompareValidator compFecha;
        protected System.Web.UI.WebControls.RequiredFieldValidator reqHora;
        protected System.Web.UI.WebControls.RegularExpressionValidator regHora;
        protected System.Web.UI.WebControls.Label lblRazonSocial;
        protected System.Web.UI.WebControls.TextBox txtImporte;
        protected System.Web.UI.WebControls.Label lblMoneda;
        protected System.Web.UI.WebControls.RequiredFieldValidator reqImporte;
        protected System.Web.UI.WebControls.CompareValidator compImporte;
        protected System.Web.UI.WebControls.TextBox txtConcepto;
        protected System.Web.UI.WebControls.RequiredFieldValidator reqConcepto;
        protected System.Web.UI.HtmlControls.HtmlTableRow trImagen;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnImagen;
        protected System.Web.UI.WebControls.ValidationSummary ValidationSummary;
        /// <summary>
        /// Every handler's catch block reports a SupplyTrackValidationException through this
        /// validator by setting its message and marking it invalid. Other exception types are not
        /// caught by these blocks.
        /// </summary>
        protected System.Web.UI.WebControls.CustomValidator cust;
        protected System.Web.UI.WebControls.Button btnAplicar;
        protected System.Web.UI.WebControls.Button btnBuscar;
        protected System.Web.UI.WebControls.Button btnEliminar;
        protected System.Web.UI.UpdatePanel udpGrid;
        protected System.Web.UI.WebControls.Label lblResultado;
        /// <summary>
        /// Holds the movement id taken from the idmovimiento query string. CargarGrid passes it as
        /// a filter on every search.
        /// </summary>
        protected System.Web.UI.WebControls.Label lblidmovimiento;
        protected System.Web.UI.HtmlControls.HtmlGenericControl EncabezadoGrid;
        /// <summary>
        /// Besides the ten headed columns (0 to 9), grdDepositos_SelectedIndexChanged reads cells
        /// 10 to 14 for the account id, branch, company name, type code and concept. Column order
        /// in the markup must match those indexes.
        /// </summary>
        protected System.Web.UI.WebControls.DataGrid grdDepositos;

        /// <summary>
        /// Shows the insufficient-balance message from btnAplicar_Click. LimpiarControles and each
        /// apply attempt clear it.
        /// </summary>
        protected System.Web.UI.WebControls.Label lblMessage;

        //MinimumBalance popup controls
        protected System.Web.UI.UpdatePanel updMinBalanceReached;
        /// <summary>
        /// ShowMinimumBalancePopup opens this dialog by setting both Visible and VisibleOnLoad.
        /// Page_Load turns both off again when the cancel postback arrives.
        /// </summary>
        protected DrameTec.Window.Dialog popMinimumBalanceReached;
        protected System.Web.UI.WebControls.Label lblHeaderMinimumBalancePopup;
        protected System.Web.UI.WebControls.Label lblMinimumBalance;
        protected System.Web.UI.WebControls.Label lblMinimumBalanceValue;
        protected System.Web.UI.WebControls.Label lblCurrentBalance;
        protected System.Web.UI.WebControls.Label lblCurrentBalanceValue;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblProceso;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdCeldaDer;



        #endregion

        #region Events
        
        #region NotificationVars

        /// <summary>
        /// Address of the XSLT template that EnviarMail passes to
        /// clsNotificaciones.EnviarNotificacion, built from the configured site address.
        /// </summary>
        private string plantilla
        {
            get { return ApplicationSettings.SiteAddress + "/Recursos/Plantillas/NotificacionFinances.xslt"; }
        }

        #endregion

        /// <summary>
        /// Runs on every request. Culture and resources are set each time. Permission checks, label
        /// texts, grid headers, type options and the initial mode are set only on the first load.
        /// The popup-hiding check runs on postbacks.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                // CreateSpecificCulture turns a neutral name from the session into a specific
                // culture that can format dates and currency. The UI culture uses the name as
                // given and steers ResourceManager lookups. Convert.ToDateTime, Decimal.Parse and
                // the "C2" formats later in this class all depend on the thread culture set here.
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)(Session["culture"]));
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)(Session["culture"]));
                // ResourceManager is not kept between requests, so it is created here even on
                // postbacks. ItemDataBound, CargarGrid and the error messages need it.
                this.LocRM = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
                // On first load the user must pass IsInRole("974"), or is redirected to
                // noacceso.aspx; Response.Redirect(url) ends the response by default. Apply and
                // delete buttons are enabled only for the users who pass the checks on "975" and
                // "976".
                if (!IsPostBack)
                {
                    //Checks if have permission to see this form
                    if (!new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("974"))
                        Response.Redirect("noacceso.aspx");

                    //Define permissions.
                    this.btnAplicar.Enabled = new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("975");
                    this.btnEliminar.Enabled = new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("976");

                    // Required-field validators get the "reqRequerido" texts and format validators
                    // the "regIncorrecto" texts. All are looked up in the current UI culture.
                    this.compTipo.ToolTip = this.LocRM.GetString("reqRequerido1");
                    this.compTipo.ErrorMessage = this.LocRM.GetString("reqRequerido");
                    this.reqCuenta.ToolTip = this.LocRM.GetString("reqRequerido1");
                    this.reqCuenta.ErrorMessage = this.LocRM.GetString("reqRequerido");
                    this.reqReferencia.ToolTip = this.LocRM.GetString("reqRequerido1");
                    this.reqReferencia.ErrorMessage = this.LocRM.GetString("reqRequerido");
                    this.reqFecha.ToolTip = this.LocRM.GetString("reqRequerido1");
                    this.reqFecha.ErrorMessage = this.LocRM.GetString("reqRequerido");
                    this.compFecha.ToolTip = this.LocRM.GetString("regIncorrecto");
                    this.compFecha.ErrorMessage = this.LocRM.GetString("regIncorrecto");
                    this.reqHora.ToolTip = this.LocRM.GetString("reqRequerido1");
                    this.reqHora.ErrorMessage = this.LocRM.GetString("reqRequerido");
                    this.regHora.ToolTip = this.LocRM.GetString("regIncorrecto");
                    this.regHora.ErrorMessage = this.LocRM.GetString("regIncorrecto");
                    this.reqImporte.ToolTip = this.LocRM.GetString("reqRequerido1");
                    this.reqImporte.ErrorMessage = this.LocRM.GetString("reqRequerido");
                    this.compImporte.ToolTip = this.LocRM.GetString("regIncorrecto");
                    this.compImporte.ErrorMessage = this.LocRM.GetString("regIncorrecto");
                    this.reqConcepto.ToolTip = this.LocRM.GetString("reqRequerido1");
                    this.reqConcepto.ErrorMessage = this.LocRM.GetString("reqRequerido");

                    this.btnAplicar.Text = this.LocRM.GetString("Aplicar");
                    this.btnEliminar.Text = this.LocRM.GetString("Eliminar");
                    this.btnBuscar.Text = this.LocRM.GetString("Buscar");


                    // Header texts are set by position, so this assumes the grid declares at least
                    // ten columns in this order.
                    this.grdDepositos.Columns[0].HeaderText = this.LocRM.GetString("Seleccionar");
                    this.grdDepositos.Columns[1].HeaderText = this.LocRM.GetString("NumeroCuenta");
                    this.grdDepositos.Columns[2].HeaderText = this.LocRM.GetString("Banco");
                    this.grdDepositos.Columns[3].HeaderText = this.LocRM.GetString("Entidad");
                    this.grdDepositos.Columns[4].HeaderText = this.LocRM.GetString("Tipo");
                    this.grdDepositos.Columns[5].HeaderText = this.LocRM.GetString("Referencia");
                    this.grdDepositos.Columns[6].HeaderText = this.LocRM.GetString("Fecha");
                    this.grdDepositos.Columns[7].HeaderText = this.LocRM.GetString("Importe");
                    this.grdDepositos.Columns[8].HeaderText = this.LocRM.GetString("Moneda");
                    this.grdDepositos.Columns[9].HeaderText = this.LocRM.GetString("Imagen");

           
                    // The placeholder "-1" is added last but selected, so a new form starts with
                    // no type chosen. LimpiarControles returns to this same value.
                    this.cboTipo.Items.Add(new ListItem(this.LocRM.GetString("Deposito"), "D"));
                    this.cboTipo.Items.Add(new ListItem(this.LocRM.GetString("Retiro"), "R"));
                    this.cboTipo.Items.Add(new ListItem("(------)", "-1"));
                    this.cboTipo.SelectedValue = "-1";
                    //Load view state
                    this.ViewState.Add("tblDepositos", null);
                    // Both keys start null. btnAplicar_Click reads a null idDeposito as "create
                    // new", and the paging handler rebinds from tblDepositos.
                    this.ViewState.Add("idDeposito", null);

                    // The first load starts in search mode: no grid, no delete, image button
                    // disabled, date/time block hidden, and the entry validators off.
                    this.EncabezadoGrid.Visible = false;
                    this.btnEliminar.Visible = false;
                    this.btnImagen.Disabled = true;
                    this.tblFechaHora.Visible = false;
                    this.btnBuscar.Visible = true;
                    EnabledDisabledValidators(1);
                    
                    // With an idmovimiento parameter the grid is loaded filtered by that id. If
                    // exactly one row comes back, it is selected and the selection handler is
                    // called directly. That handler ignores its sender and event arguments, so
                    // nulls are acceptable.
                    if (Request.QueryString["idmovimiento"] != null)
                    {
                        lblidmovimiento.Text = Request.QueryString["idmovimiento"].ToString();
                        CargarGrid();
                        if (this.grdDepositos.Items.Count == 1)
                        {
                            this.grdDepositos.SelectedIndex = 0;
                            this.grdDepositos_SelectedIndexChanged(null, null);
                        }
                    }
                    /*Presenta el cuadro para realizar deposito o retiro a la cuenta indicada en el request.*/
                    if (Request.QueryString["IdCuenta"] != null && Request.QueryString["Tipo"] != null)
                    {
                        // Any Tipo value other than "D" selects withdrawal. For example, "X"
                        // becomes "R".
                        string tipo = Request.QueryString["Tipo"];
                        if (tipo == "D")
                            this.cboTipo.SelectedValue = "D";
                        else
                            this.cboTipo.SelectedValue = "R";

                        // Int32.Parse throws FormatException on a non-numeric IdCuenta. That
                        // exception is not caught by the catch below. ShowAccount also needs the
                        // id to match an account row.
                        int idCuenta = Int32.Parse(Request.QueryString["IdCuenta"]);
                        ShowAccount(idCuenta);
                        this.btnBuscar.Visible = false;
                        this.btnEliminar.Visible = false;
                        this.btnAplicar.Visible = true;
                        this.tblFechaHora.Visible = true;
                        this.tblRangoFechas.Visible = false;
                        EnabledDisabledValidators(2);
                    }
                }

                // The check runs on every request, including postbacks, so the flag posted by the
                // cancel action is seen whatever triggered the page.
                if (Request.Params[postEventSourceID] == "SetVisibilityFalse") /*Hide the MinimumBalance popup after btnCancel_Click event is fired*/
                {
                    this.popMinimumBalanceReached.Visible = false;
                    this.popMinimumBalanceReached.VisibleOnLoad = false;
                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                // A validation exception thrown anywhere above leaves the page partly initialised
                // and shows its message through the custom validator instead of an error page.
                this.cust.ErrorMessage = ex.Message;
                this.cust.IsValid = false;
            }
        }

        /// <summary>
        /// Switches to entry mode for a new movement. LimpiarControles clears the stored
        /// idDeposito, so the next apply creates rather than modifies.
        /// </summary>
        protected void btnNuevo_Click(object sender, System.EventArgs e)
		{
			try
			{
                this.EncabezadoGrid.Visible = false;
                this.grdDepositos.Visible = false;
                LimpiarControles();
                this.btnBuscar.Visible = false;
                this.btnEliminar.Visible = false;
                this.btnAplicar.Visible = true;
                this.tblFechaHora.Visible = true;
                this.tblRangoFechas.Visible = false;
                EnabledDisabledValidators(2);
			}
			catch(SupplyTrack.Exceptions.SupplyTrackValidationException ex)
			{
				this.cust.ErrorMessage = ex.Message;
				this.cust.IsValid = false;
			}
		}

        /// <summary>
        /// Fills the minimum-balance dialog and refreshes its update panel so it appears after an
        /// async postback. The title resource must contain a {0} placeholder, which receives the
        /// account number.
        /// </summary>
        private void ShowMinimumBalancePopup(int minimumBalance, int currentBalance, string accountNumber)
        {
            string title = string.Format(Resources.SupplyTrack.MinimumBalanceReached, accountNumber);
            lblHeaderMinimumBalancePopup.Text = title;
            lblMinimumBalance.Text = Resources.SupplyTrack.MinimumBalance;
            lblCurrentBalance.Text = Resources.SupplyTrack.ActualBalance;
            // "C2" formats the whole-number balances as currency in the thread culture set in
            // Page_Load. For example, 1500 shows as "$1,500.00" under an en-US culture.
            lblMinimumBalanceValue.Text = minimumBalance.ToString("C2");
            lblCurrentBalanceValue.Text = currentBalance.ToString("C2");
            popMinimumBalanceReached.VisibleOnLoad = true;
            popMinimumBalanceReached.Visible = true;
            updMinBalanceReached.Update();
        }
        /// <summary>
        /// Saves a movement in this order: validate; check the balance for withdrawals; resolve the
        /// account details; store the movement; notify; check the minimum balance; run the
        /// withdrawal-limit notification; reload the grid. A return before the store step leaves
        /// nothing saved and no notification sent.
        /// </summary>
        protected void btnAplicar_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Stops when any enabled validator failed, including cust. The disabled
                // search-mode validators do not count.
                if (!Page.IsValid)
                {
                    return;
                }
                lblMessage.Text = string.Empty;
                // Int32.MinValue marks "no existing movement". With no id in ViewState, accion
                // becomes "Generar" and AplicarMovimiento receives Int32.MinValue as the id.
                int idDeposito = Int32.MinValue;
                string accion,tipo,cuenta;
                string razonSocial = string.Empty, referencia,fecha,importe;
                string moneda = string.Empty, banco= string.Empty,modulo = string.Empty;
                if (this.ViewState["idDeposito"] != null)
                    idDeposito = int.Parse(this.ViewState["idDeposito"].ToString());
                int idCuenta = int.Parse(this.txtIdCuenta.Value);
                // Any positive stored id means the form shows an existing movement, so the action
                // becomes "Modificar". This string goes into the notification configuration lookup
                // and into the email's AccionRealizada element.
                accion = (idDeposito > 0) ? "Modificar" : "Generar";
                tipo = this.cboTipo.SelectedValue;
                // From here on tipo holds the localized label, not the code. The withdrawal check,
                // the success alert and the notifications compare against
                // Resources.SupplyTrack.Withdrawal and Deposit, while storage still reads
                // cboTipo.SelectedValue.
                tipo = (tipo == "D") ? Resources.SupplyTrack.Deposit : Resources.SupplyTrack.Withdrawal;
                cuenta = this.txtCuenta.Value;
                referencia = this.txtReferencia.Text;
                fecha = this.txtFecha.Text + " " +this.txtHora.Text;
                importe = this.txtImporte.Text;
                modulo = "DW";

                SupplyTrack.Objects.Movimiento balanceaux = new SupplyTrack.Objects.Movimiento();
                SupplyTrack.BLL.MovimientoBLL movimBll = new SupplyTrack.BLL.MovimientoBLL(getLoginInfo());

                decimal balance;
                // Decimal.Parse uses the thread culture and throws FormatException on text that is
                // not a number. The amount validators are expected to have rejected such input
                // already.
                decimal importeNumerico = Decimal.Parse(importe);
                //obtener balance actual
                balanceaux.IdCuenta = idCuenta;
                // The date text is cut by position, so it must have a two-digit day and month and
                // a four-digit year, each separated by one character, as in dd/MM/yyyy.
                // Substring(3, 2) takes the month and Substring(6, 4) the year. Text shorter than
                // ten characters throws ArgumentOutOfRangeException.
                balanceaux.Mes = this.txtFecha.Text.Substring(3, 2);
                balanceaux.SFecha = this.txtFecha.Text.Substring(6, 4);
                balanceaux = movimBll.GetBalace(balanceaux);
                // A null result means no balance was found, so the withdrawal check is skipped and
                // the save continues.
                if (balanceaux != null)
                {
                    balance = balanceaux.Saldo;
                    // Only withdrawals are checked. With a balance of 500 and an amount of 600,
                    // the message is shown and the method returns before anything is stored. An
                    // amount of 500 passes, because the comparison is strictly less than.
                    if (tipo == Resources.SupplyTrack.Withdrawal && balance < importeNumerico)
                    {
                        this.lblMessage.Text = Resources.SupplyTrack.InsufficientBalance;
                        this.udpFields.Update();
                        return;
                    }
                }
                // The fields panel is refreshed on both paths so that the message cleared at the
                // start of the method also disappears in the browser.
                this.udpFields.Update();

                // For an existing movement, bank, company name and currency come from labels
                // filled when the row was selected. A new movement looks them up again by account
                // number. If no account row is found, they stay empty in the notification.
                if (accion == "Modificar")
                {
                    razonSocial = this.lblRazonSocial.Text;
                    moneda = this.lblMoneda.Text;
                    banco = this.lblBanco.Text;
                }
                else
                {
                    DataTable tblCuenta = clsCuentasBancarias.Consultar(ApplicationSettings.ConnectionString,
                        this.txtCuenta.Value,true,int.Parse(this.Session["IdCompania"].ToString()),Session["culture"].ToString()).Tables[0];
                    if (tblCuenta.Rows.Count > 0)
                    {
                        razonSocial = tblCuenta.Rows[0]["RazonSocial"].ToString();
                        moneda = tblCuenta.Rows[0]["Moneda"].ToString();
                        banco = tblCuenta.Rows[0]["Banco"].ToString();                       
                    }
                }

                // The date and time are reparsed with the current culture and rewritten as
                // "yyyyMMdd HH:mm:ss" for storage. For example, day 5, month 3 at 14:30 becomes
                // year + "0305 14:30:00". The same text is used in the notifications that follow.
                fecha = Convert.ToDateTime(this.txtFecha.Text + " " + this.txtHora.Text).ToString("yyyyMMdd HH:mm:ss");
                // Returns the id of the movement stored or updated. For a new movement this is the
                // id that later deletes, attachments and notifications use.
                idDeposito = clsCuentasBancarias.AplicarMovimiento(ApplicationSettings.ConnectionString,
                    idDeposito, idCuenta, Int32.MinValue, this.txtReferencia.Text.Trim(),
                    fecha, float.Parse(this.txtImporte.Text), this.txtConcepto.Text.Trim(), User.Identity.Name, this.cboTipo.SelectedValue);
                // Storing the id means a second click on Apply in the same form modifies this
                // movement instead of creating a duplicate.
                this.ViewState["idDeposito"] = idDeposito;
                // The first notification uses module "DW" and entity id 1. It carries no balance
                // values, so EnviarMail does not add the balance elements.
                SendNotification(idDeposito, accion, tipo, cuenta, banco, razonSocial, referencia,
                    fecha, importe, moneda, modulo, idCuenta, 1, null, null);

                //after wire creating, check if the minimumbalance was reached.

                DataTable tblResultSaldos = clsCuentasBancarias.ConsultarSaldoMinimo(ApplicationSettings.ConnectionString, idCuenta, true).Tables[0];
                // Any row returned is treated as the minimum balance having been reached. A second
                // notification is then sent under module "BA" with action "Critical", and the
                // popup is shown.
                if (tblResultSaldos.Rows.Count > 0)
                {
                    // Convert.ToInt32 rounds the balances to whole numbers, with midpoints going
                    // to the even neighbour. A balance of 1234.50 becomes 1234 and 1235.50 becomes
                    // 1236 before being shown or emailed.
                    int saldoActual = Convert.ToInt32(tblResultSaldos.Rows[0]["Saldo"]);
                    int minimumBalance = Convert.ToInt32(tblResultSaldos.Rows[0]["MinimumBalance"]);
                    modulo = "BA";
                    accion = "Critical";

                    // The entity id for the critical notification comes from the account detail.
                    // Rows[0] assumes the account id returns at least one row.
                    DataTable tbldetalleCuenta = clsCuentasBancarias.Consultar(ApplicationSettings.ConnectionString, idCuenta, this.Session["culture"].ToString()).Tables[0];
                    int identidad = int.Parse(tbldetalleCuenta.Rows[0]["IdEntidad"].ToString());
                    SendNotification(idDeposito, accion, tipo, cuenta, banco, razonSocial, referencia,
                        fecha, importe, moneda, modulo, idCuenta, identidad, minimumBalance, saldoActual);
                    ShowMinimumBalancePopup(minimumBalance, saldoActual, cuenta);
                }

                // Uses the raw code rather than the localized tipo. For withdrawals, a further
                // notification is sent through MovimientoBLL, after the movement exists, so it
                // receives the new id.
                if (cboTipo.SelectedValue == "R")
                {
                    SupplyTrack.BLL.MovimientoBLL movimientoBll = new SupplyTrack.BLL.MovimientoBLL(getLoginInfo());

                    /*Send notifications, when a withdrawal has more ammount than the company want.*/
                    movimientoBll.SendWithdrawalNotificationException(cuenta, idDeposito);
                }


                // Reloads the grid with the form's current values as filters, so the saved
                // movement normally appears in the results.
                CargarGrid();
                this.btnEliminar.Visible = true;
                // The attachment window is opened with the cash document type and the saved id, so
                // images attach to this movement. The button is enabled only now that an id
                // exists.
                this.btnImagen.Attributes.Add("onclick", "window.open('../Web/Forms/Pag_AttachFile.aspx?DocType=" + DocumentGeneralType.Cash + "&Id=" + idDeposito.ToString() + "', 'Imagenes', 'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");
                this.btnImagen.Disabled = false;
                this.lblResultado.Text = string.Empty;

                // The saved text is placed inside a single-quoted JavaScript alert, and the fixed
                // key "Package" registers only one alert per response.
                if (tipo == Resources.SupplyTrack.Deposit)
                    System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Package", "alert('" + Resources.SupplyTrack.DepositSaved + "');", true);
                else
                    System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Package", "alert('" + Resources.SupplyTrack.WithdrawalSaved + "');", true);


            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                this.cust.ErrorMessage = ex.Message;
                this.cust.IsValid = false;
            }
        }

        /// <summary>
        /// Deletes the movement whose id is in ViewState, then notifies, checks the minimum balance
        /// and resets the form. ViewState["idDeposito"] must be set by a prior selection or save;
        /// when it is null, the ToString call throws NullReferenceException.
        /// </summary>
        protected void btnEliminar_Click(object sender, System.EventArgs e)
        {
            try
            {
                //Define field variables.
                int idDeposito = Int32.MinValue;
                // Type, account, reference, date, amount, bank, company and currency are read from
                // the form so the cancellation notification describes the movement being removed.
                string accion, tipo, cuenta;
                string razonSocial = string.Empty, referencia, fecha, importe;
                string moneda = string.Empty, banco = string.Empty, modulo = string.Empty;

                int idCuenta = int.Parse(this.txtIdCuenta.Value);
                accion = "Cancelar";
                tipo = this.cboTipo.SelectedValue;
                tipo = (tipo == "D") ? Resources.SupplyTrack.Deposit : Resources.SupplyTrack.Withdrawal;
                cuenta = this.txtCuenta.Value;
                referencia = this.txtReferencia.Text;
                fecha = this.txtFecha.Text + " " + this.txtHora.Text;
                importe = this.txtImporte.Text;
                razonSocial = lblRazonSocial.Text;
                moneda = lblMoneda.Text;
                banco = lblBanco.Text;
                modulo = "DW";

                // The movement is removed before any notification, so a failure while sending mail
                // does not restore it.
                clsCuentasBancarias.EliminarMovimiento(ApplicationSettings.ConnectionString,
                    int.Parse(ViewState["idDeposito"].ToString()), true);
                SendNotification(idDeposito, accion, tipo, cuenta, banco, razonSocial, referencia,
                   fecha, importe, moneda, modulo, idCuenta, 1, null, null);

                //after wire deleting, check if the minimumbalance was reached.

                DataTable tblResultSaldos = clsCuentasBancarias.ConsultarSaldoMinimo(ApplicationSettings.ConnectionString, idCuenta, true).Tables[0];
                // The minimum-balance check is the same as after a save: any returned row triggers
                // the "Critical" notification and the popup.
                if (tblResultSaldos.Rows.Count > 0)
                {
                    int saldoActual = Convert.ToInt32(tblResultSaldos.Rows[0]["Saldo"]);
                    int minimumBalance = Convert.ToInt32(tblResultSaldos.Rows[0]["MinimumBalance"]);
                    modulo = "BA";
                    accion = "Critical";

                    DataTable tbldetalleCuenta = clsCuentasBancarias.Consultar(ApplicationSettings.ConnectionString, idCuenta, this.Session["culture"].ToString()).Tables[0];
                    int identidad = int.Parse(tbldetalleCuenta.Rows[0]["IdEntidad"].ToString());
                    SendNotification(idDeposito, accion, tipo, cuenta, banco, razonSocial, referencia,
                        fecha, importe, moneda, modulo, idCuenta, identidad, minimumBalance, saldoActual);
                    ShowMinimumBalancePopup(minimumBalance, saldoActual, cuenta);
                }

                // The cached table is dropped and the grid is bound to nothing, so paging cannot
                // show the deleted row. LimpiarControles then clears the stored id so the form
                // starts fresh.
                this.ViewState["tblDepositos"] = null;
                grdDepositos.DataSource = null;
                grdDepositos.DataBind();
                this.lblResultado.Text = string.Empty;
                this.grdDepositos.Visible = false;
                this.EncabezadoGrid.Visible = false;
                LimpiarControles();

            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                this.cust.ErrorMessage = ex.Message;
                this.cust.IsValid = false;
            }
        }

        /// <summary>
        /// Resetting the page index and the selection before loading makes new results start at the
        /// first page with no row highlighted. A page index left over from an earlier, larger
        /// result could exceed the new page count.
        /// </summary>
        protected void btnBuscar_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.grdDepositos.CurrentPageIndex = 0;
                this.grdDepositos.SelectedIndex = -1;
                CargarGrid();
                EnabledDisabledValidators(1);

            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                this.cust.ErrorMessage = ex.Message;
                this.cust.IsValid = false;
            }
        }

        /// <summary>
        /// Copies the selected row into the form and switches to entry mode. The row's data key
        /// becomes idDeposito, so a later Apply modifies this movement and Delete removes it.
        /// </summary>
        protected void grdDepositos_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // DataKeys is indexed by the row's position on the current page. SelectedIndex
                // therefore has to refer to a row that is on this page.
                int idDeposito = int.Parse(this.grdDepositos.DataKeys[this.grdDepositos.SelectedIndex].ToString());
                this.ViewState["idDeposito"] = idDeposito;
                // Cell 10 supplies the numeric account id that the apply and delete handlers
                // parse.
                this.txtIdCuenta.Value = this.grdDepositos.SelectedItem.Cells[10].Text;
                this.txtCuenta.Value = this.grdDepositos.SelectedItem.Cells[1].Text;
                this.lblBanco.Text = this.grdDepositos.SelectedItem.Cells[2].Text;
                this.lblSucursal.Text = this.grdDepositos.SelectedItem.Cells[11].Text;
                this.lblRazonSocial.Text = this.grdDepositos.SelectedItem.Cells[12].Text;
                // Cell 13 must hold "D", "R" or "-1". SelectedValue throws for a value not in
                // cboTipo's items.
                this.cboTipo.SelectedValue = this.grdDepositos.SelectedItem.Cells[13].Text;
                this.txtReferencia.Text = this.grdDepositos.SelectedItem.Cells[5].Text;
                // The date cell is split by position: the first ten characters are the date and
                // everything from index 11 is the time. This assumes one separator at index 10, as
                // in "dd/MM/yyyy HH:mm".
                this.txtFecha.Text = this.grdDepositos.SelectedItem.Cells[6].Text.Substring(0, 10);
                this.calFecha.SelectedDate = DateTime.Parse(this.txtFecha.Text);
                this.txtHora.Text = this.grdDepositos.SelectedItem.Cells[6].Text.Substring(11);
                this.txtImporte.Text = this.grdDepositos.SelectedItem.Cells[7].Text;
                this.txtConcepto.Text = this.grdDepositos.SelectedItem.Cells[14].Text;
                this.lblMoneda.Text = this.grdDepositos.SelectedItem.Cells[8].Text;
                this.btnEliminar.Visible = true;
                this.btnImagen.Attributes.Add("onclick", "window.open('../Web/Forms/Pag_AttachFile.aspx?DocType=" + DocumentGeneralType.Cash + "&Id=" + idDeposito.ToString() + "', 'Imagenes', 'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");
                this.btnImagen.Disabled = false;
                this.tblRangoFechas.Visible = false;
                this.tblFechaHora.Visible = true;
                this.btnAplicar.Visible = true;
                this.btnEliminar.Visible = true;
                this.btnBuscar.Visible = false;
                // Entry mode turns the type, reference, amount and concept validators on, so a
                // save from this state requires all four.
                EnabledDisabledValidators(2);

            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                this.cust.ErrorMessage = ex.Message;
                this.cust.IsValid = false;
            }
        }

        /// <summary>
        /// Rebinds from the table cached by CargarGrid instead of querying again. The filter fields
        /// that LimpiarControles clears therefore have no effect on the page that is shown.
        /// </summary>
        private void grdDepositos_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
            try
            {
                LimpiarControles();
                // The new index must be set before DataBind so that the grid renders the requested
                // page of the cached rows.
                this.grdDepositos.CurrentPageIndex = e.NewPageIndex;
                DataTable dt = (DataTable)this.ViewState["tblDepositos"];
                this.grdDepositos.DataSource = dt;
                this.grdDepositos.DataBind();
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                this.cust.ErrorMessage = ex.Message;
                this.cust.IsValid = false;
            }
        }

        /// <summary>
        /// Replaces the text of the select link in the first cell of each data row with its
        /// localized word. This assumes the first column renders a LinkButton as its first control.
        /// </summary>
        private void grdDepositos_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
        {
            try
            {

                if(e.Item.ItemType == ListItemType.Item ||
                    e.Item.ItemType == ListItemType.AlternatingItem ||
                    e.Item.ItemType == ListItemType.SelectedItem) 
                {
                    // LocRM is null when binding happens before Page_Load on a request; the
                    // default link text is then kept.
                    if(this.LocRM != null)
                    {
                        ((LinkButton)e.Item.Cells[0].Controls[0]).Text = this.LocRM.GetString("Seleccionar");                        
                    }
                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                this.cust.ErrorMessage = ex.Message;
                this.cust.IsValid = false;
            }
        }

        /// <summary>
        /// For the pager row, the cell's ColumnSpan is copied into an explicit colspan attribute on
        /// the same cell.
        /// </summary>
        protected void grdDepositos_ItemCreated(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e) 
        {
            try
            {
                if(e.Item.ItemType == ListItemType.Pager && e.Item.Cells.Count > 0)
                {
                    e.Item.Cells[0].Attributes.Add("colspan", e.Item.Cells[0].ColumnSpan.ToString());               
                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                this.cust.ErrorMessage = ex.Message;
                this.cust.IsValid = false;
            }
        }

        /// <summary>
        /// Looks up the typed account number for the current company. No match reports
        /// "CuentaNoExiste". Exactly one match fills the account fields. Several matches open the
        /// account search window so the user can pick one.
        /// </summary>
        protected void btnConsultarCuenta_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The value is trimmed before the empty check, so input of only spaces counts as
                // missing and marks reqCuenta invalid without querying.
                this.txtCuenta.Value = this.txtCuenta.Value.Trim();
                if(this.txtCuenta.Value == string.Empty)
                {
                    this.reqCuenta.IsValid = false;
                    return;
                }
                DataTable dt = clsCuentasBancarias.Consultar(ApplicationSettings.ConnectionString,
                    this.txtCuenta.Value, true, int.Parse(Session["IdCompania"].ToString()), Session["culture"].ToString()).Tables[0];
                switch(dt.Rows.Count)
                {
                    case 0:
                        this.cust.ErrorMessage = this.LocRM.GetString("CuentaNoExiste");
                        this.cust.IsValid = false;
                        break;
                    // The stored number is replaced with the one from the database, so partial or
                    // differently formatted input is corrected. The calendar is resynchronised
                    // with the date text when it parses.
                    case 1:
                        this.txtIdCuenta.Value = dt.Rows[0]["IdCuenta"].ToString();
                        this.txtCuenta.Value = dt.Rows[0]["NumeroCuenta"].ToString();
                        this.lblBanco.Text = dt.Rows[0]["Banco"].ToString();
                        this.lblSucursal.Text = dt.Rows[0]["Sucursal"].ToString();
                        this.lblRazonSocial.Text = dt.Rows[0]["RazonSocial"].ToString();
                        this.lblMoneda.Text = dt.Rows[0]["Moneda"].ToString();
                        DateTime d;
                        if (DateTime.TryParse(this.txtFecha.Text, out d))
                            this.calFecha.SelectedDate = d;
                        break;
                    default:
                        // The account text is URL-encoded to fit in the query string, and then
                        // JavaScript-encoded to fit inside the single-quoted script literal.
                        // Reversing the order would break the encoding.
                        System.Web.UI.ScriptManager.RegisterStartupScript((System.Web.UI.Control)this.FindControl("udpFields"), this.GetType(), "me", "javascript:window.open('ConsultarCuentas.aspx?Cuenta=" + System.Web.HttpUtility.JavaScriptStringEncode(System.Web.HttpUtility.UrlEncode(this.txtCuenta.Value)) + "','ConsultarCuentas','width=600,height=400,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');", true);
                        break;
                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                this.cust.ErrorMessage = ex.Message;
                this.cust.IsValid = false;
            }
        }

        protected void udpGrid_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Runs the client-side Formato function after every load of the grid panel. The
                // key comes from the current time so that a registration from an earlier second
                // does not suppress this one.
                ScriptManager.RegisterStartupScript(udpGrid, this.Page.GetType(), DateTime.Now.ToString(), "Formato();", true);
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                this.cust.ErrorMessage = ex.Message;
                this.cust.IsValid = false;
            }
        }

        /// <summary>
        /// On postbacks the calendar is aligned with the typed date. When the text is empty or does
        /// not parse, TryParse leaves DateTime.MinValue, so the calendar is set to that value, the
        /// same one LimpiarControles uses.
        /// </summary>
        protected void udpFields_Load(object sender, System.EventArgs e)
        {
            try
            {
                if (IsPostBack)
                {
                    DateTime d;
                    DateTime.TryParse(this.txtFecha.Text, out d);
                    if (d != this.calFecha.SelectedDate)
                        this.calFecha.SelectedDate = d;
                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                this.cust.ErrorMessage = ex.Message;
                this.cust.IsValid = false;
            }
        }

        /// <summary>
        /// Clears the form without changing the mode, the visible buttons or the validator state.
        /// </summary>
        protected void btnClearFields_Click(object sender, System.EventArgs e)
        {
            try
            {
                LimpiarControles();
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                this.cust.ErrorMessage = ex.Message;
                this.cust.IsValid = false;
            }
        }

        /// <summary>
        /// Switches to search mode. The grid is hidden and the form cleared first, so the
        /// date-range filters start empty and Apply and Delete are hidden until a row is selected
        /// or New is pressed.
        /// </summary>
        protected void ButtonConsultar_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.EncabezadoGrid.Visible = false;
                this.grdDepositos.Visible = false;
                LimpiarControles();
                this.btnAplicar.Visible = false;
                this.btnEliminar.Visible = false;
                this.btnBuscar.Visible = true;
                this.tblFechaHora.Visible = false;
                this.tblRangoFechas.Visible = true;
                EnabledDisabledValidators(1);
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                this.cust.ErrorMessage = ex.Message;
                this.cust.IsValid = false;
            }
        }

        #endregion

        #region Functions and Methods


        /// <summary>
        /// Resets every input, the selection and the stored idDeposito, so the next save creates a
        /// new movement. The cached result table and lblidmovimiento are left untouched.
        /// </summary>
        private void LimpiarControles()
		{
            this.lblMessage.Text = string.Empty;
            this.txtIdCuenta.Value = string.Empty;
			this.txtCuenta.Value = string.Empty;
            this.cboTipo.SelectedValue = "-1";
            this.lblBanco.Text = string.Empty;
            this.lblSucursal.Text = string.Empty;
            this.lblRazonSocial.Text = string.Empty;
            this.txtReferencia.Text = string.Empty;
            this.txtFecha.Text = string.Empty;
            // new DateTime(0) equals DateTime.MinValue, the same empty value used for the range
            // calendars below and in udpFields_Load.
            this.calFecha.SelectedDate = new System.DateTime(0);
            this.txtHora.Text = string.Empty;
			this.txtImporte.Text = string.Empty;
            this.lblMoneda.Text = string.Empty;
            this.txtConcepto.Text = string.Empty;
            this.btnEliminar.Visible = false;
            this.btnImagen.Disabled = true;
            this.grdDepositos.SelectedIndex = -1;
            trImagen.Visible = false;
            ViewState["idDeposito"] = null;
            // The result count is cleared only when the grid is hidden, so a visible result list
            // keeps its count after the form is cleared.
            if(!this.grdDepositos.Visible)
                this.lblResultado.Text = string.Empty;
            this.CalendarFromDate.SelectedDate = DateTime.MinValue;
            this.txtFromDate.Text = string.Empty;
            this.CalendarToDate.SelectedDate = DateTime.MinValue;
            this.txtToDate.Text = string.Empty;
		}
        /// <summary>
        /// Collects the filters from the form, queries the movements and decides what to show from
        /// the row count. The ViewState cache used for paging is replaced only when rows are
        /// actually bound.
        /// </summary>
        private void CargarGrid()
        {
            try
            {
                // Int32.MinValue stands for "no account filter" when the hidden id field is empty.
                int idCuenta = Int32.MinValue;
                if (this.txtIdCuenta.Value != string.Empty)
                    idCuenta = int.Parse(this.txtIdCuenta.Value);
                string fecha = string.Empty;
                // The date filter is sent as "yyyyMMdd". Parsing it also sets the calendar, and
                // non-date text throws FormatException from Convert.ToDateTime.
                if (this.txtFecha.Text != string.Empty)
                {
                    DateTime fechaAux = System.Convert.ToDateTime(this.txtFecha.Text);
                    fecha = fechaAux.ToString("yyyyMMdd");
                    this.calFecha.SelectedDate = fechaAux;
                }
                string tipo = string.Empty;
                // The placeholder "-1" becomes an empty type filter, so both deposits and
                // withdrawals are returned.
                if (this.cboTipo.SelectedValue != "-1")
                    tipo = this.cboTipo.SelectedValue;

                // The movement id kept from the query string is converted to a nullable int and
                // passed as a filter on every search.
                int? idmovimiento = Brimelor.Shared.Tools.Transform.ToInt32(this.lblidmovimiento.Text);

                DataTable tbl = clsCuentasBancarias.ConsultarMovimientos(ApplicationSettings.ConnectionString,
                    idCuenta, this.txtReferencia.Text.Trim(), fecha, tipo, Session["culture"].ToString(), idmovimiento, txtFromDate.Text,txtToDate.Text).Tables[0];

                // No rows hides the grid and shows "BusquedaNula". The cached table is not
                // replaced in that case.
                if (tbl.Rows.Count == 0)
                {
                    this.lblResultado.Text = this.LocRM.GetString("BusquedaNula");
                    this.grdDepositos.Visible = false;
                    this.EncabezadoGrid.Visible = false;
                }
                else
                {
                    // More than 100 rows hides the grid and asks the user to refine the search.
                    // For example, 101 rows shows that message, while 100 rows are bound and
                    // counted.
                    if (tbl.Rows.Count > 100)
                    {
                        this.grdDepositos.Visible = false;
                        this.EncabezadoGrid.Visible = false;
                        this.lblResultado.Text = this.LocRM.GetString("AfinarBusqueda");
                    }
                    else
                    {
                        this.lblResultado.Text = this.LocRM.GetString("RegistrosEncontrados") + ": " + tbl.Rows.Count.ToString();
                        this.EncabezadoGrid.Visible = true;
                        this.grdDepositos.Visible = true;
                        this.grdDepositos.DataSource = tbl;
                        this.grdDepositos.DataBind();
                        // The bound table is cached so that grdDepositos_PageIndexChanged can show
                        // other pages without querying again.
                        this.ViewState["tblDepositos"] = tbl;
                    }
                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                this.cust.ErrorMessage = ex.Message;
                this.cust.IsValid = false;
            }
        }

        /// <summary>
        /// Maps a movement type code to its localized label: "D" to "Deposito", "R" to "Retiro".
        /// Null and any other code give an empty string. The argument is cast to string, so a value
        /// of another type throws InvalidCastException.
        /// </summary>
        public string DescripcionTipo(object estatus)
        {
            string est = (string)estatus;
            if (est != null)
                switch (est)
                {
                    case "D":
                        return this.LocRM.GetString("Deposito");
                    case "R":
                        return this.LocRM.GetString("Retiro");
                    default:
                        break;
                }
            return string.Empty;
        }

        /// <summary>
        /// Sends one notification per action. It asks which actors are configured for the module,
        /// action and company, resolves them to recipients for the movement, and mails each
        /// language group separately. It returns true whenever it completes, while exceptions from
        /// the lookups or sending propagate to the caller.
        /// </summary>
        public bool SendNotification(int idmovimiento, string action, string tipomovimiento,
            string numerocuenta, string bank, string entity, string reference,
            string date, string amount, string currency,string modulo,int idcuenta, int identidadcuenta,
            int? minimumBalance,int? currentBalance)
        {
            string UrlSitio = System.Configuration.ConfigurationSettings.AppSettings["DirSitio"];
            string connString = ApplicationSettings.ConnectionString;

            DataTable tblActores = clsNotificaciones.ConsultarConfiguracionNotificaciones(connString, modulo, action, int.Parse(this.Session["IdCompania"].ToString())).Tables[0];

            // The actor list starts and ends with a comma, so a whole entry can be matched as
            // ",CODE,". For example, rows (A, not personalised), (personalised), (personalised)
            // produce ",A,PER,".
            string actores = ",";

            /*Filter the recipients*/
            foreach (DataRow dr in tblActores.Rows)
            {
                // Each non-personalised row adds its actor code. All personalised rows together
                // add "PER" once, guarded by the ",PER," check.
                if (!bool.Parse(dr["Personalizada"].ToString()))
                    actores += dr["Actor"].ToString() + ",";
                else
                    if (!actores.Contains(",PER,"))
                        actores += "PER,";
            }

            /*Get the recipients*/
            DataTable tblRecipients = clsNotificaciones.ConsultarDestinatariosFinances(connString, idmovimiento, actores, User.Identity.Name, int.Parse(this.Session["IdCompania"].ToString()), modulo).Tables[0];

            string recipient = string.Empty;

            string currentLanguage = string.Empty;

            /*Send Notification*/
            foreach (DataRow dr in tblRecipients.Rows)
            {
                // Recipients are batched while consecutive rows share a language. For example,
                // languages es, es, en give one mail to "e1,e2," and one to "e3,". Rows of the
                // same language that are not adjacent produce separate mails.
                if (dr["IdiomaNotificacion"].ToString() == currentLanguage)
                {
                    recipient += dr["Email"].ToString() + ",";
                }
                else
                {
                    // The first row meets an empty currentLanguage, so it normally lands here with
                    // no recipients collected yet. In that case nothing is sent and only a new
                    // batch is started.
                    if (recipient != string.Empty)
                    {
                        EnviarMail(idmovimiento, recipient, currentLanguage, true, action, this.User.Identity.Name,
                        plantilla, this.Culture, int.Parse(this.Session["IdCompania"].ToString()), UrlSitio, tipomovimiento, numerocuenta,
                    bank, entity, reference, date, amount, currency, idcuenta, identidadcuenta, minimumBalance,currentBalance);
                        recipient = string.Empty;
                    }
                    currentLanguage = dr["IdiomaNotificacion"].ToString();
                    recipient += dr["Email"].ToString() + ",";
                }
            }
            // The last batch is never closed inside the loop, so it is sent here. When no
            // recipients were found, nothing is sent.
            if (recipient != string.Empty)
            {
                EnviarMail(idmovimiento, recipient, currentLanguage, true, action, this.User.Identity.Name,
                        plantilla, this.Culture, int.Parse(this.Session["IdCompania"].ToString()), UrlSitio, tipomovimiento, numerocuenta,
                    bank, entity, reference, date, amount, currency, idcuenta, identidadcuenta, minimumBalance,currentBalance);
            }
            return true;
        }

        /// <summary>
        /// Builds the XML data that the XSLT template turns into the email body, chooses the
        /// subject from the action and hands everything to clsNotificaciones.EnviarNotificacion.
        /// The email and cc variables are passed by reference and receive whatever that method
        /// returns.
        /// </summary>
        private void EnviarMail( int idMovimiento, string destinatarios, string idiomaNotificacion,
            bool confirmacionLectura, string accion, string login, string plantilla, string culture, int compania, string site,
            string TipoMovimiento, string AccountNumber, string Bank, string Entity, string Reference,
            string Date, string Amount, string Currency, int IdCuenta, int identidadcuenta, int? minimumBalance,int? currentBalance)
        {
            string cc = string.Empty;
            string email = string.Empty;
            string subject = string.Empty;

            #region plantilla
            // All fields become child elements of a single Root element. Appending Root to the
            // document again after each field only moves the node that is already there, so the
            // document keeps one root element.
            XmlDataDocument xmldoc = new XmlDataDocument();
            XmlNode xmlnode = xmldoc.CreateNode(XmlNodeType.Element, "Root", "");
            XmlElement xmlelem = xmldoc.CreateElement("URLSitio");
            xmlelem.InnerText = System.Configuration.ConfigurationSettings.AppSettings["DirSitio"];
            xmlnode.AppendChild(xmlelem);
            xmldoc.AppendChild(xmlnode);

            xmlelem = xmldoc.CreateElement("URLSitioEstilo");
            xmlelem.InnerText = System.Configuration.ConfigurationSettings.AppSettings["DirSitio"];
            xmlnode.AppendChild(xmlelem);
            xmldoc.AppendChild(xmlnode);

            xmlelem = xmldoc.CreateElement("AccionRealizada");
            xmlelem.InnerText = accion;
            xmlnode.AppendChild(xmlelem);
            xmldoc.AppendChild(xmlnode);

            xmlelem = xmldoc.CreateElement("TipoMovimiento");
            xmlelem.InnerText = TipoMovimiento;
            xmlnode.AppendChild(xmlelem);
            xmldoc.AppendChild(xmlnode);

            xmlelem = xmldoc.CreateElement("Bank");
            xmlelem.InnerText = Bank;
            xmlnode.AppendChild(xmlelem);
            xmldoc.AppendChild(xmlnode);

            xmlelem = xmldoc.CreateElement("Entity");
            xmlelem.InnerText = Entity;
            xmlnode.AppendChild(xmlelem);
            xmldoc.AppendChild(xmlnode);

            xmlelem = xmldoc.CreateElement("Reference");
            xmlelem.InnerText = Reference;
            xmlnode.AppendChild(xmlelem);
            xmldoc.AppendChild(xmlnode);

            xmlelem = xmldoc.CreateElement("Date");
            xmlelem.InnerText = Date;
            xmlnode.AppendChild(xmlelem);
            xmldoc.AppendChild(xmlnode);

            xmlelem = xmldoc.CreateElement("Amount");
            xmlelem.InnerText = Amount;
            xmlnode.AppendChild(xmlelem);
            xmldoc.AppendChild(xmlnode);

            xmlelem = xmldoc.CreateElement("Currency");
            xmlelem.InnerText = Currency;
            xmlnode.AppendChild(xmlelem);
            xmldoc.AppendChild(xmlnode);

            xmlelem = xmldoc.CreateElement("idcuenta");
            xmlelem.InnerText = IdCuenta.ToString();
            xmlnode.AppendChild(xmlelem);
            xmldoc.AppendChild(xmlnode);

            xmlelem = xmldoc.CreateElement("AccountNumber");
            xmlelem.InnerText = AccountNumber;
            xmlnode.AppendChild(xmlelem);
            xmldoc.AppendChild(xmlnode);

            xmlelem = xmldoc.CreateElement("identidad");
            xmlelem.InnerText = identidadcuenta.ToString();
            xmlnode.AppendChild(xmlelem);
            xmldoc.AppendChild(xmlnode);

            xmlelem = xmldoc.CreateElement("idmovimiento");
            xmlelem.InnerText = idMovimiento.ToString();
            xmlnode.AppendChild(xmlelem);
            xmldoc.AppendChild(xmlnode);

            // For "Critical" both balances must have values; Value on an empty nullable throws
            // InvalidOperationException. The balances are formatted as currency with the culture
            // of the request thread, and the subject names the account through the
            // MinimumBalanceReached format.
            if (accion == "Critical")
            {
                xmlelem = xmldoc.CreateElement("MinimumBalance");
                xmlelem.InnerText = minimumBalance.Value.ToString("C2") + " ";
                xmlnode.AppendChild(xmlelem);
                xmldoc.AppendChild(xmlnode);

                xmlelem = xmldoc.CreateElement("CurrentBalance");
                xmlelem.InnerText = currentBalance.Value.ToString("C2") + " ";
                xmlnode.AppendChild(xmlelem);
                xmldoc.AppendChild(xmlnode);

                subject = string.Format(Resources.SupplyTrack.MinimumBalanceReached, AccountNumber);
            }
            else
            {
                // Every action other than "Critical" uses the same generic bank-transaction
                // subject.
                subject = Resources.SupplyTrack.BankTransaction;
            }

            #endregion

            // The sender is passed as an empty string and the SMTP server comes from the
            // SMTPServer setting. The language of the current batch selects the template language.
            clsNotificaciones.EnviarNotificacion("", destinatarios, subject, xmldoc,
                plantilla, idiomaNotificacion, System.Configuration.ConfigurationSettings.AppSettings["SMTPServer"], confirmacionLectura, culture, login, compania, site, ref email, ref cc);

        }
        
        /// <summary>
        /// Band 1 is search mode and turns off the type, reference, amount and concept validators
        /// and their required-field style. Band 2 is entry mode and turns them back on. Any other
        /// value changes nothing. The account, date and time validators are not touched here.
        /// </summary>
        private void EnabledDisabledValidators(int band)
        {
            switch (band)
            {
                // In search mode these fields act as optional filters, so their validators must be
                // off or an empty field would block the search postback.
                case 1:
                    this.compTipo.Enabled = false;
                    this.cboTipo.CssClass = "";
                    this.reqReferencia.Enabled = false;
                    this.txtReferencia.CssClass = "";
                    this.reqImporte.Enabled = false;
                    this.compImporte.Enabled = false;
                    this.txtImporte.CssClass = "";
                    this.reqConcepto.Enabled = false;
                    this.txtConcepto.CssClass = "";
                    break;
                // The "CampoObligatorio" class marks the fields as required in entry mode,
                // together with their enabled validators.
                case 2:
                    this.compTipo.Enabled = true;
                    this.cboTipo.CssClass = "CampoObligatorio";
                    this.reqReferencia.Enabled = true;
                    this.txtReferencia.CssClass = "CampoObligatorio";
                    this.reqImporte.Enabled = true;
                    this.compImporte.Enabled = true;
                    this.txtImporte.CssClass = "CampoObligatorio";
                    this.reqConcepto.Enabled = true;
                    this.txtConcepto.CssClass = "CampoObligatorio";
                    break;

            }
        }

        /// <summary>
        /// Fills the account fields from the account id, in the same way as the single-match case
        /// of btnConsultarCuenta_Click. Rows[0] assumes the id exists; an unknown id throws
        /// IndexOutOfRangeException.
        /// </summary>
        private void ShowAccount(int idCuenta)
        {
            DataTable dt = clsCuentasBancarias.Consultar(ApplicationSettings.ConnectionString, idCuenta, Session["culture"].ToString()).Tables[0];
            this.txtIdCuenta.Value = dt.Rows[0]["IdCuenta"].ToString();
            this.txtCuenta.Value = dt.Rows[0]["NumeroCuenta"].ToString();
            this.lblBanco.Text = dt.Rows[0]["Banco"].ToString();
            this.lblSucursal.Text = dt.Rows[0]["Sucursal"].ToString();
            this.lblRazonSocial.Text = dt.Rows[0]["RazonSocial"].ToString();
            this.lblMoneda.Text = dt.Rows[0]["Moneda"].ToString();
        }
        #endregion

        #region Web Designer generated code
        /// <summary>
        /// InitializeComponent attaches the paging and item-bound handlers before base.OnInit, so
        /// they are in place before the grid's events are raised on this request.
        /// </summary>
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grdDepositos.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.grdDepositos_PageIndexChanged);
            this.grdDepositos.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.grdDepositos_ItemDataBound);
        }
		
		#endregion

    }
}
