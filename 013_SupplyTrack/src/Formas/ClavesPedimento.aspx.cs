/*
 * Runs a web form for searching, creating and editing key records ("claves") of the SupplyTrack
 * catalog. Each record carries a country, an operation type, descriptions in two languages, an
 * optional validity period, legal-basis texts, linked regimes and annexes, and a grid of
 * identifiers. On the first request Page_Load checks roles, localizes captions and fills the
 * dropdowns and checklists from catalog queries. Buscar and CargarGrid query matching keys and
 * cache the table in ViewState so paging and sorting work without another query. Seleccionar
 * copies the chosen grid row into the form, and btnAplicar_Click saves the form and then rewrites
 * its regime and annex links. When the query string carries CtlRetorno, the page runs as a popup
 * that writes the chosen key back into the opener window and closes.
 */
#region NameSpaces
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using WebControlsEx;
using System.Text;
using Renci.SshNet;
using System.Data.SqlClient;

using System.Threading;
using System.Globalization;
using System.Configuration;
using System.Reflection;
using System.Resources;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using System.Data;
#endregion

namespace SupplyTrack.Formas
{
    /// <summary>
    /// Keeps its per-user state in control values and in the ViewState keys "IdPaisCompania",
    /// "Orden", "tblClaves", "tblIdentificadores" and "OrdenIdentificadores". Only the first
    /// request seeds these keys, so every later handler expects them to exist.
    /// </summary>
    public class ClavesPedimento : SupplyTrackPage
    {
        #region Controles

        protected SupplyTrack.WEB.Sections.PageLayout pageContent;
        protected ScriptManager scriptManager1;
        protected HtmlTableCell tdCeldaIzq;
        protected Button btnNuevo;
        protected Button btnClearFields;
        protected HtmlInputButton btnClose;
        /// <summary>
        /// The country list ends with a "(------)" entry whose value is "-1". Buscar treats "-1" as
        /// no country filter, and CargarRegimenes treats it as no country at all.
        /// </summary>
        protected DropDownList cboPais;
        protected CompareValidator compPais;
        /// <summary>
        /// Holds the id of the key being edited. An empty value means the form describes a new key;
        /// btnAplicar_Click then sends int.MinValue and stores the id the save returns.
        /// </summary>
        protected HtmlInputHidden txtIdClave;
        protected TextBox txtClave;
        protected RequiredFieldValidator reqClave;
        protected DropDownList cboTipoOperacion;
        protected CompareValidator compTipoOperacion;
        protected TextBox txtDescripcion;
        protected RequiredFieldValidator reqDescripcion;
        protected TextBox txtDescription;
        protected RequiredFieldValidator reqDescription;
        /// <summary>
        /// Optional whole-number quantity for the validity period. btnAplicar_Click parses it with
        /// int.Parse, so non-numeric text raises an exception that ends up in the error summary.
        /// </summary>
        protected HtmlInputText txtCantidadTemporalidad;
        protected DropDownList cboPeriodoTemporalidad;
        protected TextBox txtFechaInicial;
        protected AjaxControlToolkit.MaskedEditExtender meeDate;
        protected DrameTec.Calendar2.Calendar calFechaInicial;
        protected RequiredFieldValidator reqFechaInicial;
        protected CompareValidator compFechaInicial;
        protected AjaxControlToolkit.MaskedEditValidator mevDate;
        protected TextBox txtFechaFinal;
        protected AjaxControlToolkit.MaskedEditExtender MaskedEditExtender1;
        protected DrameTec.Calendar2.Calendar Calendar1;
        protected CompareValidator compFechaFinal;
        protected AjaxControlToolkit.MaskedEditValidator MaskedEditValidator1;
        protected TextBox txtFundamento;
        protected TextBox txtFundamentoEn;
        /// <summary>
        /// Rebuilt from the database whenever the country changes, which also drops any ticks the
        /// user had set.
        /// </summary>
        protected CheckBoxList chklRegimenes;
        protected CustomValidator custRegimenes;
        protected CheckBoxList chklAnexos;
        protected CustomValidator custAnexos;
        protected UpdatePanel updIdentificadores;
        protected DataGrid grdIdentificadores;
        protected HtmlInputButton btnIdentificadores;
        protected CheckBox IdChkNational;
        protected CheckBox chkActivo;
        protected ValidationSummary valError;
        /// <summary>
        /// Every handler reports its errors through this validator. It sets ErrorMessage, then
        /// marks the validator invalid so the validation summary shows the text.
        /// </summary>
        protected CustomValidator cust;
        protected CheckBox chkVirtual;
        protected CheckBox chkFixedAsset;
        protected Button btnAplicar;
        protected Button btnBuscar;
        protected Button CargarIdentificadores;
        /// <summary>
        /// Any non-empty value here makes Page_Load, on every request, return the current key to
        /// the opener window and close the popup.
        /// </summary>
        protected HtmlInputHidden txtCerrar;
        protected Label lblResultado;
        protected HtmlGenericControl lnkPerfilesAduaneros;
        /// <summary>
        /// Other code reads this grid by fixed cell positions: 1 country id, 2 country name, 3 key,
        /// 4 operation type, 5 and 6 descriptions, 7 quantity, 8 period, 9 and 10 dates, 11 and 12
        /// legal-basis texts, 13 active, 14 national, 16 virtual, 17 fixed asset.
        /// </summary>
        protected DataGrid grdClaves;
        /// <summary>
        /// Recreated at the start of every Page_Load. Handlers that run later in the page cycle can
        /// therefore use it, but data binding that runs earlier must allow for null.
        /// </summary>
        protected ResourceManager LocRM;
        protected HtmlGenericControl btnPerfilesAduaneros;
        protected HtmlGenericControl divPerfilesAduaneros;
        protected HtmlGenericControl lblProceso;

        #endregion

        #region DefaultValues

