/*
 * Manages the bank accounts of one entity, named by the IdEntidad query-string value, in a single
 * form above a DataGrid. On first load, Page_Load checks the user's roles for the entity's type
 * and fills the bank, country, state, currency and day combos. It then lists the entity's
 * accounts, and may auto-select one when IdAccount is given. Selecting a grid row copies its cells
 * into the form; Aplicar saves the form through the data layer, and the same form fields double as
 * search filters for Buscar. State between postbacks lives in ViewState under IdCuenta, Orden,
 * tblCuentas and IdPaisEntidad. That state is written on first load, so every later handler
 * depends on that first pass having run.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Threading;
using System.Resources;
using System.Reflection;
using System.Security.Principal;

using System.Globalization;
using System.Configuration;
using SupplyTrack.Tools;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.BLL;

namespace SupplyTrack.Forms
{
    /// <summary>
    /// The selected account id in ViewState["IdCuenta"] decides whether Aplicar inserts or updates:
    /// null or negative means a new account. The cached result table in ViewState["tblCuentas"]
    /// lets paging and sorting rebind the grid without a new query.
    /// </summary>
    public class CuentasBancarias : SupplyTrackPage
    {
        #region Controles
        protected HtmlForm Form1;
        protected SupplyTrack.WEB.Sections.PageLayout pageContent;
        protected ScriptManager ScriptManager;
        protected Button btnNuevo;
        protected Button btnClearFields;
        protected HtmlInputButton btnCerrar;
        protected UpdatePanel updData;
        protected Label lblTipoEntidad;
        protected Label lblRazonSocial;
        protected DropDownList cboBanco;
        protected CompareValidator compBanco;
        protected TextBox txtSucursal;
        protected RequiredFieldValidator reqSucursal;
        protected TextBox txtNumeroCuenta;
        protected TextBox txtABA;
        protected TextBox txtSWIFT;
        protected TextBox txtEjecutivo;
        protected TextBox txtDomicilio;
        protected DropDownList cboPais;
        protected UpdatePanel updStates;
        protected DropDownList cboEstado;
        protected UpdatePanel updCities;
        protected DropDownList cboCiudad;
        protected TextBox txtTelefono;
        protected TextBox txtFax;
        protected TextBox txtEmail;
        protected TextBox txtResponsableCuenta;
        protected DropDownList cmbMoneda;
        protected CompareValidator compMoneda;
        protected Label lblMinimumBalance;
        protected SupplyTrack.WEB.UserControls.SupplyTrackCurrencyField SupplyTrackCurrencyField;
        protected DropDownList ddlDay;
        protected CompareValidator cvDay;
        protected Label lblClaveBanco;
        protected TextBox txtClaveBanco;
        protected TextBox txtPece;
        /// <summary>
        /// Mirrors ViewState["IdCuenta"] into a hidden input so client script can read the current
        /// account id after a select or a save.
        /// </summary>
        protected HtmlInputHidden txtIdCuenta;
        protected CheckBox chkActivo;
        protected HtmlInputHidden Hidden1;
        protected LinkButton lkbReportStatementsAccount;
        protected UpdatePanel udpMessages;
        protected ValidationSummary valCuentasBancarias;
        protected CustomValidator cust;
        protected Label lblerrorcuentaduplicada;
        protected Button btnAplicar;
        protected Button btnBuscar;
        protected HtmlInputButton btnAutorizaciones;
        protected UpdatePanel updGrid;
        protected Label lblResultado;
        /// <summary>
        /// Holds an account id filter read by DesplegarCuentas. It is set only from the IdAccount
        /// query-string value, and an empty text means no account filter.
        /// </summary>
        protected Label lblIdCuenta;
        protected HtmlTable tblAccounts;
        /// <summary>
        /// The grid's cells are read and written by position, so the column order is a contract.
        /// Cell 1 is the bank id and 2 the bank name, then branch, account number, ABA, SWIFT,
        /// executive and address. Cells 9 to 11 hold the country, state and city ids, 12 to 14
        /// phone, fax and email, and 15 the active flag. Cell 16 is the responsible person, 17 the
        /// currency id, 18 the amount, 19 the day, 20 the bank key and 21 the Pece value.
        /// </summary>
        protected DataGrid grdCuentas;
        #endregion

        /// <summary>
        /// Rebuilt on every Page_Load, so it is null only in events raised before Page_Load runs;
        /// grdCuentas_ItemDataBound guards for that case.
        /// </summary>
        protected ResourceManager LocRM;

        #region Eventos de la página
        /// <summary>
        /// Localisation, validator messages and grid headers are set on every request. The role
        /// checks, combo filling and first grid load run only on the first request, and they are
        /// skipped entirely when IdEntidad is missing.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                lblerrorcuentaduplicada.Text = "";
                // Culture comes from the session on each request and must be set before any LocRM
                // lookup, so resource strings and number parsing follow the user's culture.
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);
                // The resource base name is read from the AppStrings application setting and
                // resolved against this assembly.
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

                //Se llenan los mensajes de validador
                compBanco.ErrorMessage = LocRM.GetString("reqRequerido");
                compBanco.ToolTip = LocRM.GetString("reqRequerido1");
                compMoneda.ErrorMessage = LocRM.GetString("reqRequerido");
                compMoneda.ToolTip = LocRM.GetString("reqRequerido1");
                reqSucursal.ErrorMessage = LocRM.GetString("reqRequerido");
                reqSucursal.ToolTip = LocRM.GetString("reqRequerido1");

                btnAplicar.Text = LocRM.GetString("Aplicar");
                btnBuscar.Text = LocRM.GetString("Buscar");

                // Headers are addressed by column index, so adding or reordering grid columns
                // means updating these indexes and the cell indexes used elsewhere.
                grdCuentas.Columns[0].HeaderText = LocRM.GetString("Seleccionar");
                grdCuentas.Columns[2].HeaderText = LocRM.GetString("Banco");
                grdCuentas.Columns[3].HeaderText = LocRM.GetString("Sucursal");
                grdCuentas.Columns[4].HeaderText = LocRM.GetString("NumeroCuenta");
                grdCuentas.Columns[5].HeaderText = LocRM.GetString("ABA");
                grdCuentas.Columns[6].HeaderText = LocRM.GetString("SWIFT");

                btnAutorizaciones.Value = LocRM.GetString("Autorizaciones");

                // Everything below fills controls whose items and values must then survive
                // postbacks; repeating it on a postback would overwrite what the user selected.
                if (!IsPostBack)
                {
                    tblAccounts.Visible = false;
                    btnAutorizaciones.Visible = false;
                    
                    btnCerrar.Attributes.Add("onclick", "window.close()");

                    // A missing or empty IdEntidad skips all setup and only raises the
                    // ErrorEntidad message through the custom validator.
                    if (Request.QueryString["IdEntidad"] != null && Request.QueryString["IdEntidad"] != "")
                    {
                        #region Activa el menu de opciones si se abre normalmente
                        if (Request.QueryString["Master"] != null && Request.QueryString["Master"] != "")
                        {
                            // Only the value "normal" leaves popup mode and hides the Close
                            // button; any other value keeps the popup layout.
                            if (Request.QueryString["Master"] == "normal")
                            {
                                pageContent.PopupMode = false;
                                btnCerrar.Visible = false;
                            }
                        }
                        #endregion

                        #region Declaraciones
                        // Reads the first row of the entity query, so it expects the entity to
                        // exist; its RazonSocial fills the header label and its Tipo drives the
                        // role checks below.
                        DataRow row = MELTEMEX.SupplyTrack.Clases.clsEntidad.Consultar(ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdEntidad"].ToString())).Tables[0].Rows[0];
                        lblRazonSocial.Text = row["RazonSocial"].ToString();

                        // Each entity type uses three role codes. Lacking the first disables
                        // Aplicar and Nuevo, which leaves the page read-only. Lacking the second
                        // redirects to the no-access page. The third decides whether the
                        // Autorizaciones button is enabled. Type "U" only sets the label, and a
                        // type not listed leaves the label empty and changes nothing else.
                        switch (row["Tipo"].ToString())
                        {
                            case "C":

                                if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("923"))
                                {
                                    btnAplicar.Enabled = false;
                                    btnNuevo.Enabled = false;
                                }

                                // Response.Redirect ends the response here, so no later setup runs
                                // for a user without access.
                                if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("924"))
                                    Response.Redirect("noacceso.aspx?OcultarMenu=1");

                                lblTipoEntidad.Text = LocRM.GetString("Compania") + ":";

                                btnAutorizaciones.Disabled = !new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("968");                               
                                break;
                            case "P":

                                if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("927"))
                                {
                                    btnAplicar.Enabled = false;
                                    btnNuevo.Enabled = false;
                                }

                                if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("928"))
                                    Response.Redirect("noacceso.aspx?OcultarMenu=1");

                                lblTipoEntidad.Text = LocRM.GetString("Proveedor") + ":";

                                btnAutorizaciones.Disabled = !new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("971");
                                break;
                            case "L":

                               if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("925"))
                                {
                                    btnAplicar.Enabled = false;
                                    btnNuevo.Enabled = false;
                                }

                                if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("926"))
                                    Response.Redirect("noacceso.aspx?OcultarMenu=1");

                                lblTipoEntidad.Text = LocRM.GetString("Cliente") + ":";

                                btnAutorizaciones.Disabled = !new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("970");
                                break;
                            case "A":

                                if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("933"))
                                {
                                    btnAplicar.Enabled = false;
                                    btnNuevo.Enabled = false;
                                }

                                if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("936"))
                                    Response.Redirect("noacceso.aspx?OcultarMenu=1");

                                lblTipoEntidad.Text = LocRM.GetString("AgenteAduanal") + ":";

                                btnAutorizaciones.Disabled = !new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("969");
                                break;
                            case "U":
                                lblTipoEntidad.Text = LocRM.GetString("UEN") + ":";
                                break;
                            case "M":

                               if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("929"))
                                {
                                    btnAplicar.Enabled = false;
                                    btnNuevo.Enabled = false;
                                }

                                if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("930"))
                                    Response.Redirect("noacceso.aspx?OcultarMenu=1");

                                lblTipoEntidad.Text = LocRM.GetString("Almacen") + ":";

                                btnAutorizaciones.Disabled = !new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("973");
                                break;
                            case "T":

                                if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("931"))
                                {
                                    btnAplicar.Enabled = false;
                                    btnNuevo.Enabled = false;
                                }

                                if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("932"))
                                    Response.Redirect("noacceso.aspx?OcultarMenu=1");

                                lblTipoEntidad.Text = LocRM.GetString("ProveedorTransporte") + ":";

                                btnAutorizaciones.Disabled = !new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("972");
                                break;
                        }

                        //Se llena el combo de Bancos
                        DataView dvBanco = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, 9, true, Session["culture"].ToString()).Tables[0].DefaultView;
                        // Passing "-1" as the value to select leaves the placeholder item chosen,
                        // so the bank CompareValidator flags the field until a bank is picked.
                        CargarCombo(cboBanco, dvBanco, "nombre", "IdCatalogo", "nombre", "-1");

                        //Llena el combo de País
                        //Paises
                        dvBanco = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, 1, true, Session["culture"].ToString()).Tables[0].DefaultView;
                        // The entity is queried a second time for its country id. Storing it in
                        // ViewState lets LimpiarControles reset the country to the entity's own on
                        // later postbacks.
                        int idPais = int.Parse(MELTEMEX.SupplyTrack.Clases.clsEntidad.Consultar(ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdEntidad"])).Tables[0].Rows[0]["IdPais"].ToString());
                        ViewState.Add("IdPaisEntidad", idPais);
                        CargarCombo(cboPais, dvBanco, "Nombre", "IdCatalogo", "Nombre", idPais.ToString());

                        //Monedas
                        DataSet ds = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, (short)2);
                        // LlenarCombo adds the "-1" placeholder after the data items and selects
                        // it.
                        LlenarCombo(cmbMoneda, ds.Tables[0], "Nombre", "IdCatalogo", true);
                        // A currency passed in the query string, other than "-1", is preselected
                        // and the combo is locked so the account is created in that currency.
                        if(Request.QueryString["Moneda"] != null && Request.QueryString["Moneda"].ToString() != "-1")
                        {
                            BuscarEnCombo(cmbMoneda, Request.QueryString["Moneda"]);
                            cmbMoneda.Enabled = false;
                        }
                        else
                            cmbMoneda.Enabled = true;

                        //Se llenan los combos así en blanco, para que no muestren error de validación de blanco.
                        LlenarComboEstado(idPais, -1);
                        
                        // These keys must exist before any postback handler reads them;
                        // grdCuentas_PageIndexChanged, for example, calls ToString on
                        // ViewState["Orden"].
                        ViewState.Add("IdCuenta", null);
                        ViewState.Add("Orden", string.Empty);
                        ViewState.Add("tblCuentas", null);
                        lblResultado.Text = string.Empty;

                        //se Despliegan las cuentas que tiene la company
                        DesplegarCuentas();

                        #endregion
                        //si viene un IdAccount es porque se hizo la busqueda en el modulo Banks
                        if (Request.QueryString["IdAccount"] != null && Request.QueryString["IdAccount"] != "")
                        {
                            //se asigna el id account de la querystring a la label IdCuenta
                            //para despues llamar el metodo DesplegarCuentas
                            //y hacer la consulta del id de esta cuenta.
                            //despues si el numero de cuentas es igual a 1, se hace el envio automatico del seleccionar cuenta
                            lblIdCuenta.Text = Request.QueryString["IdAccount"].ToString();
                            // Runs the query again now that lblIdCuenta carries the account id, so
                            // the grid narrows to that account.
                            DesplegarCuentas();

                            if (grdCuentas.Items.Count == 1)
                            {
                                grdCuentas.SelectedIndex = 0;
                                // The handler ignores sender and e, so nulls are passed; it reads
                                // the row chosen by SelectedIndex.
                                grdCuentas_SelectedIndexChanged(null, null);
                            }
                        }



                        // The day combo gets its placeholder "0" and days 1 to 31 only on the
                        // first request.
                        FillDays();

                    }
                    else
                    {
                        //No existe entidad definida
                        cust.ErrorMessage = LocRM.GetString("ErrorEntidad");
                        cust.IsValid = false;
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                // Validation exceptions are shown through the custom validator, which marks the
                // page invalid and lists the message in the validation summary.
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Reloads the states of the newly chosen country; with state -1, the city combo is cleared
        /// too.
        /// </summary>
        protected void cboPais_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                LlenarComboEstado(int.Parse(cboPais.SelectedValue), -1);
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Copies the selected grid row into the form so it can be edited, then turns on the
        /// authorisations and statement-report links for that account.
        /// </summary>
        protected void grdCuentas_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                int? id = Brimelor.Shared.Tools.Transform.ToInt32(grdCuentas.DataKeys[grdCuentas.SelectedIndex].ToString());
                // The amount is parsed before the empty-cell check, but it is used only when cell
                // 18 holds a value.
                decimal? amount = Brimelor.Shared.Tools.Transform.ToDecimal(grdCuentas.SelectedItem.Cells[18].Text);

                ViewState["IdCuenta"] = grdCuentas.DataKeys[grdCuentas.SelectedIndex].ToString();
                txtIdCuenta.Value = ViewState["IdCuenta"].ToString();
                if (cboBanco.Items.FindByValue(grdCuentas.SelectedItem.Cells[1].Text) != null)
                    cboBanco.SelectedValue = grdCuentas.SelectedItem.Cells[1].Text;
                txtSucursal.Text = grdCuentas.SelectedItem.Cells[3].Text;
                txtNumeroCuenta.Text = grdCuentas.SelectedItem.Cells[4].Text;
                // DataGrid renders an empty cell as "&nbsp;", so that text is turned back into an
                // empty field instead of being copied literally.
                if (grdCuentas.SelectedItem.Cells[5].Text.Equals("&nbsp;"))
                    txtABA.Text = string.Empty;
                else
                    txtABA.Text = grdCuentas.SelectedItem.Cells[5].Text;
                if (grdCuentas.SelectedItem.Cells[6].Text.Equals("&nbsp;"))
                    txtSWIFT.Text = string.Empty;
                else
                    txtSWIFT.Text = grdCuentas.SelectedItem.Cells[6].Text;
                if (grdCuentas.SelectedItem.Cells[7].Text.Equals("&nbsp;"))
                    txtEjecutivo.Text = string.Empty;
                else
                    txtEjecutivo.Text = grdCuentas.SelectedItem.Cells[7].Text;
                if (grdCuentas.SelectedItem.Cells[8].Text.Equals("&nbsp;"))
                    txtDomicilio.Text = string.Empty;
                else
                    txtDomicilio.Text = grdCuentas.SelectedItem.Cells[8].Text;

                // The order is fixed by the cascade. The country is set first, then its states are
                // loaded, then the state is selected, then its cities are loaded, then the city is
                // selected. Doing it in another order would try to select values that are not yet
                // in the lists.
                if (cboPais.Items.FindByValue(grdCuentas.SelectedItem.Cells[9].Text) != null)
                    cboPais.SelectedValue = grdCuentas.SelectedItem.Cells[9].Text;
                LlenarComboEstado(int.Parse(cboPais.SelectedValue), -1);
                if (cboEstado.Items.FindByValue(grdCuentas.SelectedItem.Cells[10].Text) != null)
                    cboEstado.SelectedValue = grdCuentas.SelectedItem.Cells[10].Text;
                LlenarComboCiudad(int.Parse(cboEstado.SelectedValue), -1);
                if (cboCiudad.Items.FindByValue(grdCuentas.SelectedItem.Cells[11].Text) != null)
                    cboCiudad.SelectedValue = grdCuentas.SelectedItem.Cells[11].Text;
                if (grdCuentas.SelectedItem.Cells[12].Text.Equals("&nbsp;"))
                    txtTelefono.Text = string.Empty;
                else
                    txtTelefono.Text = grdCuentas.SelectedItem.Cells[12].Text;
                if (grdCuentas.SelectedItem.Cells[13].Text.Equals("&nbsp;"))
                    txtFax.Text = string.Empty;
                else
                    txtFax.Text = grdCuentas.SelectedItem.Cells[13].Text;
                if (grdCuentas.SelectedItem.Cells[14].Text.Equals("&nbsp;"))
                    txtEmail.Text = string.Empty;
                else
                    txtEmail.Text = grdCuentas.SelectedItem.Cells[14].Text;

                // bool.Parse accepts only "True" or "False" in any case, which matches what
                // Aplicar writes back through Checked.ToString().
                chkActivo.Checked = bool.Parse(grdCuentas.SelectedItem.Cells[15].Text);

                txtResponsableCuenta.Text = grdCuentas.SelectedItem.Cells[16].Text.Replace("&nbsp;", string.Empty);
                // A currency id not in the combo falls back to the "-1" placeholder, which keeps
                // the currency validator failing until a real currency is chosen.
                if (cmbMoneda.Items.FindByValue(grdCuentas.SelectedItem.Cells[17].Text) == null)
                    cmbMoneda.SelectedValue = "-1";
                else
                    cmbMoneda.SelectedValue = grdCuentas.SelectedItem.Cells[17].Text;

                if (grdCuentas.SelectedItem.Cells[18].Text.Equals("&nbsp;"))
                    SupplyTrackCurrencyField.Amount = null;
                else
                    SupplyTrackCurrencyField.Amount = amount;

                #region Campos nuevos
                // The currency field takes the combo's value; with the placeholder selected this
                // is -1.
                SupplyTrackCurrencyField.IdCurrency = int.Parse(cmbMoneda.SelectedValue);
                // An unknown day falls back to "0", the placeholder that FillDays inserts.
                if (ddlDay.Items.FindByValue(grdCuentas.SelectedItem.Cells[19].Text) == null)
                    ddlDay.SelectedValue = "0";
                else
                    ddlDay.SelectedValue = grdCuentas.SelectedItem.Cells[19].Text;

                if (grdCuentas.SelectedItem.Cells[20].Text.Equals("&nbsp;"))
                    txtClaveBanco.Text = string.Empty;
                else
                    txtClaveBanco.Text = grdCuentas.SelectedItem.Cells[20].Text;

                if (grdCuentas.SelectedItem.Cells[21].Text.Equals("&nbsp;"))
                    txtPece.Text = string.Empty;
                else
                    txtPece.Text = grdCuentas.SelectedItem.Cells[21].Text;
                #endregion

                btnAutorizaciones.Visible = true;
                // The popup URL embeds the current account id, so the handler is rebuilt each time
                // a different account is selected or saved.
                btnAutorizaciones.Attributes.Add("onclick", "window.open('Autorizaciones.aspx?IdCuenta=" + ViewState["IdCuenta"].ToString() + "','Autorizaciones','width=600,height=400,top=100,lef=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes')");


                // Opens the statement report for the row's account number; the trailing "return
                // false" stops the link from posting back.
                lkbReportStatementsAccount.OnClientClick = "window.open('Reportes.aspx?IdReporte=69&AccountNumber=" + grdCuentas.SelectedItem.Cells[4].Text + "', 'Report Statements of Account', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=970,height=350'); return false;";
                lkbReportStatementsAccount.Visible = true;
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Paging rebinds from the cached table in ViewState with the last sort expression, so it
        /// needs no database round trip. The form is cleared first because the selection is
        /// dropped.
        /// </summary>
        private void grdCuentas_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
            try
            {
                LimpiarControles();
                grdCuentas.CurrentPageIndex = e.NewPageIndex;
                DataView dvCuentas = new DataView((DataTable)ViewState["tblCuentas"]);
                dvCuentas.Sort = ViewState["Orden"].ToString();
                grdCuentas.DataSource = dvCuentas;
                grdCuentas.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Hides the accounts table and clears the form. Since ViewState["IdCuenta"] becomes null,
        /// the next Aplicar inserts a new account.
        /// </summary>
        protected void btnNuevo_Click(object sender, System.EventArgs e)
        {
            try
            {
                tblAccounts.Visible = false;
                LimpiarControles();
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Saves the form as a new account when no account is selected, or updates the selected
        /// one. Afterwards the grid is refreshed and, when the page was opened with CtlRetorno, the
        /// account number is returned to the opener window.
        /// </summary>
        protected void btnAplicar_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Stops when any validator failed, such as the bank or currency placeholder still
                // being selected or the branch being empty.
                if (!this.Page.IsValid) return;

                lblerrorcuentaduplicada.Text = "";//boton: Aplicar

                // int.MinValue marks a new account, so the "id < 0" test below is true only when
                // nothing is selected.
                int id = int.MinValue;
                if (ViewState["IdCuenta"] != null)
                    id = int.Parse(ViewState["IdCuenta"].ToString());

                
                // The duplicate check always queries the data layer, but it blocks only inserts;
                // edits of an existing account pass even when the check finds a match.
                if (CuentaDuplicada() && id < 0)
                {
                    lblerrorcuentaduplicada.Text = Resources.SupplyTrack.TheAccountNumber + " " + txtNumeroCuenta.Text + " " + Resources.SupplyTrack.AccountNumberRegistered;
                    lblerrorcuentaduplicada.Visible = true;
                }
                else
                {
                    decimal? ammount = SupplyTrackCurrencyField.Amount;
                    string bankCode = string.Empty;
                    // The bank key is optional. When it is given it must be digits only: "0123"
                    // passes, while "12A" throws. The catch below then looks up the message as a
                    // resource key.
                    if (!string.IsNullOrWhiteSpace(txtClaveBanco.Text))
                    {
                        if (System.Text.RegularExpressions.Regex.IsMatch(txtClaveBanco.Text, "^[0-9]+$"))
                        {
                            bankCode = txtClaveBanco.Text;
                        }
                        else
                        {
                            throw new SupplyTrackValidationException(Resources.Errors.OnlyNumbersBankCode);
                        }
                    }

                    // Returns the id of the saved account. For an insert this is the new id, which
                    // is stored so later saves update the same record.
                    id = MELTEMEX.SupplyTrack.Clases.clsCuentasBancarias.Aplicar(ApplicationSettings.ConnectionString, id,
                        int.Parse(Request.QueryString["IdEntidad"].ToString()),
                        int.Parse(cboBanco.SelectedValue),
                        txtSucursal.Text.Trim(),
                        txtNumeroCuenta.Text.Trim(),
                        txtResponsableCuenta.Text,
                        txtABA.Text.Trim(),
                        txtSWIFT.Text.Trim(),
                        txtEjecutivo.Text.Trim(),
                        txtDomicilio.Text.Trim(),
                        int.Parse(cboPais.SelectedValue),
                        int.Parse(cboEstado.SelectedValue),
                        int.Parse(cboCiudad.SelectedValue),
                        txtTelefono.Text.Trim(),
                        txtFax.Text.Trim(),
                        txtEmail.Text.Trim(),
                        chkActivo.Checked,
                        int.Parse(cmbMoneda.SelectedValue),
                        ammount == null ? 0 : ammount.Value,
                        int.Parse(ddlDay.SelectedValue),
                        bankCode,
                        txtPece.Text);

                    ViewState["IdCuenta"] = id;
                    txtIdCuenta.Value = ViewState["IdCuenta"].ToString();
                    // Writes the account number into the opener's form field named by CtlRetorno,
                    // submits the opener and closes this window. Both values are JavaScript-string
                    // encoded before being placed in the script.
                    if (Request.QueryString["CtlRetorno"] != null)
                        ScriptManager.RegisterStartupScript(this.FindControl("udpMessages") as UpdatePanel, this.GetType(), "mio", "javascript:thisForm = window.opener.document.forms[0].elements['" + HttpUtility.JavaScriptStringEncode(Request.QueryString["CtlRetorno"].ToString()) + "'].value='" + HttpUtility.JavaScriptStringEncode(txtNumeroCuenta.Text) + "';thisForm = window.opener.document.forms[0].submit();window.close();", true);


                    // With no row selected, the grid is reloaded from the database so a new
                    // account appears. Otherwise the selected row's cells are patched in place
                    // from the form, rewriting cells 1 to 17 and 19.
                    if (grdCuentas.SelectedIndex == -1)
                    {
                        DesplegarCuentas();
                    }
                    else
                    {
                        grdCuentas.SelectedItem.Cells[1].Text = cboBanco.SelectedValue;
                        grdCuentas.SelectedItem.Cells[2].Text = cboBanco.SelectedItem.Text;
                        grdCuentas.SelectedItem.Cells[3].Text = txtSucursal.Text;
                        grdCuentas.SelectedItem.Cells[4].Text = txtNumeroCuenta.Text;
                        grdCuentas.SelectedItem.Cells[5].Text = txtABA.Text;
                        grdCuentas.SelectedItem.Cells[6].Text = txtSWIFT.Text;
                        grdCuentas.SelectedItem.Cells[7].Text = txtEjecutivo.Text;
                        grdCuentas.SelectedItem.Cells[8].Text = txtDomicilio.Text;
                        grdCuentas.SelectedItem.Cells[9].Text = cboPais.SelectedValue;
                        grdCuentas.SelectedItem.Cells[10].Text = cboEstado.SelectedValue;
                        grdCuentas.SelectedItem.Cells[11].Text = cboCiudad.SelectedValue;
                        grdCuentas.SelectedItem.Cells[12].Text = txtTelefono.Text;
                        grdCuentas.SelectedItem.Cells[13].Text = txtFax.Text;
                        grdCuentas.SelectedItem.Cells[14].Text = txtEmail.Text;
                        grdCuentas.SelectedItem.Cells[15].Text = chkActivo.Checked.ToString();
                        grdCuentas.SelectedItem.Cells[16].Text = txtResponsableCuenta.Text;
                        grdCuentas.SelectedItem.Cells[17].Text = cmbMoneda.SelectedValue;
                        grdCuentas.SelectedItem.Cells[19].Text = ddlDay.SelectedValue;
                    }
                    lblResultado.Text = string.Empty;

                    btnAutorizaciones.Visible = true;
                    btnAutorizaciones.Attributes.Add("onclick", "window.open('Autorizaciones.aspx?IdCuenta=" + ViewState["IdCuenta"].ToString() + "','Autorizaciones','width=600,height=400,top=100,lef=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes')");
                    // Restores the amount and currency on the currency field; the placeholder
                    // currency "-1" is mapped to 0 here.
                    SupplyTrackCurrencyField.Amount = ammount;
                    SupplyTrackCurrencyField.IdCurrency = cmbMoneda.SelectedValue != "-1" ? int.Parse(cmbMoneda.SelectedValue) : 0;

                    updData.Update();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                // The exception message is first used as a resource key. When the key is not found
                // the validator text is empty, and the raw message is shown instead.
                cust.ErrorMessage = LocRM.GetString(ex.Message);
                if (cust.ErrorMessage.Equals(string.Empty))//si no se encuentra el mensaje en el resource, mostrar mensaje original
                    cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
                // For the repeated-account message, the dedicated label replaces the validator
                // output, and both the custom validator and the summary are hidden.
                if (cust.ErrorMessage == LocRM.GetString("errCuentaRepetida"))
                {
                    lblerrorcuentaduplicada.Text = Resources.SupplyTrack.TheAccountNumber + " " + txtNumeroCuenta.Text + " " + Resources.SupplyTrack.AccountNumberRegistered;
                    lblerrorcuentaduplicada.Visible = true;
                    cust.Visible = false;
                    valCuentasBancarias.Visible = false;
                }
            }
        }

        /// <summary>
        /// Clears the selection and returns to the first page before querying, using the current
        /// form fields as the filters.
        /// </summary>
        protected void btnBuscar_Click(object sender, System.EventArgs e)
        {
            try
            {
                grdCuentas.SelectedIndex = -1;
                grdCuentas.CurrentPageIndex = 0;
                DesplegarCuentas();
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Sets the localised text of the select link on data rows. The first control of cell 0 is
        /// expected to be a LinkButton.
        /// </summary>
        private void grdCuentas_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            try
            {
                if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.SelectedItem)
                {
                    // LocRM is null only when binding happens before Page_Load has built it; the
                    // link then keeps its default text.
                    if (LocRM != null)
                    {
                        LinkButton lkbSelect = (LinkButton)e.Item.Cells[0].Controls[0];
                        lkbSelect.Text = LocRM.GetString("Seleccionar");
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Reloads the cities of the newly chosen state.
        /// </summary>
        protected void cboEstado_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                LlenarComboCiudad(int.Parse(cboEstado.SelectedValue), -1);
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Sorts the cached table and saves the expression in ViewState["Orden"], so later paging
        /// keeps the same order.
        /// </summary>
        private void grdCuentas_SortCommand(object source, System.Web.UI.WebControls.DataGridSortCommandEventArgs e)
        {
            try
            {
                LimpiarControles();
                DataView dvCuentas = new DataView((DataTable)ViewState["tblCuentas"]);
                dvCuentas.Sort = e.SortExpression;
                ViewState["Orden"] = e.SortExpression;
                grdCuentas.DataSource = dvCuentas;
                grdCuentas.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Copies the pager cell's ColumnSpan into an explicit colspan attribute on the rendered
        /// cell.
        /// </summary>
        protected void grdCuentas_ItemCreated(object sender, DataGridItemEventArgs e)
        {
            try
            {
                if (e.Item.ItemType == ListItemType.Pager && e.Item.Cells.Count > 0)
                {
                    e.Item.Cells[0].Attributes.Add("colspan", e.Item.Cells[0].ColumnSpan.ToString());
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }
        #endregion

        /// <summary>
        /// Resets the form fields and the selection without changing the grid's rows.
        /// </summary>
        protected void btnClearFields_Click(object sender, EventArgs e)
        {
            try
            {
                LimpiarControles();
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        #region Métodos
        /// <summary>
        /// Builds 32 items: the "0" placeholder followed by days 1 to 31, each inserted at its own
        /// index so the list stays in order.
        /// </summary>
        private void FillDays()
        {
            ddlDay.Items.Insert(0, new ListItem("(---)", "0"));
            for (int i = 1; i <= 31; i++)
            {
                ddlDay.Items.Insert(i, new ListItem(i.ToString(), i.ToString()));
            }
        }

        /// <summary>
        /// Leaves exactly one item, the "-1" placeholder, and selects it.
        /// </summary>
        private void LimpiarCombo(DropDownList cbo)
        {
            try
            {
                cbo.Items.Clear();
                cbo.Items.Add(new ListItem("(------)", "-1"));
                cbo.SelectedValue = "-1";
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Resets every form field and forgets the selected account. The country returns to the
        /// entity's own, taken from ViewState["IdPaisEntidad"], which must have been stored on the
        /// first load. Active is set back to checked.
        /// </summary>
        private void LimpiarControles()
        {
            cboBanco.SelectedValue = "-1";
            txtSucursal.Text = string.Empty;
            txtNumeroCuenta.Text = string.Empty;
            txtABA.Text = string.Empty;
            txtSWIFT.Text = string.Empty;
            txtEjecutivo.Text = string.Empty;
            txtDomicilio.Text = string.Empty;
            cboPais.SelectedValue = ViewState["IdPaisEntidad"].ToString();
            LlenarComboEstado(int.Parse(cboPais.SelectedValue), -1);
            txtTelefono.Text = string.Empty;
            txtFax.Text = string.Empty;
            txtEmail.Text = string.Empty;
            chkActivo.Checked = true;
            ViewState["IdCuenta"] = null;
            grdCuentas.SelectedIndex = -1;

            // The result count stays visible while the grid is shown and is cleared only when the
            // grid is hidden.
            if (!grdCuentas.Visible)
                lblResultado.Text = string.Empty;
            btnAutorizaciones.Visible = false;
            txtResponsableCuenta.Text = string.Empty;
            cmbMoneda.SelectedValue = "-1";

            ddlDay.SelectedValue = "0";
            txtClaveBanco.Text = string.Empty;
            txtPece.Text = string.Empty;
            SupplyTrackCurrencyField.Amount = null;
            SupplyTrackCurrencyField.IdCurrency = null;
        }

        /// <summary>
        /// Queries the entity's accounts using the form fields as filters: bank, branch, account
        /// number, ABA, SWIFT, the active flag and the optional account id. The table is cached for
        /// paging and sorting, and the grid and result label are shown or hidden depending on
        /// whether any rows came back.
        /// </summary>
        private void DesplegarCuentas()
        {
            try
            {
                int idBanco = int.MinValue;
                // The "-1" placeholder is sent as int.MinValue rather than being parsed as a bank
                // id.
                if (!cboBanco.SelectedValue.Equals("-1"))
                    idBanco = int.Parse(cboBanco.SelectedValue);

                // An empty lblIdCuenta is sent as int.MinValue; otherwise the label's text must be
                // a valid integer.
                int idAccount = lblIdCuenta.Text != "" ? int.Parse(lblIdCuenta.Text) : int.MinValue;


                DataTable tblCuentas = MELTEMEX.SupplyTrack.Clases.clsCuentasBancarias.Consultar(ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdEntidad"].ToString()), idBanco, txtSucursal.Text.Trim(), txtNumeroCuenta.Text.Trim(),
                            txtABA.Text.Trim(), txtSWIFT.Text.Trim(), chkActivo.Checked, Session["culture"].ToString(), idAccount).Tables[0];

                ViewState["tblCuentas"] = tblCuentas;
                // No rows hides both the table and the grid and shows the BusquedaNula text.
                // Otherwise the label shows the row count, for example "RegistrosEncontrados: 3".
                if (tblCuentas.Rows.Count == 0)
                {
                    lblResultado.Text = LocRM.GetString("BusquedaNula");
                    tblAccounts.Visible = false;
                    grdCuentas.Visible = false;
                }
                else
                {
                    lblResultado.Text = LocRM.GetString("RegistrosEncontrados") + ": " + tblCuentas.Rows.Count.ToString();
                    tblAccounts.Visible = true;
                    grdCuentas.Visible = true;
                }
                grdCuentas.DataSource = tblCuentas;
                grdCuentas.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Sorts the view, puts the "-1" placeholder first and appends the bound rows after it,
        /// which is why AppendDataBoundItems is set. It then selects the requested value, or the
        /// placeholder when that value is not in the list.
        /// </summary>
        private void CargarCombo(DropDownList cbo, DataView dv, string strSort, string strValue, string strText, string strSelectedValue)
        {
            try
            {
                dv.Sort = strSort;
                cbo.Items.Clear();
                cbo.Items.Add(new ListItem("(------)", "-1"));
                cbo.AppendDataBoundItems = true;
                cbo.DataValueField = strValue;
                cbo.DataTextField = strText;
                cbo.DataSource = dv;
                cbo.DataBind();
                if (cbo.Items.FindByValue(strSelectedValue) == null)
                    cbo.SelectedValue = "-1";
                else
                    cbo.SelectedValue = strSelectedValue;
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// A country of -1 clears both the state and city combos. Any other country loads its
        /// states and then calls LlenarComboCiudad with the given state; since callers pass -1, the
        /// city combo is cleared. Unlike the other helpers, this one catches any exception and
        /// prefixes the message with an error image.
        /// </summary>
        private void LlenarComboEstado(int idPais, int idEstado)
        {
            try
            {
                if (idPais == -1)//Limpia el combo de estados
                {
                    LimpiarCombo(cboEstado);
                    LimpiarCombo(cboCiudad);
                }
                else
                {
                    DataView dv = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, idPais, (short)23, true, Session["culture"].ToString()).Tables[0].DefaultView;
                    CargarCombo(cboEstado, dv, "Nombre", "IdCatalogo", "Nombre", idEstado.ToString());
                    LlenarComboCiudad(idEstado, -1);
                }
            }
            catch (Exception ex)
            {
                cust.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'> " + ex.Message;
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Unlike CargarCombo, the placeholder is added after the data items. Its text becomes the
        /// NoRegistros resource in parentheses when the table is empty.
        /// </summary>
        private void LlenarCombo(DropDownList Combo, DataTable tblTabla, String strTexto, String strValor, bool AgregarItem)
        {
            Combo.DataTextField = strTexto;
            Combo.DataValueField = strValor;
            Combo.DataSource = tblTabla;
            Combo.DataBind();
            if (AgregarItem)
            {
                string strText = "(------)";
                if (tblTabla.Rows.Count == 0)
                    strText = "(" + LocRM.GetString("NoRegistros") + ")";

                Combo.Items.Add(strText);
                Combo.Items[Combo.Items.Count - 1].Value = "-1";
                Combo.SelectedValue = "-1";
            }
        }

        /// <summary>
        /// A state of -1 clears the city combo. Any other state loads its cities and selects the
        /// given city, or the placeholder when that city is absent.
        /// </summary>
        private void LlenarComboCiudad(int idEstado, int idCiudad)
        {
            try
            {
                if (idEstado == -1)//Limpia el combo de ciudad
                {
                    LimpiarCombo(cboCiudad);
                }
                else
                {
                    DataView dv = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, idEstado, (short)10, true, Session["culture"].ToString()).Tables[0].DefaultView;
                    CargarCombo(cboCiudad, dv, "Nombre", "IdCatalogo", "Nombre", idCiudad.ToString());
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Selects the first item whose value equals Valor. When there is none, the combo is left
        /// on "-1" if it has more than one item, and unchanged otherwise.
        /// </summary>
        public void BuscarEnCombo(DropDownList Combo, string Valor)
        {
            if (Combo.Items.Count > 1)
                Combo.SelectedValue = "-1";
            for (int i = 0; i <= Combo.Items.Count - 1; i++)
            {
                if (Combo.Items[i].Value == Valor)
                {
                    Combo.SelectedIndex = i;
                    return;
                }
            }
        }
        #endregion

        /// <summary>
        /// Keeps the currency field in step with the chosen currency; picking the placeholder
        /// passes -1.
        /// </summary>
        protected void cmbMoneda_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                SupplyTrackCurrencyField.IdCurrency = int.Parse(cmbMoneda.SelectedValue);
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Reports whether the data layer finds an account with this number and branch for the
        /// entity and bank. The query runs only when both the account number and the branch are
        /// non-empty; otherwise the result is false.
        /// </summary>
        protected bool CuentaDuplicada()
        {
            if (txtNumeroCuenta.Text != "" && txtSucursal.Text != "")
            {
                string strNumeroCta = txtNumeroCuenta.Text;
                string strSucursal = txtSucursal.Text;
                int idEntidad = int.Parse(Request.QueryString["IdEntidad"].ToString());
                // The placeholder bank is parsed as -1 and sent as that value.
                int idBanco = int.Parse(cboBanco.SelectedValue);

                DataTable dt = MELTEMEX.SupplyTrack.Clases.clsCuentasBancarias.ConsultaNumeroCuentaDuplicada(ApplicationSettings.ConnectionString, strNumeroCta, strSucursal, idEntidad, idBanco).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
