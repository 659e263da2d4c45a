/*
 * Serves a page for searching, creating and editing destination records, using a country, state
 * and city chain of drop-down lists, code and name fields, coordinates and two check-box lists of
 * functions. Page_Load applies the session culture; on the first request it also checks roles,
 * localizes texts and fills the lists. On every request it reloads one drop-down when the posted
 * event source value matches a case. Searches go through CargarGrid, which keeps the result table
 * in ViewState so paging and sorting can rebind without a new query, and selecting a grid row
 * copies its cells back into the form. btnAplicar_Click saves the record and replaces its
 * functions; in popup mode it writes the results into the opener's form and closes the window.
 * ViewState["IdDestino"] holds the record being edited, and when it is null the save is called
 * with int.MinValue as the id.
 */
using System;
using System.Configuration; 
using System.Data; 
using System.Web; 
using System.Web.Security; 
using System.Web.UI; 
using System.Web.UI.WebControls; 
using System.Web.UI.WebControls.WebParts; 
using System.Web.UI.HtmlControls; 
using System.Resources;
using System.Threading;
using System.Globalization;

using SupplyTrack.Objects; 
using SupplyTrack.BLL; 
using SupplyTrack.Tools; 
using SupplyTrack.Exceptions; 

using MELTEMEX.SupplyTrack.Clases;



namespace SupplyTrack.Forms {
    public class Destinos : SupplyTrackPage {
        /// <summary>
        /// Created anew in Page_Load on every request from the assembly resource named by the
        /// AppStrings setting; most localized texts come from it, but the latitude and longitude
        /// grid headers use the generated Resources class instead.
        /// </summary>
        protected ResourceManager LocRM;
        protected WEB.Sections.PageLayout pageContent;
        protected ScriptManager ScriptManager1;
        protected UpdatePanel UpdatePanel1;
        protected HtmlTableCell tdCeldaIzq;
        protected Button btnNew;
        protected Button btnClearFields;
        protected HtmlInputButton btnClose;
        protected DropDownList cboPais;
        protected CompareValidator compPais;
        protected DropDownList cboEstado;
        protected CompareValidator compEstado;
        protected DropDownList cboCiudad;
        protected CompareValidator compCiudad;
        protected TextBox txtLOCODE;
        protected HtmlGenericControl Label1;
        protected TextBox txtIATA;
        protected TextBox txtNombre;
        protected RequiredFieldValidator reqNombre;
        protected TextBox txtName;
        protected RequiredFieldValidator reqName;
        protected Label lblLatitud;
        protected TextBox txtLatitud;
        protected RegularExpressionValidator ValidatxtLatitud;
        protected Label lblLongitud;
        protected TextBox txtLongitud;
        protected RegularExpressionValidator ValidatxtLongitud;
        protected HtmlGenericControl Label3;
        protected HtmlTableCell tdfunciones;
        protected CheckBoxList chklFuncionesOficiales;
        protected HtmlTableCell tdfuncionesvalidator;
        protected CustomValidator custFuncionesOficiales;
        protected HtmlGenericControl Label2;
        protected CheckBoxList chklFuncionesSinRegistro;
        protected CustomValidator custFuncionesSinRegistro;
        protected CheckBox chkActivo;
        protected ValidationSummary valTabulador;
        protected CustomValidator cust;
        protected Button btnAplicar;
        protected Button btnBuscar;
        protected Label lblResultado;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblProceso;
        protected System.Web.UI.HtmlControls.HtmlGenericControl EncabezadoGrid;
        protected System.Web.UI.HtmlControls.HtmlTable tblGrid;
        protected DataGrid grdDestinos;
        protected HtmlTableCell tdCeldaDer;
        /// <summary>
        /// Both hidden fields are filled when a row is selected or saved, with the country id and
        /// the name in the user's language (Nombre for Spanish cultures, Name otherwise).
        /// </summary>
        protected HiddenField hdnIdPais;
        protected HiddenField hdnPuerto;
        

