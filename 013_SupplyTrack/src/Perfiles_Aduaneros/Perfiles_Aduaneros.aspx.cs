/*
 * Runs a customs-profile maintenance page where a user searches profiles by country, names and
 * descriptions, picks one from the results grid to edit it, and saves it along with removing its
 * linked customs keys. Page_Load sets the request culture and, on first load, checks roles,
 * localizes labels and fills the country and identifier lists. The results table is kept in
 * ViewState under "tblPerfiles" so that paging and sorting rebind without a new query. The hidden
 * field txtIdPerfil carries the loaded profile id between postbacks, and errors from the catalog
 * calls are shown through the custom validator cust.
 */
using System;
using System.Resources;
using System.Configuration;
using System.Globalization;
using System.Data;
using System.Threading;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.Exceptions;

namespace SupplyTrack.Formas
{
    public class PerfilesAduaneros : SupplyTrackPage
    {
        /// <summary>
        /// Built again in every Page_Load from the AppStrings setting, so handlers that run after
        /// Page_Load can read localized text.
        /// </summary>
        protected ResourceManager LocRM;
        protected HtmlGenericControl lblProceso;
        protected SupplyTrack.WEB.Sections.PageLayout pageContent;
        protected ScriptManager ScriptManager1;
        protected UpdatePanel udpPage;
        protected HtmlTableCell tdCeldaIzq;
        protected Button btnNuevo;
        protected Button btnClearFields;
        protected HtmlInputButton btnClose;
        protected DropDownList cboPais;
        protected CompareValidator compPais;
        /// <summary>
        /// Holds the id of the profile being edited. It is empty for a new profile, and
        /// btnAplicar_Click writes the saved id back into it.
        /// </summary>
        protected HtmlInputHidden txtIdPerfil;
        protected DropDownList cboIdentificador;
        protected CompareValidator compIdentificador;
        protected TextBox txtNombre;
        protected RequiredFieldValidator reqNombre;
        protected TextBox txtName;
        protected RequiredFieldValidator reqName;
        protected TextBox txtDescripcion;
        protected RequiredFieldValidator reqDescripcion;
        protected TextBox txtDescription;
        protected RequiredFieldValidator reqDescription;
        protected HtmlGenericControl ClavesHeader;
        /// <summary>
        /// Keys linked to the current profile. DataKeys holds each key's id, and column 2 holds the
        /// chkEliminar checkbox used to mark a key for deletion.
        /// </summary>
        protected DataGrid grdClaves;
        protected HtmlInputButton btnClaves;
        protected CheckBox chkActivo;
        protected ValidationSummary valError;
        /// <summary>
        /// Shows the messages of caught SupplyTrackValidationException errors in the validation
        /// summary by setting IsValid to false.
        /// </summary>
        protected CustomValidator cust;
        protected Button btnAplicar;
        protected Button btnBuscar;
        protected Button CargarClavesPedimento;
        protected Label lblResultado;
        protected HtmlGenericControl EncabezadoGrid;
        /// <summary>
        /// Results grid. Cells 1 and 3 hold the country and identifier ids, cells 5 to 8 hold the
        /// text fields, and cell 9 holds the active flag as "True" or "False". SelectedIndexChanged
        /// reads these positions and btnAplicar_Click writes them, so the column layout must stay
        /// the same for both.
        /// </summary>
        protected DataGrid grdPerfiles;
        protected HtmlTableCell tdCeldaDer;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Thread culture does not carry over between requests, so it is set from the
                // session each time. The specific culture controls formatting and the UI culture
                // controls which resource strings LocRM returns.
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(Session["culture"].ToString());
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(Session["culture"].ToString());
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

