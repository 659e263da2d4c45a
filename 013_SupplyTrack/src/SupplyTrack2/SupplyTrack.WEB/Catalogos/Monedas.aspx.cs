/*
 * Maintains one kind of catalog record (passed to clsCatalogos as type 2). Each record has two
 * name/description pairs, three ISO code fields, an active flag and a list of linked entries taken
 * from catalog 1. Page_Load sets the culture, checks roles, localizes the labels and fills the
 * list of entries that can be linked. Searching binds a grid of at most 100 rows, and picking a
 * row copies its cells into the form. Apply saves the record, replaces its links, and then either
 * reloads the grid or patches the selected row. The handlers share state through three ViewState
 * keys: Orden (sort expression), tblMonedas (cached search result) and IdMoneda (record being
 * edited, null for a new one).
 */
using System;
using System.Data;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;
using MELTEMEX.SupplyTrack.Clases;
using System.Configuration;
using System.Resources;
using System.Reflection;
using System.Threading;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace SupplyTrack.Formas
{
	/// <summary>
	/// Page class holding the search form, the edit form, the link lists and the result grid. Its
	/// handlers coordinate only through control state and the ViewState keys set on the first load.
	/// </summary>
	public class Monedas : SupplyTrackPage
	{
        protected HtmlGenericControl lblProceso;
        /// <summary>
        /// Built again on every request in Page_Load, so every handler that runs after Page_Load
        /// can read localized strings from it.
        /// </summary>
        protected ResourceManager LocRM;
        protected SupplyTrack.WEB.Sections.PageLayout pageContent;
        protected ScriptManager scriptManager1;
        protected HtmlTableCell tdCeldaIzq;
        protected Button btnNuevo;
        protected Button btnClearFields;
        protected HtmlInputButton btnCerrar;
        protected UpdatePanel udpFields;
        protected TextBox txtNombre;
        protected RequiredFieldValidator reqNombre;
        protected TextBox txtDescripcion;
        protected RequiredFieldValidator reqDescripcion;
        protected TextBox txtName;
        protected RequiredFieldValidator reqName;
        protected TextBox txtDescription;
        protected RequiredFieldValidator reqDescription;
        protected TextBox txtISONumerico;
        protected TextBox txtISO2;
        protected TextBox txtISO3;
        protected CheckBox chkActivo;
        protected UpdatePanel udpCountries;
        protected ListBox lstPaises;
        protected Button btnAgregarPais;
        protected Button btnQuitarPais;
        protected Button btnQuitarPaises;
        protected ListBox lstPaisesMoneda;
        protected UpdatePanel udpMessages;
        protected ValidationSummary ValidationSummary;
        protected CustomValidator cust;
        protected Button btnAplicar;
        protected Button btnBuscar;
        protected UpdatePanel udpGrdMonedas;
        protected Label lblResultado;
        protected HtmlGenericControl EncabezadoGrid;
        protected DataGrid grdMonedas;
        protected HtmlTableCell tdCeldaDer;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                // CurrentCulture controls number and date formatting, and CurrentUICulture selects
                // which resource set LocRM reads. Both come from the same session value.
                Thread.CurrentThread.CurrentCulture =
               CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                // Set the current UI culture to the appropriate
                // resource file.
                Thread.CurrentThread.CurrentUICulture =
                    new CultureInfo((string)Session["culture"]);

                // The resource base name comes from the AppStrings application setting, and the
                // resources are looked up in this assembly.
                LocRM = new ResourceManager(System.Configuration.ConfigurationManager.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
                // Setup runs only on the first request; on postbacks the controls get their text,
                // lists and visibility back from ViewState.
                if (!IsPostBack)
                {
                    // Without role 697 the user is sent to noacceso.aspx; Response.Redirect ends
                    // the request there by default, so the rest of the setup is skipped.
                    if (!(new SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("697")))
                        Response.Redirect("noacceso.aspx");

                    // Roles 720 and 721 only disable the Apply and Search buttons; the page itself
                    // stays available.
                    if (!(new SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("720")))
                        this.btnAplicar.Enabled = false;

                    if (!(new SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("721")))
                        this.btnBuscar.Enabled = false;

                    this.reqNombre.ToolTip = LocRM.GetString("reqRequerido1");
                    this.reqNombre.ErrorMessage = LocRM.GetString("reqRequerido");
                    this.reqDescripcion.ToolTip = LocRM.GetString("reqRequerido1");
                    this.reqDescripcion.ErrorMessage = LocRM.GetString("reqRequerido");
                    this.reqName.ToolTip = LocRM.GetString("reqRequerido1");
                    this.reqName.ErrorMessage = LocRM.GetString("reqRequerido");
                    this.reqDescription.ToolTip = LocRM.GetString("reqRequerido1");
                    this.reqDescription.ErrorMessage = LocRM.GetString("reqRequerido");
                    this.btnAplicar.Text = LocRM.GetString("Aplicar");
                    this.btnBuscar.Text = LocRM.GetString("Buscar");

                    //**GRID**
                    this.grdMonedas.Columns[0].HeaderText = LocRM.GetString("Seleccionar");
                    // Columns 1 and 3 hold the values of txtNombre and txtDescripcion, and columns
                    // 2 and 4 hold txtName and txtDescription, so each pair gets the same header.
                    // Column 8 (active flag) gets no header here.
                    this.grdMonedas.Columns[1].HeaderText = LocRM.GetString("Nombre");
                    this.grdMonedas.Columns[2].HeaderText = LocRM.GetString("Nombre");
                    this.grdMonedas.Columns[3].HeaderText = LocRM.GetString("Descripcion");
                    this.grdMonedas.Columns[4].HeaderText = LocRM.GetString("Descripcion");
                    this.grdMonedas.Columns[5].HeaderText = LocRM.GetString("ISON");
                    this.grdMonedas.Columns[6].HeaderText = LocRM.GetString("ISO3");
                    this.grdMonedas.Columns[7].HeaderText = LocRM.GetString("ISO2");
                    this.grdMonedas.Columns[9].HeaderText = LocRM.GetString("CodigosAduana");
                    this.grdMonedas.Columns[10].HeaderText = LocRM.GetString("OtrosCodigos");

                    // es-MX shows only columns 1 and 3, and en-US shows only columns 2 and 4. Any
                    // other culture leaves the visibility declared in the markup.
                    switch (Session["culture"].ToString())
                    {
                        case "es-MX":
                            this.grdMonedas.Columns[1].Visible = true;
                            this.grdMonedas.Columns[3].Visible = true;
                            this.grdMonedas.Columns[2].Visible = false;
                            this.grdMonedas.Columns[4].Visible = false;
                            break;
                        case "en-US":
                            this.grdMonedas.Columns[1].Visible = false;
                            this.grdMonedas.Columns[3].Visible = false;
                            this.grdMonedas.Columns[2].Visible = true;
                            this.grdMonedas.Columns[4].Visible = true;
                            break;
                    }

                    // Fills the source list of entries that can be linked, sorted by Nombre, with
                    // IdCatalogo as the value that btnAplicar_Click later parses with int.Parse.
                    DataView dataView = clsCatalogos
                                        .ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, 1, true, Session["culture"].ToString())
                                        .Tables[0].DefaultView;
                    dataView.Sort = "Nombre asc";
                    this.lstPaises.DataValueField = "IdCatalogo";
                    this.lstPaises.DataTextField = "Nombre";
                    this.lstPaises.DataSource = dataView;
                    this.lstPaises.DataBind();

                    // Orden starts at Nombre; tblMonedas and IdMoneda start null, so the first
                    // Apply creates a new record.
                    this.ViewState.Add("Orden", "Nombre");
                    this.ViewState.Add("tblMonedas", null);
                    this.ViewState.Add("IdMoneda", null);

                    //Cuando la peticion no viene de otra pantalla, se muestra el contenido completo
                    tdCeldaDer.Visible = (Request.QueryString["ActCatalogo"] == null);
                    tdCeldaIzq.Visible = (Request.QueryString["ActCatalogo"] == null);
                    pageContent.PopupMode = (Request.QueryString["ActCatalogo"] != null);
                    btnCerrar.Visible = (Request.QueryString["ActCatalogo"] != null);
                    // When ctlReturn is present, IdDominio must also be in the query string,
                    // because it is read with ToString and embedded in the closePage call.
                    if (Request.QueryString["ctlReturn"] != null)
                        this.btnCerrar.Attributes.Add("onclick", "closePage(" + Request.QueryString["IdDominio"].ToString() + " )");
                    else
                        this.btnCerrar.Attributes.Add("onclick", "window.close()");


                    // The grid header stays hidden until a search returns between 1 and 100 rows.
                    this.EncabezadoGrid.Visible = false;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                // Shows the validation error through the custom validator, so it appears in the
                // ValidationSummary like any other failed field.
                this.cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                this.cust.IsValid = false;
            }
        }

        /// <summary>
        /// Wires the paging, sorting and item-bound grid handlers before the base OnInit runs.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
            this.grdMonedas.PageIndexChanged += new DataGridPageChangedEventHandler(this.grdMonedas_PageIndexChanged);
            this.grdMonedas.SortCommand += new DataGridSortCommandEventHandler(this.grdMonedas_SortCommand);
            this.grdMonedas.ItemDataBound += new DataGridItemEventHandler(this.grdMonedas_ItemDataBound);
        }

        /// <summary>
        /// Puts the form back into new-record state: fields empty, active checked, no grid row
        /// selected and IdMoneda null, so the next Apply inserts.
        /// </summary>
        private void LimpiarControles()
        {
            this.txtNombre.Text = string.Empty;
            this.txtDescripcion.Text = string.Empty;
            this.txtName.Text = string.Empty;
            this.txtDescription.Text = string.Empty;
            this.txtISONumerico.Text = string.Empty;
            this.txtISO3.Text = string.Empty;
            this.txtISO2.Text = string.Empty;
            this.lstPaisesMoneda.Items.Clear();
            this.chkActivo.Checked = true;
            this.grdMonedas.SelectedIndex = -1;
            this.ViewState["IdMoneda"] = null;

            // The result text is cleared only when the grid is hidden, so a visible grid keeps its
            // record-count line.
            if (!this.grdMonedas.Visible)
                this.lblResultado.Text = string.Empty;
        }


        /// <summary>
        /// The grid is hidden before the fields are cleared, so LimpiarControles also clears the
        /// result label.
        /// </summary>
        protected void btnNuevo_Click(object sender, System.EventArgs e)
        {
            this.EncabezadoGrid.Visible = false;
            this.grdMonedas.Visible = false;
            LimpiarControles();
        }

        protected void btnAplicar_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Stops when any server-side validator fails, for example a required name or
                // description left empty.
                if (!this.Page.IsValid) return;

                string connectionString = ApplicationSettings.ConnectionString;
                int idMoneda = int.MinValue;

                // IdMoneda is set when a grid row was selected or after an earlier Apply;
                // otherwise int.MinValue is passed with the fields.
                if (this.ViewState["IdMoneda"] != null)
                    idMoneda = int.Parse(this.ViewState["IdMoneda"].ToString());

                // Saves the record as catalog type 2 and returns its id. Storing that id means a
                // second Apply without clearing updates the same record instead of inserting
                // again.
                idMoneda = clsCatalogos.Aplicar(connectionString,
                                idMoneda,
                                2,
                                txtNombre.Text,
                                txtName.Text,
                                txtDescripcion.Text,
                                txtDescription.Text,
                                chkActivo.Checked,
                                txtISONumerico.Text,
                                txtISO3.Text,
                                txtISO2.Text,
                                string.Empty);

                this.ViewState["IdMoneda"] = idMoneda;

                //Actualizar Relaciones para esta Moneda
                clsCatalogos.EliminarRelacionesH(connectionString, idMoneda, 1);

                foreach (ListItem item in this.lstPaisesMoneda.Items)
                {
                    clsCatalogos.AplicarRelacion(connectionString, idMoneda, int.Parse(item.Value));
                }

                // In popup mode the new id goes back to the opening window. Value 1 triggers the
                // opener's postback with target 2, and value 2 writes the id into the opener's
                // txtIdCatalogo field and submits its form. Any other value does nothing.
                switch (this.Request.QueryString["ActCatalogo"])
                {
                    case "1":
                        ScriptManager.RegisterStartupScript(this.FindControl("udpMessages") as UpdatePanel, this.GetType(), "me", "javascript:window.opener.__doPostBack('2','" + idMoneda.ToString() + "');window.close();", true);
                        break;
                    case "2":
                        ScriptManager.RegisterStartupScript(this.FindControl("udpMessages") as UpdatePanel, this.GetType(), "me", "javascript:form=window.opener.document.forms[0];form.txtIdCatalogo.value='" + idMoneda.ToString() + "';form.submit();window.close();", true);
                        break;
                }


                // With no selected row the record was new, so the grid is reloaded using the
                // current fields as search filters, and an event object is created with the id and
                // disposed right away. With a row selected, its cells are patched in place instead
                // of querying again.
                if (this.grdMonedas.SelectedIndex == -1)
                {
                    this.CargarGrid();
                    using (new SupplyTrack.Events.CurrencyCreated() { IdCurrency = idMoneda });
                }
                else
                {
                    this.grdMonedas.SelectedItem.Cells[1].Text = this.txtNombre.Text;
                    this.grdMonedas.SelectedItem.Cells[2].Text = this.txtName.Text;
                    this.grdMonedas.SelectedItem.Cells[3].Text = this.txtDescripcion.Text;
                    this.grdMonedas.SelectedItem.Cells[4].Text = this.txtDescription.Text;
                    this.grdMonedas.SelectedItem.Cells[5].Text = this.txtISONumerico.Text;
                    this.grdMonedas.SelectedItem.Cells[6].Text = this.txtISO3.Text;
                    this.grdMonedas.SelectedItem.Cells[7].Text = this.txtISO2.Text;
                    // Writes True or False, the text that bool.Parse reads back in
                    // grdMonedas_SelectedIndexChanged.
                    this.grdMonedas.SelectedItem.Cells[8].Text = this.chkActivo.Checked.ToString();
                }
                // This runs after CargarGrid, so the count or refine-search message set there is
                // cleared as well.
                this.lblResultado.Text = string.Empty;
            }
            catch (SupplyTrackValidationException ex)
            {
                this.cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                this.cust.IsValid = false;
            }
        }


        /// <summary>
        /// Resets paging and selection before the query, so the new result starts on its first page
        /// with no stale selected row.
        /// </summary>
        protected void btnBuscar_Click(object sender, System.EventArgs e)
        {
            this.grdMonedas.CurrentPageIndex = 0;
            this.grdMonedas.SelectedIndex = -1;
            this.CargarGrid();
        }



        /// <summary>
        /// Searches using the trimmed form fields and the active flag as filters. The outcome
        /// depends on the row count: 0 rows shows BusquedaNula, more than 100 hides the grid and
        /// shows AfinarBusqueda, and 1 to 100 binds the grid. For example, 100 rows are shown and
        /// 101 are not.
        /// </summary>
        private void CargarGrid()
        {
            try
            {
                string connectionString = ApplicationSettings.ConnectionString;
                DataTable dtMonedas = clsCatalogos.Consultar(connectionString,
                                           2,
                                           this.txtNombre.Text.Trim(),
                                           this.txtDescripcion.Text.Trim(),
                                           this.txtName.Text.Trim(),
                                           this.txtDescription.Text.Trim(),
                                           this.chkActivo.Checked).Tables[0];
                if (dtMonedas.Rows.Count == 0)
                {
                    this.lblResultado.Text = LocRM.GetString("BusquedaNula");
                    this.grdMonedas.Visible = false;
                    this.EncabezadoGrid.Visible = false;
                }
                else
                {
                    if (dtMonedas.Rows.Count > 100)
                    {
                        this.grdMonedas.Visible = false;
                        this.EncabezadoGrid.Visible = false;
                        this.lblResultado.Text = LocRM.GetString("AfinarBusqueda");
                    }
                    else
                    {
                        this.lblResultado.Text = LocRM.GetString("RegistrosEncontrados") + ": " + dtMonedas.Rows.Count;
                        this.EncabezadoGrid.Visible = true;
                        this.grdMonedas.Visible = true;

                        DataView dvMonedas = dtMonedas.DefaultView;
                        // Uses the sort saved in ViewState, so a new search keeps the last column
                        // the user sorted by.
                        dvMonedas.Sort = this.ViewState["Orden"].ToString();

                        this.grdMonedas.DataSource = dvMonedas;
                        this.grdMonedas.DataBind();

                        // The table is cached in ViewState only when the grid is bound. Paging and
                        // sorting rebind from this copy without querying the database, so after an
                        // empty or oversized search they use the previous result.
                        this.ViewState["tblMonedas"] = dvMonedas.Table;
                    }
                }

            }
            catch (SupplyTrackValidationException ex)
            {
                this.cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                this.cust.IsValid = false;
            }
        }

        protected void grdMonedas_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The grid's data key holds the record id. Storing it in IdMoneda turns the next
                // Apply into an update of this record.
                int idMoneda = int.Parse(this.grdMonedas.DataKeys[this.grdMonedas.SelectedIndex].ToString());
                this.ViewState["IdMoneda"] = idMoneda;

                // An empty cell renders as &nbsp;, which is stripped so it doesn't end up as text
                // in the boxes.
                this.txtNombre.Text = this.grdMonedas.SelectedItem.Cells[1].Text.Replace("&nbsp;", string.Empty);
                this.txtDescripcion.Text = this.grdMonedas.SelectedItem.Cells[3].Text.Replace("&nbsp;", string.Empty);
                this.txtName.Text = this.grdMonedas.SelectedItem.Cells[2].Text.Replace("&nbsp;", string.Empty);
                this.txtDescription.Text = this.grdMonedas.SelectedItem.Cells[4].Text.Replace("&nbsp;", string.Empty);
                this.txtISONumerico.Text = this.grdMonedas.SelectedItem.Cells[5].Text.Replace("&nbsp;", string.Empty);
                this.txtISO3.Text = this.grdMonedas.SelectedItem.Cells[6].Text.Replace("&nbsp;", string.Empty);
                this.txtISO2.Text = this.grdMonedas.SelectedItem.Cells[7].Text.Replace("&nbsp;", string.Empty);
                // The cell must hold text bool.Parse accepts, such as the True or False written by
                // btnAplicar_Click.
                this.chkActivo.Checked = bool.Parse(this.grdMonedas.SelectedItem.Cells[8].Text);


                //Cargar los Paises Rel
                DataView dataView = clsCatalogos
                                        .ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, idMoneda, 1, true, Session["culture"].ToString())
                                        .Tables[0].DefaultView;
                dataView.Sort = "Nombre asc";
                this.lstPaisesMoneda.DataValueField = "IdCatalogo";
                this.lstPaisesMoneda.DataTextField = "Nombre";
                this.lstPaisesMoneda.DataSource = dataView;
                this.lstPaisesMoneda.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                this.cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                this.cust.IsValid = false;
            }
        }

        /// <summary>
        /// Clearing first drops the selection and IdMoneda, because a row index from the old page
        /// would point to a different record on the new one. The saved sort is kept across pages.
        /// </summary>
        private void grdMonedas_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
            LimpiarControles();
            this.grdMonedas.CurrentPageIndex = e.NewPageIndex;
            DataView dvMonedas = new DataView((DataTable)this.ViewState["tblMonedas"]);
            dvMonedas.Sort = this.ViewState["Orden"].ToString();

            this.grdMonedas.DataSource = dvMonedas;
            this.grdMonedas.DataBind();
        }

        /// <summary>
        /// Saves the new sort expression so later paging and searches keep it. The current page
        /// index is left unchanged.
        /// </summary>
        private void grdMonedas_SortCommand(object source, System.Web.UI.WebControls.DataGridSortCommandEventArgs e)
        {
            LimpiarControles();
            DataView dvMonedas = new DataView((DataTable)this.ViewState["tblMonedas"]);
            dvMonedas.Sort = e.SortExpression;
            this.ViewState["Orden"] = e.SortExpression;

            this.grdMonedas.DataSource = dvMonedas;
            this.grdMonedas.DataBind();
        }

        private void grdMonedas_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
        {
            // Only data rows are handled; header, footer and pager rows have no select link.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.SelectedItem)
            {
                // Cells[0].Controls[0] is cast to LinkButton, so the first column must render a
                // link-style button.
                if (LocRM != null)
                {
                    ((LinkButton)e.Item.Cells[0].Controls[0]).Text = LocRM.GetString("Seleccionar");
                }

            }
        }

        /// <summary>
        /// Adds each selected source entry whose value isn't already linked, so duplicates are
        /// skipped. The same ListItem objects are added, still marked selected, which is why both
        /// lists are deselected afterwards.
        /// </summary>
        protected void btnAgregarPais_Click(object sender, System.EventArgs e)
        {
            foreach (ListItem item in this.lstPaises.Items)
            {
                if (item.Selected)
                {
                    if (this.lstPaisesMoneda.Items.FindByValue(item.Value) == null)
                        this.lstPaisesMoneda.Items.Add(item);
                }
            }

            this.lstPaises.SelectedIndex = -1;
            this.lstPaisesMoneda.SelectedIndex = -1;
        }

        /// <summary>
        /// Walks backwards so that removing an item doesn't shift the indexes still to be visited.
        /// </summary>
        protected void btnQuitarPais_Click(object sender, System.EventArgs e)
        {
            for (int i = this.lstPaisesMoneda.Items.Count - 1; i >= 0; i--)
            {
                if (this.lstPaisesMoneda.Items[i].Selected)
                    this.lstPaisesMoneda.Items.Remove(this.lstPaisesMoneda.Items[i]);
            }

            this.lstPaisesMoneda.SelectedIndex = -1;
        }

        /// <summary>
        /// Empties the source list, not the linked one. Because the source list is filled only on
        /// the first load, it stays empty for the rest of the page's postbacks.
        /// </summary>
        protected void btnQuitarPaises_Click(object sender, System.EventArgs e)
        {
            this.lstPaises.Items.Clear();
        }

        /// <summary>
        /// Each load of the grid's update panel registers a startup call to the client-side Formato
        /// function, so it runs again after every partial refresh.
        /// </summary>
        protected void udpGrdMonedas_Load(object sender, EventArgs e)
        {
            ScriptManager.RegisterStartupScript(sender as Control, this.GetType(), "udp", "Formato();", true);
        }

        /// <summary>
        /// Writes the pager cell's column span as an explicit colspan attribute so the pager row
        /// spans the grid's columns.
        /// </summary>
        protected void grdMonedas_ItemCreated(object sender, DataGridItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Pager && e.Item.Cells.Count > 0)
            {
                e.Item.Cells[0].Attributes.Add("colspan", e.Item.Cells[0].ColumnSpan.ToString());
            }
        }

        /// <summary>
        /// Unlike btnNuevo_Click, this leaves the grid visible, so its result line stays.
        /// </summary>
        protected void btnClearFields_Click(object sender, EventArgs e)
        {
            LimpiarControles();
        }

    }
}
