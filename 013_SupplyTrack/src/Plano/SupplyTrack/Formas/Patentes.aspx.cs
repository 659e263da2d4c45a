/*
 * Code-behind for a page that lists, filters, selects and deletes the patents of one entity, whose
 * id arrives in the IdEntidad query string. On first load Page_Load localizes the grid and
 * buttons, reads the entity's name, country and type letter, fills the type list for that letter,
 * applies role checks and fills the country list, then either searches by a Numero query value or
 * loads the grid. CargarGrid queries with the current filter controls and caches the table in
 * ViewState as dtPatentes, and paging and sorting rebind from that cache with the sort kept as
 * Orden, so a grid load must come before either. Selecting a row copies its cells back into the
 * same fields that CargarGrid later reads as search criteria.
 */
using System;
using System.Data;
using System.Configuration;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using System.Resources;

namespace SupplyTrack.Formas
{
    /// <summary>
    /// Clase para el manejo de Patentes.
    /// </summary>
    public partial class Patentes : SupplyTrackPage
    {
        /// <summary>
        /// Resource lookup for localized labels, rebuilt on every request in Page_Load; CargarGrid
        /// also reads it, so it has to be set before any grid load.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;

        /// <summary>
        /// Funcion para el Evento Load de la pagina.
        /// </summary>
        /// <param name="sender">Objeto que genera el evento.</param>
        /// <param name="e">Argumentos del Evento Load.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The culture is taken from the session on every request, before any resource lookup,
            // so labels and formatting follow the user's language on postbacks too.
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)Session["culture"]);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)Session["culture"]);
            LocRM = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
            try
            {
                DataView dvCboPais;
                string ConnStr = SupplyTrack.Tools.ApplicationSettings.ConnectionString;
                if (!IsPostBack)
                {
                    // Column positions are fixed by the grid markup; the headers of columns 0, 5
                    // and 6 are not set here.
                    grdPatentes.Columns[1].HeaderText = LocRM.GetString("Pais");
                    grdPatentes.Columns[2].HeaderText = LocRM.GetString("Numero");
                    grdPatentes.Columns[3].HeaderText = LocRM.GetString("Nombre");
                    grdPatentes.Columns[4].HeaderText = LocRM.GetString("Tipo");
                    grdPatentes.Columns[7].HeaderText = LocRM.GetString("RFC");
                    grdPatentes.Columns[8].HeaderText = LocRM.GetString("CURP");
                    grdPatentes.Columns[9].HeaderText = LocRM.GetString("Eliminar");
                    btnDeletePat.Text = Resources.SupplyTrack.Delete;
                    btnBuscar.Text = LocRM.GetString("Buscar");
                    btnPatentes.Text = LocRM.GetString("Agregar");            

                    // Only the first row of the entity query is used, and a missing or non-numeric
                    // IdEntidad makes this line throw an exception that is not a validation
                    // exception, so the catch below does not handle it.
                    DataRow row = clsEntidad.Consultar(SupplyTrack.Tools.ApplicationSettings.ConnectionString, Int32.Parse(Request.QueryString["IdEntidad"].ToString())).Tables[0].Rows[0];
                    lblEntidad.Text = row["RazonSocial"].ToString();
                    // The entity's country is kept in ViewState so LimpiarControles can reset the
                    // country filter to it on later postbacks.
                    ViewState.Add("IdPaisEntidad", row["IdPais"].ToString());
                    txtIdEntidad.Value = Request.QueryString["IdEntidad"].ToString();

                    // Builds a filter for active patent types in the user's culture; the entity's
                    // type letter turns on one flag, so for example an entity of type P asks only
                    // for supplier types, while a letter outside the switch, such as M, sets no
                    // flag.
                    PatenteType tipo = new PatenteType();
                    PatenteTypeBLL bll = new PatenteTypeBLL(SupplyTrackPage.getLoginInfo());
                    tipo.Culture = SupplyTrackPage.getLoginInfo().Culture;
                    tipo.Active = true;
                    switch (row["Tipo"].ToString())
                    {
                        case "A":
                            tipo.CustomBroker = true;
                            break;
                        case "L":
                            tipo.Customer = true;
                            break;
                        case "C":
                            tipo.Company = true;
                            break;
                        case "P":
                            tipo.Supplier = true;
                            break;
                        case "T":
                            tipo.Carrier = true;
                            break;
                    }
                    IList<PatenteType> tipos = bll.Select(tipo);
                    // With no matching type the list is not bound, and only the placeholder
                    // inserted next is added.
                    if (tipos.Count > 0)
                    {
                        cboTipo.DataSource = tipos;
                        cboTipo.DataValueField = "Code";
                        cboTipo.DataTextField = "Description";
                        cboTipo.DataBind();
                    }

                    // The placeholder with value -1 goes first and is selected, so the first grid
                    // load passes -1 as the type.
                    cboTipo.Items.Insert(0, new System.Web.UI.WebControls.ListItem("(------)", "-1"));
                    cboTipo.SelectedIndex = 0;
                    // Each entity type letter is checked against two role codes: without the
                    // first, adding and deleting are blocked, and without the second the user is
                    // sent to noacceso.aspx. A letter outside these six cases gets no check, and
                    // for type T the add button is hidden rather than disabled.
                    switch (row["Tipo"].ToString())
                    {
                        case "C":
                            if (!(new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("908")))
                            {
                                this.btnPatentes.Enabled = false;
                                this.btnDeletePat.Enabled = false;
                            }
                            // Response.Redirect with only a URL ends the current response, so the
                            // remaining load steps do not run for a user without this role.
                            if (!(new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("909"))) Response.Redirect("noacceso.aspx?OcultarMenu=1");
                            break;
                        case "P":
                            if (!(new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("910")))
                            {
                                this.btnPatentes.Enabled = false;
                                this.btnDeletePat.Enabled = false;
                            }
                            if (!(new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("911"))) Response.Redirect("noacceso.aspx?OcultarMenu=1");
                            break;
                        case "L":
                            if (!(new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("912")))
                            {
                                this.btnPatentes.Enabled = false;
                                this.btnDeletePat.Enabled = false;
                            }
                            if (!(new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("914"))) Response.Redirect("noacceso.aspx?OcultarMenu=1");
                            break;
                        case "A":
                            if (!(new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("915")))
                            {
                                this.btnPatentes.Enabled = false;
                                this.btnDeletePat.Enabled = false;
                            }
                            if (!(new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("916"))) Response.Redirect("noacceso.aspx?OcultarMenu=1");
                            break;
                        case "M":
                            if (!(new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("917")))
                            {
                                this.btnPatentes.Enabled = false;
                                this.btnDeletePat.Enabled = false;
                            }
                            if (!(new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("918"))) Response.Redirect("noacceso.aspx?OcultarMenu=1");
                            break;
                        case "T":
                            if (!(new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("919")))
                            {
                                this.btnPatentes.Visible = false;
                                this.btnDeletePat.Enabled = false;
                            }
                            if (!(new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("920"))) Response.Redirect("noacceso.aspx?OcultarMenu=1");
                            break;
                    }

                    // Fills the country list from the catalog sorted by name; CargarCombo leaves
                    // the -1 placeholder selected.
                    dvCboPais = clsCatalogos.ConsultaCatalogo(ConnStr, Int32.MinValue, 1, true, Session["culture"].ToString()).Tables[0].DefaultView;
                    CargarCombo(cboPais, dvCboPais, "Nombre asc", "IdCatalogo", "Nombre", row["IdPais"].ToString());

                    // Resets the stored sort and cached table for a fresh page.
                    ViewState.Add("Orden", string.Empty);
                    ViewState.Add("dtPatentes", null);
                    lblResultado.Text = string.Empty;

                    // A Numero query value runs a search on that number and, if rows come back,
                    // selects the first one as if it had been clicked, filling the edit fields.
                    if (Request.QueryString["Numero"] != null)
                    {
                        txtNumero.Text = Request.QueryString["Numero"].ToString().Trim();
                        Buscar();
                        if (grdPatentes.Items.Count > 0)
                        {
                            grdPatentes.SelectedIndex = 0;
                            Seleccionar();
                        }
                    }
                    else
                    {
                        CargarGrid();
                    }
                }

                // A postback whose event source is CargarPatentes reloads the grid;
                // NCargarPatentes also shows the repeated-number message, with #NUMBER# replaced
                // by the posted event argument. Both run on every request, after the first-load
                // setup.
                if(this.Request.Params[postEventSourceID] == "CargarPatentes")
                {
                    CargarGrid();
                }
                else if (this.Request.Params[postEventSourceID] == "NCargarPatentes")
                {
                    lblMensaje.Text = Resources.SupplyTrack.RepeatedPatentNumberBrocker.Replace("#NUMBER#", this.Request.Params[postEventArgumentID]);
                    lblMensaje.ForeColor = System.Drawing.Color.Red;
                    lblMensaje.Visible = true;
                    CargarGrid();
                }

                // A non-empty txtIdCatalogo rebuilds the country list and selects that id only if
                // it is in the list, then the field is cleared so the rebuild happens once per
                // value.
                if (txtIdCatalogo.Value != string.Empty)
                {
                    dvCboPais = clsCatalogos.ConsultaCatalogo(ConnStr, Int32.MinValue, 1, true, Session["culture"].ToString()).Tables[0].DefaultView;
                    CargarCombo(cboPais, dvCboPais, "Nombre asc", "IdCatalogo", "Nombre", "-1");

                    if (cboPais.Items.FindByValue(txtIdCatalogo.Value) != null)
                        cboPais.SelectedValue = txtIdCatalogo.Value;

                    txtIdCatalogo.Value = string.Empty;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }
        
        /// <summary>
        /// InitializeComponent wires the paging, sorting and item-bound handlers before the base
        /// init runs.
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
            this.grdPatentes.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.grdPatentes_PageIndexChanged);
            this.grdPatentes.SortCommand += new System.Web.UI.WebControls.DataGridSortCommandEventHandler(this.grdPatentes_SortCommand);
            this.grdPatentes.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.grdPatentes_ItemDataBound);
        }

        #region Funciones
        /// <summary>
        /// Funcion para cargar un DropDownList con informacion de Catalogos.
        /// </summary>
        /// <param name="cbo">DropDownList a procesar.</param>
        /// <param name="dv">DataView a cargar.</param>
        /// <param name="strSort">String del tipo de Ordenacion del DropDownList.</param>
        /// <param name="strValue">String del campo que contendra el valor del DropDownList.</param>
        /// <param name="strText">String del campo que contendra el texto del DropDownList.</param>
        /// <param name="strSelectedValue">String del campo clave para seleccionar el DropDownList.</param>
        private void CargarCombo(DropDownList cbo, DataView dv, string strSort, string strValue, string strText, string strSelectedValue)
        {
            try
            {
                // The placeholder is appended after the bound rows, so it sits last here, unlike
                // the type list where it is inserted first; setting SelectedValue to -1 then
                // always finds an item.
                dv.Sort = strSort;
                cbo.DataValueField = strValue;
                cbo.DataTextField = strText;
                cbo.DataSource = dv;
                cbo.DataBind();
                cbo.Items.Add(new System.Web.UI.WebControls.ListItem("(------)", "-1"));
                cbo.SelectedValue = "-1";
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }
        /// <summary>
        /// Funcion para Limpiar un DropDownList.
        /// </summary>
        /// <param name="cbo">DropDownList a procesar.</param>
        private void LimpiarCombo(DropDownList cbo)
        {
            try
            {
                // Leaves the list with only the -1 placeholder, selected.
                cbo.Items.Clear();
                cbo.Items.Add(new System.Web.UI.WebControls.ListItem("(------)", "-1"));
                cbo.SelectedValue = "-1";
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }


        #endregion
        #region Grids y Botones
        /// <summary>
        /// Funcion para el Evento SelectedIndexChanged de la grilla de Patentes.
        /// </summary>
        /// <param name="sender">Objeto que lanza el evento.</param>
        /// <param name="e">Argumentos del evento.</param>
        protected void grdPatentes_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Seleccionar();
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Funcion para desplegar la seleccion del registro de la Grid.
        /// </summary>
        private void Seleccionar()
        {
            // DataKeys gives the patent id and fixed cell positions give number, name, type code,
            // RFC, CURP and country, so a change in grid column order must be mirrored here.
            txtIdPatente.Value = grdPatentes.DataKeys[grdPatentes.SelectedIndex].ToString();
            txtNumero.Text = grdPatentes.SelectedItem.Cells[3].Text;
            txtNombre.Text = grdPatentes.SelectedItem.Cells[4].Text;
            cboTipo.SelectedValue = grdPatentes.SelectedItem.Cells[5].Text;
            // DataGrid renders an empty cell as &nbsp;, which is turned back into an empty text
            // box rather than copied as text.
            if (grdPatentes.SelectedItem.Cells[8].Text == "&nbsp;")
                txtRFC.Text = string.Empty;
            else
                txtRFC.Text = grdPatentes.SelectedItem.Cells[8].Text;
            if (grdPatentes.SelectedItem.Cells[9].Text == "&nbsp;")
                txtCURP.Text = string.Empty;
            else
                txtCURP.Text = grdPatentes.SelectedItem.Cells[9].Text;
            
            // The country is looked up with FindByValue first, falling back to the -1 placeholder
            // when the row's country is not in the list.
            if (cboPais.Items.FindByValue(grdPatentes.SelectedItem.Cells[1].Text) == null)
                cboPais.SelectedValue = "-1";
            else
                cboPais.SelectedValue = grdPatentes.SelectedItem.Cells[1].Text;
            // Shows and sets the send-to-broker checkbox for the selected patent.
            ConfiguracionChbSTCB(Int32.Parse(txtIdPatente.Value));
        }
        /// <summary>
        /// Evento para el manejo del PageIndexChanged de la Grid de Patentes.
        /// </summary>
        /// <param name="source">Objeto que manda a llamar el evento.</param>
        /// <param name="e">Argumentos del evento DataGridPageChangedEventArgs.</param>
        private void grdPatentes_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
        {
            // The form and selection are cleared first because the selected index refers to a row
            // of the old page; the grid is then rebound from the cached table with the stored
            // sort, without a new query.
            LimpiarControles();
            grdPatentes.CurrentPageIndex = e.NewPageIndex;

            DataView vw = new DataView((DataTable)ViewState["dtPatentes"]);
            vw.Sort = ViewState["Orden"].ToString();
            grdPatentes.DataSource = vw;
            grdPatentes.DataBind();
        }
        /// <summary>
        /// Evento para el manejo del SortCommand de la Grid de Patentes.
        /// </summary>
        /// <param name="source">Objeto que manda a llamar el evento.</param>
        /// <param name="e">Argumentos del evento DataGridSortCommandEventArgs.</param>
        private void grdPatentes_SortCommand(object source, DataGridSortCommandEventArgs e)
        {
            // The selection is cleared before re-sorting since the row order changes; the
            // expression is stored in Orden so later page changes keep this order, and the current
            // page index is left as it is.
            LimpiarControles();

            DataView vw = new DataView((DataTable)ViewState["dtPatentes"]);
            vw.Sort = e.SortExpression;
            ViewState["Orden"] = e.SortExpression;
            grdPatentes.DataSource = vw;
            grdPatentes.DataBind();
        }

        /// <summary>
        /// Funcion para Limpiar los controles.
        /// </summary>
        private void LimpiarControles()
        {
            // Resets the fields to defaults: country to the entity's own, Activo checked, no
            // selected row and no patent id.
            txtNumero.Text = string.Empty;
            txtNombre.Text = string.Empty;
            txtRFC.Text = string.Empty;
            txtCURP.Text = string.Empty;
            cboPais.SelectedValue = ViewState["IdPaisEntidad"].ToString();
            chkActivo.Checked = true;
            grdPatentes.SelectedIndex = -1;
            txtIdPatente.Value = string.Empty;
            // The result text is cleared only while the grid table is hidden, so the row count
            // stays on screen when rows are shown.
            if (!tblPatentes.Visible)
                lblResultado.Text = string.Empty;
            lblMensaje.Visible = false;
        }
        /// <summary>
        /// Evento para el manejo de la eliminacion de registros.
        /// </summary>
        /// <param name="sender">Objeto que manda a llamar el evento.</param>
        /// <param name="e">Argumentos del evento EventArgs.</param>
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            // One PatentXEntity object is reused for every checked row, with only IdPatent
            // changing. Rows for which PXEIsLinked returns true are not deleted and the
            // cannot-delete message is shown; the others are deleted one by one, and the grid is
            // reloaded once at the end with the current filters.
            PatentXEntityBLL pxeBLL = new PatentXEntityBLL(SupplyTrackPage.getLoginInfo());
            PatentXEntity pxe = new PatentXEntity();
            string SD = string.Empty;
            foreach (DataGridItem item in grdPatentes.Items)
            {
                // The checkbox is found by its id chkEliminar, and rows without it are skipped.
                CheckBox Eliminar = (CheckBox)item.Cells[8].FindControl("chkEliminar");
                if (Eliminar != null)
                    if (Eliminar.Checked)
                    {
                        pxe.IdPatent = Int32.Parse(grdPatentes.DataKeys[item.ItemIndex].ToString());
                        if (pxeBLL.PXEIsLinked(pxe.IdPatent))
                        {
                            lblMensaje.Text = Resources.SupplyTrack.CannotDeletePatent;
                            lblMensaje.ForeColor = System.Drawing.Color.Red;
                            lblMensaje.Visible = true;
                        }
                        else
                        {
                            pxeBLL.DeletePatenteEntidad(pxe);
                        }
                    }
            }
            CargarGrid();
        }
        /// <summary>
        /// Evento para el manejo del Boton de Buscar.
        /// </summary>
        /// <param name="sender">Objeto que manda a llamar el evento.</param>
        /// <param name="e">Argumentos del evento EventArgs.</param>
        protected void btnBuscar_Click(object sender, EventArgs e)
        {
            try
            {
                Buscar();
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
            // The message label is hidden after the search even when the search raised a
            // validation error.
            lblMensaje.Visible = false;
        }
        private void Buscar()
        {
            // Going back to page 0 and dropping the selection comes before the reload, because a
            // page index beyond the new result's page count would make the DataGrid fail on
            // binding.
            grdPatentes.CurrentPageIndex = 0;
            grdPatentes.SelectedIndex = -1;
            CargarGrid();
        }
        #endregion
        #region Funciones Grid
        /// <summary>
        /// Funcion para cargar la Grid de Patentes.
        /// </summary>
        private void CargarGrid()
        {
            try
            {
                // Every filter control goes in as a criterion, with text trimmed; the country
                // value is parsed as an int, so the placeholder goes through as -1. The table is
                // cached in ViewState so paging and sorting can rebind without querying again.
                DataTable dt = clsEntidad.ConsultarPatentesXEntidad(SupplyTrack.Tools.ApplicationSettings.ConnectionString, Int32.Parse(Request.QueryString["IdEntidad"].ToString()), txtNumero.Text.Trim(), txtNombre.Text.Trim(), cboTipo.SelectedValue, Int32.Parse(cboPais.SelectedValue), chkActivo.Checked, Session["culture"].ToString(), txtRFC.Text.Trim(), txtCURP.Text.Trim()).Tables[0];
                ViewState["dtPatentes"] = dt;

                // With no rows the grid table and delete button are hidden and the empty-search
                // text shown; with 12 rows the label reads the localized found text followed by ":
                // 12".
                if (dt.Rows.Count == 0)
                {
                    lblResultado.Text = LocRM.GetString("BusquedaNula");
                    tblPatentes.Visible = false;
                    btnDeletePat.Visible = false;
                }
                else
                {
                    lblResultado.Text = LocRM.GetString("RegistrosEncontrados") + ": " + dt.Rows.Count.ToString();
                    tblPatentes.Visible = true;
                    btnDeletePat.Visible = true;
                }
                grdPatentes.DataSource = dt;
                grdPatentes.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }
        /// <summary>
        /// Evento para el manejo del DataBound de la Grid de Patentes.
        /// </summary>
        /// <param name="sender">Objeto que manda a llamar el evento.</param>
        /// <param name="e">Argumentos del evento DataGridItemEventArgs.</param>
        private void grdPatentes_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
        }
        /// <summary>
        /// Funcion para obtener la descripcion del tipo de informacion que se esta accesando.
        /// </summary>
        /// <param name="tipo">EL Codigo del Tipo.</param>
        /// <returns>La Descripcion del codigo.</returns>
        public string DescripcionTipo(object tipo)
        {
            // Looks up an active type in the user's culture by numeric code and returns the first
            // match's description, running one query per call; for example 3 queries Code 3. A
            // value that is not an integer, including DBNull whose text is empty, or a code with
            // no active match, returns an empty string.
            PatenteType p = new PatenteType();
            PatenteTypeBLL bll = new PatenteTypeBLL(SupplyTrackPage.getLoginInfo());
            p.Culture = SupplyTrackPage.getLoginInfo().Culture;
            p.Active = true;
            int ctipo;
            if (Int32.TryParse(tipo.ToString(), out ctipo))
            {
                p.Code = ctipo;
                IList<PatenteType> tipos = bll.Select(p);
                if (tipos.Count > 0)
                {
                    return tipos[0].Description;
                }
            }
            return "";
        }
        #endregion
        protected void btnClearFields_Click(object sender, EventArgs e)
        {
            // Clears the fields to their defaults and reloads the grid with those reset filters.
            LimpiarControles();
            CargarGrid();
        }
        protected void grdPatentes_ItemCreated(object sender, DataGridItemEventArgs e)
        {
            // Copies the pager cell's ColumnSpan into an explicit colspan attribute on the
            // rendered cell.
            if (e.Item.ItemType == ListItemType.Pager && e.Item.Cells.Count > 0)
            {
                e.Item.Cells[0].Attributes.Add("colspan", e.Item.Cells[0].ColumnSpan.ToString());
            }
        }
        protected void ValidatePatentNumber(int IdPatente, int IdCompany, char Tipo, string CURP)
        {
            // Searches for patents with the entered number, the given company, type and CURP; a
            // positive IdPatente is passed as AltIdPatent with Update set.
            PatentXEntityBLL bll = new PatentXEntityBLL(SupplyTrackPage.getLoginInfo());
            PatentXEntityFinder finder = new PatentXEntityFinder();
            finder.Number = txtNumero.Text.Trim();
            finder.IdCompany = IdCompany;
            finder.Type = Tipo;
            finder.Curp = CURP;
            if (IdPatente > 0)
            {
                finder.AltIdPatent = IdPatente;
                finder.Update = true;
            }
            IList<PatentXEntity> patentesxentidad = bll.Select(finder);
            // Each match other than the patent itself marks the cust validator invalid: a match on
            // another entity gives the repeated-broker message with that number, one on the
            // current entity the plain repeated-number message. With several matches the last
            // one's message is kept, and with IdPatente 0 only a row whose IdPatent is 0 is
            // skipped.
            foreach (PatentXEntity p in patentesxentidad)
            {
                if (p.IdPatent == IdPatente)
                {
                    continue;
                }
                if (p.IdEntity != Int32.Parse(Request.QueryString["IdEntidad"].ToString()))
                {
                    cust.ErrorMessage = Resources.SupplyTrack.RepeatedPatentNumberBrocker.Replace("#NUMBER#", p.Number);
                    cust.IsValid = false;
                }
                else
                {
                    cust.ErrorMessage = Resources.SupplyTrack.RepeatedPatentNumber;
                    cust.IsValid = false;
                }
            }
        }
        private void ConfiguracionChbSTCB(int p_IdPatente)
        {
            // For a positive id the send-to-custom-broker label and checkbox are shown and the box
            // is ticked from the first settings row's Active flag. With no settings row the box
            // keeps its current state, and with an id of zero or less nothing changes, visibility
            // included.
            if (p_IdPatente > 0)
            {
                LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
                PatenteSettingsBLL pat_setBLL = new PatenteSettingsBLL(loginInfo);
                PatenteSettings pat_set = new PatenteSettings();
                pat_set.IdPatente = p_IdPatente;

                lblSendToCustomBroker.Visible = true;
                chkSendToCustomBroker.Visible = true;

                IList<PatenteSettings> p_setList = pat_setBLL.Select(pat_set);
                if (p_setList != null && p_setList.Count > 0)
                {
                    if (p_setList[0].Active)
                    {
                        chkSendToCustomBroker.Checked = true;
                    }
                    else
                    {
                        chkSendToCustomBroker.Checked = false;
                    }
                }
            }
        }
    }
}