                if (!IsPostBack)
                {
                    ClavesHeader.Visible = EncabezadoGrid.Visible = false;
                    // Runs before any control setup, so a user who fails the first role check is
                    // redirected before the page is prepared.
                    Restricciones();
                    compPais.ToolTip = LocRM.GetString("reqRequerido1");
                    compIdentificador.ToolTip = LocRM.GetString("reqRequerido1");
                    reqNombre.ToolTip = LocRM.GetString("reqRequerido1");
                    reqName.ToolTip = LocRM.GetString("reqRequerido1");
                    reqDescripcion.ToolTip = LocRM.GetString("reqRequerido1");
                    reqDescription.ToolTip = LocRM.GetString("reqRequerido1");

                    //HEADERS
                    grdClaves.Columns[0].HeaderText = LocRM.GetString("Clave");
                    grdClaves.Columns[1].HeaderText = LocRM.GetString("Descripcion");
                    grdClaves.Columns[2].HeaderText = LocRM.GetString("Eliminar");
                    btnClaves.Visible = false;
                    chkActivo.Text = LocRM.GetString("Activo");
                    grdPerfiles.Columns[0].HeaderText = LocRM.GetString("Seleccionar");
                    grdPerfiles.Columns[2].HeaderText = LocRM.GetString("Pais");
                    grdPerfiles.Columns[4].HeaderText = LocRM.GetString("Clave");
                    grdPerfiles.Columns[5].HeaderText = LocRM.GetString("Nombre");
                    grdPerfiles.Columns[6].HeaderText = LocRM.GetString("Nombre");
                    grdPerfiles.Columns[7].HeaderText = LocRM.GetString("Descripcion");
                    grdPerfiles.Columns[8].HeaderText = LocRM.GetString("Descripcion");
                    btnAplicar.Text = LocRM.GetString("Aplicar");
                    btnBuscar.Text = LocRM.GetString("Buscar");

                    // CtlRetorno marks popup use: the side cells are hidden, a close button is
                    // shown, and btnAplicar_Click later reports back to the opener window through
                    // this query value.
                    if ((Request.QueryString["CtlRetorno"] != null))
                    {
                        pageContent.PopupMode = true;
                        btnClose.Visible = true;
                        tdCeldaDer.Visible = false;
                        tdCeldaIzq.Visible = false;

                        if ((Request.QueryString["NuevaClave"] != null))
                            lblResultado.Text = "<font size='3' color='#0000FF'><b>" + LocRM.GetString("BuscaRegistraPerfilAduanero") + "</b></font>";
                    }

                    //Mostrar la versión de acuerdo a la confguración regional
                    switch (Session["culture"].ToString())
                    {
                        // Only one column from each Spanish/English pair is shown, matching the
                        // session culture: es-MX shows columns 5 and 7, en-US shows 6 and 8. Any
                        // other culture keeps the visibility set in the markup.
                        case "es-MX":
                            grdPerfiles.Columns[5].Visible = true;
                            grdPerfiles.Columns[6].Visible = false;
                            grdPerfiles.Columns[7].Visible = true;
                            grdPerfiles.Columns[8].Visible = false;
                            break;
                        case "en-US":
                            grdPerfiles.Columns[5].Visible = false;
                            grdPerfiles.Columns[6].Visible = true;
                            grdPerfiles.Columns[7].Visible = false;
                            grdPerfiles.Columns[8].Visible = true;
                            break;
                    }

                    string strAppConn = SupplyTrack.Tools.ApplicationSettings.ConnectionString;
                    DataView dvPaises = clsCatalogos.ConsultaCatalogo(strAppConn, int.MinValue, 1, true, Session["Culture"].ToString()).Tables[0].DefaultView;
                    dvPaises.Sort = " nombre asc";
                    cboPais.DataValueField = "IdCatalogo";
                    cboPais.DataTextField = "Nombre";
                    cboPais.DataSource = dvPaises;
                    cboPais.DataBind();
                    // The placeholder is added after DataBind so it is not lost. Its value "-1"
                    // means no country: CargarIdentificadores clears the identifiers for it, and
                    // btnBuscar_Click treats it as no country criterion.
                    cboPais.Items.Add(new ListItem("(------)", "-1"));

                    //OBTENEMOS EL PAIS DE LA COMPAÑIA PARA CARGARLO POR DEFAULT
                    string idPaisCompania = clsEntidad.Consultar(strAppConn, int.Parse(Session["IdCompania"].ToString())).Tables[0].Rows[0]["IdPais"].ToString();
                    // The company's country is kept in ViewState so LimpiarControles can restore
                    // it as the default without running the query again.
                    this.ViewState.Add("IdPaisCompania", idPaisCompania);
                    cboPais.SelectedValue = this.ViewState["IdPaisCompania"].ToString();
                    CargarIdentificadores(int.Parse(cboPais.SelectedValue));

                    this.ViewState.Add("Orden", string.Empty);
                    // "Orden" starts empty and is replaced by SortCommand. "tblPerfiles" is filled
                    // by CargarGrid and later used by paging and sorting.
                    this.ViewState.Add("tblPerfiles", null);
                }
            }
            catch (SupplyTrackValidationException Ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(Ex.Message);
                cust.IsValid = false;
            }
        }
        protected override void OnInit(EventArgs e)
        {
            // Event delegates are not kept across requests, so handlers are wired on every request
            // before the base Init runs.
            InitializeComponent();
            base.OnInit(e);
        }
        private void InitializeComponent()
        {
            this.btnClearFields.Click += new System.EventHandler(this.btnClearFields_Click);
            this.grdPerfiles.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.grdPerfiles_PageIndexChanged);
            this.grdPerfiles.SortCommand += new System.Web.UI.WebControls.DataGridSortCommandEventHandler(this.grdPerfiles_SortCommand);
            this.grdPerfiles.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.grdPerfiles_ItemDataBound);
            this.grdPerfiles.PreRender += new System.EventHandler(this.grdPerfiles_PreRender);
            this.grdClaves.PreRender += new System.EventHandler(this.grdClaves_PreRender);
            this.CargarClavesPedimento.Click += new System.EventHandler(this.CargarClavesPedimento_Click);

        }

        private void CargarClavesPedimento_Click(object sender, System.EventArgs e)
        {
            LoadClavesPedimento(int.Parse(txtIdPerfil.Value));
        }

        /// <summary>
        /// The header block and its startup script appear only when there are keys to show.
        /// Registering the script through the UpdatePanel lets it run after partial postbacks as
        /// well.
        /// </summary>
        private void grdClaves_PreRender(object sender, System.EventArgs e)
        {
            if (grdClaves.Items.Count > 0)
            {
                ClavesHeader.Visible = true;
                System.Web.UI.ScriptManager.RegisterStartupScript(udpPage, GetType(), "header2", "Formato2();", true);
            }
            else ClavesHeader.Visible = false;
        }
        /// <summary>
        /// Works the same way for the results grid. The key "header" differs from "header2", so
        /// both scripts can be registered in the same request.
        /// </summary>
        private void grdPerfiles_PreRender(object sender, System.EventArgs e)
        {
            if (grdPerfiles.Items.Count > 0)
            {
                EncabezadoGrid.Visible = true;
                System.Web.UI.ScriptManager.RegisterStartupScript(udpPage, GetType(), "header", "Formato();", true);
            }
            else EncabezadoGrid.Visible = false;
        }
        /// <summary>
        /// Rebinds the identifier list for a country, or empties it for "-1", then always appends
        /// the "-1" placeholder and selects it. Any earlier identifier choice is therefore lost, so
        /// callers must set the identifier only after this call.
        /// </summary>
        private void CargarIdentificadores(int idPais)
        {
            try
            {
                if (idPais == -1)
                {
                    cboIdentificador.Items.Clear();
                }
                else
                {
                    DataView dvIdentifica = clsCatalogos.ConsultarIdentificadores(SupplyTrack.Tools.ApplicationSettings.ConnectionString, idPais, "A", true, Session["Culture"].ToString()).Tables[0].DefaultView;
                    dvIdentifica.Sort = " clave asc";
                    cboIdentificador.DataValueField = "IdIdentificador";
                    cboIdentificador.DataTextField = "Identificador";
                    cboIdentificador.DataSource = dvIdentifica;
                    cboIdentificador.DataBind();
                }
                cboIdentificador.Items.Add(new ListItem("(------)", "-1"));
                cboIdentificador.SelectedValue = "-1";
            }
            catch (SupplyTrackValidationException Ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(Ex.Message);
                cust.IsValid = false;
            }
        }
        /// <summary>
        /// Clears the form and also empties the results grid, whereas btnClearFields only clears
        /// the form.
        /// </summary>
        protected void btnNuevo_Click(object sender, System.EventArgs e)
        {
            LimpiarControles();
            Nuevo();
        }
        private void btnClearFields_Click(object sender, System.EventArgs e)
        {
            LimpiarControles();
        }
        private void Nuevo()
        {
            lblResultado.Text = string.Empty;
            EncabezadoGrid.Visible = false;
            grdPerfiles.DataSource = null;
            grdPerfiles.DataBind();
        }
        /// <summary>
        /// Resets the form to a new-profile state: no id, the company's country with its
        /// identifiers reloaded, blank texts, no keys, active checked and no selected result row.
        /// The result message is cleared only when the results grid is hidden, so a shown row count
        /// stays next to its grid.
        /// </summary>
        private void LimpiarControles()
        {
            txtIdPerfil.Value = string.Empty;
            cboPais.SelectedValue = this.ViewState["IdPaisCompania"].ToString();
            CargarIdentificadores(int.Parse(cboPais.SelectedValue));
            txtNombre.Text = string.Empty;
            txtName.Text = string.Empty;
            txtDescripcion.Text = string.Empty;
            txtDescription.Text = string.Empty;
            ClavesHeader.Visible = false;
            grdClaves.DataSource = null;
            grdClaves.DataBind();
            btnClaves.Visible = false;
            chkActivo.Checked = true;
            grdPerfiles.SelectedIndex = -1;

            if (!grdPerfiles.Visible) lblResultado.Text = string.Empty;
        }
        protected void btnAplicar_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Stops if any validator failed, including the required-field and compare
                // validators on the country and identifier lists.
                if (!Page.IsValid) return;
                string strConn = SupplyTrack.Tools.ApplicationSettings.ConnectionString;
                int idPerfil = int.MinValue;
                // With no profile loaded, int.MinValue is sent as the id. The id that comes back
                // is stored in the hidden field, so later saves and key deletions use the same
                // record.
                if (txtIdPerfil.Value != string.Empty) idPerfil = int.Parse(txtIdPerfil.Value);
                idPerfil = clsCatalogos.AplicarPerfilesAduaneros(strConn, idPerfil, int.Parse(cboPais.SelectedValue), int.Parse(cboIdentificador.SelectedValue), txtNombre.Text.Trim(), txtName.Text.Trim(), txtDescripcion.Text.Trim(), txtDescription.Text.Trim(), chkActivo.Checked);
                txtIdPerfil.Value = idPerfil.ToString();

                //Eliminar las claves de pedimento marcadas para eliminar
                string claves = string.Empty;
                // Builds a comma-separated list of the ids of marked keys. For example, marking
                // rows whose DataKeys are 12 and 15 gives "12,15,", and the next step trims it to
                // "12,15".
                foreach (System.Web.UI.WebControls.DataGridItem drItem in grdClaves.Items)
                {
                    System.Web.UI.WebControls.CheckBox chkEliminar = (System.Web.UI.WebControls.CheckBox)drItem.Cells[2].FindControl("chkEliminar");
                    if (chkEliminar != null && chkEliminar.Checked) claves = claves + grdClaves.DataKeys[drItem.ItemIndex].ToString() + ",";
                }

                if (claves.Length > 0) claves = claves.Substring(0, claves.Length - 1);
                if (claves.Length > 0)
                {
                    // The deletion runs after the save and uses the returned id, so it also works
                    // for a profile created in this same click. The keys grid is reloaded
                    // afterwards to show the remaining keys.
                    clsCatalogos.EliminarClavesPedimentoXPerfilAduanero(strConn, idPerfil, claves);
                    LoadClavesPedimento(idPerfil);
                }

                // If no row is selected, the grid is reloaded using the form values as search
                // criteria. Otherwise the selected row is updated in place with no query,
                // HTML-encoding its texts so SelectedIndexChanged can decode them again.
                if (grdPerfiles.SelectedIndex == -1)
                {
                    CargarGrid();
                }
                else
                {
                    //CARGAR EL REGISTRO MODIFICADO EN EL GRID
                    grdPerfiles.SelectedItem.Cells[1].Text = cboPais.SelectedValue;
                    grdPerfiles.SelectedItem.Cells[2].Text = System.Web.HttpUtility.HtmlEncode(cboPais.SelectedItem.Text);
                    grdPerfiles.SelectedItem.Cells[3].Text = cboIdentificador.SelectedValue;
                    grdPerfiles.SelectedItem.Cells[4].Text = System.Web.HttpUtility.HtmlEncode(cboIdentificador.SelectedItem.Text);
                    grdPerfiles.SelectedItem.Cells[5].Text = System.Web.HttpUtility.HtmlEncode(txtNombre.Text);
                    grdPerfiles.SelectedItem.Cells[6].Text = System.Web.HttpUtility.HtmlEncode(txtName.Text);
                    grdPerfiles.SelectedItem.Cells[7].Text = System.Web.HttpUtility.HtmlEncode(txtDescripcion.Text);
                    grdPerfiles.SelectedItem.Cells[8].Text = System.Web.HttpUtility.HtmlEncode(txtDescription.Text);
                    grdPerfiles.SelectedItem.Cells[9].Text = chkActivo.Checked.ToString();
                }
                lblResultado.Text = string.Empty;
                btnClaves.Visible = true;

                // In popup mode, a script sets the opener's form element named by CtlRetorno to
                // '1', submits the opener's form, calls its reloadCmbClavesPedimento function and
                // closes the popup. JavaScriptStringEncode escapes that name for use inside the
                // quoted script string.
                if ((Request.QueryString["CtlRetorno"] != null))
                    System.Web.UI.ScriptManager.RegisterStartupScript(udpPage, GetType(), "me", "thisForm = window.opener.document.forms[0].elements['" + System.Web.HttpUtility.JavaScriptStringEncode(Request.QueryString["CtlRetorno"].ToString().Trim()) + "'].value='1';thisForm = window.opener.document.forms[0].submit(); window.opener.reloadCmbClavesPedimento(); window.close();", true);

            }
            catch (SupplyTrackValidationException Ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(Ex.Message);
                cust.IsValid = false;
            }
        }
        /// <summary>
        /// Queries profiles using the current form values, including the active checkbox, and
        /// stores the table in ViewState for paging and sorting. It shows either the no-results
        /// text or the row count, and hides the keys grid when nothing is found.
        /// </summary>
        private void CargarGrid()
        {
            try
            {
                DataTable dtbl = clsCatalogos.ConsultarPerfilesAduaneros(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(cboPais.SelectedValue), txtNombre.Text.Trim(), txtName.Text.Trim(), txtDescripcion.Text.Trim(), txtDescription.Text.Trim(), chkActivo.Checked, Session["Culture"].ToString()).Tables[0];
                this.ViewState["tblPerfiles"] = dtbl;

                if (dtbl.Rows.Count == 0)
                {
                    lblResultado.Text = LocRM.GetString("BusquedaNula");
                    grdClaves.Visible = false;
                }
                else
                {
                    lblResultado.Text = LocRM.GetString("RegistrosEncontrados") + ": " + dtbl.Rows.Count.ToString();
                    grdClaves.Visible = true;
                }
                grdPerfiles.DataSource = dtbl;
                grdPerfiles.DataBind();
            }
            catch (SupplyTrackValidationException Ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(Ex.Message);
                cust.IsValid = false;
            }
        }
        protected void btnBuscar_Click(object sender, System.EventArgs e)
        {
            try
            {
                // A search needs at least one criterion: a country other than "-1" or a non-blank
                // text field. The active checkbox alone does not count, although CargarGrid still
                // passes it to the query.
                if (cboPais.SelectedValue == "-1" && txtNombre.Text.Trim() == string.Empty && txtName.Text.Trim() == string.Empty && txtDescripcion.Text.Trim() == string.Empty && txtDescription.Text.Trim() == string.Empty)
                {
                    lblResultado.Text = LocRM.GetString("CriteriosRequeridos");
                }
                else
                {
                    // Goes back to the first page and clears the selection, because the new
                    // results may have fewer pages and different rows.
                    grdPerfiles.CurrentPageIndex = 0;
                    grdPerfiles.SelectedIndex = -1;
                    CargarGrid();
                }
            }
            catch (SupplyTrackValidationException Ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(Ex.Message);
                cust.IsValid = false;
            }
        }
        protected void grdPerfiles_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The profile id comes from DataKeys. Country and identifier ids come from the
                // hidden cells 1 and 3, and a value missing from its list falls back to the "-1"
                // placeholder.
                int idPerfil = int.Parse(grdPerfiles.DataKeys[grdPerfiles.SelectedIndex].ToString());
                txtIdPerfil.Value = idPerfil.ToString();

                if (cboPais.Items.FindByValue(grdPerfiles.SelectedItem.Cells[1].Text) == null) cboPais.SelectedValue = "-1";
                else cboPais.SelectedValue = grdPerfiles.SelectedItem.Cells[1].Text;
                // Must come between setting the country and setting the identifier, because
                // rebinding the identifiers resets the selection to "-1".
                CargarIdentificadores(int.Parse(cboPais.SelectedValue));

                if (cboIdentificador.Items.FindByValue(grdPerfiles.SelectedItem.Cells[3].Text) == null) cboIdentificador.SelectedValue = "-1";
                else cboIdentificador.SelectedValue = grdPerfiles.SelectedItem.Cells[3].Text;

                // HtmlDecode undoes the HtmlEncode applied when cells are written, so text such as
                // "A&B" comes back as typed and not as "A&amp;B".
                txtNombre.Text = System.Web.HttpUtility.HtmlDecode(grdPerfiles.SelectedItem.Cells[5].Text);
                txtName.Text = System.Web.HttpUtility.HtmlDecode(grdPerfiles.SelectedItem.Cells[6].Text);
                txtDescripcion.Text = System.Web.HttpUtility.HtmlDecode(grdPerfiles.SelectedItem.Cells[7].Text);
                txtDescription.Text = System.Web.HttpUtility.HtmlDecode(grdPerfiles.SelectedItem.Cells[8].Text);
                // bool.Parse expects the "True" or "False" written by bool.ToString in
                // btnAplicar_Click or bound from the table.
                chkActivo.Checked = bool.Parse(grdPerfiles.SelectedItem.Cells[9].Text);
                LoadClavesPedimento(idPerfil);
                btnClaves.Visible = true;
            }
            catch (SupplyTrackValidationException Ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(Ex.Message);
                cust.IsValid = false;
            }
        }
        /// <summary>
        /// Loads the keys of a profile into grdClaves and hides the grid when there are none.
        /// grdClaves_PreRender then shows or hides the header to match.
        /// </summary>
        private void LoadClavesPedimento(int idPerfil)
        {
            try
            {
                DataTable dtbl = clsCatalogos.ConsultarClavesPedimentoXPerfilAduanero(SupplyTrack.Tools.ApplicationSettings.ConnectionString, idPerfil, Session["culture"].ToString()).Tables[0];
                grdClaves.DataSource = dtbl;
                grdClaves.DataBind();
                grdClaves.Visible = (dtbl.Rows.Count > 0);
            }
            catch (SupplyTrackValidationException Ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(Ex.Message);
                cust.IsValid = false;
            }
        }
        /// <summary>
        /// Rebinds from the cached table with the stored sort, with no database call.
        /// LimpiarControles clears the selection first so the selected index does not point to a
        /// different row on the new page.
        /// </summary>
        private void grdPerfiles_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
            LimpiarControles();
            grdPerfiles.CurrentPageIndex = e.NewPageIndex;
            DataView dvLista = new DataView((DataTable)this.ViewState["tblPerfiles"]);
            dvLista.Sort = this.ViewState["Orden"].ToString();
            grdPerfiles.DataSource = dvLista;
            grdPerfiles.DataBind();
        }
        /// <summary>
        /// Stores the sort expression so later paging keeps the same order. The current page index
        /// is left unchanged.
        /// </summary>
        private void grdPerfiles_SortCommand(object source, System.Web.UI.WebControls.DataGridSortCommandEventArgs e)
        {
            LimpiarControles();
            DataView dvLista = new DataView((DataTable)this.ViewState["tblPerfiles"]);
            dvLista.Sort = e.SortExpression;
            this.ViewState["Orden"] = e.SortExpression;
            grdPerfiles.DataSource = dvLista;
            grdPerfiles.DataBind();
        }
        private void grdPerfiles_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
        {
            // Changes the select link text only on data rows, because header, footer and pager
            // rows have no LinkButton in cell 0. The null check skips the relabel if LocRM has not
            // been created.
            if (e.Item.ItemType == System.Web.UI.WebControls.ListItemType.Item || e.Item.ItemType == System.Web.UI.WebControls.ListItemType.AlternatingItem || e.Item.ItemType == System.Web.UI.WebControls.ListItemType.SelectedItem)
            {
                System.Web.UI.WebControls.LinkButton lnkborrar = (System.Web.UI.WebControls.LinkButton)e.Item.Cells[0].Controls[0];
                if (LocRM != null) lnkborrar.Text = LocRM.GetString("Seleccionar");
            }
        }
        /// <summary>
        /// Choosing another country resets the identifier list to that country's identifiers, with
        /// the placeholder selected.
        /// </summary>
        protected void cboPais_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            CargarIdentificadores(int.Parse(cboPais.SelectedValue));
        }
        private void Restricciones()
        {
            // Response.Redirect(string) ends the response, so a user without the first role never
            // gets the rest of the page. The other two checks only disable the save and search
            // buttons.
            if (!new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("843"))
                Response.Redirect("noacceso.aspx");

            if (!new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("854"))
                btnAplicar.Enabled = false;

            if (!new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("855"))
                btnBuscar.Enabled = false;
        }
    }
}
