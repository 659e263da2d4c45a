/*
 * Implements a Web Forms page that lists, searches, creates and edits the contracts of one entity,
 * which is identified by the IdEntidad query-string value. Page_Load sets the culture and
 * localized texts on every request. On the first request it checks the caller's role for the
 * entity type, binds the contract grid and fills the catalog combos. Selecting a grid row copies
 * its cells into the edit fields, and btnAplicar_Click saves them through clsContrato.Aplicar. The
 * contract id being edited lives in ViewState["IdContrato"], where null means a new contract.
 * Query-string flags such as RegresaContrato and CtlCatalogo make the page act as a popup that
 * writes its result back into window.opener and closes.
 */
namespace SupplyTrack.Forms
{
    using System;
    using System.Configuration;
    using System.Data;
    using System.Globalization;
    using System.Reflection;
    using System.Threading;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using SupplyTrack.BLL;
    using SupplyTrack.DAL;
    using SupplyTrack.Exceptions;
    using SupplyTrack.WEB.UserControls;
    using System.Collections;
    using System.Collections.Generic;
    using SupplyTrack.Objects;
    using SupplyTrack.Tools;


    public partial class Contratos : SupplyTrackPage
    {
        /// <summary>
        /// Resource manager built anew in Page_Load on every request; the event handlers and
        /// helpers read it later, so they rely on Page_Load having run first in the request.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;

        #region Eventos
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {

                #region Region Cultura
                // The culture comes from the session and is applied before any parsing, so the
                // date text read by DateTime.TryParse and Convert.ToDateTime later in the request
                // follows that culture's date format.
                Thread.CurrentThread.CurrentCulture =
                CultureInfo.CreateSpecificCulture(((string)(Session["culture"])));
                Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);
                LocRM = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
                reqNumero.ToolTip = LocRM.GetString("reqRequerido1");
                reqFechaInicial.ToolTip = LocRM.GetString("reqRequerido1");
                reqFechaFinal.ToolTip = LocRM.GetString("reqRequerido1");
                compFechaFinal.ToolTip = LocRM.GetString("regIncorrecto");
                btnAplicar.Text = LocRM.GetString("Aplicar");
                btnBuscar.Text = LocRM.GetString("Buscar");

                #region Encabezados Grid
                // Headers are indexed by column position; columns 5 to 9 get no header here but
                // hold the active flag, buyer login, incoterm, payment form and currency values
                // read by the selection handler.
                grdContratos.Columns[0].HeaderText = LocRM.GetString("Seleccionar");
                grdContratos.Columns[1].HeaderText = LocRM.GetString("Contrato");
                grdContratos.Columns[2].HeaderText = LocRM.GetString("FechaInicial");
                grdContratos.Columns[3].HeaderText = LocRM.GetString("FechaFinal");
                grdContratos.Columns[4].HeaderText = LocRM.GetString("Imagen");
                #endregion


                #endregion