        /// <summary>
        /// Every request sets the thread culture and the resource manager. Only the first request
        /// builds the controls' contents. Any exception is turned into a message on the custom
        /// validator.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Dates later go through Convert.ToDateTime, which uses this culture, so dates
                // typed on the form are read in the session's culture.
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);
                // The resource base name comes from the AppStrings application setting and
                // resolves against this assembly's embedded resources.
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());


                // Control contents and validator texts persist in ViewState, so they are built
                // once and kept across postbacks.
                if (!IsPostBack)
                {

                    // The role check runs before any catalog is queried, so a user without the
                    // page role is redirected before any data is loaded.
                    Restricciones();

                    compPais.ErrorMessage = LocRM.GetString("reqRequerido");
                    compPais.ToolTip = LocRM.GetString("reqRequerido1");

                    reqClave.ErrorMessage = LocRM.GetString("reqRequerido");
                    reqClave.ToolTip = LocRM.GetString("reqRequerido1");

                    compTipoOperacion.ErrorMessage = LocRM.GetString("reqRequerido");
                    compTipoOperacion.ToolTip = LocRM.GetString("reqRequerido1");

                    reqDescripcion.ErrorMessage = LocRM.GetString("reqRequerido");
                    reqDescripcion.ToolTip = LocRM.GetString("reqRequerido1");

                    reqDescription.ErrorMessage = LocRM.GetString("reqRequerido");
                    reqDescription.ToolTip = LocRM.GetString("reqRequerido1");

                    reqFechaInicial.ErrorMessage = LocRM.GetString("reqRequerido");
                    reqFechaInicial.ToolTip = LocRM.GetString("reqRequerido1");

                    compFechaInicial.ErrorMessage = LocRM.GetString("regIncorrecto");
                    compFechaInicial.ToolTip = LocRM.GetString("regIncorrecto");

                    compFechaFinal.ErrorMessage = LocRM.GetString("regIncorrecto");
                    compFechaFinal.ToolTip = LocRM.GetString("regIncorrecto");

                    custRegimenes.ErrorMessage = LocRM.GetString("reqRequerido");
                    custRegimenes.ToolTip = LocRM.GetString("reqRequerido1");

                    custAnexos.ErrorMessage = LocRM.GetString("reqRequerido");
                    custAnexos.ToolTip = LocRM.GetString("reqRequerido1");

                    lnkPerfilesAduaneros.InnerText = LocRM.GetString("PerfilesAduaneros") + "...";

                    // These header positions must match the column order of the identifiers grid;
                    // column 7 keeps the header set in markup.
                    grdIdentificadores.Columns[2].HeaderText = LocRM.GetString("Clave");
                    grdIdentificadores.Columns[3].HeaderText = LocRM.GetString("Descripcion");
                    grdIdentificadores.Columns[4].HeaderText = LocRM.GetString("Complemento1");
                    grdIdentificadores.Columns[5].HeaderText = LocRM.GetString("Complemento2");
                    grdIdentificadores.Columns[6].HeaderText = LocRM.GetString("Complemento3");
                    grdIdentificadores.Columns[8].HeaderText = LocRM.GetString("TipoOperacion");
                    btnIdentificadores.Visible = false;

                    chkActivo.Text = LocRM.GetString("Activo");

                    // Columns 5 and 6 both carry the "Descripcion" caption. The culture switch
                    // below shows only one of them. A culture other than es-MX or en-US leaves
                    // both columns as the markup defines them.
                    grdClaves.Columns[0].HeaderText = LocRM.GetString("Seleccionar");
                    grdClaves.Columns[2].HeaderText = LocRM.GetString("Pais");
                    grdClaves.Columns[3].HeaderText = LocRM.GetString("Clave");
                    grdClaves.Columns[5].HeaderText = LocRM.GetString("Descripcion");
                    grdClaves.Columns[6].HeaderText = LocRM.GetString("Descripcion");

                    btnAplicar.Text = LocRM.GetString("Aplicar");
                    btnBuscar.Text = LocRM.GetString("Buscar");
                    switch (Session["culture"].ToString())
                    {
                        case "es-MX":
                            grdClaves.Columns[5].Visible = true;
                            grdClaves.Columns[6].Visible = false;
                            break;
                        case "en-US":
                            grdClaves.Columns[5].Visible = false;
                            grdClaves.Columns[6].Visible = true;
                            break;
                    }




                    //Cargar Países
                    string conn = Tools.ApplicationSettings.ConnectionString;
                    // int.MinValue fills the id slot, the same placeholder this page passes
                    // elsewhere for an absent integer.
                    DataView dv = clsCatalogos.ConsultaCatalogo(conn,
                                                                 int.MinValue,
                                                                 (int)(Enumeradores.Catalogos.Pais),
                                                                 true, Session["Culture"].ToString()).Tables[0].DefaultView;
                    // Sorting the view, not the table, orders the dropdown items by name without
                    // changing the underlying rows.
                    dv.Sort = " nombre asc";
                    cboPais.DataValueField = "IdCatalogo";
                    cboPais.DataTextField = "Nombre";
                    cboPais.DataSource = dv;
                    cboPais.DataBind();
                    // The "none" entry is added after DataBind; an entry added before binding
                    // would be lost when the items are replaced.
                    cboPais.Items.Add("(------)");
                    cboPais.Items[cboPais.Items.Count - 1].Value = "-1";
                    // The company's country is read from the first row of the entity lookup for
                    // Session["IdCompania"]. It is kept in ViewState so LimpiarControles can
                    // restore it without querying again.
                    string idPaisCompania = clsEntidad.Consultar(conn, int.Parse(Session["IdCompania"].ToString())).Tables[0].Rows[0]["IdPais"].ToString();
                    ViewState.Add("IdPaisCompania", idPaisCompania);
                    cboPais.SelectedValue = ViewState["IdPaisCompania"].ToString();
                    // Operation types use the fixed values 1, 2 and 3, with "-1" as the unselected
                    // entry that Buscar and Seleccionar test for.
                    cboTipoOperacion.Items.Add(new ListItem(LocRM.GetString("Importacion"), "1"));
                    cboTipoOperacion.Items.Add(new ListItem(LocRM.GetString("Exportacion"), "2"));
                    cboTipoOperacion.Items.Add(new ListItem(LocRM.GetString("Ambos"), "3"));
                    cboTipoOperacion.Items.Add(new ListItem("(------)", "-1"));
                    cboTipoOperacion.SelectedValue = "-1";

                    //Cargar Periodos
                    cboPeriodoTemporalidad.Items.Add(new ListItem(LocRM.GetString("D"), "D"));
                    cboPeriodoTemporalidad.Items.Add(new ListItem(LocRM.GetString("Meses"), "M"));
                    cboPeriodoTemporalidad.Items.Add(new ListItem("(------)", "-1"));
                    // Index 0 selects the days entry on first load. LimpiarControles instead
                    // resets the period to the "-1" entry.
                    cboPeriodoTemporalidad.SelectedIndex = 0;

                    //Cargar Regimenes
                    CargarRegimenes(int.Parse(cboPais.SelectedValue));

                    

                    //Cargar Anexos
                    dv = clsCatalogos.ConsultaCatalogo(Tools.ApplicationSettings.ConnectionString,
                                                                 int.MinValue,
                                                                 (int)(Enumeradores.Catalogos.Anexo),
                                                                 true, Session["Culture"].ToString()).Tables[0].DefaultView;
                    //Quitar si el Nombre es igual a la descripcion
                    foreach (DataRow dr in dv.Table.Rows)
                    {
                        // The annex label joins name and description unless the trimmed texts are
                        // equal. For example, Nombre "A1" with Descripcion "Textiles" becomes "A1
                        // - Textiles", while Nombre "A2" with Descripcion "A2" stays "A2". The
                        // rows of the view's table are edited in place before binding.
                        dr["Nombre"] = dr["Nombre"].ToString().Trim().Equals(dr["Descripcion"].ToString().Trim()) ? dr["Nombre"] : dr["Nombre"] + " - " + dr["Descripcion"];
                    }

                    // Sorting runs after the labels are joined, so annexes are ordered by their
                    // combined text.
                    dv.Sort = "Nombre asc";
                    chklAnexos.DataValueField = "IdCatalogo";
                    chklAnexos.DataTextField = "Nombre";
                    chklAnexos.DataSource = dv;
                    chklAnexos.DataBind();

                    // These keys must exist before any postback: grdClaves_PageIndexChanged calls
                    // ToString on "Orden", and the sort and edit handlers cast the cached tables.
                    ViewState.Add("Orden", string.Empty);
                    ViewState.Add("tblClaves", null);
                    ViewState.Add("tblIdentificadores", null);
                    ViewState.Add("OrdenIdentificadores", string.Empty);

                    // Popup mode hides the left cell and shows the close button. It also decides
                    // whether selecting or saving a key talks back to the opener window.
                    if (Request.QueryString["CtlRetorno"] != null)
                    {
                        pageContent.PopupMode = true;
                        tdCeldaIzq.Visible = false;
                        btnClose.Visible = true;
                        // With a Clave in the query string, the page searches for it and, if any
                        // row comes back, selects the first row so the form opens already filled.
                        if (Request.QueryString["Clave"] != null)
                        {
                            txtClave.Text = Request.QueryString["Clave"].ToString();
                            Buscar();
                            if (grdClaves.Items.Count > 0)
                            {
                                grdClaves.SelectedIndex = 0;
                                Seleccionar();
                            }
                        }
                        else
                        {
                            // Without a Clave, the link is turned into a prompt that leads to the
                            // PerfilesAduaneros page.
                            lnkPerfilesAduaneros.InnerHtml = "<font size='3' color='#0000FF'>" + LocRM.GetString("MensajeClavePedimento") + ". <u>" + LocRM.GetString("IrAPerfilesAduaneros") + "...</u>";
                        }
                    }
                    else
                        lnkPerfilesAduaneros.Visible = false;
                }

                // The script writes the trimmed key into the opener's form element named by
                // CtlRetorno, posts the opener back with the target "ActualizarClaves" and closes
                // this window. Both values are JavaScript-string encoded before being placed
                // inside the quotes.
                if (txtCerrar.Value != string.Empty)
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "my", "window.opener.document.forms[0].elements['" + HttpUtility.JavaScriptStringEncode(Request.QueryString["CtlRetorno"].ToString().Trim()) + "'].value='" + HttpUtility.JavaScriptStringEncode(txtClave.Text.Trim()) + "';window.opener.__doPostBack('ActualizarClaves','');window.close();", true);
                }
            }
            catch (Exception ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Handlers must be attached before base.OnInit so they are in place when postback events
        /// are raised later in the cycle.
        /// </summary>
        override protected void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// Attaches handlers for the grids' sorting, paging, binding and pre-render events and for
        /// the clear and load-identifiers buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.grdIdentificadores.SortCommand += new System.Web.UI.WebControls.DataGridSortCommandEventHandler(this.grdIdentificadores_SortCommand);
            this.btnClearFields.Click += new System.EventHandler(this.btnClearFields_Click);
            this.grdClaves.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.grdClaves_PageIndexChanged);
            this.grdClaves.SortCommand += new System.Web.UI.WebControls.DataGridSortCommandEventHandler(this.grdClaves_SortCommand);
            this.grdClaves.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.grdClaves_ItemDataBound);
            this.grdIdentificadores.PreRender += new System.EventHandler(this.grdIdentificadores_PreRender);
            this.grdClaves.PreRender += new System.EventHandler(this.grdClaves_PreRender);
            this.CargarIdentificadores.Click += new System.EventHandler(this.CargarIdentificadores_Click);
        }

        /// <summary>
        /// Calls the client function Formato2() only when the keys grid has rows, so the script
        /// never runs against an empty grid.
        /// </summary>
        private void grdClaves_PreRender(object sender, EventArgs e)
        {
            if (grdClaves.Items.Count > 0)
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "header2", "Formato2();", true);
            }
        }

        /// <summary>
        /// Reloads identifiers for the key in the hidden id field. An empty field makes int.Parse
        /// throw, and this handler has no catch.
        /// </summary>
        private void CargarIdentificadores_Click(object sender, EventArgs e)
        {
            LoadIdentifiers(int.Parse(txtIdClave.Value));
        }

        /// <summary>
        /// Same pattern as the keys grid: Formato() is registered only when identifier rows were
        /// rendered.
        /// </summary>
        private void grdIdentificadores_PreRender(object sender, EventArgs e)
        {
            if (grdIdentificadores.Items.Count > 0)
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "header", "Formato();", true);
            }
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Clears the form first and then empties the results grid, leaving a blank form with no
        /// selection.
        /// </summary>
        protected void btnNuevo_Click(object sender, EventArgs e)
        {
            LimpiarControles();
            Nuevo();
        }

        private void btnClearFields_Click(object sender, EventArgs e)
        {
            LimpiarControles();
        }

        /// <summary>
        /// Binding a null source leaves the grid with no rows. The cached table in ViewState is not
        /// touched.
        /// </summary>
        private void Nuevo()
        {
            lblResultado.Text = string.Empty;

            grdClaves.DataSource = null;
            grdClaves.DataBind();
        }

        /// <summary>
        /// Returns every field to its default: the company country, "-1" for the dropdowns and
        /// active checked. Reloading the regimes also clears their ticks. Clearing the hidden id
        /// makes the next save create a new key.
        /// </summary>
        private void LimpiarControles()
        {
            cboPais.SelectedValue = ViewState["IdPaisCompania"].ToString();
            txtClave.Text = string.Empty;
            cboTipoOperacion.SelectedValue = "-1";
            txtDescripcion.Text = string.Empty;
            txtDescription.Text = string.Empty;
            txtCantidadTemporalidad.Value = string.Empty;
            cboPeriodoTemporalidad.SelectedValue = "-1";
            txtFechaInicial.Text = string.Empty;
            txtFechaFinal.Text = string.Empty;
            txtFundamento.Text = string.Empty;
            txtFundamentoEn.Text = string.Empty;
            CargarRegimenes(int.Parse(cboPais.SelectedValue));
            foreach (ListItem li in chklAnexos.Items) li.Selected = false;
            grdIdentificadores.Visible = false;
            btnIdentificadores.Visible = false;
            chkActivo.Checked = true;
            grdClaves.SelectedIndex = -1;
            txtIdClave.Value = string.Empty;
            // The result count stays visible while the grid is shown and is cleared only when the
            // grid is hidden.
            if (!grdClaves.Visible) lblResultado.Text = string.Empty;
            IdChkNational.Checked = false;
            chkVirtual.Checked = false;
            chkFixedAsset.Checked = false;
        }


        /// <summary>
        /// Validates the form, saves the key, replaces its regime and annex links, then refreshes
        /// the grid. In popup mode it next opens the PerfilesAduaneros window.
        /// </summary>
        protected void btnAplicar_Click(object sender, EventArgs e)
        {
            try
            {
                // The first check covers the markup validators. The two custom validators for the
                // checklists are set by hand below and need a second check.
                if (!Page.IsValid) return;
                // SelectedIndex is -1 only when no item is ticked, so each list needs at least one
                // selection.
                custRegimenes.IsValid = !(chklRegimenes.SelectedIndex == -1);
                custAnexos.IsValid = !(chklAnexos.SelectedIndex == -1);

                if (!Page.IsValid) return;

                string cnn = Tools.ApplicationSettings.ConnectionString;
                int idClave = int.MinValue;

                if (txtIdClave.Value != string.Empty) idClave = int.Parse(txtIdClave.Value);

                int cantidad = int.MinValue;

                // An empty quantity goes to the save as int.MinValue rather than zero.
                if (txtCantidadTemporalidad.Value.Trim() != string.Empty)
                {
                    cantidad = int.Parse(txtCantidadTemporalidad.Value.Trim());
                }

                string fechaInicial = string.Empty;
                string fechaFinal = string.Empty;

                // Dates are read in the current culture and sent as yyyyMMdd text. For example, a
                // date typed as dd/MM/yyyy under es-MX becomes an eight-digit year-month-day
                // string. Empty fields are sent as empty strings.
                if (txtFechaInicial.Text != string.Empty) fechaInicial = Convert.ToDateTime(txtFechaInicial.Text).ToString("yyyyMMdd");
                if (txtFechaFinal.Text != string.Empty) fechaFinal = Convert.ToDateTime(txtFechaFinal.Text).ToString("yyyyMMdd");

                // Returns the id of the saved key; a return of -1 is the case handled just below.
                idClave = clsCatalogos.AplicarClavesPedimento(cnn, idClave,
                                                                                                                            int.Parse(cboPais.SelectedValue),
                                                                                                                            txtClave.Text.Trim(),
                                                                                                                            txtDescripcion.Text.Trim(),
                                                                                                                            txtDescription.Text.Trim(),
                                                                                                                            cboTipoOperacion.SelectedValue,
                                                                                                                            cantidad,
                                                                                                                            cboPeriodoTemporalidad.SelectedValue,
                                                                                                                            fechaInicial,
                                                                                                                            fechaFinal,
                                                                                                                            txtFundamento.Text.Trim(),
                                                                                                                            txtFundamentoEn.Text.Trim(),
                                                                                                                            chkActivo.Checked, IdChkNational.Checked, false, chkVirtual.Checked, chkFixedAsset.Checked);
                // The hidden field is updated before the -1 check, so it holds whatever the save
                // returned.
                txtIdClave.Value = idClave.ToString();
                // -1 stops the save before any links are written and shows the errVigenciaClave
                // text.
                if (idClave == -1)
                {
                    cust.ErrorMessage = LocRM.GetString("errVigenciaClave");
                    cust.IsValid = false;
                    return;
                }

                //Eliminar Regimenes
                clsCatalogos.EliminarCatalogosXClavePedimento(cnn, idClave);

                //Guardar los regimenes y anexos
                foreach (ListItem li in chklRegimenes.Items)
                {
                    if (li.Selected)
                    {
                        clsCatalogos.AplicarCatalogosXClavePedimento(cnn, idClave, int.Parse(li.Value));
                    }
                }
                foreach (ListItem li in chklAnexos.Items)
                {
                    if (li.Selected)
                    {
                        clsCatalogos.AplicarCatalogosXClavePedimento(cnn, idClave, int.Parse(li.Value));
                    }
                }

                // With no selected row, the record was new, so the grid is reloaded using the form
                // values as search criteria. With a selected row, its cells are overwritten in
                // place so the grid matches the form without a query.
                if (grdClaves.SelectedIndex == -1)
                {
                    CargarGrid();
                }
                else
                {
                    // These writes follow the cell layout that Seleccionar reads, so a changed
                    // column order must change both places.
                    grdClaves.SelectedItem.Cells[1].Text = cboPais.SelectedValue;
                    grdClaves.SelectedItem.Cells[2].Text = cboPais.SelectedItem.Text;
                    grdClaves.SelectedItem.Cells[3].Text = txtClave.Text.Trim();
                    grdClaves.SelectedItem.Cells[4].Text = cboTipoOperacion.SelectedValue;
                    grdClaves.SelectedItem.Cells[5].Text = txtDescripcion.Text.Trim();
                    grdClaves.SelectedItem.Cells[6].Text = txtDescription.Text.Trim();
                    grdClaves.SelectedItem.Cells[7].Text = txtCantidadTemporalidad.Value.Trim();
                    grdClaves.SelectedItem.Cells[8].Text = cboPeriodoTemporalidad.SelectedValue;
                    grdClaves.SelectedItem.Cells[9].Text = txtFechaInicial.Text;
                    grdClaves.SelectedItem.Cells[10].Text = txtFechaFinal.Text;
                    grdClaves.SelectedItem.Cells[11].Text = txtFundamento.Text;
                    grdClaves.SelectedItem.Cells[12].Text = txtFundamentoEn.Text;
                    grdClaves.SelectedItem.Cells[13].Text = chkActivo.Checked.ToString();
                    grdClaves.SelectedItem.Cells[14].Text = IdChkNational.Checked.ToString();
                }
                lblResultado.Text = string.Empty;
                btnIdentificadores.Visible = true;
                // In popup mode it opens PerfilesAduaneros with CtlRetorno=txtCerrar, naming this
                // page's hidden close field as the return target.
                if (Request.QueryString["CtlRetorno"] != null)
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "me", "window.open('PerfilesAduaneros.aspx?CtlRetorno=txtCerrar&NuevaClave=Si',null,'width=800,height=750,top=20,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');", true);

            }
            catch (SqlException ex)
            {
                string message = null;
                // A database error carrying this exact message is swapped for a localized resource
                // text.
                if (ex.Message == "ALREADY_EXIST_CLAVEPEDIMENTO_IN_THIS_PERIOD")
                    message = Resources.SupplyTrack.AlreadyExistClavePedimentoInThisPeriod;
                else
                    message = ex.Message;

                // LocRM.GetString yields nothing when the message is not a resource key, and the
                // validator then reports an empty string. In that case the raw message is shown
                // instead. For example, the mapped resource text is usually not itself a key, so
                // it is shown as is.
                cust.ErrorMessage = LocRM.GetString(message);
                if (cust.ErrorMessage == string.Empty) cust.ErrorMessage = message;
                cust.IsValid = false;
            }
            catch (Exception ex)
            {
                cust.ErrorMessage = LocRM.GetString(ex.Message);
                if (cust.ErrorMessage == string.Empty) cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Searches keys using the form fields as filters, including the active checkbox and the
        /// session culture. It caches the result in ViewState for paging and sorting, and sets the
        /// result label from the row count.
        /// </summary>
        private void CargarGrid()
        {
            try
            {
                DataTable dt = clsCatalogos.ConsultarClavesPedimento(Tools.ApplicationSettings.ConnectionString,
                                                                                                                int.Parse(cboPais.SelectedValue),
                                                                                                                txtClave.Text.Trim(),
                                                                                                                cboTipoOperacion.SelectedValue,
                                                                                                                txtDescripcion.Text.Trim(),
                                                                                                                txtDescription.Text.Trim(),
                                                                                                                chkActivo.Checked,
                                                                                                                Session["Culture"].ToString(), false).Tables[0];
                // The cached DataTable travels in ViewState, so paging and sorting rebuild views
                // from it without querying.
                ViewState["tblClaves"] = dt;
                // An empty result hides the grid and shows the BusquedaNula text; otherwise the
                // label shows the row count.
                if (dt.Rows.Count == 0)
                {
                    lblResultado.Text = LocRM.GetString("BusquedaNula");
                    grdClaves.Visible = false;
                }
                else
                {
                    lblResultado.Text = LocRM.GetString("RegistrosEncontrados") + ": " + dt.Rows.Count.ToString();
                    grdClaves.Visible = true;
                }
                grdClaves.DataSource = dt;
                grdClaves.DataBind();
            }
            catch (Exception ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        protected void btnBuscar_Click(object sender, EventArgs e)
        {
            try
            {
                Buscar();
            }
            catch (Exception ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Requires at least one criterion among country, key, operation type and the two
        /// descriptions. The active checkbox alone does not count, but it is still applied as a
        /// filter.
        /// </summary>
        private void Buscar()
        {
            if (cboPais.SelectedValue == "-1" &&
                    txtClave.Text.Trim() == string.Empty &&
                    cboTipoOperacion.SelectedValue == "-1" &&
                    txtDescripcion.Text.Trim() == string.Empty &&
                    txtDescription.Text.Trim() == string.Empty)
            {
                cust.ErrorMessage = LocRM.GetString("CriteriosRequeridos");
                cust.IsValid = false;
            }
            else
            {
                // The page index and selection are reset first, so a page number left from an
                // earlier, larger result cannot fall outside the new one.
                grdClaves.CurrentPageIndex = 0;
                grdClaves.SelectedIndex = -1;
                CargarGrid();
            }
        }

        /// <summary>
        /// Fills the form from the clicked row. In popup mode it then returns the key to the opener
        /// and closes the window, the same way Page_Load does for the close field.
        /// </summary>
        protected void grdClaves_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Seleccionar();
                if (Request.QueryString["CtlRetorno"] != null)
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "my", "window.opener.document.forms[0].elements['" + HttpUtility.JavaScriptStringEncode(Request.QueryString["CtlRetorno"].ToString().Trim()) + "'].value='" + HttpUtility.JavaScriptStringEncode(txtClave.Text.Trim()) + "';window.opener.__doPostBack('ActualizarClaves','');window.close();", true);
            }
            catch (Exception ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Reads the grid row's rendered cell text back into the form, then loads its regime and
        /// annex links and its identifiers from the database.
        /// </summary>
        private void Seleccionar()
        {
            // The key's id comes from the grid's DataKeys at the selected index, not from a
            // visible cell.
            int idClave = int.Parse(grdClaves.DataKeys[grdClaves.SelectedIndex].ToString());
            txtIdClave.Value = idClave.ToString();
            // Setting SelectedValue to a value missing from the list throws. A row whose country
            // is not in the dropdown therefore falls back to the "-1" entry.
            if (cboPais.Items.FindByValue(grdClaves.SelectedItem.Cells[1].Text) == null)
                cboPais.SelectedValue = "-1";
            else
                cboPais.SelectedValue = grdClaves.SelectedItem.Cells[1].Text;

            txtClave.Text = grdClaves.SelectedItem.Cells[3].Text;

            if (cboTipoOperacion.Items.FindByValue(grdClaves.SelectedItem.Cells[4].Text) == null)
                cboTipoOperacion.SelectedValue = "-1";
            else
                cboTipoOperacion.SelectedValue = grdClaves.SelectedItem.Cells[4].Text;

            // Empty values render in the cell as "&nbsp;", so that text is mapped back to an empty
            // field.
            if (grdClaves.SelectedItem.Cells[5].Text == "&nbsp;")
                txtDescripcion.Text = string.Empty;
            else
                txtDescripcion.Text = grdClaves.SelectedItem.Cells[5].Text;

            if (grdClaves.SelectedItem.Cells[6].Text == "&nbsp;")
                txtDescription.Text = string.Empty;
            else
                txtDescription.Text = grdClaves.SelectedItem.Cells[6].Text;

            if (grdClaves.SelectedItem.Cells[7].Text == "&nbsp;")
                txtCantidadTemporalidad.Value = string.Empty;
            else
                txtCantidadTemporalidad.Value = grdClaves.SelectedItem.Cells[7].Text;

            if (cboPeriodoTemporalidad.Items.FindByValue(grdClaves.SelectedItem.Cells[8].Text) == null) cboPeriodoTemporalidad.SelectedValue = "-1";
            else cboPeriodoTemporalidad.SelectedValue = grdClaves.SelectedItem.Cells[8].Text;

            // The initial date is copied as is, without the "&nbsp;" mapping used for the other
            // text cells.
            txtFechaInicial.Text = grdClaves.SelectedItem.Cells[9].Text;

            if (grdClaves.SelectedItem.Cells[10].Text == "&nbsp;") txtFechaFinal.Text = string.Empty;
            else txtFechaFinal.Text = grdClaves.SelectedItem.Cells[10].Text;

            if (grdClaves.SelectedItem.Cells[11].Text == "&nbsp;") txtFundamento.Text = string.Empty;
            else txtFundamento.Text = grdClaves.SelectedItem.Cells[11].Text;

            if (grdClaves.SelectedItem.Cells[12].Text == "&nbsp;") txtFundamentoEn.Text = string.Empty;
            else txtFundamentoEn.Text = grdClaves.SelectedItem.Cells[12].Text;

            // bool.Parse accepts only "True" or "False" (any case). Any other text throws, and
            // grdClaves_SelectedIndexChanged shows the error.
            chkActivo.Checked = bool.Parse(grdClaves.SelectedItem.Cells[13].Text);
            chkVirtual.Checked = bool.Parse(grdClaves.SelectedItem.Cells[16].Text);
            chkFixedAsset.Checked = bool.Parse(grdClaves.SelectedItem.Cells[17].Text);

            // The national box ends up checked only when the cell text is exactly "True"; empty,
            // "False" or any other text clears it.
            if (!string.IsNullOrEmpty(grdClaves.SelectedItem.Cells[14].Text))
            {
                if (grdClaves.SelectedItem.Cells[14].Text == "True")
                {
                    IdChkNational.Checked = true;
                }
                else if (grdClaves.SelectedItem.Cells[14].Text == "False")
                {
                    IdChkNational.Checked = false;
                }
                else
                {
                    IdChkNational.Checked = false;
                }
            }
            else
            {
                IdChkNational.Checked = false;
            }

            // The regimes are reloaded for the row's country before ticking, so the checklist
            // offers that country's items. This also clears earlier ticks.
            CargarRegimenes(int.Parse(cboPais.SelectedValue));

            // Annexes do not depend on the country, so their list is kept and only the ticks are
            // cleared.
            foreach (ListItem li in chklAnexos.Items) li.Selected = false;

            //Cargar lo regimenes y anexso de la clave
            string cnn = Tools.ApplicationSettings.ConnectionString;
            // The links for a key mix regimes and annexes. Each IdCatalogo is ticked in whichever
            // list holds that value, and an id found in neither list is ignored.
            DataTable dt = clsCatalogos.ConsultarCatalogosXClavePedimento(cnn, idClave).Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (chklRegimenes.Items.FindByValue(dt.Rows[i]["IdCatalogo"].ToString()) != null)
                    chklRegimenes.Items.FindByValue(dt.Rows[i]["IdCatalogo"].ToString()).Selected = true;
                if (chklAnexos.Items.FindByValue(dt.Rows[i]["IdCatalogo"].ToString()) != null)
                    chklAnexos.Items.FindByValue(dt.Rows[i]["IdCatalogo"].ToString()).Selected = true;
            }
            LoadIdentifiers(idClave);

            btnIdentificadores.Visible = true;

        }

        /// <summary>
        /// Rebuilds a view from the cached table and applies the last sort expression. "Orden"
        /// starts as an empty string, which means no sort.
        /// </summary>
        private void grdClaves_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
        {
            grdClaves.CurrentPageIndex = e.NewPageIndex;

            DataView dv = new DataView((DataTable)ViewState["tblClaves"]);
            dv.Sort = ViewState["Orden"].ToString();
            grdClaves.DataSource = dv;
            grdClaves.DataBind();
        }
        /// <summary>
        /// Sorting clears the form and the selection because row positions change. The expression
        /// is stored so later paging keeps the same order.
        /// </summary>
        private void grdClaves_SortCommand(object source, DataGridSortCommandEventArgs e)
        {
            //Botón de ordenamiento
            LimpiarControles();
            DataView dv = new DataView((DataTable)ViewState["tblClaves"]);
            dv.Sort = e.SortExpression;
            ViewState["Orden"] = e.SortExpression;
            grdClaves.DataSource = dv;
            grdClaves.DataBind();
        }
        /// <summary>
        /// The text of the select link in the first cell is set from resources. That cell's first
        /// control must be a LinkButton, or the cast throws.
        /// </summary>
        private void grdClaves_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item ||
                e.Item.ItemType == ListItemType.AlternatingItem ||
                e.Item.ItemType == ListItemType.SelectedItem)
            {
                LinkButton lb = (LinkButton)e.Item.Cells[0].Controls[0];
                if (LocRM != null) lb.Text = LocRM.GetString("Seleccionar");
            }
        }

        protected void cboPais_SelectedIndexChanged(object sender, EventArgs e)
        {
            CargarRegimenes(int.Parse(cboPais.SelectedValue));
        }

        /// <summary>
        /// "-1" empties the regime list. Any other id binds that country's regimes, shown by the
        /// Regimen field and sorted by Nombre. Errors go to the custom validator.
        /// </summary>
        private void CargarRegimenes(int idPais)
        {
            try
            {
                if (idPais == -1)
                {
                    chklRegimenes.Items.Clear();
                }
                else
                {
                    DataView dv = clsCatalogos.ConsultarRegimenesXPais(SupplyTrack.Tools.ApplicationSettings.ConnectionString, idPais, true, Session["culture"].ToString()).Tables[0].DefaultView;


                    dv.Sort = "Nombre asc";
                    chklRegimenes.DataValueField = "IdCatalogo";
                    chklRegimenes.DataTextField = "Regimen";
                    chklRegimenes.DataSource = dv;
                    chklRegimenes.DataBind();
                }
            }
            catch (Exception ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Queries identifiers for the key, the session culture and the logged-in company. The grid
        /// is hidden when no rows come back, and the table is cached for sorting and editing.
        /// </summary>
        private void LoadIdentifiers(int idClave)
        {
            try
            {
                DataTable dt = clsCatalogos.ConsultarIdentificadoresXClavePedimento(SupplyTrack.Tools.ApplicationSettings.ConnectionString, idClave, Session["culture"].ToString(), SupplyTrackPage.getLoginInfo().IdCompany).Tables[0];

                grdIdentificadores.DataSource = dt;

                grdIdentificadores.DataBind();

                grdIdentificadores.Visible = dt.Rows.Count > 0;

                ViewState["tblIdentificadores"] = dt;
            }
            catch (Exception ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// The sort order is stored in OrdenIdentificadores, but the edit and cancel handlers
        /// rebind from the cached table without applying it.
        /// </summary>
        private void grdIdentificadores_SortCommand(object source, DataGridSortCommandEventArgs e)
        {
            //Botón de ordenamiento
            DataView dv = new DataView((DataTable)ViewState["tblIdentificadores"]);
            dv.Sort = e.SortExpression;
            ViewState["OrdenIdentificadores"] = e.SortExpression;
            grdIdentificadores.DataSource = dv;
            grdIdentificadores.DataBind();
        }

        /// <summary>
        /// Runs only on the first request. Without the page role the user is redirected to
        /// noacceso.aspx; two further roles control whether the save and search buttons are
        /// enabled.
        /// </summary>
        private void Restricciones()
        {
            SecurityBLL seguridad = new SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]);

            //Restriccion para visalizar la forma
            if (!(seguridad.IsInRole("843")))
                Response.Redirect("noacceso.aspx");

            //Restricciones para la sección
            if (!(seguridad.IsInRole("854"))) btnAplicar.Enabled = false;
            if (!(seguridad.IsInRole("855"))) btnBuscar.Enabled = false;
        }

        /// <summary>
        /// Copies the pager cell's ColumnSpan into an explicit colspan attribute so the pager row
        /// spans the whole table.
        /// </summary>
        protected void grdIdentificadores_ItemCreated(object sender, DataGridItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Pager && e.Item.Cells.Count > 0)
            {
                e.Item.Cells[0].Attributes.Add("colspan", e.Item.Cells[0].ColumnSpan.ToString());
            }
        }
        protected void grdClaves_ItemCreated(object sender, DataGridItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Pager && e.Item.Cells.Count > 0)
            {
                e.Item.Cells[0].Attributes.Add("colspan", e.Item.Cells[0].ColumnSpan.ToString());
            }
        }

        /// <summary>
        /// Rebinding from the cached table after setting EditItemIndex renders the row with its
        /// edit template, including the complement text boxes the update handler looks for.
        /// </summary>
        protected void grdIdentificadores_EditCommand(object source, DataGridCommandEventArgs e)
        {
            grdIdentificadores.EditItemIndex = e.Item.ItemIndex;
            DataView dv = new DataView((DataTable)ViewState["tblIdentificadores"]);

            grdIdentificadores.DataSource = dv;
            grdIdentificadores.DataBind();
        }

        protected void grdIdentificadores_CancelCommand(object sender, DataGridCommandEventArgs e)
        {
            grdIdentificadores.EditItemIndex = -1;
            DataView dv = new DataView((DataTable)ViewState["tblIdentificadores"]);
            grdIdentificadores.DataSource = dv;
            grdIdentificadores.DataBind();
        }

        /// <summary>
        /// Reads the key id from cell 0, the identifier id from cell 1 and the operation type from
        /// cell 7. It takes the three complements from the edit-row text boxes, saves them, then
        /// requeries and caches the identifiers. If either id fails to parse, nothing is saved.
        /// </summary>
        protected void grdIdentificadores_UpdateCommand(object source, DataGridCommandEventArgs e)
        {
            if (grdIdentificadores.EditItemIndex >= 0)
            {

                IdentificadoresXClavePedimentoBLL oBLL = new IdentificadoresXClavePedimentoBLL(SupplyTrackPage.getLoginInfo());
                SupplyTrack.Objects.IdentificadoresXClavePedimento objIden = new SupplyTrack.Objects.IdentificadoresXClavePedimento();

                //El IdCompania
                objIden.IdCompania = SupplyTrackPage.getLoginInfo().IdCompany;

                objIden.TipoOperacion = grdIdentificadores.Items[e.Item.ItemIndex].Cells[7].Text;

                int id;
                if (int.TryParse(grdIdentificadores.Items[e.Item.ItemIndex].Cells[0].Text, out id))
                {
                    objIden.IdClave = id;
                    int idIdentificador;
                    if (int.TryParse(grdIdentificadores.Items[e.Item.ItemIndex].Cells[1].Text, out idIdentificador))
                    {
                        objIden.IdIdentificador = idIdentificador;
                        TextBox txtComplemento1 = (TextBox)grdIdentificadores.Items[e.Item.ItemIndex].Cells[2].FindControl("txtComplemento1");
                        TextBox txtComplemento2 = (TextBox)grdIdentificadores.Items[e.Item.ItemIndex].Cells[3].FindControl("txtComplemento2");
                        TextBox txtComplemento3 = (TextBox)grdIdentificadores.Items[e.Item.ItemIndex].Cells[4].FindControl("txtComplemento3");

                        // A text box that is not found leaves that complement at the object's
                        // default value.
                        if (txtComplemento1 != null)
                        {
                            objIden.Complemento1 = txtComplemento1.Text.Trim();
                        }
                        if (txtComplemento2 != null)
                        {
                            objIden.Complemento2 = txtComplemento2.Text.Trim();
                        }
                        if (txtComplemento3 != null)
                        {
                            objIden.Complemento3 = txtComplemento3.Text.Trim();
                        }
                        oBLL.UpdateComplementosIdentificadoresXClavePedimento(objIden);
                        grdIdentificadores.EditItemIndex = -1;

                        DataTable dt = clsCatalogos.ConsultarIdentificadoresXClavePedimento(Tools.ApplicationSettings.ConnectionString, id, Session["culture"].ToString(), SupplyTrackPage.getLoginInfo().IdCompany).Tables[0];
                        grdIdentificadores.DataSource = dt;
                        grdIdentificadores.DataBind();

                        grdIdentificadores.Visible = dt.Rows.Count > 0;
                        ViewState["tblIdentificadores"] = dt;
                    }
                }
            }
            // Edit mode is cleared on every path, but only the successful path rebinds the grid.
            grdIdentificadores.EditItemIndex = -1;
        }

        /// <summary>
        /// Builds the same identifying object as the update handler from cells 0, 1 and 7, deletes
        /// the identifier, then requeries and caches the list. Nothing happens if either id fails
        /// to parse.
        /// </summary>
        protected void grdIdentificadores_DeleteCommand(object source, DataGridCommandEventArgs e)
        {
            if (e.Item.ItemIndex >= 0)
            {
                IdentificadoresXClavePedimentoBLL oBLL = new IdentificadoresXClavePedimentoBLL(SupplyTrackPage.getLoginInfo());
                SupplyTrack.Objects.IdentificadoresXClavePedimento objIden = new SupplyTrack.Objects.IdentificadoresXClavePedimento();

                //El IdCompania
                objIden.IdCompania = SupplyTrackPage.getLoginInfo().IdCompany;

                objIden.TipoOperacion = grdIdentificadores.Items[e.Item.ItemIndex].Cells[7].Text;

                int id;
                if (int.TryParse(grdIdentificadores.Items[e.Item.ItemIndex].Cells[0].Text, out id))
                {
                    objIden.IdClave = id;
                    int idIdentificador;
                    if (int.TryParse(grdIdentificadores.Items[e.Item.ItemIndex].Cells[1].Text, out idIdentificador))
                    {
                        objIden.IdIdentificador = idIdentificador;
                        oBLL.DeleteIdentificadoresXClavePedimento(objIden);
                        DataTable dt = clsCatalogos.ConsultarIdentificadoresXClavePedimento(Tools.ApplicationSettings.ConnectionString, id, Session["culture"].ToString(), SupplyTrackPage.getLoginInfo().IdCompany).Tables[0];
                        grdIdentificadores.DataSource = dt;
                        grdIdentificadores.DataBind();

                        grdIdentificadores.Visible = dt.Rows.Count > 0;

                        ViewState["tblIdentificadores"] = dt;
                    }
                }
            }
        }
        #endregion
    }
}
