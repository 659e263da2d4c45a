/*
 * Edits the authorizations of one bank account, identified by the IdCuenta query string; each
 * authorization pairs a patent with an optional validity range and a default flag. The first load
 * reads the account, checks the role tied to its entity type, fills the read-only account labels
 * and the patent list, and hides the results grid. ViewState carries state between postbacks.
 * "idAutorizacion" holds the authorization being edited, with null meaning a new one, and
 * "tblAutorizaciones" caches the last bound search result for paging. Apply saves through
 * clsCuentasBancarias and then saves the default flag through AuthorizationsBLL. Selecting a grid
 * row loads it back into the form, and Delete removes the stored id.
 */
#region Librerías

using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using obout_ASPTreeView_2_NET;
using System.Linq;
using System.Xml.Serialization;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

#endregion

namespace SupplyTrack.Formas
{
    public partial class Autorizaciones : SupplyTrackPage{

        #region Propiedades 

        /// <summary>
        /// Created on first use with the page's cached login and reused for the rest of the
        /// request; the setter lets another instance be supplied instead.
        /// </summary>
        protected AuthorizationsBLL ObjAutorizacionesBLL
        {
            get
            {
                if (_objAutorizacionesBLL == null)
                {
                    _objAutorizacionesBLL = new AuthorizationsBLL(Li);
                }
                return _objAutorizacionesBLL;
            }
            set { _objAutorizacionesBLL = value; }
        }

        /// <summary>
        /// Fetched from SupplyTrackPage once per page instance and cached in _li.
        /// </summary>
        protected LoginInfo Li
        {
            get
            {
                if (_li == null)
                {
                    _li = SupplyTrackPage.getLoginInfo();
                }
                return _li;
            }
        }

        #endregion

        #region Page_Load

        protected void Page_Load(object sender, EventArgs e)
        {
            // Every handler on this page catches only SupplyTrackValidationException and shows it
            // through the cust validator; other exceptions, such as a missing IdCuenta, culture or
            // account row, propagate out of the handler.
            try
            {
                // Culture comes from session on every request, including postbacks, because dates
                // typed in the text boxes are parsed with Convert.ToDateTime in the current
                // culture.
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)Session["culture"]);
                // Rebuilt on every request because the click and data-binding handlers read LocRM
                // after postbacks; the resource base name comes from the AppStrings setting.
                LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