                // Everything below runs only on the first request; on postbacks the grid, combos
                // and labels are restored from ViewState.
                if (!IsPostBack)
                {
                    
                    // Loads the entity row for IdEntidad and takes the first row; its Tipo letter
                    // picks both the caption and which role the user must hold.
                    DataRow drEntidad = MELTEMEX.SupplyTrack.Clases.clsEntidad.Consultar(ApplicationSettings.ConnectionString, Int32.Parse((string)Request.QueryString["IdEntidad"])).Tables[0].Rows[0];
                    lblRazonSocial.Text = drEntidad["RazonSocial"].ToString();
                    // Each role-checked case redirects with Response.Redirect(url), which ends the
                    // response, so the caption line after it runs only when IsInRole returns true.
                    // Case "S" checks a role but sets no caption, and an unknown letter does
                    // neither.
                    switch (drEntidad["Tipo"].ToString())
                    {
                        case "C":
                            lblTipoEntidad.Text = LocRM.GetString("Compania") + ":";
                            break;

                        case "P":
                            if (!(new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1353")))
                                Response.Redirect("noacceso.aspx?OcultarMenu=1");
                            lblTipoEntidad.Text = LocRM.GetString("Proveedor") + ":";
                            break;
                        case "L":
                            if (!(new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1352")))
                                Response.Redirect("noacceso.aspx?OcultarMenu=1");
                            lblTipoEntidad.Text = LocRM.GetString("Cliente") + ":";
                            break;
                        case "A":
                            if (!(new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1356")))
                                Response.Redirect("noacceso.aspx?OcultarMenu=1");
                            lblTipoEntidad.Text = LocRM.GetString("AgenteAduanal") + ":";
                            break;
                        case "U":
                            lblTipoEntidad.Text = LocRM.GetString("UEN") + ":";
                            break;

                        case "M":
                            if (!(new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1354")))
                                Response.Redirect("noacceso.aspx?OcultarMenu=1");
                            lblTipoEntidad.Text = LocRM.GetString("Almacen") + ":";
                            break;
                        case "T":
                            if (!(new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1355")))
                                Response.Redirect("noacceso.aspx?OcultarMenu=1");
                            lblTipoEntidad.Text = LocRM.GetString("ProveedorTransporte") + ":";
                            break;
                        case "S":
                            if (!(new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1357")))
                                Response.Redirect("noacceso.aspx?OcultarMenu=1");
                            break;
                    }

                    #region ViewState
                    // Resets both ViewState slots on first load; a null IdContrato later tells
                    // btnAplicar_Click that the form holds a new contract.
                    this.ViewState.Add("tblContratos", null);
                    this.ViewState.Add("IdContrato", null);
                    #endregion

                    lblResultado.Text = string.Empty;

                    // Binds the unfiltered list (active contracts, no number or date filter)
                    // first, because the preselection loop below walks grdContratos.Items and
                    // DataKeys, which exist only after binding.
                    DesplegarContratos(false);

                    string idcontr;
                    #region Sellecionar Contrato
                    // A value of "-1" is treated like an absent IdContrato. Items holds only the
                    // rows of the current page (page 0 here), so the loop can match only a
                    // contract shown on that page.
                    if (Request.QueryString["IdContrato"] != null && Request.QueryString["IdContrato"] != "-1")
                    {
                        idcontr = Request.QueryString["IdContrato"];
                        foreach (DataGridItem item in grdContratos.Items)
                        {
                            if (grdContratos.DataKeys[item.ItemIndex].ToString() == idcontr)
                            {
                                grdContratos.SelectedIndex = item.ItemIndex;
                                break;
                            }
                        }

                        if (grdContratos.SelectedIndex != -1)
                        {
                            this.ViewState["IdContrato"] = grdContratos.DataKeys[grdContratos.SelectedIndex].ToString();
                            txtNumero.Text = (grdContratos.SelectedItem.Cells[1].Text);
                            txtFechaInicial.Text = (grdContratos.SelectedItem.Cells[2].Text);
                            // A bound DataGrid cell with no value renders as "&nbsp;", so that
                            // text is mapped back to an empty end date.
                            if (grdContratos.SelectedItem.Cells[3].Text.Equals("&nbsp;"))
                                txtFechaFinal.Text = string.Empty;
                            else
                                txtFechaFinal.Text = (grdContratos.SelectedItem.Cells[3].Text);

                            // Column 5 holds the text of a bool, for example "True", which
                            // Boolean.Parse turns back into the checkbox state.
                            chkActivo.Checked = Boolean.Parse(grdContratos.SelectedItem.Cells[5].Text);

                        }
                    }

                    // A Contrato value pre-fills the number field and reruns the search with the
                    // form as filter, using the number, the dates left by the preselection and the
                    // active checkbox.
                    if (Request.QueryString["Contrato"] != null)
                    {
                        txtNumero.Text = Request.QueryString["Contrato"].ToString();
                        DesplegarContratos(true);
                    }
                    #endregion

                    // Restricts the buyer autocomplete to the company id stored in the session;
                    // Convert.ToInt32 gives 0 when that session value is null.
                    AddFilterToAC();

                    #region Monedas
                    // Each catalog is requested by its numeric catalog id with the session
                    // culture; LlenarCombo then adds a leading "-1" item that means no selection.
                    DataTable dt = MELTEMEX.
                        SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString,
                        int.MinValue, 8, true, Session["culture"].ToString()).Tables[0];
                    LlenarCombo(cmbIncoterm, dt, "Nombre", "IdCatalogo", true);


                    dt = MELTEMEX.
                         SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue,
                         2, true, Session["culture"].ToString()).Tables[0];
                    LlenarCombo(cmbMoneda, dt, "Nombre", "IdCatalogo", true);

                    #endregion

                    #region Forma de Pago
                    dt = MELTEMEX.
                        SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue
                        , 7, true, Session["culture"].ToString()).Tables[0];

                    // The payment-form combo shows the Descripcion column, unlike the other two
                    // combos, which show Nombre.
                    LlenarCombo(cmbFormaPago, dt, "Descripcion", "IdCatalogo", true);
                    #endregion

                    #region Parametros de busqueda
                    
                    LoginInfo login = getLoginInfo();
                    SupplyTrack.BLL.EntidadBLL localentidadBLL = new SupplyTrack.BLL.EntidadBLL(login);
                    SupplyTrack.Objects.Entidad entidadObj = new SupplyTrack.Objects.Entidad();
                    entidadObj = localentidadBLL.Select(int.Parse(Request.QueryString["IdEntidad"]));
                    // The business/corporate choice only matters when the entity has a corporate
                    // number, so the label and both radio buttons are hidden when it is null or
                    // empty.
                    if (entidadObj.NumeroCorporativo == null || entidadObj.NumeroCorporativo == string.Empty)
                    {
                        lbltype.Visible = false;
                        rdbBusinnes.Visible = false;
                        rdbCorporate.Visible = false;
                    }

                    #endregion

                }
            }
            catch (SupplyTrackValidationException ex)
            {
                // Only SupplyTrackValidationException is turned into a validator message; any
                // other exception leaves the handler.
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        private void AddFilterToAC()
        {
            txtAutoCompBuyer.idFilter =Convert.ToInt32( Session["IdCompania"]);
        }

        /// <summary>
        /// Starts a new contract: hides the grid table and clears the form, which sets
        /// ViewState["IdContrato"] to null so the next apply inserts.
        /// </summary>
        protected void btnNuevo_Click(object sender, EventArgs e)
        {
            try
            {
                tblContracts.Visible = false;
                LimpiarControles();
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Copies the selected row into the form. Cell layout: 1 number, 2 start date, 3 end date,
        /// 5 active flag, 6 buyer login, 7 incoterm id, 8 payment-form id, 9 currency id.
        /// btnAplicar_Click writes the same layout back.
        /// </summary>
        protected void grdContratos_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.ViewState["IdContrato"] = grdContratos.DataKeys[grdContratos.SelectedIndex].ToString();
                txtNumero.Text = (grdContratos.SelectedItem.Cells[1].Text);
                txtFechaInicial.Text = (grdContratos.SelectedItem.Cells[2].Text);
                DateTime result;
                // On a parse failure, TryParse leaves result as DateTime.MinValue, the same value
                // LimpiarControles gives the calendars with new DateTime(0).
                DateTime.TryParse(txtFechaInicial.Text, out result);
                cldInitialDate.SelectedDate = result;
                if (grdContratos.SelectedItem.Cells[3].Text.Equals("&nbsp;"))
                    txtFechaFinal.Text = string.Empty;
                else
                    txtFechaFinal.Text = (grdContratos.SelectedItem.Cells[3].Text);
                DateTime.TryParse(txtFechaFinal.Text, out result);
                cldFinalDate.SelectedDate = result;
                chkActivo.Checked = Boolean.Parse(grdContratos.SelectedItem.Cells[5].Text);

                #region TipoContrato

                ContratoXEntidad pContratoXEntidad = new ContratoXEntidad();
                ContratoDAL localContratoDAL = new ContratoDAL();
                pContratoXEntidad.IdContrato = int.Parse(grdContratos.DataKeys[grdContratos.SelectedIndex].ToString());
                // Counts the entity links of the contract: for example, 3 links mark it corporate,
                // exactly 1 marks it business, and 0 leaves both radios unchecked.
                IList<ContratoXEntidad> pContratoList = localContratoDAL.SelectContratoXEntidad(pContratoXEntidad);
                if (pContratoList.Count > 1)
                {
                    rdbCorporate.Checked = true;
                }
                else
                {
                    if (pContratoList.Count == 1)
                        rdbBusinnes.Checked = true;
                    else
                    {
                        rdbBusinnes.Checked = false;
                        rdbCorporate.Checked = false;
                    }
                }
                // The radios are locked for an existing contract because the corporate/business
                // choice is applied only when a contract is inserted; LimpiarControles unlocks
                // them.
                rdbBusinnes.Enabled = false;
                rdbCorporate.Enabled = false;
                #endregion

                #region Comprador

                // Cell 6 holds the buyer's login; an empty cell ("&nbsp;") clears the
                // autocomplete.
                if (grdContratos.SelectedItem.Cells[6].Text.Trim().Equals("&nbsp;"))
                {


                    txtAutoCompBuyer.Clear();
                }
                else
                {
                    IList<User> userList = new List<User>();
                    UserFinder userFinder = new UserFinder();

                    UserBLL localuserBLL = new UserBLL(getLoginInfo());
                    if (string.IsNullOrEmpty(grdContratos.SelectedItem.Cells[6].Text))
                    {
                        txtAutoCompBuyer.valueID = "0";
                        txtAutoCompBuyer.Text = string.Empty;
                        txtAutoCompBuyer.Refresh();
                    }
                    else
                    {
                        // Looks the buyer up by login and shows the first match, with the login as
                        // value and the user's name as text; when nothing matches, the
                        // autocomplete keeps its previous contents.
                        userFinder.Login = grdContratos.SelectedItem.Cells[6].Text;
                        userList = localuserBLL.SelectByLogin(userFinder);
                        if (userList.Count > 0)
                        {
                            txtAutoCompBuyer.valueID = userList[0].Login;
                            txtAutoCompBuyer.Text = userList[0].Name;
                            txtAutoCompBuyer.Refresh();
                        }
                    }
                }
               
                #endregion

                #region Incoterm
                // An empty cell selects the "-1" placeholder; otherwise the cell text must equal
                // the value of an item in the combo.
                if (grdContratos.SelectedItem.Cells[7].Text.Trim().Equals("&nbsp;"))
                    cmbIncoterm.SelectedValue = "-1";
                else
                    cmbIncoterm.SelectedValue = grdContratos.SelectedItem.Cells[7].Text;

                #endregion

                #region FormaPago
                if (grdContratos.SelectedItem.Cells[8].Text.Trim().Equals("&nbsp;"))
                    cmbFormaPago.SelectedValue = "-1";
                else
                    cmbFormaPago.SelectedValue = grdContratos.SelectedItem.Cells[8].Text;

                #endregion

                #region Moneda
                if (grdContratos.SelectedItem.Cells[9].Text.Trim().Equals("&nbsp;"))
                    cmbMoneda.SelectedValue = "-1";
                else
                    cmbMoneda.SelectedValue = grdContratos.SelectedItem.Cells[9].Text;
                #endregion
                #region Regresa Contrato
                // RegresaContrato=1: builds a string with the buyer part followed by the payment
                // form, incoterm, number and currency values, each followed by a comma. It passes
                // this string as the argument of a "Contrato" postback on the opener window and
                // closes the popup.
                if (Request.QueryString["RegresaContrato"] != null && Request.QueryString["RegresaContrato"] == "1")
                {
                    string data = (!string.IsNullOrEmpty(txtAutoCompBuyer.Text)
                        && txtAutoCompBuyer.valueID != "0" && !string.IsNullOrEmpty(txtAutoCompBuyer.valueID))
                        ? txtAutoCompBuyer.valueID : string.Empty + ",";
                    data = data + cmbFormaPago.SelectedValue + ","; ;
                    data = data + cmbIncoterm.SelectedValue + ",";
                    data = data + txtNumero.Text + ",";
                    data = data + cmbMoneda.SelectedValue + ",";
                    ScriptManager.RegisterStartupScript((UpdatePanel)FindControl("updGrid"), GetType(), "me",
                        "javascript:window.opener.__doPostBack('Contrato','" + HttpUtility.JavaScriptStringEncode(data) + "');window.close();", true);
                }
                else if (Request.QueryString["RegresaContrato"] != null && Request.QueryString["RegresaContrato"] == "0")
                {
                    // RegresaContrato=0: for each ctl* query-string parameter that is present,
                    // writes the matching value into the opener's form element of that name, then
                    // closes the window. Names and text values go through JavaScriptStringEncode.
                    string IdContrato = grdContratos.DataKeys[grdContratos.SelectedIndex].ToString();
                    string numcontrato = (grdContratos.SelectedItem.Cells[1].Text);
                    string CompradorID = (!string.IsNullOrEmpty(txtAutoCompBuyer.Text)
                        && txtAutoCompBuyer.valueID != "0" && !string.IsNullOrEmpty(txtAutoCompBuyer.valueID))
                        ? txtAutoCompBuyer.valueID : string.Empty;
                    string CompradorDesc = (!string.IsNullOrEmpty(txtAutoCompBuyer.Text)
                        && txtAutoCompBuyer.valueID != "0" && !string.IsNullOrEmpty(txtAutoCompBuyer.valueID))
                        ? txtAutoCompBuyer.Text : string.Empty;
                    string strScript = "javascript: parentForm = window.opener.document.forms[0];";

                    if (Request.QueryString["ctlIdContrato"] != null)
                        strScript = strScript + "parentForm.elements['" + HttpUtility.JavaScriptStringEncode((string)Request.QueryString["ctlIdContrato"])
                                + "'].value=" + IdContrato + ";";
                    if (Request.QueryString["ctlNumContrato"] != null)
                        strScript = strScript + "parentForm.elements['" + HttpUtility.JavaScriptStringEncode((string)Request.QueryString["ctlNumContrato"])
                                + "'].value='" + HttpUtility.JavaScriptStringEncode(numcontrato) + "';";
                    if (Request.QueryString["ctlIdComprador"] != null)
                        strScript = strScript + "parentForm.elements['" + HttpUtility.JavaScriptStringEncode((string)Request.QueryString["ctlIdComprador"])
                                + "'].value='" + HttpUtility.JavaScriptStringEncode(CompradorID) + "';";
                    if (Request.QueryString["ctlComprador"] != null)
                        strScript = strScript + "parentForm.elements['" + HttpUtility.JavaScriptStringEncode((string)Request.QueryString["ctlComprador"])
                                + "'].value='" + HttpUtility.JavaScriptStringEncode(CompradorDesc) + "';";
                    strScript = strScript + "window.close();";
                    ScriptManager.RegisterStartupScript((UpdatePanel)FindControl("updGrid"), GetType(), "my",
                        strScript, true);
                }
                #endregion
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Clears the form and selection before changing page, so no selected row or edit state
        /// carries over to a different set of items.
        /// </summary>
        private void grdContratos_PageIndexChanged(Object source, DataGridPageChangedEventArgs e)
        {
            try
            {
                LimpiarControles();
                grdContratos.CurrentPageIndex = e.NewPageIndex;
                DataTable tblCodigos = (DataTable)this.ViewState["tblCodigos"];
                grdContratos.DataSource = tblCodigos;
                grdContratos.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Saves the form as a new or existing contract, links new contracts to entities, then
        /// either returns the id to an opener window or refreshes the grid.
        /// </summary>
        protected void btnAplicar_Click(object sender, EventArgs e)
        {
            try
            {
                // Stops when any validator failed; the required, compare and masked-date
                // validators run before this point.
                if (!this.Page.IsValid)
                    return;
                int IdContrato = int.MinValue;

                string dtIniDate = string.Empty;

                if (txtFechaInicial.Text != string.Empty)
                    dtIniDate = Convert.ToDateTime(txtFechaInicial.Text).ToString("yyyyMMdd");

                string dtFinalDate = string.Empty;
                if (txtFechaFinal.Text != string.Empty)
                    dtFinalDate = Convert.ToDateTime(txtFechaFinal.Text).ToString("yyyyMMdd");


                // With no id in ViewState, IdContrato stays int.MinValue, which marks an insert.
                if (this.ViewState["IdContrato"] != null)
                    IdContrato = int.Parse(this.ViewState["IdContrato"].ToString());
                string BuyerId = string.Empty;

                // The buyer counts only when the text and value are both present and the value is
                // not "0"; otherwise an empty string is sent.
                BuyerId = !string.IsNullOrEmpty(txtAutoCompBuyer.Text)
                    && txtAutoCompBuyer.valueID != "0" && !string.IsNullOrEmpty(txtAutoCompBuyer.valueID)
                    ? txtAutoCompBuyer.valueID : string.Empty;
                // The "-1" placeholder of each combo becomes int.MinValue, the same marker used
                // for a missing contract id.
                int idIncoterm = int.MinValue;
                if (!cmbIncoterm.SelectedValue.Equals("-1"))
                    idIncoterm = int.Parse(cmbIncoterm.SelectedValue);

                int idFormaPago = int.MinValue;
                if (!cmbFormaPago.SelectedValue.Equals("-1"))
                    idFormaPago = int.Parse(cmbFormaPago.SelectedValue);

                int idMoneda = int.MinValue;
                if (!cmbMoneda.SelectedValue.Equals("-1"))
                    idMoneda = int.Parse(cmbMoneda.SelectedValue);
                // The mode is decided before the save call, because Aplicar returns the contract
                // id and overwrites IdContrato.
                bool Update = ((IdContrato > 0) ? true : false);
                IdContrato = MELTEMEX.SupplyTrack.Clases.clsContrato.
                    Aplicar(ApplicationSettings.ConnectionString, IdContrato,
                    int.Parse(Request.QueryString["IdEntidad"].ToString()), (txtNumero.Text).Trim(),
                    (txtFechaInicial.Text).Trim(), (txtFechaFinal.Text).Trim(),
                    chkActivo.Checked, BuyerId, idIncoterm, idFormaPago, idMoneda);
                // Keeping the returned id makes any later apply in this session an update of the
                // same contract.
                this.ViewState["IdContrato"] = IdContrato;

                if (!Update)
                {/*This code allow asociate a contract to the corporate entity*/
                    ContratoDAL mycontratoDAL = new ContratoDAL();
                    ContratoXEntidad myentidadContractObj = new ContratoXEntidad();
                    // For a corporate contract, every entity sharing this entity's corporate
                    // number gets a link row. The same link object is reused, with IdEntidad
                    // overwritten before each insert.
                    if (rdbCorporate.Checked)
                    {
                        LoginInfo login = getLoginInfo();
                        SupplyTrack.BLL.EntidadBLL localentidadBLL = new SupplyTrack.BLL.EntidadBLL(login);
                        SupplyTrack.DAL.EntidadDAL localentidadDAL = new SupplyTrack.DAL.EntidadDAL();
                        SupplyTrack.Objects.Entidad entidadObj = new SupplyTrack.Objects.Entidad();
                        entidadObj = localentidadBLL.Select(int.Parse(Request.QueryString["IdEntidad"]));

                        IList<Entidad> ListPlanta = localentidadDAL.SelectEntityByCorporateNumber(entidadObj);
                        myentidadContractObj.IdContrato = IdContrato;
                        foreach (Entidad planta in ListPlanta)
                        {
                            myentidadContractObj.IdEntidad = planta.IdEntidad;
                            mycontratoDAL.InsertContratoXEntidad(myentidadContractObj);
                        }
                    }
                    else
                    {
                        // A business contract, or one with neither radio checked, is linked only
                        // to the current entity.
                        myentidadContractObj.IdContrato = IdContrato;
                        myentidadContractObj.IdEntidad = int.Parse(Request.QueryString["IdEntidad"].ToString());
                        mycontratoDAL.InsertContratoXEntidad(myentidadContractObj);
                    }
                }
                #region Colapsar explosion de catalogo
                // In catalog popup mode, writes the saved id into the opener element named by
                // CtlCatalogo, triggers a 'CONTRATO' postback there and closes. The return skips
                // the grid refresh.
                if (Request.QueryString["CtlCatalogo"] != null)
                {

                    ScriptManager.RegisterStartupScript((UpdatePanel)FindControl("udpButtons"), GetType(), "me",
                        "javascript:thisForm = window.opener.document.forms[0].elements['"
                        + HttpUtility.JavaScriptStringEncode(Request.QueryString["CtlCatalogo"])
                        + "'].value=" + this.ViewState["IdContrato"]
                        + ";thisForm = window.opener.__doPostBack('CONTRATO','0');window.close();", true);
                    return;
                }

                #endregion

                // A new contract (no selected row) rebinds the unfiltered list. An edited one has
                // its selected row patched in place with the cell layout read by
                // grdContratos_SelectedIndexChanged, so no query is needed.
                if (grdContratos.SelectedIndex == -1)
                {
                    DesplegarContratos(false);
                }
                else
                {
                    //refrescar el grid sin tener que hacer bind
                    grdContratos.SelectedItem.Cells[1].Text = txtNumero.Text;
                    grdContratos.SelectedItem.Cells[2].Text = txtFechaInicial.Text;
                    grdContratos.SelectedItem.Cells[3].Text = txtFechaFinal.Text;
                    grdContratos.SelectedItem.Cells[5].Text = chkActivo.Checked.ToString();
                    grdContratos.SelectedItem.Cells[6].Text = (!string.IsNullOrEmpty(txtAutoCompBuyer.Text)
                        && txtAutoCompBuyer.valueID != "0" && !string.IsNullOrEmpty(txtAutoCompBuyer.valueID))
                        ? txtAutoCompBuyer.valueID : string.Empty;
                    grdContratos.SelectedItem.Cells[7].Text = cmbIncoterm.SelectedValue;
                    grdContratos.SelectedItem.Cells[8].Text = cmbFormaPago.SelectedValue;
                    grdContratos.SelectedItem.Cells[9].Text = cmbMoneda.SelectedValue;
                }
                lblResultado.Text = string.Empty;
            }
            catch (SupplyTrackValidationException ex)
            {
                // The exception message is first used as a resource key. If that lookup yields
                // empty text, the raw message is shown instead.
                cust.ErrorMessage = LocRM.GetString(ex.Message);
                if (cust.ErrorMessage.Equals(string.Empty))
                    cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        protected void btnBuscar_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears the selection and returns to page 0 before the filtered bind, so an old
                // index cannot point at an unrelated row of the new result.
                grdContratos.SelectedIndex = -1;
                grdContratos.CurrentPageIndex = 0;
                DesplegarContratos(true);
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        private void grdContratos_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            try
            {
                // Header, footer and pager items have no select link, so only data rows, including
                // the selected one, are relabeled.
                if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem ||
                   e.Item.ItemType == ListItemType.SelectedItem)
                {
                    LinkButton LnkBtn = (LinkButton)e.Item.Cells[0].Controls[0];
                    // Keeps the link's default text when LocRM has not been assigned yet in this
                    // request.
                    if (LocRM != null)
                        LnkBtn.Text = LocRM.GetString("Seleccionar");
                }

            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        protected void grdContratos_ItemCreated(object sender, DataGridItemEventArgs e)
        {
            try
            {
                if (e.Item.ItemType == ListItemType.Pager)
                {
                    if (e.Item.Cells.Count > 0)
                    {
                        // Copies the pager cell's ColumnSpan into an explicit colspan attribute,
                        // so the pager row spans the whole grid.
                        e.Item.Cells[0].Attributes.Add("colspan", e.Item.Cells[0].ColumnSpan.ToString());
                    }
                }

            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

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
        #endregion

        #region Métodos
        /// <summary>
        /// Binds a DataTable to a drop-down and can insert a placeholder at index 0 whose value is
        /// "-1", the value the rest of the page reads as "nothing chosen". For example, an empty
        /// table gives the placeholder "(" plus the NoRegistros text plus ")" instead of
        /// "(------)".
        /// </summary>
        private void LlenarCombo(DropDownList Combo, DataTable tblTabla, string strTexto, string strValor, bool AgregarItem)
        {
            //Asignar la propiedad datasource, el texto y el valor
            Combo.DataTextField = strTexto;
            Combo.DataValueField = strValor;
            Combo.DataSource = tblTabla;
            //Enlazar los datos
            Combo.DataBind();

            //Verificar si es necesario agregar un nuevo elemento al principio del combo
            if (AgregarItem)
            {
                string myItem = "(------)";
                if (tblTabla.Rows.Count == 0)
                    myItem = "(" + LocRM.GetString("NoRegistros") + ")";

                Combo.Items.Insert(0, myItem);
                Combo.Items[0].Value = "-1";
            }
        }

        private void LimpiarControles()
        {
            // Resets the edit form to the new-contract state: empty number and dates, active
            // checked, no ViewState id, no grid selection, combos on "-1", and both radios
            // enabled.
            txtNumero.Text = string.Empty;
            txtFechaInicial.Text = string.Empty;
            cldInitialDate.SelectedDate = new DateTime(0);
            txtFechaFinal.Text = string.Empty;
            cldFinalDate.SelectedDate = new DateTime(0);
            chkActivo.Checked = true;
            chkActivo.Checked = true;
            this.ViewState["IdContrato"] = null;
            grdContratos.SelectedIndex = -1;
            if (!grdContratos.Visible)
                lblResultado.Text = string.Empty;
            txtAutoCompBuyer.Clear();
            cmbFormaPago.SelectedValue = "-1";
            cmbIncoterm.SelectedValue = "-1";
            cmbMoneda.SelectedValue = "-1";
            rdbBusinnes.Enabled = true;
            rdbCorporate.Enabled = true;
        }

        /// <summary>
        /// Queries the entity's contracts and binds them to the grid. With Buscar true the number,
        /// dates and active checkbox act as filters; with false it uses empty filters and active
        /// only. The result label shows either the no-results text or the row count. The grid table
        /// is shown only when the bind produced items.
        /// </summary>
        private void DesplegarContratos(bool Buscar)
        {
            try
            {
                DataTable tblContratos;

                if (Buscar)
                    tblContratos = MELTEMEX.SupplyTrack.Clases.clsContrato.
                    Consultar(ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdEntidad"].ToString()),
                    (txtNumero.Text).Trim(), (txtFechaInicial.Text).Trim(), (txtFechaFinal.Text).Trim(), chkActivo.Checked
                    ,Session["culture"].ToString()).Tables[0];
                else
                    tblContratos = MELTEMEX.SupplyTrack.Clases.clsContrato.
                    Consultar(ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdEntidad"].ToString()),
                    string.Empty, string.Empty, string.Empty, true, Session["culture"].ToString()).Tables[0];


                if (tblContratos.Rows.Count == 0)
                {
                    lblResultado.Text = LocRM.GetString("BusquedaNula");
                }
                else
                {
                    lblResultado.Text = LocRM.GetString("RegistrosEncontrados") + ": " + tblContratos.Rows.Count.ToString();

                }
                grdContratos.DataSource = tblContratos;
                grdContratos.DataBind();
                tblContracts.Visible = grdContratos.Items.Count > 0;
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }
        #endregion

        #region Web Form Designer generated code
        /// <summary>
        ///		Metodo requerido para el Diseñador de objetos de datos.
        ///		No se puede modificar
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            // The ItemDataBound handler is attached in InitializeComponent before base.OnInit
            // runs.
            base.OnInit(e);
        }

        /// <summary>
        /// Only the ItemDataBound event is wired in code here.
        /// </summary>
        private void InitializeComponent()
        {
            this.grdContratos.ItemDataBound +=
                new System.Web.UI.WebControls.DataGridItemEventHandler(this.grdContratos_ItemDataBound);
        }

        #endregion
    }
}
