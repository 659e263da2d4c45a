/*
 * Lets a user list, add, edit and delete historical cost records for the part whose id arrives in
 * the IdParte query string, filtered by supplier or client and by validity dates. Page_Load sets
 * the culture and localized texts and, on the first request, fills the entity and currency combos.
 * Search and delete requery the data through DesplegarCostos. Selecting a grid row copies its
 * cells into the edit fields, and Aplicar saves them and either requeries or patches the selected
 * row. The hidden txtIdCostoEstandar carries the record being edited across postbacks, and every
 * handler reads grid cells by fixed column index.
 */
using System;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Configuration;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Forms
{
    /// <summary>
    /// The Tipo query value switches the page between client mode ("Modelo") and supplier mode.
    /// Grid cells are used as storage: cell 1 holds the record id, cells 10 and 11 hold the entity
    /// and currency ids, and cell 12 holds a boolean flag.
    /// </summary>
    public class CostosHistoricos : SupplyTrackPage
    {
        #region Property
        protected ScriptManager ScriptManager1;
        protected UpdatePanel UpdatePanel1;
        protected Label lblPartePlanta;
        protected Button btnNuevo;
        protected HtmlInputButton btnCerrar;
        protected Label lblTipoEntidad;
        protected DropDownList cmbProveedores;
        protected CompareValidator compEntidad;
        protected DropDownList cmbMonedas;
        protected CompareValidator compMoneda;
        protected TextBox txtCostoEstandar;
        protected RequiredFieldValidator recCostoEstandar;
        protected CompareValidator compCostoEstandar;
        protected TextBox txtVigenciaIni;
        protected AjaxControlToolkit.MaskedEditExtender meeDate;
        protected DrameTec.Calendar2.Calendar calVigenciaIni;
        protected RequiredFieldValidator reqVigenciaIni;
        protected CompareValidator compVigenciaInicial;
        protected AjaxControlToolkit.MaskedEditValidator mevDate;
        protected TextBox txtVigenciaFin;
        protected AjaxControlToolkit.MaskedEditExtender meeFin;
        protected DrameTec.Calendar2.Calendar calVigenciaFin;
        protected CompareValidator compVigenciaFinal;
        protected AjaxControlToolkit.MaskedEditValidator mevFin;
        protected Label lblPeriodo;
        protected ValidationSummary valErrores;
        protected CustomValidator custError;
        protected Button btnAplicar;
        protected Button btnBuscar;
        protected HtmlInputButton btnEstructura;
        protected Button btnEliminar;
        protected Label lblResultado;
        protected HtmlTable tblEncabezado;
        protected HtmlGenericControl EncabezadoGrid;
        /// <summary>
        /// Column indexes used throughout must match the column order declared in the page markup:
        /// 0 select link, 1 id, 2 entity, 3 and 4 dates, 5 cost, 6 and 7 materials and value added,
        /// 8 currency, 9 delete checkbox, 10 to 12 hidden data.
        /// </summary>
        protected DataGrid grdCostosHistoricos;
        /// <summary>
        /// An empty value means the edit fields describe a new record. Otherwise it holds the id
        /// returned by the last save or taken from the selected row, and the next Aplicar updates
        /// that record.
        /// </summary>
        protected HtmlInputHidden txtIdCostoEstandar;
        protected TextBox txtCostoHistoricos;
        /// <summary>
        /// Rebuilt in Page_Load on every request, before any postback event handler reads localized
        /// texts from it.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;
        #endregion
        #region Page Load
        /// <summary>
        /// Page_Load 
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">E-args.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Session["culture"] must be set. A missing value throws a NullReferenceException,
                // which the SupplyTrackValidationException handler below does not catch.
                if (Session["culture"].ToString() == "en")
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(Session["culture"].ToString() + "-US");
                else
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(Session["culture"].ToString());
                // This replaces the culture chosen above with the specific culture for the session
                // value, so "en" still ends up as en-US. Later date and number parsing uses this
                // culture.
                System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((System.String)Session["culture"]);
                // The UI culture drives which satellite resources LocRM returns.
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo((System.String)Session["culture"]);
                LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

                // Combos, headers and validator texts are set only on the first request. View
                // state keeps them on postbacks.
                if (!IsPostBack)
                {
                    var strParte = string.Empty;
                    // Without IdParte the part label shows only a leading space.
                    if (Request.QueryString["IdParte"] != null)
                    {
                        var idParte = int.Parse(Request.QueryString["IdParte"]);
                        var blParte = new ParteBLL(getLoginInfo());

                        var objParte = blParte.Select(idParte);

                        strParte = objParte.NumeroCompania;
                    }

                    // Applied before any other setup so that the permission-based enabling of the
                    // buttons is in place on first render.
                    Restricciones();
                    lblPartePlanta.Text = " " + strParte;
                    btnAplicar.Text = LocRM.GetString("Aplicar");
                    btnEliminar.Text = LocRM.GetString("Eliminar");
                    btnBuscar.Text = LocRM.GetString("Buscar");
                    btnEstructura.Value = LocRM.GetString("EstructuraCostos");
                    compEntidad.ErrorMessage = LocRM.GetString("reqRequerido");
                    compEntidad.ToolTip = LocRM.GetString("reqRequerido1");
                    compMoneda.ErrorMessage = LocRM.GetString("reqRequerido");
                    compMoneda.ToolTip = LocRM.GetString("reqRequerido1");
                    recCostoEstandar.ErrorMessage = LocRM.GetString("reqRequerido");
                    recCostoEstandar.ToolTip = LocRM.GetString("reqRequerido1");
                    compCostoEstandar.ErrorMessage = LocRM.GetString("regIncorrecto");
                    compCostoEstandar.ToolTip = LocRM.GetString("regIncorrecto");
                    reqVigenciaIni.ToolTip = LocRM.GetString("reqRequerido1");
                    compVigenciaInicial.ToolTip = LocRM.GetString("regIncorrecto");
                    compVigenciaFinal.ToolTip = LocRM.GetString("regIncorrecto");
                    // Header indexes follow the markup column order. Column 2's header is set
                    // later from the entity label.
                    grdCostosHistoricos.Columns[0].HeaderText = LocRM.GetString("Seleccionar");
                    grdCostosHistoricos.Columns[3].HeaderText = LocRM.GetString("VigenciaIni");
                    grdCostosHistoricos.Columns[4].HeaderText = LocRM.GetString("VigenciaFin");
                    grdCostosHistoricos.Columns[5].HeaderText = LocRM.GetString("Costo");
                    grdCostosHistoricos.Columns[6].HeaderText = LocRM.GetString("ValorMateriales");
                    grdCostosHistoricos.Columns[7].HeaderText = LocRM.GetString("ValorAgregado");
                    grdCostosHistoricos.Columns[8].HeaderText = LocRM.GetString("Moneda");
                    grdCostosHistoricos.Columns[9].HeaderText = LocRM.GetString("Eliminar");

                    var strConnectionString = ApplicationSettings.ConnectionString;

                    var dvwProveedores = MELTEMEX.SupplyTrack.Clases.clsPartes.ConsultarEntidadesXParte(strConnectionString, int.Parse(Request.QueryString["IdParte"])).Tables[0].DefaultView;

                    // Sorted by company name, then the "(------)" placeholder with value "-1" is
                    // appended and selected.
                    CargarCombo(cmbProveedores, dvwProveedores, "RazonSocial", "IdEntidad", "RazonSocial", "-1");

                    if (Request.QueryString["Tipo"] == "Modelo")
                    {
                        var intContadorTodos = cmbProveedores.Items.Count - 2;
                        if (intContadorTodos < 0)
                            intContadorTodos = 0;
                        cmbProveedores.Items.Insert(intContadorTodos, new ListItem(LocRM.GetString("Todos"), int.MinValue.ToString()));
                        lblTipoEntidad.Text = LocRM.GetString("Cliente");
                        // Columns 6 and 7, materials value and value added, appear only in client
                        // mode.
                        grdCostosHistoricos.Columns[6].Visible = true;
                        grdCostosHistoricos.Columns[7].Visible = true;
                    }
                    else
                    {
                        lblTipoEntidad.Text = LocRM.GetString("Proveedor");
                        grdCostosHistoricos.Columns[6].Visible = false;
                        grdCostosHistoricos.Columns[7].Visible = false;
                    }
                    grdCostosHistoricos.Columns[2].HeaderText = lblTipoEntidad.Text;

                    var dvwMonedas = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(strConnectionString, int.MinValue, 2, true, Session["culture"].ToString()).Tables[0].DefaultView;

                    CargarCombo(cmbMonedas, dvwMonedas, "Nombre", "IdCatalogo", "Nombre", "-1");

                    // The structure button and the grid headers stay hidden until a search or a
                    // row selection.
                    btnEstructura.Visible = false;
                    EncabezadoGrid.Visible = false;
                    tblEncabezado.Visible = false;
                }

                // A client-side postback with event target "ConsultarCostos" sends
                // "materials|valueAdded" as its argument. A grid row must be selected, because
                // SelectedItem is written to directly.
                if (Request.Params[postEventSourceID] == "ConsultarCostos")
                {
                    string[] strValores = Request.Params[postEventArgumentID].Split('|');
                    grdCostosHistoricos.SelectedItem.Cells[6].Text = strValores[0];
                    grdCostosHistoricos.SelectedItem.Cells[7].Text = strValores[1];
                    // The sum is formatted with five decimals in the current culture and compared
                    // as text with the cost cell. For example, a cost of "10.50000" and the values
                    // 4.2|6.3 sum to "10.50000", which match, so the cells take the cost cell's
                    // color. Any difference turns both cells red.
                    if (grdCostosHistoricos.SelectedItem.Cells[5].Text != string.Format("{0:0.00000}", (float.Parse(grdCostosHistoricos.SelectedItem.Cells[6].Text) + float.Parse(grdCostosHistoricos.SelectedItem.Cells[7].Text))))
                    {
                        grdCostosHistoricos.SelectedItem.Cells[6].ForeColor = Color.Red;
                        grdCostosHistoricos.SelectedItem.Cells[7].ForeColor = Color.Red;
                    }
                    else
                    {
                        grdCostosHistoricos.SelectedItem.Cells[6].ForeColor = grdCostosHistoricos.SelectedItem.Cells[5].ForeColor;
                        grdCostosHistoricos.SelectedItem.Cells[7].ForeColor = grdCostosHistoricos.SelectedItem.Cells[5].ForeColor;
                    }
                }
            }
            catch (Exceptions.SupplyTrackValidationException ie)
            {
                // Validation exceptions surface through the custom validator, so they show in the
                // validation summary.
                custError.ErrorMessage = ie.Message;
                custError.IsValid = false;
            }
        }
        #endregion
        #region OnInit
        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            // The ItemDataBound handler is attached before base.OnInit so that any data binding
            // that follows raises it.
            base.OnInit(e);
        }

        /// <summary>
        /// Method for initialize the components
        /// </summary>
        private void InitializeComponent()
        {
            this.grdCostosHistoricos.ItemDataBound += new DataGridItemEventHandler(this.grdCostosHistoricos_ItemDataBound);
        }
        #endregion
        #region Button Aplicar
        /// <summary>
        /// Saves the edit fields as a new or an existing cost record. It then either requeries the
        /// grid or updates the selected row in place, and it refreshes the structure button and the
        /// period label.
        /// </summary>
        protected void btnAplicar_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is saved unless every validator on the page passed.
                if (!Page.IsValid)
                    return;

                // int.MinValue serves as the "none" marker for both the record id (a new record)
                // and the entity.
                var intIdCostoHistorico = int.MinValue;
                var intIdEntidad = int.MinValue;
                var strVigIni = string.Empty;
                var strVigFin = string.Empty;

                if (txtIdCostoEstandar.Value != string.Empty)
                    intIdCostoHistorico = int.Parse(txtIdCostoEstandar.Value.Trim());

                // Dates are parsed with the current culture and sent as yyyyMMdd strings. An empty
                // field is sent as an empty string.
                if (txtVigenciaIni.Text != string.Empty)
                    strVigIni = Convert.ToDateTime(txtVigenciaIni.Text).ToString("yyyyMMdd");

                if (txtVigenciaFin.Text != string.Empty)
                    strVigFin = Convert.ToDateTime(txtVigenciaFin.Text).ToString("yyyyMMdd");

                if (cmbProveedores.SelectedValue != "-1")
                    intIdEntidad = int.Parse(cmbProveedores.SelectedValue);

                var strConnectionString = ApplicationSettings.ConnectionString;

                // The returned id is stored back in the hidden field, so a second Aplicar updates
                // the same record instead of inserting again.
                txtIdCostoEstandar.Value = MELTEMEX.SupplyTrack.Clases.clsPartes.AplicarCostoHistorico(
                    strConnectionString,
                    intIdCostoHistorico,
                    Convert.ToInt32(Request.QueryString["IdParte"]),
                    float.Parse(txtCostoEstandar.Text.Trim()),
                    strVigIni,
                    strVigFin,
                    int.Parse(cmbMonedas.SelectedValue),
                    intIdEntidad).ToString();

                // A result of -1 is treated as a validity-period conflict. The error is shown and
                // the grid and labels are left untouched.
                if (txtIdCostoEstandar.Value == "-1")
                {
                    custError.ErrorMessage = LocRM.GetString("errVigenciaCostoHistorico");
                    custError.IsValid = false;
                    return;
                }

                // With no row selected, the new record can only appear through a full requery.
                // With a row selected, its cells are patched in place and no query is made.
                if (grdCostosHistoricos.SelectedIndex == -1)
                {
                    DesplegarCostos();
                }
                else
                {
                    grdCostosHistoricos.SelectedItem.Cells[2].Text = cmbProveedores.SelectedItem.Text;
                    grdCostosHistoricos.SelectedItem.Cells[3].Text = txtVigenciaIni.Text;
                    // The "&nbsp;" that the grid renders for an empty cell is stripped, so the
                    // end-date cell holds plain text.
                    grdCostosHistoricos.SelectedItem.Cells[4].Text = txtVigenciaFin.Text.Replace("&nbsp;", string.Empty);
                    grdCostosHistoricos.SelectedItem.Cells[5].Text = txtCostoEstandar.Text;

                    var valorMateriales = float.Parse(grdCostosHistoricos.SelectedItem.Cells[6].Text);
                    var valorAgregado = float.Parse(grdCostosHistoricos.SelectedItem.Cells[7].Text);

                    // This compares floats exactly and only turns the cells red. When the sum
                    // matches, the existing color is kept.
                    if (float.Parse(txtCostoEstandar.Text) != valorMateriales + valorAgregado)
                    {
                        grdCostosHistoricos.SelectedItem.Cells[6].ForeColor = Color.Red;
                        grdCostosHistoricos.SelectedItem.Cells[7].ForeColor = Color.Red;
                    }
                    grdCostosHistoricos.SelectedItem.Cells[8].Text = cmbMonedas.SelectedItem.Text;
                    // The hidden id cells are kept in step so that reselecting this row restores
                    // the same combo values.
                    grdCostosHistoricos.SelectedItem.Cells[10].Text = cmbProveedores.SelectedValue;
                    grdCostosHistoricos.SelectedItem.Cells[11].Text = cmbMonedas.SelectedValue;
                }
                lblResultado.Text = string.Empty;
                btnEstructura.Visible = Request.QueryString["Tipo"] == "Modelo";
                // Opens the cost structure window for this record. The part label, the dates
                // joined as "start-end" and the cost are passed as query values.
                btnEstructura.Attributes.Add("onclick", "window.open('EstructuraCostos.aspx?IdCostoHistorico=" + txtIdCostoEstandar.Value + "&Parte=" + lblPartePlanta.Text + "&Vigencia=" + txtVigenciaIni.Text + "-" + txtVigenciaFin.Text + "&ValorModelo=" + txtCostoEstandar.Text + "','EStructuraCostos', 'height=500, width=700, top=100, left=100, location=no, menubar=no, status=no, toolbar=no, scrollbars=yes, resizable=yes');");
                CalcularPeriodo();
            }
            catch (Exceptions.SupplyTrackValidationException ie)
            {
                custError.ErrorMessage = ie.Message;
                custError.IsValid = false;
            }

        }
        #endregion
        #region Cambio de indice del datagrid
        /// <summary>
        /// Loads the selected row into the edit fields, including the hidden record id, so that
        /// Aplicar updates that record. It then recomputes the period and re-arms the structure
        /// button.
        /// </summary>
        protected void grdCostosHistoricos_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                txtIdCostoEstandar.Value = grdCostosHistoricos.SelectedItem.Cells[1].Text.Trim();
                txtVigenciaIni.Text = grdCostosHistoricos.SelectedItem.Cells[3].Text.Trim();
                // An empty end date renders as "&nbsp;", which is turned back into an empty field.
                txtVigenciaFin.Text = grdCostosHistoricos.SelectedItem.Cells[4].Text.Trim().Replace("&nbsp;", string.Empty);
                txtCostoEstandar.Text = grdCostosHistoricos.SelectedItem.Cells[5].Text.Trim();
                BuscarEnCombo(cmbProveedores, grdCostosHistoricos.SelectedItem.Cells[10].Text.Trim().Replace("&nbsp;", int.MinValue.ToString()));
                BuscarEnCombo(cmbMonedas, grdCostosHistoricos.SelectedItem.Cells[11].Text.Trim());
                CalcularPeriodo();
                btnEstructura.Attributes.Add("onclick", "window.open('EstructuraCostos.aspx?IdCostoHistorico=" + txtIdCostoEstandar.Value + "&Parte=" + lblPartePlanta.Text + "&Vigencia=" + txtVigenciaIni.Text + "-" + txtVigenciaFin.Text + "&ValorModelo=" + txtCostoEstandar.Text + "','EStructuraCostos', 'height=500, width=700, top=100, left=100, location=no, menubar=no, status=no, toolbar=no, scrollbars=yes, resizable=yes');");
                btnEstructura.Visible = Request.QueryString["Tipo"] == "Modelo";
            }
            catch (Exceptions.SupplyTrackValidationException ie)
            {
                custError.ErrorMessage = ie.Message;
                custError.IsValid = false;
            }
        }
        #endregion
        #region Button Nuevo
        /// <summary>
        /// Clears the edit fields and the row selection, so the next Aplicar inserts a new record.
        /// </summary>
        protected void btnNuevo_Click(object sender, EventArgs e)
        {
            try
            {
                LimpiarCampos();
            }
            catch (Exceptions.SupplyTrackValidationException ie)
            {
                custError.ErrorMessage = ie.Message;
                custError.IsValid = false;
            }

        }
        #endregion
        #region Button Eliminar
        /// <summary>
        /// Deletes every grid row whose checkbox is ticked, one call per row using the id in cell
        /// 1, then clears the fields and requeries.
        /// </summary>
        protected void btnEliminar_Click(object sender, EventArgs e)
        {
            try
            {
                /* valida que hay alguna registro seleccionado para eliminar */
                if (grdCostosHistoricos.Items.Count == 0)
                {
                    custError.ErrorMessage = LocRM.GetString("NoHayRegistrosEliminar");
                    custError.IsValid = false;
                }

                var strConnectionString = ApplicationSettings.ConnectionString;
                /* se recorre el datagrid para comprobar haber si el checkbox de seleccionar registros estan seleccioandos */
                for (var i = 0; i < grdCostosHistoricos.Items.Count; i++)
                {
                    // The cast expects the checkbox to be the second control in column 9's
                    // template cell. A different markup layout makes it throw.
                    var chkEliminar = (CheckBox)(grdCostosHistoricos.Items[i].Cells[9].Controls[1]);
                    if (chkEliminar.Checked)
                        MELTEMEX.SupplyTrack.Clases.clsPartes.EliminarCostosHistoricos(strConnectionString, int.Parse(grdCostosHistoricos.Items[i].Cells[1].Text.Trim()));
                }

                // Clearing first removes the selection, so the requery does not leave a selected
                // index pointing at a deleted row.
                LimpiarCampos();
                DesplegarCostos();
            }
            catch (Exceptions.SupplyTrackValidationException ie)
            {
                custError.ErrorMessage = ie.Message;
                custError.IsValid = false;
            }
        }
        #endregion
        #region Eventos del grid de EstandarXParte
        private void grdCostosHistoricos_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            try
            {
                switch (e.Item.ItemType)
                {
                    case ListItemType.Item:
                    case ListItemType.AlternatingItem:
                    case ListItemType.SelectedItem:
                        // The localized text is set only when the resource manager already exists.
                        if (LocRM != null)
                        {
                            var btnSeleccionar = (LinkButton)e.Item.Cells[0].Controls[0];
                            btnSeleccionar.Text = LocRM.GetString("Seleccionar");
                            if (e.Item.Cells[10].Text == "&nbsp;")
                                e.Item.Cells[2].Text = LocRM.GetString("Todos");
                        }
                        // Cell 12 must hold "True" or "False". Any other text throws a
                        // FormatException, which this handler does not catch.
                        if (bool.Parse(e.Item.Cells[12].Text))
                        {
                            e.Item.Cells[6].ForeColor = Color.Red;
                            e.Item.Cells[7].ForeColor = Color.Red;
                        }
                        break;
                }
            }
            catch (Exceptions.SupplyTrackValidationException ie)
            {
                custError.ErrorMessage = ie.Message;
                custError.IsValid = false;
            }

        }
        #endregion
        #region Button Buscar
        /// <summary>
        /// Resets the paging and the selection so that no stale SelectedItem points into the new
        /// result, then requeries with the current filters.
        /// </summary>
        protected void btnBuscar_Click(object sender, EventArgs e)
        {
            try
            {
                grdCostosHistoricos.CurrentPageIndex = 0;
                grdCostosHistoricos.SelectedIndex = -1;
                DesplegarCostos();
            }
            catch (Exceptions.SupplyTrackValidationException ie)
            {
                custError.ErrorMessage = ie.Message;
                custError.IsValid = false;
            }
        }
        #endregion
        #region Carga Combo
        /// <summary>
        /// Binds a combo from a view sorted by strSort. It then appends the "(------)" placeholder
        /// with value "-1" as the last item and selects strSelectedValue, falling back to the
        /// placeholder when that value is absent.
        /// </summary>
        private void CargarCombo(DropDownList cbo, DataView dv, String strSort, String strValue,
                        String strText, String strSelectedValue)
        {
            try
            {
                dv.Sort = strSort;
                cbo.DataValueField = strValue;
                cbo.DataTextField = strText;
                cbo.DataSource = dv;
                cbo.DataBind();
                cbo.Items.Add(new ListItem("(------)", "-1"));
                if (cbo.Items.FindByValue(strSelectedValue) == null)
                    cbo.SelectedValue = "-1";
                else
                    cbo.SelectedValue = strSelectedValue;
            }
            catch (Exceptions.SupplyTrackValidationException ie)
            {
                custError.ErrorMessage = ie.Message;
                custError.IsValid = false;
            }
        }
        #endregion
        #region Desplegar Costos
        /// <summary>
        /// Queries the part's cost history using the entity and date filters and shows one of three
        /// outcomes: no results, too many results, or the bound grid.
        /// </summary>
        private void DesplegarCostos()
        {
            try
            {
                var strConnectionString = ApplicationSettings.ConnectionString;
                var intIdEntidad = int.MinValue;
                var strVigIni = string.Empty;
                var strVigFin = string.Empty;

                if (cmbProveedores.SelectedValue != "-1")
                    intIdEntidad = int.Parse(cmbProveedores.SelectedValue);

                if (cmbProveedores.SelectedValue == int.MinValue.ToString())
                    intIdEntidad = -1;

                if (txtVigenciaIni.Text != string.Empty)
                    strVigIni = Convert.ToDateTime(txtVigenciaIni.Text).ToString("yyyyMMdd");

                if (txtVigenciaFin.Text != string.Empty)
                    strVigFin = Convert.ToDateTime(txtVigenciaFin.Text).ToString("yyyyMMdd");

                var dtbCostosHistoricos = MELTEMEX.SupplyTrack.Clases.clsPartes.ConsultarCostoHistoricoXParte(
                    strConnectionString,
                    int.Parse(Request.QueryString["IdParte"]),
                    intIdEntidad,
                    strVigIni,
                    strVigFin,
                    Session["culture"].ToString()).Tables[0];

                // Zero rows hide the grid and both headers and show the "no results" message.
                if (dtbCostosHistoricos.Rows.Count == 0)
                {
                    lblResultado.Text = LocRM.GetString("BusquedaNula");
                    grdCostosHistoricos.Visible = false;
                    EncabezadoGrid.Visible = false;
                    tblEncabezado.Visible = false;
                }
                else
                {
                    // Results are shown only up to 100 rows. At 101 or more the grid is hidden and
                    // the user is asked to narrow the search, so exactly 100 still binds.
                    if (dtbCostosHistoricos.Rows.Count > 100)
                    {
                        grdCostosHistoricos.Visible = false;
                        EncabezadoGrid.Visible = false;
                        tblEncabezado.Visible = false;
                        lblResultado.Text = LocRM.GetString("AfinarBusqueda");
                    }
                    else
                    {
                        lblResultado.Text = LocRM.GetString("RegistrosEncontrados") + ": " + dtbCostosHistoricos.Rows.Count.ToString();
                        EncabezadoGrid.Visible = true;
                        tblEncabezado.Visible = true;
                        grdCostosHistoricos.Visible = true;
                        grdCostosHistoricos.DataSource = dtbCostosHistoricos;
                        grdCostosHistoricos.DataBind();

                    }
                }
            }
            catch (Exceptions.SupplyTrackValidationException ie)
            {
                custError.ErrorMessage = ie.Message;
                custError.IsValid = false;
            }
        }
        #endregion
        #region Buscar en Combo por valor
        /// <summary>
        /// Linear scan that selects the first item whose value equals Valor. When nothing matches,
        /// the current selection is left unchanged.
        /// </summary>
        public void BuscarEnCombo(DropDownList Combo, string Valor)
        {
            for (var i = 0; i <= Combo.Items.Count - 1; i++)
            {
                if (Combo.Items[i].Value != Valor) continue;
                Combo.SelectedIndex = i;
                break;
            }
        }
        #endregion
        #region Limpiar campos
        /// <summary>
        /// Resets the edit fields, the calendars and the row selection.
        /// </summary>
        private void LimpiarCampos()
        {
            cmbProveedores.SelectedValue = "-1";
            cmbMonedas.SelectedValue = "-1";
            txtCostoEstandar.Text = string.Empty;
            txtVigenciaFin.Text = string.Empty;
            txtVigenciaIni.Text = string.Empty;
            lblPeriodo.Text = string.Empty;
            btnEstructura.Visible = false;
            // No selection makes the next Aplicar requery the whole grid instead of patching a
            // row.
            grdCostosHistoricos.SelectedIndex = -1;
            tblEncabezado.Visible = false;
            txtVigenciaFin.Text = string.Empty;
            txtVigenciaIni.Text = string.Empty;
            // An empty id makes the next Aplicar insert instead of update.
            txtIdCostoEstandar.Value = string.Empty;
            calVigenciaFin.SelectedDate = DateTime.MinValue;
            calVigenciaIni.SelectedDate = DateTime.MinValue;
            // The result message is kept while the grid is visible, so the row count stays on
            // screen.
            if (!grdCostosHistoricos.Visible) lblResultado.Text = string.Empty;
        }
        #endregion
        #region CalcularPeriodo
        /// <summary>
        /// Labels the validity span by whole 30-day blocks using integer division. For example, 31
        /// or 59 days give 1 (Mensual), 90 days give 3 (Trimestral), and 365 days give 12 (Anual).
        /// Spans of 29 days, 120 days or negative spans fall to the default and clear the label.
        /// </summary>
        private void CalcularPeriodo()
        {
            if (txtVigenciaFin.Text == string.Empty)
            {
                lblPeriodo.Text = string.Empty;
            }
            else
            {
                // Both dates are parsed with the current culture. The start date must be filled
                // whenever an end date is, because an empty string cannot be converted.
                var OperacionFecha = Convert.ToDateTime(txtVigenciaFin.Text) - Convert.ToDateTime(txtVigenciaIni.Text);
                switch (OperacionFecha.Days / 30)
                {
                    case 1:
                        lblPeriodo.Text = LocRM.GetString("Mensual");
                        break;
                    case 2:
                        lblPeriodo.Text = LocRM.GetString("Bimensual");
                        break;
                    case 3:
                        lblPeriodo.Text = LocRM.GetString("Trimestral");
                        break;
                    case 6:
                        lblPeriodo.Text = LocRM.GetString("Semestral");
                        break;
                    case 12:
                        lblPeriodo.Text = LocRM.GetString("Anual");
                        break;
                    default:
                        lblPeriodo.Text = string.Empty;
                        break;
                }
            }
        }
        #endregion
        #region Restricciones
        /// <summary>
        /// Reads the login info from session and applies role checks. Without role "906" the Nuevo,
        /// Aplicar and Eliminar buttons are disabled. The structure button is disabled unless the
        /// user has role "978".
        /// </summary>
        private void Restricciones()
        {
            //if no tiene el permiso de Actualizar entonces hay que bloquear los botones Nuevo, Aplicar y Eliminar
            var objSecurityBLL = new SecurityBLL((Objects.LoginInfo)Session["objLoginInfo"]);

            if (!objSecurityBLL.IsInRole("906"))
            {
                btnNuevo.Enabled = false;
                btnAplicar.Enabled = false;
                btnEliminar.Enabled = false;
            }
            btnEstructura.Disabled = !objSecurityBLL.IsInRole("978");
        }
        #endregion
    }
}
