/*
 * Code-behind for a page that searches, lists and edits customs form records, with an edit form
 * above a paged, sortable DataGrid. On first load it checks roles, localizes labels and fills the
 * country and operation-type lists. Across postbacks it keeps state in ViewState: the company
 * country, the selected record key, the last result table and the sort expression. Search runs
 * CargarGrid, which caches the result table so paging and sorting rebind from ViewState without
 * querying again. Selecting a row copies its cells into the form, and Apply saves the form and
 * then either reloads the grid or patches the selected row in place.
 */
using System;
using System.Configuration;
using System.Data;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SupplyTrack.Exceptions;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.Tools;
using SupplyTrack.Forms;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using Brimelor.Shared;
using System.Data.SqlClient;


namespace SupplyTrack.Formas
{
    /// <summary>
    /// Clase para el manejo de FormasAduaneras
    /// </summary>
    public partial class FormasAduaneras : SupplyTrackPage //: System.Web.UI.Page
    {
        /// <summary>
        /// Rebuilt in Page_Load on every request, because searches, grid binding and
        /// DescripcionTipoOperacion read it; it is null before Page_Load runs.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;

        #region Eventos
        protected void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Both cultures come from the session, so resource lookups and the date parsing in
                // btnAplicar_Click and UpdatePanel1_Load follow the user's language.
                // CurrentCulture gets a specific culture, since formatting needs one.
                Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)Session["culture"]);

                //RECURSOS A UTILIZAR EN EL L.R.M.
                LocRM = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

                // This block runs only on first load; control text, list items and ViewState
                // entries then survive postbacks through view state.
                if (!IsPostBack)
                {
                    // Runs first so that a user without the page role is redirected before any
                    // data is loaded.
                    Restricciones();

                    //Asignación literales
                    compPais.ToolTip = LocRM.GetString("reqRequerido1");
                    compPais.ErrorMessage = LocRM.GetString("reqRequerido");
                    reqNombre.ToolTip = LocRM.GetString("reqRequerido1");
                    reqNombre.ErrorMessage = LocRM.GetString("reqRequerido");
                    compTipoOperacion.ToolTip = LocRM.GetString("reqRequerido1");
                    compTipoOperacion.ErrorMessage = LocRM.GetString("reqRequerido");
                    reqDescripcion.ToolTip = LocRM.GetString("reqRequerido1");
                    reqDescripcion.ErrorMessage = LocRM.GetString("reqRequerido");
                    reqDescription.ToolTip = LocRM.GetString("reqRequerido1");
                    reqDescription.ErrorMessage = LocRM.GetString("reqRequerido");
                    chkActivo.Text = LocRM.GetString("Activo");
                    // Header indexes follow the column layout the whole page relies on. The
                    // columns are: 0 select, 1 country id, 2 country name, 3 name, 4 operation
                    // code, 5 operation label, 6 and 7 the two descriptions, 8 date, 9 URL link,
                    // 10 active flag, 11 image button.
                    grdFormasAduaneras.Columns[0].HeaderText = LocRM.GetString("Seleccionar");
                    grdFormasAduaneras.Columns[2].HeaderText = LocRM.GetString("Pais");
                    grdFormasAduaneras.Columns[3].HeaderText = LocRM.GetString("Nombre");
                    grdFormasAduaneras.Columns[5].HeaderText = LocRM.GetString("TipoOperacion");
                    grdFormasAduaneras.Columns[8].HeaderText = LocRM.GetString("FechaEntradaVigencia");
                    grdFormasAduaneras.Columns[9].HeaderText = LocRM.GetString("URL");
                    grdFormasAduaneras.Columns[11].HeaderText = LocRM.GetString("Imagen");
                    btnAplicar.Text = LocRM.GetString("Aplicar");
                    btnBuscar.Text = LocRM.GetString("Buscar");

                    //Cargar combos
                    string _Connection = SupplyTrack.Tools.ApplicationSettings.ConnectionString;
                    // Only the first table of the returned DataSet is used, sorted by name for
                    // display.
                    DataView dv = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(_Connection, int.MinValue, 1, true, Session["Culture"].ToString()).Tables[0].DefaultView;
                    dv.Sort = " nombre asc";
                    this.cboPais.DataValueField = "IdCatalogo";
                    this.cboPais.DataTextField = "Nombre";
                    this.cboPais.DataSource = dv;
                    this.cboPais.DataBind();
                    // The placeholder is appended after DataBind so it sits last. Its value -1
                    // means no country, which is the value btnBuscar_Click tests for.
                    cboPais.Items.Add("(------)");
                    cboPais.Items[cboPais.Items.Count - 1].Value = "-1";

                    //Pais de la compañía conectada
                    String _CountryValue = MELTEMEX.SupplyTrack.Clases.clsEntidad.Consultar(_Connection, int.Parse(Session["IdCompania"].ToString())).Tables[0].Rows[0]["IdPais"].ToString();
                    // Saved so LimpiarControles can restore the company country on later postbacks
                    // without another query. Rows[0] needs the company lookup to return at least
                    // one row.
                    this.ViewState.Add("IdPaisCompania", _CountryValue);
                    this.cboPais.SelectedValue = this.ViewState["IdPaisCompania"].ToString();

                    // Codes 1, 2 and 3 are the values DescripcionTipoOperacion maps and that rows
                    // carry in cell 4; -1 is the unselected placeholder.
                    this.cboTipoOperacion.Items.Add(new ListItem(LocRM.GetString("Importacion"), "1"));
                    this.cboTipoOperacion.Items.Add(new ListItem(LocRM.GetString("Exportacion"), "2"));
                    this.cboTipoOperacion.Items.Add(new ListItem(LocRM.GetString("Ambos"), "3"));
                    this.cboTipoOperacion.Items.Add(new ListItem("(------)", "-1"));
                    this.cboTipoOperacion.SelectedValue = "-1";

                    //Inicializar variaables de estado
                    this.ViewState.Add("Orden", string.Empty);
                    this.ViewState.Add("tblFormas", null);
                    // A null idFormaAduanera means the next Apply creates a record instead of
                    // updating one.
                    this.ViewState.Add("idFormaAduanera", null);
                }
            }
            catch (SupplyTrackValidationException sex)
            {
                // Only SupplyTrackValidationException is caught. Marking cust invalid shows its
                // message alongside the other validator messages, and other exceptions propagate.
                this.cust.ErrorMessage = sex.Message;
                this.cust.IsValid = false;
            }
        }

        /// <summary>
        /// Evento para aplicar cambios en la BD
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnAplicar_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Stops here if any validator on the page failed, so nothing is sent to the
                // database.
                if (!Page.IsValid)
                    return;

                string _Connection = SupplyTrack.Tools.ApplicationSettings.ConnectionString;
                // int.MinValue marks a new record; a key stored from a selected row or from an
                // earlier Apply turns the call into an update.
                int _IdAFKey = int.MinValue;

                //Actualización
                if (this.ViewState["idFormaAduanera"] != null)
                    _IdAFKey = int.Parse(this.ViewState["idFormaAduanera"].ToString());

                string _Fecha = string.Empty;
                // An empty date is sent as an empty string. Otherwise the text is parsed under the
                // session culture and rewritten as an eight-digit year-month-day string, so the
                // stored format does not depend on the user's language.
                if (this.txtFechaEntradaVigencia.Text != string.Empty)
                    _Fecha = System.Convert.ToDateTime(this.txtFechaEntradaVigencia.Text).ToString("yyyyMMdd");

                _IdAFKey = MELTEMEX.SupplyTrack.Clases.clsCatalogos.AplicarFormasAduaneras(_Connection, _IdAFKey,
                    int.Parse(cboPais.SelectedValue), txtNombre.Text.Trim(), cboTipoOperacion.SelectedValue,
                    txtDescripcion.Text.Trim(), txtDescription.Text.Trim(), _Fecha, txtURL.Text.Trim(), chkActivo.Checked);

                // Keeping the returned key means a second Apply on the same form updates this
                // record rather than inserting another.
                this.ViewState["idFormaAduanera"] = _IdAFKey;

                //Actualizar grid
                if (grdFormasAduaneras.SelectedIndex == -1)
                {
                    // With no selected row, the grid is reloaded using the country, name and
                    // active filters from the form just saved, so the saved record appears only if
                    // it matches them.
                    this.CargarGrid();
                }
                else
                {
                    // With a selected row, the cells are patched in place without a new query, in
                    // the same column order the selection handler reads back. This changes only
                    // the rendered row, not the table cached in ViewState.
                    grdFormasAduaneras.SelectedItem.Cells[1].Text = cboPais.SelectedValue;
                    grdFormasAduaneras.SelectedItem.Cells[2].Text = cboPais.SelectedItem.Text;
                    grdFormasAduaneras.SelectedItem.Cells[3].Text = txtNombre.Text.Trim();
                    grdFormasAduaneras.SelectedItem.Cells[4].Text = cboTipoOperacion.SelectedValue;

                    // Column 5 is a template column, so its text lives in the lblTipoOperacion
                    // label rather than in the cell.
                    Label lbl = ((Label)grdFormasAduaneras.SelectedItem.Cells[5].FindControl("lblTipoOperacion"));
                    lbl.Text = cboTipoOperacion.SelectedItem.Text;

                    grdFormasAduaneras.SelectedItem.Cells[6].Text = txtDescripcion.Text.Trim();
                    grdFormasAduaneras.SelectedItem.Cells[7].Text = txtDescription.Text.Trim();
                    grdFormasAduaneras.SelectedItem.Cells[8].Text = txtFechaEntradaVigencia.Text.Trim();

                    // Column 9 holds a HyperLink as its first control; both its text and its
                    // target become the entered URL.
                    HyperLink hyp = (HyperLink)grdFormasAduaneras.SelectedItem.Cells[9].Controls[0];
                    hyp.Text = txtURL.Text.Trim();
                    hyp.NavigateUrl = hyp.Text;

                    // Written with bool.ToString() so that bool.Parse in the selection handler can
                    // read it back.
                    grdFormasAduaneras.SelectedItem.Cells[10].Text = chkActivo.Checked.ToString();
                }

                //Limpiar la etiqueta de resultados y el error
                lblResultado.Text = string.Empty;
            }
            catch (SupplyTrackValidationException sex)
            {
                this.cust.ErrorMessage = sex.Message;
                this.cust.IsValid = false;
            }
        }

        protected void btnBuscar_Click(object sender, System.EventArgs e)
        {
            try
            {
                // At least one filter is required: the country placeholder -1 together with an
                // empty name is rejected.
                if (cboPais.SelectedValue == "-1" && txtNombre.Text.Trim() == string.Empty)
                {
                    cust.ErrorMessage = LocRM.GetString("CriteriosRequeridos");
                    cust.IsValid = false;
                }
                else
                {
                    // Page and selection are reset before loading, because the old page index may
                    // not exist in the new result and an old selection would point at a different
                    // row.
                    grdFormasAduaneras.CurrentPageIndex = 0;
                    grdFormasAduaneras.SelectedIndex = -1;
                    CargarGrid();
                }
            }
            catch (SupplyTrackValidationException sex)
            {
                this.cust.ErrorMessage = sex.Message;
                this.cust.IsValid = false;
            }
        }

        private void grdFormasAduaneras_ItemCreated(object sender, DataGridItem e)
        {
            try
            {
                if (e.ItemType == ListItemType.Pager && e.Cells.Count > 0)
                {
                    e.Cells[0].Attributes.Add("colspan", e.Cells[0].ColumnSpan.ToString());
                }
            }
            catch (SupplyTrackValidationException sex)
            {
                this.cust.ErrorMessage = sex.Message;
                this.cust.IsValid = false;
            }
        }

        protected void grdFormasAduaneras_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // DataKeys supplies the key of the selected row; storing it makes the next Apply
                // update this record.
                this.ViewState["idFormaAduanera"] = this.grdFormasAduaneras.DataKeys[this.grdFormasAduaneras.SelectedIndex].ToString();

                // FindByValue guards against values missing from the list, since setting such a
                // SelectedValue makes DropDownList throw; a missing value falls back to the -1
                // placeholder.
                if (this.cboPais.Items.FindByValue(this.grdFormasAduaneras.SelectedItem.Cells[1].Text) == null)
                    this.cboPais.SelectedValue = "-1";
                else
                    this.cboPais.SelectedValue = this.grdFormasAduaneras.SelectedItem.Cells[1].Text;

                this.txtNombre.Text = this.grdFormasAduaneras.SelectedItem.Cells[3].Text;

                if (this.cboTipoOperacion.Items.FindByValue(this.grdFormasAduaneras.SelectedItem.Cells[4].Text) == null)
                    this.cboTipoOperacion.SelectedValue = "-1";
                else
                    this.cboTipoOperacion.SelectedValue = this.grdFormasAduaneras.SelectedItem.Cells[4].Text;

                this.txtDescripcion.Text = this.grdFormasAduaneras.SelectedItem.Cells[6].Text;
                this.txtDescription.Text = this.grdFormasAduaneras.SelectedItem.Cells[7].Text;
                this.txtFechaEntradaVigencia.Text = this.grdFormasAduaneras.SelectedItem.Cells[8].Text;

                if (this.grdFormasAduaneras.SelectedItem.Cells[9].Controls[0] != null)
                    this.txtURL.Text = ((HyperLink)grdFormasAduaneras.SelectedItem.Cells[9].Controls[0]).Text;

                // bool.Parse needs the cell to read True or False, which is the form
                // btnAplicar_Click writes.
                this.chkActivo.Checked = bool.Parse(this.grdFormasAduaneras.SelectedItem.Cells[10].Text);
            }
            catch (SupplyTrackValidationException sex)
            {
                this.cust.ErrorMessage = sex.Message;
                this.cust.IsValid = false;
            }
        }

        private void grdFormasAduaneras_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
            try
            {
                // The form is cleared because the selection no longer refers to a row on the new
                // page.
                LimpiarControles();

                this.grdFormasAduaneras.CurrentPageIndex = e.NewPageIndex;
                // Rebinds from the table cached by CargarGrid using the saved sort, so paging
                // keeps the chosen order and does not query the database.
                DataView dv = new DataView((DataTable)this.ViewState["tblFormasAduaneras"]);
                dv.Sort = this.ViewState["Orden"].ToString();
                this.grdFormasAduaneras.DataSource = dv;
                this.grdFormasAduaneras.DataBind();
            }
            catch (SupplyTrackValidationException sex)
            {
                this.cust.ErrorMessage = sex.Message;
                this.cust.IsValid = false;
            }
        }

        private void grdFormasAduaneras_SortCommand(object source, System.Web.UI.WebControls.DataGridSortCommandEventArgs e)
        {
            try
            {
                LimpiarControles();

                DataView dv = new DataView((DataTable)this.ViewState["tblFormasAduaneras"]);
                // The sort expression is saved so that later page changes reuse it.
                dv.Sort = e.SortExpression;
                this.ViewState["Orden"] = e.SortExpression;
                this.grdFormasAduaneras.DataSource = dv;
                this.grdFormasAduaneras.DataBind();
            }
            catch (SupplyTrackValidationException sex)
            {
                this.cust.ErrorMessage = sex.Message;
                this.cust.IsValid = false;
            }
        }

        private void grdFormasAduaneras_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
        {
            try
            {
                // Only data rows get the button text and script; header, footer and pager rows are
                // skipped.
                if (e.Item.ItemType == ListItemType.Item | e.Item.ItemType == ListItemType.AlternatingItem | e.Item.ItemType == ListItemType.SelectedItem)
                {
                    // Guards against binding before Page_Load has created the resource manager.
                    // Each row's image button opens the attachment page in a popup for that row's
                    // IdFormaAduanera, and the trailing return false stops the click from posting
                    // back.
                    if (LocRM != null)
                    {
                        ((LinkButton)e.Item.Cells[0].Controls[0]).Text = LocRM.GetString("Seleccionar");

                        //Configuración del botón ver (PopUp de la imagen de búsqueda)
                        (e.Item.Cells[11].FindControl("btnImage") as Button).ToolTip = LocRM.GetString("Ver");
                        (e.Item.Cells[11].FindControl("btnImage") as Button).OnClientClick = "javascript:var w=window.open('../Web/Forms/Pag_AttachFile.aspx?DocType=" +
                            Brimelor.Shared.Enums.DocumentGeneralType.Custom +
                            "&Id=" + (e.Item.DataItem as DataRowView)["IdFormaAduanera"].ToString() + "&Tipo=11', " +
                            "'imgFormaAduanera', " +
                            "'width=800,height=500,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');" +
                            "return false;";
                    }
                }
            }
            catch (SupplyTrackValidationException sex)
            {
                this.cust.ErrorMessage = sex.Message;
                this.cust.IsValid = false;
            }
        }
        protected void grdFormasAduaneras_ItemCreated1(object sender, DataGridItemEventArgs e)
        {
            try
            {
                // The pager row renders as a single cell, and its ColumnSpan is written out as an
                // explicit colspan attribute.
                if (e.Item.ItemType == ListItemType.Pager && e.Item.Cells.Count > 0)
                {
                    e.Item.Cells[0].Attributes.Add("colspan", e.Item.Cells[0].ColumnSpan.ToString());
                }
            }
            catch (SupplyTrackValidationException sex)
            {
                this.cust.ErrorMessage = sex.Message;
                this.cust.IsValid = false;
            }
        }

        protected void btnNew_Click(object sender, System.EventArgs e)
        {
            try
            {
                LimpiarControles();

                // New also hides the result table, whereas Clear only resets the form.
                this.tblGrid.Visible = false;
                this.lblResultado.Text = string.Empty;
            }
            catch (SupplyTrackValidationException sex)
            {
                this.cust.ErrorMessage = sex.Message;
                this.cust.IsValid = false;
            }
        }

        protected void btnClearFields_Click(object sender, System.EventArgs e)
        {
            try
            {
                LimpiarControles();
            }
            catch (SupplyTrackValidationException sex)
            {
                this.cust.ErrorMessage = sex.Message;
                this.cust.IsValid = false;
            }
        }


        protected void UpdatePanel1_Load(object sender, System.EventArgs e)
        {
            try
            {
                if (this.IsPostBack)
                {
                    DateTime _FechaEntradaVigencia;
                    // TryParse leaves DateTime.MinValue when the text is empty or invalid, so in
                    // that case the calendar is set to that value.
                    DateTime.TryParse(this.txtFechaEntradaVigencia.Text, out _FechaEntradaVigencia);

                    // Keeps the calendar control in step with the typed date on each postback, and
                    // assigns the date only when it differs.
                    if (_FechaEntradaVigencia != this.CalendarFecIni.SelectedDate)
                        this.CalendarFecIni.SelectedDate = _FechaEntradaVigencia;
                }
            }
            catch (SupplyTrackValidationException sex)
            {
                this.cust.ErrorMessage = sex.Message;
                this.cust.IsValid = false;
            }
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Limpia los controles del asociados a FormasAduaneras
        /// </summary>
        private void LimpiarControles()
        {
            // Restores the company country saved on first load, so ViewState must already hold
            // IdPaisCompania.
            this.cboPais.SelectedValue = this.ViewState["IdPaisCompania"].ToString();
            this.txtNombre.Text = string.Empty;
            this.cboTipoOperacion.SelectedValue = "-1";
            this.txtDescripcion.Text = string.Empty;
            this.txtDescription.Text = string.Empty;
            this.txtFechaEntradaVigencia.Text = string.Empty;
            this.txtURL.Text = string.Empty;
            // New records default to active.
            chkActivo.Checked = true;
            // Clearing the key and the selection makes the next Apply insert a new record and
            // patch no grid row.
            this.ViewState["idFormaAduanera"] = null;
            grdFormasAduaneras.SelectedIndex = -1;

            // While the grid is visible, the record-count message stays.
            if (!this.grdFormasAduaneras.Visible)
                this.lblResultado.Text = string.Empty;
        }

        /// <summary>
        /// Método que carga el grid de FormasAduaneras
        /// </summary>
        private void CargarGrid()
        {
            try
            {
                // Filters by country, name and the active checkbox in the session culture, and
                // takes the first table of the result.
                System.Data.DataTable _dt = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultarFormasAduaneras(SupplyTrack.Tools.ApplicationSettings.ConnectionString,
                    int.Parse(cboPais.SelectedValue), txtNombre.Text.Trim(), chkActivo.Checked, Session["Culture"].ToString()).Tables[0];

                // Cached so paging and sorting can rebind without querying again; the table
                // travels in the page's view state on every postback.
                this.ViewState["tblFormasAduaneras"] = _dt;

                // An empty result hides the grid and its table and shows the no-results message;
                // otherwise the message shows the row count.
                if (_dt.Rows.Count == 0)
                {
                    this.lblResultado.Text = LocRM.GetString("BusquedaNula");
                    this.grdFormasAduaneras.Visible = false;
                    this.tblGrid.Visible = false;
                }
                else
                {
                    this.lblResultado.Text = LocRM.GetString("RegistrosEncontrados") + ": " + _dt.Rows.Count.ToString();
                    this.grdFormasAduaneras.Visible = true;
                    this.tblGrid.Visible = true;
                }

                // Bound even when empty, so no rows from an earlier search remain.
                this.grdFormasAduaneras.DataSource = _dt;
                this.grdFormasAduaneras.DataBind();
            }
            catch (SupplyTrackValidationException sex)
            {
                this.cust.ErrorMessage = sex.Message;
                this.cust.IsValid = false;
            }
        }

        public string DescripcionTipoOperacion(object tipoOperacion)
        {
            // The argument must be a string or null. Null and any value other than 1, 2 or 3
            // return an empty string, while a non-string object makes the cast throw.
            switch ((string)tipoOperacion)
            {
                case "1":
                    return LocRM.GetString("Importacion");
                case "2":
                    return LocRM.GetString("Exportacion");
                case "3":
                    return LocRM.GetString("Ambos");
                default:
                    return string.Empty;
            }
        }

        #region "Restricciones"
        /// <summary>
        /// Response.Redirect ends the response by default, so a user who fails the page role never
        /// reaches the option checks. Failing an option role only disables Apply or Search.
        /// </summary>
        private void Restricciones()
        {
            //Restricciones de pagina
            if (!new SupplyTrack.BLL.SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("843"))
                Response.Redirect("noacceso.aspx");

            //Por Opción
            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("854"))
                this.btnAplicar.Enabled = false;

            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("855"))
                this.btnBuscar.Enabled = false;
        }
        #endregion

        #endregion


        /// <summary>
        /// InitializeComponent attaches the paging, sorting and item-binding handlers before
        /// base.OnInit, so they are in place for this request's grid events.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            InitializeComponent();
            base.OnInit(e);
        }
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {    
            this.grdFormasAduaneras.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.grdFormasAduaneras_PageIndexChanged);
            this.grdFormasAduaneras.SortCommand += new System.Web.UI.WebControls.DataGridSortCommandEventHandler(this.grdFormasAduaneras_SortCommand);
            this.grdFormasAduaneras.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.grdFormasAduaneras_ItemDataBound);

        }
    }
}