        protected void Page_Load(object sender, System.EventArgs e) {
			try {
                // The thread culture uses CreateSpecificCulture because formatting needs a
                // specific culture, while the UI culture may stay neutral; both read the same
                // session value.
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

                //Para llenar combos
                DataView dv;
                string strConnectionString = ApplicationSettings.ConnectionString;
                int idPadre;

                // Runs only on the first request; on postbacks the validator messages, grid
                // headers and list items come back from view state, so they are not rebuilt.
                if (!IsPostBack) {
                    // Runs first so that a user without the page role is redirected before any
                    // list is queried.
                    Restricciones();

                    //Ocultar grid                
                    EncabezadoGrid.Visible = false;
                
                    //Mensajes
                    compPais.ToolTip = LocRM.GetString("reqRequerido1");
                    compPais.ErrorMessage = LocRM.GetString("reqRequerido") ;
                    compCiudad.ToolTip = LocRM.GetString("reqRequerido1");
                    compCiudad.ErrorMessage = LocRM.GetString("reqRequerido");
                    compEstado.ToolTip = LocRM.GetString("reqRequerido1");
                    compEstado.ErrorMessage = LocRM.GetString("reqRequerido");
                    reqNombre.ToolTip = LocRM.GetString("reqRequerido1");
                    reqNombre.ErrorMessage = LocRM.GetString("reqRequerido");
                    reqName.ToolTip = LocRM.GetString("reqRequerido1");
                    reqName.ErrorMessage = LocRM.GetString("reqRequerido");
                    custFuncionesOficiales.ToolTip = LocRM.GetString("reqRequerido1");
                    custFuncionesOficiales.ErrorMessage = LocRM.GetString("reqRequerido");
                    custFuncionesSinRegistro.ToolTip = LocRM.GetString("reqRequerido1");
                    custFuncionesSinRegistro.ErrorMessage = LocRM.GetString("reqRequerido");

                    //Para llenar labels en cultura
                    grdDestinos.Columns[0].HeaderText = LocRM.GetString("Seleccionar");
                    grdDestinos.Columns[2].HeaderText = LocRM.GetString("Pais");
                    grdDestinos.Columns[4].HeaderText = LocRM.GetString("Estado");
                    grdDestinos.Columns[6].HeaderText = LocRM.GetString("Ciudad");
                    grdDestinos.Columns[7].HeaderText = LocRM.GetString("LOCODE");
                    grdDestinos.Columns[8].HeaderText = LocRM.GetString("IATA");
                    grdDestinos.Columns[9].HeaderText = LocRM.GetString("Nombre");
                    grdDestinos.Columns[10].HeaderText = LocRM.GetString("Nombre");
                    grdDestinos.Columns[12].HeaderText = Resources.SupplyTrack.Latitud;
                    grdDestinos.Columns[13].HeaderText = Resources.SupplyTrack.Longitud;
                    chkActivo.Text = LocRM.GetString("Activo");

                    btnAplicar.Text=LocRM.GetString("Aplicar");
                    btnBuscar.Text = LocRM.GetString("Buscar");

                    //Para mostrar columnas como catalogados
                    if(Session["culture"].ToString().Substring(0, 2) == "es") {
                        grdDestinos.Columns[9].Visible = true;
                        grdDestinos.Columns[10].Visible = false;
                    }
                    else {
                        grdDestinos.Columns[9].Visible = false;
                        grdDestinos.Columns[10].Visible = true;
                    }

                    //Para llenar combos
                    idPadre = int.MinValue;
                    if (Request.QueryString["IdPais"] != null) idPadre = int.Parse(Request.QueryString["IdPais"]);
                    dv = clsCatalogos.ConsultaCatalogo(strConnectionString, idPadre, (int)Catalogo.Pais, true, Session["culture"].ToString()).Tables[0].DefaultView; 
                    // CargarCombo selects the "-1" placeholder here, so CargarComboEstado(-1, -1)
                    // just resets the state list to the placeholder, and CargarComboCiudad then
                    // reads "-1" from that list and resets the city list as well.
                    CargarCombo(cboPais, dv, "Nombre asc", "IdCatalogo", "Nombre", "-1");
                    CargarComboEstado(int.Parse(cboPais.SelectedValue), -1);
                    CargarComboCiudad(int.Parse(cboEstado.SelectedValue), -1);

                    //Cargar CheckBoxList
                    dv = clsDestinos.ConsultarFuncionesLOCODE(strConnectionString, true, Session["culture"].ToString()).Tables[0].DefaultView;
                    // Both lists are bound from the same DataView, so they start with the same
                    // codes; their checks are later stored apart, as official or unregistered
                    // functions.
                    CargarCheckBoxList(chklFuncionesOficiales, dv, "Codigo asc", "Codigo", "DescripcionCodigo");
                    CargarCheckBoxList(chklFuncionesSinRegistro, dv, "Codigo asc", "Codigo", "DescripcionCodigo");

                    // Orden starts empty, so the first page change rebinds without sorting;
                    // tblDestinos is read by paging and sorting, and IdDestino by
                    // btnAplicar_Click.
                    ViewState.Add("Orden", string.Empty);
                    ViewState.Add("tblDestinos", null);
                    ViewState.Add("IdDestino", null); //Para saber qué estoy actualizando

                    //Cargar para usar página de popUp
                    if (Request.QueryString["ctlDestino"] != null) {
                        pageContent.PopupMode = true;

                        tdCeldaDer.Visible = false;
                        tdCeldaIzq.Visible = false;
                        btnClose.Visible = true;
                        string strScript;

                        if(Request.QueryString["TipoTransporte"] != null) {
                            // When TipoTransporte is given, the first function code returned is
                            // checked in the official list; that code is expected to be among the
                            // items bound above.
                            DataTable tblFunciones = clsDestinos.ConsultarFuncionesLOCODE(strConnectionString, int.Parse(Request.QueryString["TipoTransporte"].ToString())).Tables[0];
                            if (tblFunciones.Rows.Count > 0) chklFuncionesOficiales.Items.FindByValue(tblFunciones.Rows[0]["Codigo"].ToString()).Selected = true;
                        }

                        // Resizes and places the popup window once, when the page first loads.
                        strScript="<script>javascript:window.resizeTo(800,600);window.moveTo(50,50);</script>";
                        this.ClientScript.RegisterStartupScript(this.GetType(),"my", strScript);
                    }
                }

                // Runs on every request, after the first-load block. The parameter named by
                // postEventSourceID picks which list to reload, and the one named by
                // postEventArgumentID carries the value to select. The three cases reload the
                // countries, the states of the selected country, or the cities of the selected
                // state; any other value does nothing.
                switch(Request.Params[postEventSourceID]) {
                    case "1":
                        // The previous selection is kept so that the dependent lists are reloaded
                        // only when the posted value actually changes the country.
                        string strValue = cboPais.SelectedValue; //si no es cultura, ojo con el SELECTEDITEM.TEXT
                        dv = clsCatalogos.ConsultaCatalogo(strConnectionString, int.MinValue, (int)Catalogo.Pais, true, Session["culture"].ToString()).Tables[0].DefaultView; 
                        CargarCombo(cboPais, dv, "Nombre", "IdCatalogo", "Nombre", "-1");
                        // If the posted value is not in the reloaded list, the placeholder that
                        // CargarCombo selected for "-1" stays selected.
                        if(cboPais.Items.FindByValue(Request.Params[postEventArgumentID]) != null) cboPais.SelectedValue = Request.Params[postEventArgumentID];
                        // Example: the old country is "-1" and "5" is posted and found. The values
                        // differ, so the states of country 5 load and the city list is reset
                        // through the state placeholder. If the same value is posted again, the
                        // state and city lists keep their current items.
                        if(cboPais.SelectedValue != strValue) {
                            CargarComboEstado(int.Parse(cboPais.SelectedValue), -1);
                            CargarComboCiudad(int.Parse(cboEstado.SelectedValue), -1);
                        }
                    break;

                    case "23":
                        string strValue2 = cboEstado.SelectedValue; //si no es cultura, ojo con el SELECTEDITEM.TEXT
                        dv = clsCatalogos.ConsultaCatalogo(strConnectionString, int.MinValue, int.Parse(cboPais.SelectedValue), (int)Catalogo.Estado, true, Session["culture"].ToString()).Tables[0].DefaultView;
                        CargarCombo(cboEstado, dv, "Nombre", "IdCatalogo", "Nombre", "-1");
                        if(cboEstado.Items.FindByValue(Request.Params[postEventArgumentID]) != null) cboEstado.SelectedValue = Request.Params[postEventArgumentID];
                        // As with the country, cities are reloaded only when the state changed;
                        // the city case has no dependent list, so it only reloads and selects.
                        if(cboEstado.SelectedValue != strValue2) {
                            CargarComboCiudad(int.Parse(cboEstado.SelectedValue), -1);
                        }
                    break;

                    case "10":
                        dv = clsCatalogos.ConsultaCatalogo(strConnectionString, int.MinValue, int.Parse(cboEstado.SelectedValue), (int)Catalogo.Ciudad, true, Session["culture"].ToString()).Tables[0].DefaultView;
                        CargarCombo(cboCiudad, dv, "Nombre", "IdCatalogo", "Nombre", "-1");
                        if(cboCiudad.Items.FindByValue(Request.Params[postEventArgumentID]) != null) cboCiudad.SelectedValue = Request.Params[postEventArgumentID];
                        break;
                }

            } catch (SupplyTrackValidationException ex) {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Evento Init de la Página
        /// </summary>
        /// <param name="e"></param>
        protected override void OnInit(EventArgs e) 
        {
            try 
            {
                // Primero, obtener idioma 
                String idioma = "en";
                try 
                {
                    // The thread culture is not set yet at this point, so the language is read
                    // from the session, or from LoginInfo.DefaultCulture when there is none. Any
                    // failure, including a culture shorter than two characters, falls back to
                    // "en".
                    idioma = (Session["culture"] != null) ? Session["culture"].ToString().Substring(0, 2) : LoginInfo.DefaultCulture.Substring(0, 2);
                }
                catch (Exception) { idioma = "en"; }

                // Spanish gets a narrower function cell and a wider validator cell than English;
                // any other language keeps the widths from the markup.
                switch (idioma) 
                {
                    case "es":

						tdfunciones.Style.Clear();
						tdfunciones.Style.Add("width", "55%");
						tdfuncionesvalidator.Style.Clear();
						tdfuncionesvalidator.Style.Add("width", "30%");
						
						break;

                    case "en":

						tdfunciones.Style.Clear();
						tdfunciones.Style.Add("width", "70%");
						tdfuncionesvalidator.Style.Clear();
						tdfuncionesvalidator.Style.Add("width", "15%");

                        break;
                }
            }
            catch (SupplyTrackValidationException) { }

            // The grid handlers are attached here on every request, because event wiring is not
            // kept between requests.
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent() 
        {
            grdDestinos.PageIndexChanged += new DataGridPageChangedEventHandler(this.grdDestinos_PageIndexChange);
            grdDestinos.SortCommand += new DataGridSortCommandEventHandler(this.grdDestinos_SortCommand);
            grdDestinos.ItemDataBound += new DataGridItemEventHandler(this.grdDestinos_ItemDataBound);
        }

        /// <summary>
        /// Binds a drop-down to a sorted view, then inserts the "(------)" placeholder with value
        /// "-1" at the top and selects strSelectedValue, falling back to the placeholder when that
        /// value is absent. The placeholder is added after DataBind because binding replaces the
        /// items. Example: strSelectedValue "12" with no item "12" selects "-1".
        /// </summary>
        private void CargarCombo(DropDownList cbo, DataView dv, string strSort, string strValue, string strText, string strSelectedValue) {
            try {
                dv.Sort = strSort;
                cbo.DataValueField = strValue;
                cbo.DataTextField = strText;
                cbo.DataSource = dv;
                cbo.DataBind();
            } catch (SupplyTrackValidationException ex) {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }

            //Para Elemento nulo
            cbo.Items.Insert(0, new ListItem("(------)", "-1"));

            //Para prevenir errores en casos como por ejemplo si se introduce un idEstado del pais distinto de selectedValue
            if (cbo.Items.FindByValue(strSelectedValue) == null) cbo.SelectedValue = "-1"; else cbo.SelectedValue = strSelectedValue;
        }

        /// <summary>
        /// Binds a check-box list from a sorted view; unlike CargarCombo it adds no placeholder and
        /// checks nothing, so callers check items afterwards.
        /// </summary>
        private void CargarCheckBoxList(CheckBoxList chkl, DataView dv, string strSort, string strValue, string strText) {
            try {
                dv.Sort = strSort;
                chkl.DataValueField = strValue;
                chkl.DataTextField = strText;
                chkl.DataSource = dv;
                chkl.DataBind();
            } catch (SupplyTrackValidationException ex) {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// idPais -1 resets only the state list to the placeholder and leaves the city list as it
        /// is. Otherwise the states of the country load with idEstado selected, and the cities of
        /// idEstado load with none selected, so an idEstado of -1 resets the city list.
        /// </summary>
        private void CargarComboEstado(int idPais, int idEstado) {
            try {
                if (idPais == -1) {
                    LimpiarCombo(cboEstado);
                } else {
                    DataView dv = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, idPais, (int)Catalogo.Estado, true, Session["culture"].ToString()).Tables[0].DefaultView; 
                    CargarCombo(cboEstado, dv, "Nombre asc", "IdCatalogo", "Nombre", idEstado.ToString());
                    // The idEstado argument is used here, not the state list's selection, so when
                    // idEstado is not among the loaded states the state list shows the placeholder
                    // while the cities of idEstado are still loaded.
                    CargarComboCiudad(idEstado, -1);
                }
            } catch (SupplyTrackValidationException ex) {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Works like CargarComboEstado one level down: idEstado -1 resets the city list; otherwise
        /// the cities of that state load with idCiudad selected, or the placeholder when idCiudad
        /// is absent.
        /// </summary>
        private void CargarComboCiudad(int idEstado, int idCiudad) 
        {
            try {
                if (idEstado == -1) {
                    LimpiarCombo(cboCiudad);
                } else {
                    DataView dv = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, idEstado, (int)Catalogo.Ciudad, true, Session["culture"].ToString()).Tables[0].DefaultView; 
                    CargarCombo(cboCiudad, dv, "Nombre asc", "IdCatalogo", "Nombre", idCiudad.ToString());
                }
            } catch (SupplyTrackValidationException ex) {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Cuando se selecciona otro país, carga los estados de ese país
        /// </summary>
        protected void cboPais_SelectedIndexChanged(object sender, EventArgs e) 
        {
            try {
                // The state passed is -1, so a real country leaves the state list on its
                // placeholder and resets the cities; choosing the placeholder country resets only
                // the state list, and the city list keeps its items.
                CargarComboEstado(int.Parse(cboPais.SelectedValue), -1);
            } catch (SupplyTrackValidationException ex) {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Cuando se selecciona otro estado, carga las ciudades de ese estado
        /// </summary>
        protected void cboEstado_SelectedIndexChanged(object sender, System.EventArgs e) 
        {
            try {
                // Choosing the placeholder state passes -1 and resets the city list.
                CargarComboCiudad(int.Parse(cboEstado.SelectedValue), -1);
            } catch (SupplyTrackValidationException ex) {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Cuando se selecciona un destino en el grid 
        /// </summary>
        protected void grdDestinos_SelectedIndexChanged(object sender, EventArgs e) 
        {
            try {
                LoginInfo objLogin = getLoginInfo();
                // The DataKeys entry of the selected row becomes the id being edited, so the next
                // apply updates this record instead of passing int.MinValue.
                ViewState["IdDestino"] = grdDestinos.DataKeys[grdDestinos.SelectedIndex].ToString();
                DataTable tblFunciones;
                int i;
                
                // Grid cells hold values at fixed positions: 1 country id, 3 state id, 5 city id,
                // 7 LOCODE, 8 IATA, 9 and 10 the two names, 11 the active flag as text, 12 and 13
                // the coordinates. The country is set first because CargarComboEstado needs it to
                // load the states and then the cities of the row's state.
                if (cboPais.Items.FindByValue(grdDestinos.SelectedItem.Cells[1].Text) == null) cboPais.SelectedValue = "-1"; else cboPais.SelectedValue = grdDestinos.SelectedItem.Cells[1].Text;
                CargarComboEstado(int.Parse(cboPais.SelectedValue), int.Parse(grdDestinos.SelectedItem.Cells[3].Text));
                // The city is set only after CargarComboEstado has loaded the cities of the row's
                // state; before that the city list holds other items.
                if (cboCiudad.Items.FindByValue(grdDestinos.SelectedItem.Cells[5].Text) == null) cboCiudad.SelectedValue = "-1"; else cboCiudad.SelectedValue = grdDestinos.SelectedItem.Cells[5].Text;
                // An empty bound cell renders as "&nbsp;", so that text is turned back into an
                // empty text box here and in the coordinate cells below.
                if (grdDestinos.SelectedItem.Cells[7].Text == "&nbsp;") txtLOCODE.Text = string.Empty; else txtLOCODE.Text = grdDestinos.SelectedItem.Cells[7].Text;
                if (grdDestinos.SelectedItem.Cells[8].Text == "&nbsp;") txtIATA.Text = string.Empty; else txtIATA.Text = grdDestinos.SelectedItem.Cells[8].Text;
                txtNombre.Text = grdDestinos.SelectedItem.Cells[9].Text;
                txtName.Text = grdDestinos.SelectedItem.Cells[10].Text;

                // bool.Parse needs the cell to read True or False, which is how btnAplicar_Click
                // writes the flag back through Checked.ToString().
                chkActivo.Checked = bool.Parse(grdDestinos.SelectedItem.Cells[11].Text);

                if (grdDestinos.SelectedItem.Cells[12].Text == "&nbsp;") txtLatitud.Text = string.Empty; else txtLatitud.Text = grdDestinos.SelectedItem.Cells[12].Text;
                if (grdDestinos.SelectedItem.Cells[13].Text == "&nbsp;") txtLongitud.Text = string.Empty; else txtLongitud.Text = grdDestinos.SelectedItem.Cells[13].Text;

                //Para obtener datos para la agenda cuando se manda a llamar con popup
                hdnIdPais.Value = cboPais.SelectedValue;
                hdnPuerto.Value = objLogin.Culture.StartsWith("es") ? txtNombre.Text : txtName.Text;

                //Reinicializar funciones oficiales y no oficiales
                foreach (ListItem itemFuncionesOficiales in chklFuncionesOficiales.Items) { itemFuncionesOficiales.Selected = false; }
                foreach (ListItem itemFuncionesNoOficiales in chklFuncionesSinRegistro.Items) { itemFuncionesNoOficiales.Selected = false; }
                //Buscar funciones oficiales para el trasfondo
                tblFunciones = clsDestinos.ConsultarFuncionesLOCODEXOrigenDestino(ApplicationSettings.ConnectionString, int.Parse(grdDestinos.DataKeys[grdDestinos.SelectedIndex].ToString())).Tables[0];
                for (i = 0; i < tblFunciones.Rows.Count; i++) {
                    if (bool.Parse(tblFunciones.Rows[i]["Oficial"].ToString())) {
                        if (chklFuncionesOficiales.Items.FindByValue(tblFunciones.Rows[i]["Codigo"].ToString()) != null) chklFuncionesOficiales.Items.FindByValue(tblFunciones.Rows[i]["Codigo"].ToString()).Selected = true;
                    } else {
                        if (chklFuncionesSinRegistro.Items.FindByValue(tblFunciones.Rows[i]["Codigo"].ToString()) != null) chklFuncionesSinRegistro.Items.FindByValue(tblFunciones.Rows[i]["Codigo"].ToString()).Selected = true;
                    }
                }

                // Registers the ColspanError() client call after the partial update, as CargarGrid
                // and btnAplicar_Click also do after changing the grid.
                ScriptManager.RegisterStartupScript((Page)this.Page, typeof(Page), "text", "ColspanError();", true);
            } catch (SupplyTrackValidationException ex) {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Cuando cambio de página en el Grid de destinos
        /// </summary>
        private void grdDestinos_PageIndexChange(object source, DataGridPageChangedEventArgs e) {
            // Clears the form and the selection first, because the selected index counts rows
            // within a page and would land on a row of the new page. The grid then rebinds from
            // the table saved by CargarGrid, with the sort kept in Orden, so no new query runs.
            try {
                LimpiarControles();
                grdDestinos.CurrentPageIndex = e.NewPageIndex;
                DataView dv = new DataView((DataTable)ViewState["tblDestinos"]);
                dv.Sort = ViewState["Orden"].ToString();
                grdDestinos.DataSource = dv;
                grdDestinos.DataBind();	
            } catch (SupplyTrackValidationException ex) {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        protected void btnAplicar_Click(object sender, System.EventArgs e) 
        {
            try {
                // Both custom validators get the same result: valid when at least one function is
                // checked in either list, so both show the message when none is checked.
                custFuncionesOficiales.IsValid = chklFuncionesOficiales.SelectedIndex > -1 || chklFuncionesSinRegistro.SelectedIndex > -1;
                custFuncionesSinRegistro.IsValid = chklFuncionesOficiales.SelectedIndex > -1 || chklFuncionesSinRegistro.SelectedIndex > -1;

                // Page.IsValid combines these two results with the required, compare and
                // expression validators, which the button's validation has already run before this
                // handler.
                if (!Page.IsValid) return;

                LoginInfo objLogin = getLoginInfo();
                string strLatitud = null;
                string strLongitud = null;
                int idDestino = int.MinValue;

                // Empty coordinates are passed to the save as null, whereas CargarGrid sends empty
                // strings for its search.
                strLatitud = !String.IsNullOrEmpty(txtLatitud.Text)? txtLatitud.Text : null;
                strLongitud = !String.IsNullOrEmpty(txtLongitud.Text) ? txtLongitud.Text : null;

                // idDestino stays int.MinValue when no record is being edited. The id returned by
                // Aplicar is stored, so a second apply on the same form reuses it.
                if (ViewState["IdDestino"] != null) idDestino = int.Parse(ViewState["IdDestino"].ToString());
                idDestino = clsDestinos.Aplicar(ApplicationSettings.ConnectionString, idDestino, int.Parse(cboCiudad.SelectedValue), txtLOCODE.Text.Trim(), txtNombre.Text.Trim(), txtName.Text.Trim(), txtIATA.Text.Trim(), chkActivo.Checked, strLatitud, strLongitud);
                ViewState["IdDestino"] = idDestino;

                //Para obtener datos para la agenda cuando se manda a llamar con popup
                hdnIdPais.Value = cboPais.SelectedValue;
                if (objLogin.Culture.StartsWith("es")) hdnPuerto.Value = txtNombre.Text; else hdnPuerto.Value = txtName.Text;

                // Functions are replaced as a whole. All stored rows for the id are removed, then
                // one row is added for each checked item, with true for the official list and
                // false for the unregistered one; a code checked in both lists is added twice,
                // once with each flag.
                clsDestinos.EliminarFuncionesLOCODEXOrigenDestino(ApplicationSettings.ConnectionString, idDestino);
                
                foreach (ListItem itemFuncionesOficiales in chklFuncionesOficiales.Items) {
                    if (itemFuncionesOficiales.Selected) {
                        clsDestinos.AplicarFuncionesLOCODEXOrigenDestino(ApplicationSettings.ConnectionString, idDestino, itemFuncionesOficiales.Value, true);
                    }
                }
                
                foreach (ListItem itemFunciones in chklFuncionesSinRegistro.Items) {
                    if (itemFunciones.Selected) {
                        clsDestinos.AplicarFuncionesLOCODEXOrigenDestino(ApplicationSettings.ConnectionString, idDestino, itemFunciones.Value, false);
                    }
                }

                //Cuando se llama como popup
                if (Request.QueryString["ctlDestino"] != null) {
                    string strScript = "<script>javascript:";
                    string strNombreCompleto;
                    string strFuncionesPuerto;
                    string strCodigos;

                    if (Request.QueryString["ctlDestino"] != null) strScript = strScript + "window.opener.document.forms[0].elements['" + HttpUtility.JavaScriptStringEncode(Request.QueryString["ctlDestino"]) + "'].value='" + idDestino.ToString() + "';";
                    if (Request.QueryString["ctlPais"] != null) strScript = strScript + "window.opener.document.forms[0].elements['" + HttpUtility.JavaScriptStringEncode(Request.QueryString["ctlPais"]) + "'].value='" + HttpUtility.JavaScriptStringEncode(cboPais.SelectedItem.Text) + "';";
                    if (Request.QueryString["ctlEstado"] != null) strScript = strScript + "window.opener.document.forms[0].elements['" + HttpUtility.JavaScriptStringEncode(Request.QueryString["ctlEstado"]) + "'].value='" + HttpUtility.JavaScriptStringEncode(cboEstado.SelectedItem.Text) + "';";
                    if (Request.QueryString["ctlCiudad"] != null) strScript = strScript + "window.opener.document.forms[0].elements['" + HttpUtility.JavaScriptStringEncode(Request.QueryString["ctlCiudad"]) + "'].value='" + HttpUtility.JavaScriptStringEncode(cboCiudad.SelectedItem.Text) + "';";
                    if (Request.QueryString["ctlPuerto"] != null) strScript = strScript + "window.opener.document.forms[0].elements['" + HttpUtility.JavaScriptStringEncode(Request.QueryString["ctlPuerto"]) + "'].value='" + HttpUtility.JavaScriptStringEncode(txtNombre.Text) + "';";

                    //Nombre completo
                    strNombreCompleto = string.Empty;
                    strFuncionesPuerto = string.Empty;
                    // The country text comes from column StringVar3 of the first catalog row
                    // looked up by the selected state id, so the lookup needs to return at least
                    // one row.
                    string strPais = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.Parse(cboEstado.SelectedValue), Session["culture"].ToString()).Tables[0].Rows[0]["StringVar3"].ToString();
                    string strNombrePuerto = string.Empty;

                    if (Session["Culture"].ToString().Substring(0, 2) == "es") strNombrePuerto = txtNombre.Text; else strNombrePuerto = txtName.Text;
                    // The IATA code is included only when the item with value "4" is checked in
                    // either list. Example: LOCODE "AAAAA", IATA "BBB", name "Puerto" and country
                    // text "P" give "AAAAA..BBB..Puerto..P" and codes "AAAAA..BBB"; without that
                    // item they give "AAAAA..Puerto..P" and "AAAAA".
                    if (chklFuncionesOficiales.Items.FindByValue("4").Selected || chklFuncionesSinRegistro.Items.FindByValue("4").Selected) {
                        strNombreCompleto = txtLOCODE.Text + ".." + txtIATA.Text + ".." + strNombrePuerto + ".." + strPais;
                        strFuncionesPuerto = txtLOCODE.Text + ".." + txtIATA.Text;
                    } else {
                        strNombreCompleto = txtLOCODE.Text + ".." + strNombrePuerto + ".." + strPais;
                        strFuncionesPuerto = txtLOCODE.Text;
                    }

                    if (Request.QueryString["ctlNombreCompleto"] != null) strScript = strScript + "window.opener.document.forms[0].elements['" + HttpUtility.JavaScriptStringEncode(Request.QueryString["ctlNombreCompleto"]) + "'].value='" + HttpUtility.JavaScriptStringEncode(strNombreCompleto) + "';";
                    if (Request.QueryString["ctlCodigos"] != null) strScript = strScript + "window.opener.document.forms[0].elements['" + HttpUtility.JavaScriptStringEncode(Request.QueryString["ctlCodigos"]) + "'].value='" + HttpUtility.JavaScriptStringEncode(strFuncionesPuerto) + "';";

                    // The opener is submitted before the popup closes, so the values written above
                    // reach the opener's server side.
                    strScript = strScript + "window.opener.document.forms[0].submit();";
                    strScript = strScript + "window.close();</script>";
                    this.ClientScript.RegisterStartupScript(this.GetType(), "me", strScript);

                    return;
                }

                // With no row selected, the grid is queried again using the form as criteria.
                // Otherwise only the selected row's cells are rewritten from the form, in the same
                // positions that grdDestinos_SelectedIndexChanged reads.
                if (grdDestinos.SelectedIndex == -1) CargarGrid(); else {
                    grdDestinos.SelectedItem.Cells[1].Text = cboPais.SelectedValue;
                    grdDestinos.SelectedItem.Cells[2].Text = cboPais.SelectedItem.Text;
                    grdDestinos.SelectedItem.Cells[3].Text = cboEstado.SelectedValue;
                    grdDestinos.SelectedItem.Cells[4].Text = cboEstado.SelectedItem.Text;
                    grdDestinos.SelectedItem.Cells[5].Text = cboCiudad.SelectedValue;
                    grdDestinos.SelectedItem.Cells[6].Text = cboCiudad.SelectedItem.Text;
                    grdDestinos.SelectedItem.Cells[7].Text = txtLOCODE.Text.Trim();
                    grdDestinos.SelectedItem.Cells[8].Text = txtIATA.Text.Trim();
                    grdDestinos.SelectedItem.Cells[9].Text = txtNombre.Text.Trim();
                    grdDestinos.SelectedItem.Cells[10].Text = txtName.Text.Trim();
                    grdDestinos.SelectedItem.Cells[11].Text = chkActivo.Checked.ToString();
                    grdDestinos.SelectedItem.Cells[12].Text = txtLatitud.Text;
                    grdDestinos.SelectedItem.Cells[13].Text = txtLongitud.Text;

                    ScriptManager.RegisterStartupScript((Page)this.Page, typeof(Page), "text", "ColspanError();", true);
                }
                
                //Quitar msg "No se Encontraron Registros" o "xx encontrados" para que aparezca en blanco
                lblResultado.Text = string.Empty;
            
            } catch (SupplyTrackValidationException ex) {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }
                
        protected void btnBuscar_Click(object sender, System.EventArgs e) {

            try {
                // A search needs at least one of: country, Spanish name, LOCODE, IATA, a checked
                // function or a coordinate. The English name and the active box alone do not
                // count, and the state and city lists only fill once a country is chosen.
                if (cboPais.SelectedValue == "-1" && txtNombre.Text == string.Empty && txtLOCODE.Text == string.Empty && txtIATA.Text == string.Empty && chklFuncionesOficiales.SelectedIndex == -1 && chklFuncionesSinRegistro.SelectedIndex == -1 && txtLatitud.Text == string.Empty && txtLongitud.Text == string.Empty) {
                    lblResultado.Text = LocRM.GetString("CriteriosRequeridos");
                    return;
                }

                // Goes back to the first page so that a shorter result cannot leave the page index
                // past its end.
                grdDestinos.CurrentPageIndex = 0;
                //Para prevenir datos nulos que ya no existan
                grdDestinos.SelectedIndex = -1; 
                CargarGrid();

            } catch (SupplyTrackValidationException ex) {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Leaves one item, the "(------)" placeholder with value "-1", selected, matching the item
        /// that CargarCombo inserts.
        /// </summary>
        private void LimpiarCombo(DropDownList cbo) {
            try {
                cbo.Items.Clear();
                cbo.Items.Add("(------)");
                cbo.Items[cbo.Items.Count - 1].Value = "-1";
                cbo.SelectedValue = "-1";
            } catch (SupplyTrackValidationException ex) {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Resets the form for a new entry: the country goes to the placeholder and the two -1
        /// calls clear the state and city lists (the state call alone does not touch the cities).
        /// Texts and functions are emptied, the active box is checked, the selection is removed and
        /// IdDestino becomes null, so the next apply passes int.MinValue. lblResultado is cleared
        /// only while the grid is hidden.
        /// </summary>
        private void LimpiarControles() 
        {
            cboPais.SelectedValue = "-1";
            this.CargarComboEstado(-1, -1);
            this.CargarComboCiudad(-1, -1);
            txtNombre.Text = string.Empty;
            txtName.Text = string.Empty;
            txtLOCODE.Text = string.Empty;
            txtIATA.Text = string.Empty;
            txtLatitud.Text = string.Empty;
            txtLongitud.Text = string.Empty;

            //reinicializar funciones oficiales y no oficiales
            foreach (ListItem itemFuncionesOficiales in chklFuncionesOficiales.Items) { itemFuncionesOficiales.Selected = false; }
            foreach (ListItem itemFuncionesNoOficiales in chklFuncionesSinRegistro.Items) { itemFuncionesNoOficiales.Selected = false; }

            chkActivo.Checked = true;

            grdDestinos.SelectedIndex = -1; //para prevenir datos nulos que ya no existan

            //Para saber que estoy actualizando
            ViewState["IdDestino"] = null;

            if (!grdDestinos.Visible) lblResultado.Text = string.Empty;
        }

        /// <summary>
        /// Runs the search with the form as filters and saves the result in
        /// ViewState["tblDestinos"] for paging and sorting. Lists left on the placeholder become
        /// int.MinValue, and checked function codes are joined with commas: items "2" and "5" give
        /// "2,5", and none gives an empty string. Empty coordinates go as empty strings, and the
        /// active box is passed on every search.
        /// </summary>
        private void CargarGrid() 
        {
            try {
                int idPais = int.MinValue;
                int idCiudad = int.MinValue;
                int idEstado = int.MinValue;
                string strFuncionesOficiales = string.Empty;
                string strFuncionesSinRegistro = string.Empty;
                string strLatitud = !String.IsNullOrEmpty(txtLatitud.Text) ? txtLatitud.Text : string.Empty;
                string strLongitud = !String.IsNullOrEmpty(txtLongitud.Text) ? txtLongitud.Text : string.Empty;
                DataTable tbl;

                if (!cboPais.SelectedValue.Equals("-1")) idPais = int.Parse(cboPais.SelectedValue);
                if (!cboEstado.SelectedValue.Equals("-1")) idEstado = int.Parse(cboEstado.SelectedValue);
                if (!cboCiudad.SelectedValue.Equals("-1")) idCiudad = int.Parse(cboCiudad.SelectedValue);

                foreach (ListItem itemFuncionesOficiales in chklFuncionesOficiales.Items) {
                    if (itemFuncionesOficiales.Selected) strFuncionesOficiales += itemFuncionesOficiales.Value + ",";
                }
                // Drops the trailing comma left by the loop; the length check keeps Substring from
                // failing when nothing is checked.
                if (strFuncionesOficiales.Length > 0) strFuncionesOficiales = strFuncionesOficiales.Substring(0, strFuncionesOficiales.Length - 1);

                foreach (ListItem itemFunciones in chklFuncionesSinRegistro.Items) {
                    if (itemFunciones.Selected) strFuncionesSinRegistro = strFuncionesSinRegistro + itemFunciones.Value + ",";
                }
                if (strFuncionesSinRegistro.Length > 0) strFuncionesSinRegistro = strFuncionesSinRegistro.Substring(0, strFuncionesSinRegistro.Length - 1);

                tbl = clsDestinos.Consultar(ApplicationSettings.ConnectionString, idPais, idEstado, idCiudad, txtLOCODE.Text.Trim(), txtNombre.Text.Trim(), txtName.Text.Trim(), txtIATA.Text.Trim(), chkActivo.Checked, Session["culture"].ToString(), strFuncionesOficiales, strFuncionesSinRegistro, strLatitud, strLongitud).Tables[0];
                
                ViewState["tblDestinos"] =  tbl;
                // Zero rows show the no-results message and hide the header and the grid table.
                // Otherwise the count is shown; for example, 7 rows give the RegistrosEncontrados
                // text followed by ": 7".
                if (tbl.Rows.Count == 0) {
                    lblResultado.Text = LocRM.GetString("BusquedaNula");
                    EncabezadoGrid.Visible = false;
                }else {
                    lblResultado.Text = LocRM.GetString("RegistrosEncontrados") + ": " + tbl.Rows.Count.ToString();
                    EncabezadoGrid.Visible =true;
                }
                
                tblGrid.Visible = (tbl.Rows.Count > 0);
                grdDestinos.DataSource = tbl;
                grdDestinos.DataBind();
                ScriptManager.RegisterStartupScript((Page)this.Page, typeof(Page), "text", "ColspanError();", true);
            } catch (SupplyTrackValidationException ex) {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }
        /// <summary>
        /// Clears the form first, as a page change does, then sorts the saved table by the column's
        /// sort expression and stores that expression in Orden so later page changes keep the
        /// order; the page index is not reset.
        /// </summary>
        private void grdDestinos_SortCommand(object source, DataGridSortCommandEventArgs e) 
        {
            try {
                LimpiarControles();

                DataView dv = new DataView((DataTable)ViewState["tblDestinos"]); 
                dv.Sort = e.SortExpression;
                ViewState["Orden"] = e.SortExpression;
                grdDestinos.DataSource = dv; 
                grdDestinos.DataBind();
            } catch (SupplyTrackValidationException ex) {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }
        /// <summary>
        /// Sets the text of the select link in the first cell of data and alternating rows only;
        /// header, footer and pager rows are left as they are. The step is skipped while LocRM has
        /// not yet been created by Page_Load.
        /// </summary>
        private void grdDestinos_ItemDataBound(object sender, DataGridItemEventArgs e) {
            try{
                if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem) {
                    if (LocRM != null) {
                        LinkButton objBtnSelect = (LinkButton)e.Item.Cells[0].Controls[0];
                        objBtnSelect.Text = LocRM.GetString("Seleccionar");
                    }
                }
            } catch (SupplyTrackValidationException ex) {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        //Para restricciones en usuario
        private void Restricciones() {
            // Each role check is separate. Without the page role the user is sent to
            // noacceso.aspx, and this Response.Redirect overload ends the response; without the
            // other roles only the apply or search button is disabled. The disabled state persists
            // across postbacks through view state, since this runs only on the first request.
            SecurityBLL BLL;
            BLL = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);

            if(!BLL.IsInRole("792")) Response.Redirect("noacceso.aspx"); //Destinos
            if (!BLL.IsInRole("819")) btnAplicar.Enabled = false; //Aplicar
            if (!BLL.IsInRole("820")) btnBuscar.Enabled = false; //Buscar
        }

        /// <summary>
        /// Works like btnClearFields_Click but also hides the grid table, so the form starts empty
        /// with no results shown.
        /// </summary>
        protected void btnNew_Click(object sender, System.EventArgs e) {
            try{
                LimpiarControles();
                tblGrid.Visible = false;
                lblResultado.Text = string.Empty;
            } catch (SupplyTrackValidationException ex) {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Clears the form and the result message but leaves the grid visible, so another row can
        /// be chosen.
        /// </summary>
        protected void btnClearFields_Click(object sender, System.EventArgs e) {
            try {
                LimpiarControles();
                lblResultado.Text = string.Empty;
            } catch (SupplyTrackValidationException ex) {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }
    }
}
