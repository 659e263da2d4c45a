/*
 * Runs an ASP.NET page for keeping zone catalog entries: each zone has a country, a code, Spanish
 * and English names and descriptions, an active flag, and lists of related states and cities.
 * Page_Load sets the culture, localizes labels and loads the country list. The state and city list
 * boxes are edited on the server through add and remove buttons. Buscar and CargarGrid fill the
 * results grid and cache its table in ViewState for paging and sorting. Seleccionar copies a grid
 * row back into the form, and btnAplicar_Click saves the form and rewrites the zone's relations.
 * ViewState also holds the loaded zone id, the company country and the sort order between
 * postbacks.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using MELTEMEX.SupplyTrack;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.BLL;
using SupplyTrack.Tools;
using System.Resources;
using System.Threading;
using System.Globalization;

namespace SupplyTrack.Forms
{
    public class ZonasAduaneras : SupplyTrackPage
    {
        /// <summary>
        /// Built again on every request in Page_Load, outside the IsPostBack check, so every
        /// postback handler that reads localized strings finds it set.
        /// </summary>
        protected ResourceManager LocRM;
        protected SupplyTrack.WEB.Sections.PageLayout pageContent;
        protected HtmlTableCell tdCeldaIzq;
        protected ScriptManager ScriptManager1;
        protected UpdatePanel udpPage;
        protected Button btnNuevo;
        protected Button btnClearFields;
        protected HtmlInputButton btnClose;
        protected DropDownList cboPais;
        protected TextBox txtCodigo;
        protected RequiredFieldValidator reqCodigo;
        protected TextBox txtNombre;
        protected RequiredFieldValidator reqNombreEs;
        protected TextBox txtDescripcion;
        protected TextBox txtName;
        protected RequiredFieldValidator reqNombreEn;
        protected TextBox txtDescription;
        protected Label lblEstados;
        protected ListBox lstEstados;
        protected Button btnAgregarEstado;
        protected Button btnAgregarEstados;
        protected Button btnQuitarEstado;
        protected Button btnQuitarEstados;
        protected ListBox lstEstadosZona;
        protected Button btnCiudades;
        protected ListBox lstCiudades;
        protected Button btnAgregarCiudad;
        protected Button btnAgregarCiudades;
        protected Button btnQuitarCiudad;
        protected Button btnQuitarCiudades;
        protected ListBox lstCiudadesZona;
        protected CheckBox chkActivo;
        protected ValidationSummary valError;
        protected CustomValidator cust;
        protected Button btnAplicar;
        protected Button btnBuscar;
        protected Label lblResultado;
        protected HtmlGenericControl EncabezadoGrid;
        protected DataGrid grdZonas;
        protected HtmlTableCell tdCeldaDer;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Only SupplyTrackValidationException is caught here and in the other handlers; its
            // message goes into the custom validator so the validation summary shows it.
            try
            {
                // CreateSpecificCulture yields a specific culture even from a neutral name such as
                // "es", which number and date formatting need; the UI culture can stay neutral for
                // resource lookup.
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)Session["culture"]);
                LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

                // Labels, lists and the ViewState keys below are set only on the first request; on
                // postbacks they survive in view state.
                if (!IsPostBack)
                {
                    //Verificar permisos de acceso
                    Restricciones();

                    //Inicializa ocultar encabezado del grid
                    EncabezadoGrid.Visible = false;
                                        
                    //Carga etiquetas
                    reqCodigo.ToolTip = LocRM.GetString("reqRequerido1");
                    reqNombreEs.ToolTip = LocRM.GetString("reqRequerido1");
                    reqNombreEn.ToolTip = LocRM.GetString("reqRequerido1");
                    lblEstados.Text = LocRM.GetString("Estados");
                    btnCiudades.Text = LocRM.GetString("Ciudades");
                    chkActivo.Text = LocRM.GetString("Activo");
                    grdZonas.Columns[0].HeaderText = LocRM.GetString("Seleccionar");
                    grdZonas.Columns[3].HeaderText = LocRM.GetString("Pais");
                    grdZonas.Columns[4].HeaderText = LocRM.GetString("Codigo");
                    grdZonas.Columns[5].HeaderText = LocRM.GetString("Nombre");
                    grdZonas.Columns[6].HeaderText = LocRM.GetString("Descripcion");
                    grdZonas.Columns[7].HeaderText = LocRM.GetString("Nombre");               
                    grdZonas.Columns[8].HeaderText = LocRM.GetString("Descripcion");
                    btnAplicar.Text = LocRM.GetString("Aplicar");
                    btnBuscar.Text = LocRM.GetString("Buscar");

                    // The first two letters of the session culture decide which pair of name and
                    // description columns is shown: 5 and 6 for "es", 7 and 8 for "en". Any other
                    // language leaves the column visibility as the markup sets it.
                    switch (Session["culture"].ToString().Substring(0, 2))
                    {
                        case "es":
                            {
                                grdZonas.Columns[5].Visible = true;
                                grdZonas.Columns[6].Visible = true;
                                grdZonas.Columns[7].Visible = false;
                                grdZonas.Columns[8].Visible = false;
                                break;
                            }

                        case "en":
                            {
                                grdZonas.Columns[7].Visible = true;
                                grdZonas.Columns[8].Visible = true;
                                grdZonas.Columns[5].Visible = false;
                                grdZonas.Columns[6].Visible = false;
                                break;
                            }
                    }

                    //Carga combos
                    DataView dvPaises = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue,1,true,Session["Culture"].ToString()).Tables[0].DefaultView;
                    // A pseudo-option with value "-1" is appended after binding so it sits last;
                    // CargarEstadosXPais, CargarGrid and Buscar treat "-1" as no country chosen.
                    dvPaises.Sort = " nombre asc";
                    cboPais.DataValueField = "IdCatalogo";
                    cboPais.DataTextField = "Nombre";
                    cboPais.DataSource = dvPaises;
                    cboPais.DataBind();
                    cboPais.Items.Add("(------)");
                    cboPais.Items[cboPais.Items.Count - 1].Value = "-1";

                    // The company's own country is kept in ViewState so LimpiarControles can
                    // return the combo to it later without querying again.
                    string IdPaisCompania = clsEntidad.Consultar(ApplicationSettings.ConnectionString,int.Parse(Session["IdCompania"].ToString())).Tables[0].Rows[0]["IdPais"].ToString();
                    ViewState.Add("IdPaisCompania", IdPaisCompania);
                    cboPais.SelectedValue = ViewState["IdPaisCompania"].ToString();

                    CargarEstadosXPais(int.Parse(cboPais.SelectedValue));

                    ViewState.Add("Orden", string.Empty);
                    ViewState.Add("tblZonas", null);
                    
                    ViewState.Add("idZona", null);

                    // Any query string switches the page to popup mode. Code and country values
                    // prefill the search, and when the search finds rows the first one is loaded
                    // into the form at once. If Buscar rejects the criteria the grid stays empty
                    // and nothing is selected.
                    if (Request.QueryString.Count > 0)
                    {
                        pageContent.PopupMode = true;
                        btnClose.Visible = true;
                        if (Request.QueryString["Codigo"] != null) txtCodigo.Text = Request.QueryString["Codigo"].ToString().Trim();    
                        if (Request.QueryString["IdPaisOperacion"] != null) cboPais.SelectedValue = Request.QueryString["IdPaisOperacion"].Trim();
                        Buscar();        
                        if (grdZonas.Items.Count > 0)
                        {
                            grdZonas.SelectedIndex = 0;
                            Seleccionar();
                        }            
                    }

                }

            }
            catch (SupplyTrackValidationException exc)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(exc.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// InitializeComponent must run before base.OnInit so the grid and clear button handlers
        /// are attached before the page raises its postback events.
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
        ///		Required method for Designer support - do not modify
        ///		the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {    
            this.btnClearFields.Click += new System.EventHandler(this.btnClearFields_Click);
            this.grdZonas.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.grdZonas_PageIndexChanged);
            this.grdZonas.SortCommand += new System.Web.UI.WebControls.DataGridSortCommandEventHandler(this.grdZonas_SortCommand);
            this.grdZonas.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.grdZonas_ItemDataBound);
            this.grdZonas.PreRender += new System.EventHandler(this.grdZonas_PreRender);
       
        }

        /// <summary>
        /// Runs after the handlers, so it sees the final row count. The startup script is
        /// registered against the update panel so it also runs after partial postbacks.
        /// </summary>
        private void grdZonas_PreRender(object sender, System.EventArgs e)
        {
            try
            {
                if (grdZonas.Items.Count > 0) 
                {
                    EncabezadoGrid.Visible = true;
                    ScriptManager.RegisterStartupScript(this.udpPage, this.GetType(), "header", "Formato();", true);
                }
                else
                    EncabezadoGrid.Visible = false;
            }
            catch (SupplyTrackValidationException exc)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(exc.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Changing the country reloads its states and empties the zone state, city and zone city
        /// lists, because their entries belong to the old country.
        /// </summary>
        protected void cboPais_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                CargarEstadosXPais(int.Parse(cboPais.SelectedValue));
            }
            catch (SupplyTrackValidationException exc)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(exc.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Checks the combo's value, not idPais; every caller passes
        /// int.Parse(cboPais.SelectedValue), so both agree. For "-1" all four lists are emptied;
        /// otherwise the country's states are bound sorted by name and the other three lists are
        /// emptied.
        /// </summary>
        private void CargarEstadosXPais(int idPais)
        {
            try
            {
                if (cboPais.SelectedValue == "-1") 
                {
                    lstEstados.Items.Clear();
                    lstEstadosZona.Items.Clear();
                    lstCiudades.Items.Clear();
                    lstCiudadesZona.Items.Clear();
                }
                else
                {
                    // 23 is the same code Seleccionar uses to load a zone's states and
                    // btnAplicar_Click uses to clear them, so these lists stay consistent with
                    // what is saved.
                    DataView dvEstados = clsCatalogos.ConsultarHijosCatalogo(ApplicationSettings.ConnectionString,idPais,23,true,Session["culture"].ToString()).Tables[0].DefaultView;
                    dvEstados.Sort = " Nombre asc";
                    lstEstados.DataValueField = "IdCatalogo";
                    lstEstados.DataTextField = "Nombre";
                    lstEstados.DataSource = dvEstados;
                    lstEstados.DataBind();
                    lstEstadosZona.Items.Clear();
                    lstCiudades.Items.Clear();
                    lstCiudadesZona.Items.Clear();
                }
            }
            catch (SupplyTrackValidationException exc)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(exc.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Copies each selected state into the zone list, skipping values already there, so a state
        /// appears in the zone list at most once.
        /// </summary>
        protected void btnAgregarEstado_Click(object sender, System.EventArgs e)
        {
            try
            {
                foreach (ListItem item in lstEstados.Items)
                {
                    if (item.Selected)
                    {
                        // The same ListItem object is added, so both lists share its Selected
                        // flag; clearing the selection on both lists afterwards stops it showing
                        // as selected on the zone side.
                        if (lstEstadosZona.Items.FindByValue(item.Value) == null)
                        {
                            lstEstadosZona.Items.Add(item);                    
                        }
                    }
                }
                lstEstados.SelectedIndex = -1;
                lstEstadosZona.SelectedIndex = -1;
            }
            catch (SupplyTrackValidationException exc)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(exc.Message);
                cust.IsValid = false;
            } 
        }

        /// <summary>
        /// Copies every state of the country into the zone list whether or not it is selected;
        /// values already present are skipped.
        /// </summary>
        protected void btnAgregarEstados_Click(object sender, System.EventArgs e)
        {
            try
            {
                foreach (ListItem item in lstEstados.Items)
                {
                    if (lstEstadosZona.Items.FindByValue(item.Value) == null)
                    {
                        lstEstadosZona.Items.Add(item);
                    }
                }

                lstEstados.SelectedIndex = -1;
                lstEstadosZona.SelectedIndex = -1;
            }
            catch (SupplyTrackValidationException exc)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(exc.Message);
                cust.IsValid = false;
            } 
        }

        /// <summary>
        /// Removes every selected state from the zone list.
        /// </summary>
        protected void btnQuitarEstado_Click(object sender, System.EventArgs e)
        {
            try
            {        
                // Walks backwards so that removing an item does not shift the ones still to visit:
                // with items 0 to 3 and 1 and 2 selected, removing 2 and then 1 leaves index 0
                // untouched.
                for (int i = lstEstadosZona.Items.Count - 1; i >= 0; i--)
                {
                    if (lstEstadosZona.Items[i].Selected)
                    {
                        lstEstadosZona.Items.Remove(lstEstadosZona.Items[i]);
                    }
                }
                lstEstadosZona.SelectedIndex = -1;
            }
            catch (SupplyTrackValidationException exc)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(exc.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Empties the zone state list only; cities already added to the zone stay.
        /// </summary>
        protected void btnQuitarEstados_Click(object sender, System.EventArgs e)
        {           
            try
            {
                lstEstadosZona.Items.Clear();
            }
            catch (SupplyTrackValidationException exc)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(exc.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Loads the cities of the state selected in the zone list, using code 10, the same code
        /// btnAplicar_Click uses when clearing city relations. With several states selected,
        /// SelectedValue gives the first. With none selected, a localized error is shown instead.
        /// </summary>
        protected void btnCiudades_Click(object sender, System.EventArgs e)
        {            
            try
            {
                if (lstEstadosZona.SelectedIndex == -1)
                {
                    cust.IsValid = false;
                    cust.ErrorMessage = LocRM.GetString("EstadoRequerido");
                }
                else
                {
                        DataView dvCiudades = clsCatalogos.ConsultarHijosCatalogo(ApplicationSettings.ConnectionString, int.Parse(lstEstadosZona.SelectedValue), 10, true,Session["culture"].ToString()).Tables[0].DefaultView;
                        dvCiudades.Sort = " Nombre asc";
                        lstCiudades.DataValueField = "IdCatalogo";
                        lstCiudades.DataTextField = "Nombre";
                        lstCiudades.DataSource = dvCiudades;
                        lstCiudades.DataBind();
                }
            }
            catch (SupplyTrackValidationException exc)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(exc.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Does nothing, without a message, when no state is selected in the zone list.
        /// </summary>
        protected void btnAgregarCiudad_Click(object sender, System.EventArgs e)
        {      
            try
            {
                if (lstEstadosZona.SelectedIndex != -1)
                {      
                    foreach (ListItem item in lstCiudades.Items)
                    {
                        if (item.Selected)
                        {
                            if (lstCiudadesZona.Items.FindByValue(item.Value) == null)
                            {
                                // The displayed text becomes "city, state", taken from whichever
                                // zone state is selected when the button is clicked. Only the city
                                // id is kept as the value, so duplicates are detected by id alone.
                                lstCiudadesZona.Items.Add(new ListItem(item.Text + ", " + lstEstadosZona.SelectedItem.Text, item.Value));                            
                            }
                        }
                    }
                    // Clears the city selections but leaves the zone state selected, so more
                    // cities of that state can be added.
                    lstCiudades.SelectedIndex = -1;
                    lstCiudadesZona.SelectedIndex = -1;
                }
            }
            catch (SupplyTrackValidationException exc)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(exc.Message);
                cust.IsValid = false;
            } 
        }

        /// <summary>
        /// Adds every loaded city with the same "city, state" text and id-only duplicate check; it
        /// also needs a zone state selected.
        /// </summary>
        protected void btnAgregarCiudades_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (lstEstadosZona.SelectedIndex != -1)
                {

                    foreach (ListItem item in lstCiudades.Items)
                    {
                        if (lstCiudadesZona.Items.FindByValue(item.Value) == null)
                        {
                            lstCiudadesZona.Items.Add(new ListItem(item.Text + ", " + lstEstadosZona.SelectedItem.Text, item.Value));
                        }
                    }

                    lstCiudades.SelectedIndex = -1;
                    lstCiudadesZona.SelectedIndex = -1;
                }
            }
            catch (SupplyTrackValidationException exc)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(exc.Message);
                cust.IsValid = false;
            } 
        }

        /// <summary>
        /// Removes the selected zone cities, walking backwards for the same reason as
        /// btnQuitarEstado_Click.
        /// </summary>
        protected void btnQuitarCiudad_Click(object sender, System.EventArgs e)
        {        
            try
            {
                for (int i = lstCiudadesZona.Items.Count - 1; i >= 0; i--)
                {
                    if (lstCiudadesZona.Items[i].Selected)
                    {
                        lstCiudadesZona.Items.Remove(lstCiudadesZona.Items[i]);
                    }
                }
                lstCiudadesZona.SelectedIndex = -1;
            }
            catch (SupplyTrackValidationException exc)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(exc.Message);
                cust.IsValid = false;
            }
        }
        /// <summary>
        /// Empties the zone city list.
        /// </summary>
        protected void btnQuitarCiudades_Click(object sender, System.EventArgs e)
        {
            try
            {
                lstCiudadesZona.Items.Clear();
            }
            catch (SupplyTrackValidationException exc)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(exc.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Resets the form but leaves the grid and its rows as they are.
        /// </summary>
        private void btnClearFields_Click(object sender, System.EventArgs e)
        {
            try
            {
                LimpiarControles();
            }
            catch (SupplyTrackValidationException exc)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(exc.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Resets the form and also empties the grid, so the next save starts a new zone with no
        /// row to update.
        /// </summary>
        protected void btnNuevo_Click(object sender, System.EventArgs e)
        {
            try
            {
                LimpiarControles();
                Nuevo();
            }
            catch (SupplyTrackValidationException exc)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(exc.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Binding a null source empties the grid's rows; the table cached in ViewState is kept.
        /// </summary>
        private void Nuevo()
        {
            try
            {
                EncabezadoGrid.Visible = false;
                
                grdZonas.DataSource = null;
                grdZonas.DataBind();
                lblResultado.Text = string.Empty;
            }
            catch (SupplyTrackValidationException exc)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(exc.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Returns the form to its start state. Setting the zone id back to null makes the next
        /// btnAplicar_Click pass int.MinValue and so create a new zone instead of updating one.
        /// </summary>
        private void LimpiarControles()
        {
            cboPais.SelectedValue = ViewState["IdPaisCompania"].ToString();
            txtCodigo.Text = string.Empty;
            txtNombre.Text = string.Empty;
            txtDescripcion.Text = string.Empty;
            txtName.Text = string.Empty;
            txtDescription.Text = string.Empty;
            // Reloads the company country's states, which also empties the zone state and city
            // lists.
            CargarEstadosXPais(int.Parse(cboPais.SelectedValue));
            lstEstadosZona.Items.Clear();
            lstCiudades.Items.Clear();
            lstCiudadesZona.Items.Clear();
            // A new zone starts out active.
            chkActivo.Checked = true;
            grdZonas.SelectedIndex = -1;
            ViewState["idZona"] = null;

            // The result count is cleared only when the grid is hidden, so a visible result set
            // keeps its count.
            if (!grdZonas.Visible)
                lblResultado.Text = string.Empty;
        }

        /// <summary>
        /// Saves the form. The zone must have at least one state; after saving, the zone's
        /// relations are rebuilt from the form's lists.
        /// </summary>
        protected void btnAplicar_Click(object sender, System.EventArgs e)
        {
            try
            {
                
                // Stops if the required-field validators failed; the custom validator below adds
                // the rule that at least one state is needed.
                if (!Page.IsValid) return;

                if (lstEstadosZona.Items.Count == 0) 
                {
                    cust.ErrorMessage = LocRM.GetString("EstadoRequerido");
                    cust.IsValid = false;
                }
                else
                {

                    // int.MinValue stands for no loaded zone; otherwise the id saved by
                    // Seleccionar or by an earlier save is parsed and passed on.
                    int idCatalogo = int.MinValue;
                    if (ViewState["idZona"] != null)
                        idCatalogo = int.Parse(ViewState["idZona"].ToString());

                    // The returned id is stored at once, so pressing Apply again passes the same
                    // id instead of int.MinValue.
                    idCatalogo = clsCatalogos.Aplicar(ApplicationSettings.ConnectionString, idCatalogo, 40, txtNombre.Text.Trim(), txtName.Text.Trim(), txtDescripcion.Text.Trim(), txtDescription.Text.Trim(), chkActivo.Checked, txtCodigo.Text.Trim(), string.Empty,string.Empty);
                    ViewState["idZona"] = idCatalogo;
                    // The stored parent relation is deleted and the chosen country is linked
                    // again, so a country change replaces the old link.
                    clsCatalogos.EliminarRelacionesP(ApplicationSettings.ConnectionString, idCatalogo, 1);
                    clsCatalogos.AplicarRelacion(ApplicationSettings.ConnectionString, int.Parse(cboPais.SelectedValue), idCatalogo);

                    // Each group of relations is deleted and then rewritten from its list, so the
                    // saved states and cities always equal the lists; an empty city list leaves
                    // the zone with no cities.
                    clsCatalogos.EliminarRelacionesH(ApplicationSettings.ConnectionString, idCatalogo, 23);
                    foreach (ListItem item in lstEstadosZona.Items)
                    {
                        clsCatalogos.AplicarRelacion(ApplicationSettings.ConnectionString, idCatalogo, int.Parse(item.Value));
                    }

                    clsCatalogos.EliminarRelacionesH(ApplicationSettings.ConnectionString, idCatalogo,10);
                    foreach (ListItem item in lstCiudadesZona.Items)
                    {
                        clsCatalogos.AplicarRelacion(ApplicationSettings.ConnectionString, idCatalogo, int.Parse(item.Value));
                    }


                    // With no row selected, the grid is reloaded through CargarGrid, which uses
                    // the form values as search filters, so it shows rows matching what was just
                    // saved.
                    if (grdZonas.SelectedIndex == -1)
                    {
                        CargarGrid();
                    }
                    else
                    {
                        // With a row selected, its cells are updated in place and HTML-encoded as
                        // grdZonas_ItemDataBound does, so Seleccionar can decode them again. Cell
                        // 9 gets "True" or "False", which bool.Parse in Seleccionar accepts.
                        grdZonas.SelectedItem.Cells[2].Text = cboPais.SelectedValue;
                        grdZonas.SelectedItem.Cells[3].Text = HttpUtility.HtmlEncode(cboPais.SelectedItem.Text);
                        grdZonas.SelectedItem.Cells[4].Text = HttpUtility.HtmlEncode(txtCodigo.Text.Trim());
                        grdZonas.SelectedItem.Cells[5].Text = HttpUtility.HtmlEncode(txtNombre.Text.Trim());
                        grdZonas.SelectedItem.Cells[6].Text = HttpUtility.HtmlEncode(txtDescripcion.Text.Trim());
                        grdZonas.SelectedItem.Cells[7].Text = HttpUtility.HtmlEncode(txtName.Text.Trim());
                        grdZonas.SelectedItem.Cells[8].Text = HttpUtility.HtmlEncode(txtDescription.Text.Trim());
                        grdZonas.SelectedItem.Cells[9].Text = chkActivo.Checked.ToString();
                    }


                    lblResultado.Text = string.Empty;
                }
            }
            catch (SupplyTrackValidationException exc)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(exc.Message);
                cust.IsValid = false;
            } 
        }

        /// <summary>
        /// Queries zones matching the form fields, caches the table and binds it, showing either a
        /// count or a no-results message.
        /// </summary>
        private void CargarGrid()
        {
            try
            {
                // int.MinValue is passed for the country when "-1" is chosen; Buscar only reaches
                // here in that case if a code or name is filled.
                int idPais = int.MinValue;
                if (cboPais.SelectedValue != "-1") idPais = int.Parse(cboPais.SelectedValue);
                
                DataTable dt = clsCatalogos.Consultar(ApplicationSettings.ConnectionString, 40, txtNombre.Text.Trim(), txtDescripcion.Text.Trim(), txtName.Text.Trim(),txtDescription.Text.Trim(), chkActivo.Checked, 1,idPais,txtCodigo.Text.Trim(),Session["Culture"].ToString()).Tables[0];
                // Paging and sorting rebuild a DataView over this cached table instead of querying
                // the database again.
                ViewState["tblZonas"] = dt;
                // Example: a query returning 12 rows shows the localized found label followed by
                // ": 12"; zero rows hide both the grid and its header.
                if (dt.Rows.Count == 0)
                {
                    lblResultado.Text = LocRM.GetString("BusquedaNula");
                    grdZonas.Visible = false;   
                    EncabezadoGrid.Visible = false;
                }
                else
                {                  
                    lblResultado.Text = LocRM.GetString("RegistrosEncontrados") + ": " + dt.Rows.Count.ToString();
                    grdZonas.Visible = true;
                    EncabezadoGrid.Visible = true;
                }
                grdZonas.DataSource = dt;
                grdZonas.DataBind();
            }
            catch (SupplyTrackValidationException exc)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(exc.Message);
                cust.IsValid = false;
            } 
        }

        /// <summary>
        /// Runs a search started by the user.
        /// </summary>
        protected void btnBuscar_Click(object sender, System.EventArgs e)
        {
            try
            {
                Buscar();
            }
            catch (SupplyTrackValidationException exc)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(exc.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Needs at least one of country, code, Spanish name or English name. For example, with
        /// "-1" chosen and the code and both names blank, the localized country-required error is
        /// shown and the grid is not touched.
        /// </summary>
        private void Buscar()
        {
            if (cboPais.SelectedValue == "-1" && txtCodigo.Text.Trim() == string.Empty && txtNombre.Text.Trim() == string.Empty && txtName.Text.Trim() == string.Empty) 
            {
                cust.ErrorMessage = LocRM.GetString("PaisRequerido");
                cust.IsValid = false;
            }
            else
            {
                // The page index and selection are reset first so that a page number from an
                // earlier, longer result does not point past the new rows.
                grdZonas.CurrentPageIndex = 0;
                grdZonas.SelectedIndex = -1;
                CargarGrid();
            }
        }

        /// <summary>
        /// Loads the clicked grid row into the form.
        /// </summary>
        protected void grdZonas_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                Seleccionar();
            }
            catch (SupplyTrackValidationException exc)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(exc.Message);
                cust.IsValid = false; ;
            } 
        }

        /// <summary>
        /// Fills the form from the selected grid row and then loads the zone's states and cities
        /// from the database.
        /// </summary>
        private void Seleccionar()
        {
            // Cell 1 holds the zone id and cell 2 the country id; both are used unencoded, and the
            // id in ViewState becomes the one that btnAplicar_Click updates.
            ViewState["idZona"] = grdZonas.SelectedItem.Cells[1].Text;
            cboPais.SelectedValue = grdZonas.SelectedItem.Cells[2].Text;
            txtCodigo.Text = HttpUtility.HtmlDecode(grdZonas.SelectedItem.Cells[4].Text);
            txtNombre.Text = HttpUtility.HtmlDecode(grdZonas.SelectedItem.Cells[5].Text);
            // The literal "&nbsp;" in a description cell is read as an empty value; other cell
            // texts are HTML-decoded to undo grdZonas_ItemDataBound.
            if (grdZonas.SelectedItem.Cells[6].Text != "&nbsp;") txtDescripcion.Text = HttpUtility.HtmlDecode(grdZonas.SelectedItem.Cells[6].Text);
            else txtDescripcion.Text = string.Empty;
            txtName.Text = HttpUtility.HtmlDecode(grdZonas.SelectedItem.Cells[7].Text);
            if (grdZonas.SelectedItem.Cells[8].Text != "&nbsp;") txtDescription.Text = HttpUtility.HtmlDecode(grdZonas.SelectedItem.Cells[8].Text);
            else txtDescription.Text = string.Empty;
            // Cell 9 must hold "True" or "False"; bool.Parse throws on anything else.
            chkActivo.Checked = bool.Parse(grdZonas.SelectedItem.Cells[9].Text);

            // Must run before the zone states are bound, because it empties lstEstadosZona.
            CargarEstadosXPais(int.Parse(cboPais.SelectedValue));

            // The zone's own states are bound with code 23, the same code its state relations are
            // saved under.
            DataView dvEstados = clsCatalogos.ConsultarHijosCatalogo(ApplicationSettings.ConnectionString, int.Parse(ViewState["idZona"].ToString()), 23, true, Session["Culture"].ToString()).Tables[0].DefaultView;
            dvEstados.Sort = " nombre asc";
            lstEstadosZona.DataValueField = "IdCatalogo";
            lstEstadosZona.DataTextField = "Nombre";
            lstEstadosZona.DataSource = dvEstados;
            lstEstadosZona.DataBind();

            // The city picker is emptied so cities of another state are not left for adding.
            lstCiudades.Items.Clear();

            // The zone's cities come from their own query; their display text is whatever the
            // query's Nombre column holds.
            DataView dvCiudades = clsCatalogos.ConsultarCiudadesXCatalogo(ApplicationSettings.ConnectionString, int.Parse(ViewState["idZona"].ToString()), true,Session["culture"].ToString()).Tables[0].DefaultView;
            dvCiudades.Sort = " nombre asc";
            lstCiudadesZona.DataValueField = "IdCatalogo";
            lstCiudadesZona.DataTextField = "Nombre";
            lstCiudadesZona.DataSource = dvCiudades;
            lstCiudadesZona.DataBind();
        }

        /// <summary>
        /// Clears the form first, so no row stays selected across pages. It then rebinds the cached
        /// table for the new page using the saved sort expression; an empty expression leaves the
        /// rows in query order.
        /// </summary>
        private void grdZonas_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
            try
            {
                LimpiarControles();
                grdZonas.CurrentPageIndex = e.NewPageIndex;
                // Builds the view from the table that CargarGrid cached; no database query runs
                // here.
                DataView dv = new DataView((DataTable)ViewState["tblZonas"]);
                dv.Sort = ViewState["Orden"].ToString();
                grdZonas.DataSource = dv;
                grdZonas.DataBind();
            }
            catch (SupplyTrackValidationException exc)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(exc.Message);
                cust.IsValid = false; ;
            } 
        }

        /// <summary>
        /// Sorts the cached table by the column's sort expression and keeps it in ViewState, so
        /// later page changes use the same order.
        /// </summary>
        private void grdZonas_SortCommand(object source, System.Web.UI.WebControls.DataGridSortCommandEventArgs e)
        {
            try
            {
                LimpiarControles();
                DataView dv = new DataView((DataTable)ViewState["tblZonas"]);
                dv.Sort = e.SortExpression;
                // Saved after the sort is applied; grdZonas_PageIndexChanged reads it back.
                ViewState["Orden"] = e.SortExpression;
                grdZonas.DataSource = dv;
                grdZonas.DataBind();
            }
            catch (SupplyTrackValidationException exc)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(exc.Message);
                cust.IsValid = false; ;
            }
        }

        /// <summary>
        /// Runs for each bound row to localize the select link and HTML-encode the text cells.
        /// </summary>
        private void grdZonas_ItemDataBound(object sender, DataGridItemEventArgs e)
        {

            try
            {
                // Header, footer and pager rows are skipped, since only data rows carry the select
                // link and the data cells.
                if (e.Item.ItemType == ListItemType.Item | e.Item.ItemType == ListItemType.AlternatingItem | e.Item.ItemType == ListItemType.SelectedItem)
                {
                    // Cell 0 holds the select link. LocRM is checked because the grid can bind
                    // before Page_Load has created it.
                    LinkButton lb = (LinkButton)e.Item.Cells[0].Controls[0];
                    if (LocRM != null)
                        lb.Text = LocRM.GetString("Seleccionar");

                    // Cells 3 to 8 hold the country, code, names and descriptions and are
                    // HTML-encoded before display; "&nbsp;" cells are left alone so Seleccionar
                    // can still spot them as empty.
                    for (int i = 3; i <= 8; i++)
                    {
                        TableCell cell = e.Item.Cells[i];
                        if (cell.Text != "&nbsp;")
                            cell.Text = HttpUtility.HtmlEncode(cell.Text);
                    }
                }
            }
            catch (SupplyTrackValidationException exc)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(exc.Message);
                cust.IsValid = false; ;
            }
            
        }

        /// <summary>
        /// Checks the logged-in user's roles on the first request. Lacking the first role redirects
        /// to the no-access page; lacking either of the others disables the save or search button.
        /// </summary>
        private void Restricciones()
        {
            SupplyTrack.BLL.SecurityBLL securityBLL = new SupplyTrack.BLL.SecurityBLL((LoginInfo)Session["objLoginInfo"]);
            // Response.Redirect ends this request, so the remaining checks and the rest of
            // Page_Load do not run for a user without access.
            if (!securityBLL.IsInRole("843")) Response.Redirect("noacceso.aspx");            
            if (!securityBLL.IsInRole("854")) btnAplicar.Enabled = false;
            if (!securityBLL.IsInRole("855")) btnBuscar.Enabled = false;            
        }
        
    }
}