                if (!IsPostBack)
                {
                    //-----------------------------------------
                    // Obtiene los datos de la cuenta bancaria
                    //-----------------------------------------
                    DataTable _tblCuenta = clsCuentasBancarias.Consultar(ApplicationSettings.ConnectionString, Int32.Parse(Request.QueryString["IdCuenta"]), Session["culture"].ToString()).Tables[0];
                    //------------------------------------------------------
                    // Asigna el tipo de entidad de la cuenta y el permiso 
                    // correspondiente para el ínidice de operaciones
                    //------------------------------------------------------
                    switch (_tblCuenta.Rows[0]["TipoEntidad"].ToString())
                    {
                        // Each entity type letter has its own role; a user without it is sent to
                        // noacceso.aspx, and Response.Redirect ends the response. A type not
                        // listed here leaves the buttons and lblTipoEntidad as the markup sets
                        // them.
                        case "C":
                            if (!(new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("968")))
                                Response.Redirect("noacceso.aspx");
                            btnAplicar.Enabled = new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("968");
                            btnEliminar.Enabled = new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("968");
                            lblTipoEntidad.Text = LocRM.GetString("Compania");
                            break;

                        case "A":
                            if (!(new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("969")))
                                Response.Redirect("noacceso.aspx");
                            btnAplicar.Enabled = new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("969");
                            btnEliminar.Enabled = new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("969");
                            lblTipoEntidad.Text = LocRM.GetString("AgenteAduanal");
                            break;

                        case "L":
                            if (!(new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("970")))
                                Response.Redirect("noacceso.aspx");
                            btnAplicar.Enabled = new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("970");
                            btnEliminar.Enabled = new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("970");
                            lblTipoEntidad.Text = LocRM.GetString("Cliente");
                            break;

                        case "P":
                            if (!(new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("971")))
                                Response.Redirect("noacceso.aspx");
                            btnAplicar.Enabled = new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("971");
                            btnEliminar.Enabled = new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("971");
                            lblTipoEntidad.Text = LocRM.GetString("Proveedor");
                            break;

                        case "T":
                            if (!(new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("972")))
                                Response.Redirect("noacceso.aspx");
                            btnAplicar.Enabled = new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("972");
                            btnEliminar.Enabled = new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("972");
                            lblTipoEntidad.Text = LocRM.GetString("Transportista");
                            break;

                        case "M":
                            if (!(new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("973")))
                                Response.Redirect("noacceso.aspx");
                            btnAplicar.Enabled = new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("973");
                            btnEliminar.Enabled = new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("973");
                            lblTipoEntidad.Text = LocRM.GetString("Almacen");
                            break;
                    }

                    
                    //------------------------------------------
                    // Obtiene los detalles de la compañía y 
                    // las muestra en la pantalla de manera
                    // no editable
                    //------------------------------------------
                    lblRazonSocial.Text = _tblCuenta.Rows[0]["RazonSocial"].ToString();
                    // Kept in a hidden field so btnAplicar_Click can read the entity id on
                    // postback without querying the account again.
                    hdnIdAgenteAduanal.Value = _tblCuenta.Rows[0]["IdEntidad"].ToString();
                    lblBanco.Text = _tblCuenta.Rows[0]["Banco"].ToString();
                    lblNumeroCuenta.Text = _tblCuenta.Rows[0]["NumeroCuenta"].ToString();

                    compPatente.ErrorMessage = LocRM.GetString("reqRequerido");
                    compPatente.ToolTip = LocRM.GetString("reqRequerido1");
                    reqFechaInicial.ErrorMessage = LocRM.GetString("reqRequerido");
                    reqFechaInicial.ToolTip = LocRM.GetString("reqRequerido1");

                    btnAplicar.Text = LocRM.GetString("Aplicar");
                    btnEliminar.Text = LocRM.GetString("Eliminar");
                    btnBuscar.Text = LocRM.GetString("Buscar");

                    grdAutorizaciones.Columns[0].HeaderText = LocRM.GetString("Seleccionar");
                    grdAutorizaciones.Columns[1].HeaderText = LocRM.GetString("EntidadDespacho");
                    grdAutorizaciones.Columns[2].HeaderText = LocRM.GetString("Patente");
                    grdAutorizaciones.Columns[3].HeaderText = LocRM.GetString("FechaInicial");
                    grdAutorizaciones.Columns[4].HeaderText = LocRM.GetString("FechaFinal");

                    // Only the active patents of the session company and this account's entity are
                    // offered.
                    PatentXEntityBLL objPatentXEntityBLL = new PatentXEntityBLL(getLoginInfo());
                    PatentXEntityFinder PatentXEntityFind = new PatentXEntityFinder();
                    // Both ids go through Int32.Parse, so a missing session company or entity id
                    // throws here.
                    PatentXEntityFind.IdCompany = Int32.Parse(Session["IdCompania"].ToString());
                    PatentXEntityFind.IdEntity = Int32.Parse(_tblCuenta.Rows[0]["IdEntidad"].ToString());
                    IList<PatentXEntity> _objPatentes = new List<PatentXEntity>();
                    _objPatentes = objPatentXEntityBLL.SelectActivePatents(PatentXEntityFind);
                    cboPatente.DataValueField = "IdPatent";
                    cboPatente.DataTextField = "Number";
                    cboPatente.DataSource = _objPatentes;
                    cboPatente.DataBind();
                    // The placeholder value "-1" is appended after binding and preselected;
                    // CargarGrid treats it as no patent filter, and grid selection falls back to
                    // it when a row's patent is not in the list.
                    cboPatente.Items.Add(new ListItem("(------)", "-1"));
                    cboPatente.SelectedValue = "-1";

                    // Both keys start empty; a null idAutorizacion means the next Apply creates a
                    // new authorization.
                    this.ViewState.Add("tblAutorizaciones", null);
                    this.ViewState.Add("idAutorizacion", null);
                        
                    // The grid table and the Delete button stay hidden until a search, Apply or
                    // grid selection shows them.
                    tblAuthorizations.Visible = false;
                    btnEliminar.Visible = false;
                }
            }
            catch (SupplyTrackValidationException vex)
            {
                cust.ErrorMessage = vex.Message;
                cust.IsValid = false;
            }
        }
        #endregion

        #region Nuevo_Click

        /// <summary>
        /// Returns the form to the new-authorization state without changing what the grid shows.
        /// </summary>
        protected void btnNuevo_Click(object sender, EventArgs e)
        {
            try
            {
                LimpiarControles();
            }
            catch (SupplyTrackValidationException vex)
            {
                cust.ErrorMessage = vex.Message;
                cust.IsValid = false;
            }
        }

        #endregion

        #region Aplicar_Click

        protected void btnAplicar_Click(object sender, EventArgs e)
        {
            try
            {
                string _connString = ApplicationSettings.ConnectionString;
                // Int32.MinValue is sent to AplicarAutorizacion when no authorization is selected,
                // marking a new record.
                int _intIdAutorizacion = Int32.MinValue;
                string _strInitialDate = String.Empty;
                string _strFinalDate = String.Empty;
                // The page validators must pass before anything is read or saved.
                if (!Page.IsValid)
                    return;

                // A stored id means the form is editing an existing authorization, so the save
                // below updates it.
                if (this.ViewState["idAutorizacion"] != null)
                    _intIdAutorizacion = Int32.Parse(this.ViewState["idAutorizacion"].ToString());

                // A date typed in the current culture's format is rewritten as an eight-digit
                // year-month-day string; an empty box stays an empty string, which is passed on as
                // no bound.
                if (txtFechaInicial.Text != String.Empty)
                    _strInitialDate = Convert.ToDateTime(txtFechaInicial.Text).ToString("yyyyMMdd");
                if (txtFechaFinal.Text != String.Empty)
                    _strFinalDate = Convert.ToDateTime(txtFechaFinal.Text).ToString("yyyyMMdd");

                int _intIdAgenteAduanal = -1, _intIdPatente = -1, _intIdCuenta = -1;
                // TryParse stores 0 on failure, so an unparsable value ends up as 0, not the -1
                // set above.
                int.TryParse(hdnIdAgenteAduanal.Value, out _intIdAgenteAduanal);
                int.TryParse(cboPatente.SelectedValue, out _intIdPatente);                    
                int.TryParse(Request.QueryString["IdCuenta"].ToString(), out _intIdCuenta);

                Authorizations _inAuthorization = new Authorizations();
                IList<Authorizations> _objAuthorizations = new List<Authorizations>();
                _inAuthorization.IdPatente = _intIdPatente;
                _inAuthorization.IdAgenteAduanal = _intIdAgenteAduanal;
                _inAuthorization.IsDefault = true;

                // The query object carries this patent, this entity and IsDefault set to true.
                _objAuthorizations = ObjAutorizacionesBLL.SelectAutorizaciones(_inAuthorization);
                // A second default is refused only when the checkbox is on and some returned
                // authorization has an id other than the one being edited. Example: editing id 7
                // that is already the default returns only 7 and passes; a new record (id
                // MinValue) while id 5 is the default is refused.
                if (_objAuthorizations != null && _objAuthorizations.Count > 0 && chkIsDefault.Checked && _objAuthorizations.Where(item => item.IdAutorizacion != _intIdAutorizacion).Any())
                {
                    cust.ErrorMessage = Resources.SupplyTrack.MoreThanOneDefaultAuthorization;
                    cust.IsValid = false;
                    return;
                }

                // Returns the id of the inserted or updated authorization; -1 is reported as a
                // validity-period error, and nothing after the check runs.
                _intIdAutorizacion = clsCuentasBancarias.AplicarAutorizacion(_connString, _intIdAutorizacion, 
                    Int32.Parse(Request.QueryString["IdCuenta"]), Int32.Parse(cboPatente.SelectedValue), _strInitialDate, _strFinalDate);

                if (_intIdAutorizacion == -1)
                {
                    cust.ErrorMessage = LocRM.GetString("errVigenciaAutorizacion");
                    cust.IsValid = false;
                    return;
                }

                // Storing the id makes a later Apply update this same record and gives Delete its
                // target.
                this.ViewState["idAutorizacion"] = _intIdAutorizacion;

                // update the is default value
                Authorizations _authorization = new Authorizations();
                _authorization.IsDefault = chkIsDefault.Checked;
                _authorization.IdAutorizacion = _intIdAutorizacion;

                ObjAutorizacionesBLL.UpdateAutorizaciones(_authorization);

                // Reloads the grid with the form values as filters, so the list narrows to the
                // patent and dates just applied.
                CargarGrid();

                btnEliminar.Visible = true;
                lblResultado.Text = string.Empty;

                // The account is queried again, and whenever it returns a row a startup alert with
                // the AlertBankAccountAlreadyExist text is registered.
                DataSet _dsBankAccountInfo = clsCuentasBancarias.Consultar(_connString, Int32.Parse(Request.QueryString["IdCuenta"]), Session["culture"].ToString());

                if (_dsBankAccountInfo.Tables[0].Rows.Count > 0)
                {
                    string _strMessage = Resources.SupplyTrack.AlertBankAccountAlreadyExist;
                    System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "Attention!", "alert('" + _strMessage + "');", true);
                }
            }
            catch (SupplyTrackValidationException vex)
            {
                cust.ErrorMessage = vex.Message;
                cust.IsValid = false;
            }
        }

        #endregion

        #region Eliminar_Click

        protected void btnEliminar_Click(object sender, EventArgs e)
        {
            try
            {
                // Relies on idAutorizacion being set; the code makes Delete visible only after
                // Apply or a grid selection has stored it.
                clsCuentasBancarias.EliminarAutorizacion(ApplicationSettings.ConnectionString, Int32.Parse(this.ViewState["idAutorizacion"].ToString()));
                // Clearing first resets the patent and date filters, so the reload lists every
                // authorization of the account, subject to the 100-row limit.
                LimpiarControles();
                CargarGrid();
            }
            catch (SupplyTrackValidationException vex)
            {
                cust.ErrorMessage = vex.Message;
                cust.IsValid = false;
            }
        }

        #endregion

        #region Buscar_Click

        protected void btnBuscar_Click(object sender, EventArgs e)
        {
            try
            {
                // Starts from the first page and drops the selection so that a smaller result is
                // not shown at an old page index.
                grdAutorizaciones.CurrentPageIndex = 0;
                grdAutorizaciones.SelectedIndex = -1;
                CargarGrid();
            }
            catch (SupplyTrackValidationException vex)
            {
                cust.ErrorMessage = vex.Message;
                cust.IsValid = false;
            }
        }

        #endregion

        #region grdAutorizaciones_SelectedIndexChanged

        protected void grdAutorizaciones_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The selected row's data key is the authorization id; it becomes the record that
                // Apply and Delete act on.
                int _IdAutorizacion = Int32.Parse(grdAutorizaciones.DataKeys[grdAutorizaciones.SelectedIndex].ToString());

                this.ViewState["idAutorizacion"] = _IdAutorizacion;

                // Cell 5 holds the row's patent id; if that patent is not among the active ones in
                // the list, the placeholder is chosen, because assigning a value missing from the
                // list to SelectedValue throws.
                if (cboPatente.Items.FindByValue(grdAutorizaciones.SelectedItem.Cells[5].Text) == null)
                    cboPatente.SelectedValue = "-1";
                else
                    cboPatente.SelectedValue = grdAutorizaciones.SelectedItem.Cells[5].Text;

                // DataGrid renders empty cells as "&nbsp;", which is stripped so an open-ended
                // date shows as an empty box.
                txtFechaInicial.Text = grdAutorizaciones.SelectedItem.Cells[3].Text.Replace("&nbsp;", String.Empty);
                txtFechaFinal.Text = grdAutorizaciones.SelectedItem.Cells[4].Text.Replace("&nbsp;", String.Empty);

               
                // The default flag is not taken from the grid cells but read by id, and a null
                // IsDefault counts as unchecked.
                Authorizations _objAuthorization = ObjAutorizacionesBLL.SelectAutorizacionesById(_IdAutorizacion);

                if (_objAuthorization != null)
                {
                    chkIsDefault.Checked = _objAuthorization.IsDefault.GetValueOrDefault(false);
                }

                btnEliminar.Visible = true;
            }
            catch (SupplyTrackValidationException vex)
            {
                cust.ErrorMessage = vex.Message;
                cust.IsValid = false;
            }
        }

        #endregion

        #region grdAutorizaciones_PageIndexChanged

        /// <summary>
        /// Rebinds the table cached in ViewState instead of querying again, so paging shows the
        /// last bound search even if the filters have since changed. The form is cleared first
        /// because the grid selection is a row position.
        /// </summary>
        private void grdAutorizaciones_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
        {
            try
            {
                LimpiarControles();
                grdAutorizaciones.CurrentPageIndex = e.NewPageIndex;

                DataTable _tblAutorizaciones = (DataTable)this.ViewState["tblAutorizaciones"];
                grdAutorizaciones.DataSource = _tblAutorizaciones;
                grdAutorizaciones.DataBind();
            }
            catch (SupplyTrackValidationException vex)
            {
                cust.ErrorMessage = vex.Message;
                cust.IsValid = false;
            }
        }

        #endregion

        #region grdAutorizaciones_ItemDataBound

        /// <summary>
        /// For data rows, including the selected one, sets the link in the first column to the
        /// localised word; header, footer and pager rows are skipped.
        /// </summary>
        private void grdAutorizaciones_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            try
            {
                if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.SelectedItem)
                {
                    if (LocRM != null)
                    {
                        (((LinkButton)(e.Item.Cells[0].Controls[0]))).Text = LocRM.GetString("Seleccionar");
                    }
                }
            }
            catch (SupplyTrackValidationException vex)
            {
                cust.ErrorMessage = vex.Message;
                cust.IsValid = false;
            }
        }

        #endregion

        #region grdAutorizaciones_ItemCreated

        /// <summary>
        /// Writes the pager cell's ColumnSpan out as an explicit colspan attribute.
        /// </summary>
        protected void grdAutorizaciones_ItemCreated(object sender, DataGridItemEventArgs e)
        {
            try
            {
                if (e.Item.ItemType == ListItemType.Pager && e.Item.Cells.Count > 0)
                {
                    e.Item.Cells[0].Attributes.Add("colspan", e.Item.Cells[0].ColumnSpan.ToString());
                }
            }
            catch (SupplyTrackValidationException vex)
            {
                cust.ErrorMessage = vex.Message;
                cust.IsValid = false;
            }
        }

        #endregion

        #region LimpiarControles

        /// <summary>
        /// Resets the form to the new-authorization state: placeholder patent, no dates, no
        /// selection, no stored id and Delete hidden. The result message is cleared only while the
        /// grid is hidden, so a visible grid keeps its record count.
        /// </summary>
        private void LimpiarControles()
        {
            cboPatente.SelectedValue = "-1";
            txtFechaInicial.Text = String.Empty;
            txtFechaFinal.Text = String.Empty;
            btnEliminar.Visible = false;
            grdAutorizaciones.SelectedIndex = -1;
            this.ViewState["idAutorizacion"] = null;

            if (!grdAutorizaciones.Visible)
                lblResultado.Text = String.Empty;
        }

        #endregion

        #region CargarGrid

        /// <summary>
        /// Searches the account's authorizations with the form as filter: Int32.MinValue means any
        /// patent, and an empty date string means no bound on that side.
        /// </summary>
        private void CargarGrid()
        {
            try
            {
                //-----------------------------------------
                // Se lee la tabla de parámetros de búsqueda
                //-----------------------------------------
                int _intIdPatente = Int32.MinValue;
                string _strInitialDate = string.Empty;
                string _strFinalDate = string.Empty;

                if (txtFechaInicial.Text != String.Empty)
                    _strInitialDate = Convert.ToDateTime(txtFechaInicial.Text).ToString("yyyyMMdd");
                if (txtFechaFinal.Text != String.Empty)
                    _strFinalDate = Convert.ToDateTime(txtFechaFinal.Text).ToString("yyyyMMdd");
                if (cboPatente.SelectedValue != "-1")
                    _intIdPatente = Int32.Parse(cboPatente.SelectedValue);

                //-----------------------------------------
                // Se llena la tabla de resultados
                //-----------------------------------------
                DataTable _tblAutorizaciones = clsCuentasBancarias.ConsultarAutorizaciones(ApplicationSettings.ConnectionString, 
                    Int32.Parse(Request.QueryString["IdCuenta"]), _intIdPatente, _strInitialDate, _strFinalDate, 
                    Session["culture"].ToString()).Tables[0];
                //-----------------------------------------
                // Si no se encontraron resultados
                //-----------------------------------------
                if (_tblAutorizaciones.Rows.Count == 0)
                {
                    // With no rows the grid and its table are hidden and only the no-results
                    // message remains.
                    lblResultado.Text = LocRM.GetString("BusquedaNula");
                    grdAutorizaciones.Visible = false;
                    tblAuthorizations.Visible = false;
                }
                else
                {
                    // More than 100 rows are not shown and the user is asked to narrow the search.
                    // Example: 150 rows hide the grid, while exactly 100 are bound with a count of
                    // 100. When the grid is hidden, the cached ViewState table keeps the previous
                    // result.
                    if (_tblAutorizaciones.Rows.Count > 100)
                    {
                        grdAutorizaciones.Visible = false;
                        tblAuthorizations.Visible = false;
                        lblResultado.Text = LocRM.GetString("AfinarBusqueda");
                    }
                    else
                    {
                        lblResultado.Text = LocRM.GetString("RegistrosEncontrados") + ": " + _tblAutorizaciones.Rows.Count.ToString();
                        tblAuthorizations.Visible = true;
                        grdAutorizaciones.Visible = true;
                        grdAutorizaciones.DataSource = _tblAutorizaciones;
                        grdAutorizaciones.DataBind();
                        // Cached so PageIndexChanged can rebind without another query.
                        this.ViewState["tblAutorizaciones"] = _tblAutorizaciones;
                    }
                }
            }
            catch (SupplyTrackValidationException vex)
            {
                cust.ErrorMessage = vex.Message;
                cust.IsValid = false;
            }
        }

        #endregion

        #region Web Form Designer generated code
        /// <summary>
        /// InitializeComponent attaches the PageIndexChanged and ItemDataBound handlers before
        /// base.OnInit runs.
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
        /// Método necesario para admitir el Diseñador, no se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.grdAutorizaciones.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.grdAutorizaciones_PageIndexChanged);
            this.grdAutorizaciones.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.grdAutorizaciones_ItemDataBound);
        }
        #endregion

        #region Declaraciones

        protected System.Web.UI.ScriptManager scriptManagr;
        protected System.Web.UI.WebControls.Button btnNuevo;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnCerrar;
        protected System.Web.UI.UpdatePanel updData;

        protected System.Web.UI.WebControls.Label lblTipoEntidad;
        protected System.Web.UI.WebControls.Label lblRazonSocial;
        /// <summary>
        /// Holds the IdEntidad of the account's entity, which Apply reads as the agent id.
        /// </summary>
        protected System.Web.UI.WebControls.HiddenField hdnIdAgenteAduanal;

        protected System.Web.UI.WebControls.Label lblBanco;
        protected System.Web.UI.WebControls.Label lblNumeroCuenta;
        /// <summary>
        /// Patent list whose value field is IdPatent and whose last item is the "-1" placeholder.
        /// </summary>
        protected System.Web.UI.WebControls.DropDownList cboPatente;
        protected System.Web.UI.WebControls.CompareValidator compPatente;
        protected System.Web.UI.WebControls.TextBox txtFechaInicial;
        protected DrameTec.Calendar2.Calendar cldInitialDate;
        protected AjaxControlToolkit.MaskedEditExtender meeInitialDate;
        protected System.Web.UI.WebControls.RequiredFieldValidator reqFechaInicial;
        protected AjaxControlToolkit.MaskedEditValidator mevInitialDate;
        protected System.Web.UI.WebControls.TextBox txtFechaFinal;
        protected DrameTec.Calendar2.Calendar cldFinalDate;
        protected AjaxControlToolkit.MaskedEditExtender meeFinalDate;
        protected AjaxControlToolkit.MaskedEditValidator mevFinalDate;
        protected System.Web.UI.WebControls.Label lblIsDefault;
        protected System.Web.UI.WebControls.CheckBox chkIsDefault;
        
        protected System.Web.UI.WebControls.ValidationSummary ValidationSummary;
        /// <summary>
        /// Reports caught validation exceptions and the default and validity checks by being marked
        /// invalid with a message.
        /// </summary>
        protected System.Web.UI.WebControls.CustomValidator cust;
        protected System.Web.UI.WebControls.Button btnAplicar;
        protected System.Web.UI.WebControls.Button btnBuscar;
        protected System.Web.UI.WebControls.Button btnEliminar;
        protected System.Web.UI.WebControls.Label lblResultado;
        protected System.Web.UI.UpdatePanel updGrid;
        protected System.Web.UI.HtmlControls.HtmlTable tblAuthorizations; 
        protected System.Web.UI.WebControls.DataGrid grdAutorizaciones;

        protected System.Resources.ResourceManager LocRM;
        /// <summary>
        /// Backing field for ObjAutorizacionesBLL, filled on first access.
        /// </summary>
        private AuthorizationsBLL _objAutorizacionesBLL;
        /// <summary>
        /// Backing field for Li, filled on first access.
        /// </summary>
        private LoginInfo _li;

        #endregion
    }
}
