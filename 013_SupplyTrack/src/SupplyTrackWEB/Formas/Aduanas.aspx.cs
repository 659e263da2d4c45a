/*
 * Runs a web form for maintaining catalog records that each have a country, a key, a name in two
 * text boxes, an active flag and an editable list of linked ports. On the first request Page_Load
 * checks roles, localizes labels, fills the country combo, preselects the company's country and
 * builds a one-row ports table. Search results and the ports working table are kept in ViewState
 * under "tblAduanas" and "tblPuertos", so paging, sorting and adding or removing port rows rebind
 * from those tables without a new query. Selecting a result copies its grid cells into the edit
 * fields and loads its ports; Aplicar saves the record, rewrites its country relation and port
 * links, then refreshes the grid. A "Aduana" query string value opens the page as a popup with
 * that key already searched and the first match loaded.
 */
using System;
using System.Data;
using System.Configuration;
using System.Resources;
using System.Globalization;
using System.Threading;
using System.Reflection;

using System.Web;
using System.Web.UI;
using System.Web.Security;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;


namespace SupplyTrack.Formas
{
	/// <summary>
	/// Description of Aduanas.	
	/// </summary>
    public class Aduanas : SupplyTrackPage 
	{ 		
		protected System.Web.UI.HtmlControls.HtmlForm frmAduanas;
		protected SupplyTrack.WEB.Sections.PageLayout pageContent;
		protected HtmlTableCell tdCeldaIzq;
		
		protected ScriptManager ScriptManager1;
        protected UpdatePanel udpPage;
        protected Button btnNuevo;
        protected Button btnClearFields;
        protected HtmlInputButton btnClose;
        protected DropDownList cboPais;
        protected CompareValidator compPais;
        /// <summary>
        /// Hidden field with the id of the record being edited; btnAplicar_Click treats an empty
        /// value as a new record and writes the saved id back here.
        /// </summary>
        protected HtmlInputHidden txtIdAduana;
        protected TextBox txtClave;
        protected RequiredFieldValidator reqClave;
        protected TextBox txtNombre;
        protected RequiredFieldValidator reqNombre;
        protected TextBox txtName;
        protected RequiredFieldValidator reqName;
        protected DataGrid grdPuertos;
        protected LinkButton lnkAgregar;
        protected CheckBox chkActivo;
        protected ValidationSummary valError;
        protected CustomValidator cust;
        protected Button btnAplicar;
        protected Button btnBuscar;
        protected Label lblResultado;
        protected HtmlTable tblAduanas;
        protected DataGrid grdAduanas;
        protected HtmlTableCell tdCeldaDer;
        
		/// <summary>
		/// Rebuilt on every request in Page_Load, so it is null only if Page_Load threw before
		/// creating it; both ItemDataBound handlers check for that before reading strings.
		/// </summary>
		protected System.Resources.ResourceManager LocRM;
        protected HtmlGenericControl lblProceso;
			
		/// <summary>
		/// Culture and resources are set on every request, postbacks included, because later
		/// handlers read LocRM. Only SupplyTrackValidationException is caught and shown through
		/// cust; any other exception leaves the method.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
            try
            {
                //Código internacional en Persistencia
                System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);
                // The resource base name comes from the AppStrings app setting and is looked up in
                // the executing assembly.
                LocRM = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

                // First-request setup only; on postbacks the controls keep their texts, items and
                // visibility through view state.
                if (!IsPostBack)
                {
                    // Runs before any other setup so a user without the first role is redirected
                    // before data is loaded.
                    Restricciones();

                    //Mensajes internacionalizables
                    compPais.ToolTip = LocRM.GetString("reqRequerido1");
                    compPais.ErrorMessage = LocRM.GetString("reqRequerido");
                    reqClave.ToolTip = LocRM.GetString("reqRequerido1");
                    reqClave.ErrorMessage = LocRM.GetString("reqRequerido");
                    reqNombre.ToolTip = LocRM.GetString("reqRequerido1");
                    reqNombre.ErrorMessage = LocRM.GetString("reqRequerido");
                    reqName.ToolTip = LocRM.GetString("reqRequerido1");
                    reqName.ErrorMessage = LocRM.GetString("reqRequerido");
                    // These indexes assume the grdPuertos column order code, country, state, city,
                    // port, delete; reordering columns means updating them and the Cells[4] and
                    // Cells[5] lookups elsewhere.
                    grdPuertos.Columns[0].HeaderText = LocRM.GetString("Codigo");
                    grdPuertos.Columns[1].HeaderText = LocRM.GetString("Pais");
                    grdPuertos.Columns[2].HeaderText = LocRM.GetString("Estado");
                    grdPuertos.Columns[3].HeaderText = LocRM.GetString("Ciudad");
                    grdPuertos.Columns[4].HeaderText = LocRM.GetString("Puerto");
                    grdPuertos.Columns[5].HeaderText = LocRM.GetString("Eliminar");
                    lnkAgregar.Text = LocRM.GetString("Agregar");
                    chkActivo.Text = LocRM.GetString("Activo");

                    // Columns 1 and 6 get no header; Seleccionar reads the country id from column
                    // 1 and the active flag from column 6. Columns 4 and 5 both get the "Nombre"
                    // header and hold txtNombre and txtName respectively.
                    grdAduanas.Columns[0].HeaderText = LocRM.GetString("Seleccionar");
                    grdAduanas.Columns[2].HeaderText = LocRM.GetString("Pais");
                    grdAduanas.Columns[3].HeaderText = LocRM.GetString("Clave");
                    grdAduanas.Columns[4].HeaderText = LocRM.GetString("Nombre");
                    grdAduanas.Columns[5].HeaderText = LocRM.GetString("Nombre");

                    btnAplicar.Text = LocRM.GetString("Aplicar");
                    btnBuscar.Text = LocRM.GetString("Buscar");

                    // Only the first two letters of the culture are compared, so "es-MX" shows
                    // column 4 and hides 5, while "en-US" does the reverse. Any other prefix
                    // leaves both columns as they were.
                    switch (Session["culture"].ToString().Substring(0, 2))
                    {
                        case "es":
                            grdAduanas.Columns[4].Visible = true;
                            grdAduanas.Columns[5].Visible = false;
                            break;

                        case "en":
                            grdAduanas.Columns[4].Visible = false;
                            grdAduanas.Columns[5].Visible = true;
                            break;
                    }

                    string strCadenaConexion = Tools.ApplicationSettings.ConnectionString;

                    //Llenado del combo pais
                    DataView dvCatalogo = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(strCadenaConexion, Int32.MinValue, 1, true, Session["Culture"].ToString()).Tables[0].DefaultView;
                    dvCatalogo.Sort = " nombre asc";
					
					cboPais.DataValueField = "IdCatalogo";
                    cboPais.DataTextField = "Nombre";
					cboPais.DataSource = dvCatalogo;
                    cboPais.DataBind();
					cboPais.Items.Add(new System.Web.UI.WebControls.ListItem("(---)", "-1"));

                    //Traer de la Bd el país de la compañia
                    string strPais = MELTEMEX.SupplyTrack.Clases.clsEntidad.Consultar(strCadenaConexion, Int32.Parse(Session["IdCompania"].ToString())).Tables[0].Rows[0]["IdPais"].ToString();

                    //Guardar el país de la compañia en ViewState
                    ViewState.Add("IdPaisCompania", strPais);

                    //Mostrar el país de la compañia en cboPais
                    cboPais.SelectedValue = ViewState["IdPaisCompania"].ToString();

                    // Int32.MinValue means no record, which gives the ports grid a single blank
                    // row.
                    TablaPuertos(Int32.MinValue);

                    // Registered under the key "header"; grdAduanas_PreRender uses the same type
                    // and key, and ScriptManager ignores a second registration with that pair in
                    // one request.
                    ScriptManager.RegisterStartupScript(udpPage, this.GetType(), "header", "Formato();", true);

                    // An empty "Orden" is a DataView sort of none, so paging before any sort click
                    // keeps the query order.
                    ViewState.Add("Orden", string.Empty);
                    ViewState.Add("tblAduanas", null);
                    ViewState.Add("tblPuertos", null);

                    // Popup mode hides the side cells, puts the query string value into the key
                    // field and searches at once, using the company country still selected in the
                    // combo. With at least one match, the first row is selected and loaded into
                    // the edit fields.
                    if (Request.QueryString["Aduana"] != null) //Entrando en modo PopUp
                    {
                        pageContent.PopupMode = true;
                        btnClose.Visible = true;

                        tdCeldaDer.Visible = false;
                        tdCeldaIzq.Visible = false;

                        txtClave.Text = Request.QueryString["Aduana"];

                        CargarGrid();
                        if (grdAduanas.Items.Count > 0)
                        {
                            grdAduanas.SelectedIndex = 0;
                            Seleccionar();
                        }
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }        
		}

        /// <summary>
        /// LimpiarControles resets the fields first, then Nuevo empties and hides the result grid,
        /// so the page is left in new-record state with no results shown.
        /// </summary>
        protected void btnNuevo_Click(object sender, EventArgs e)
        {
            try
            {
                LimpiarControles();
                Nuevo();
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
	}
		

        /// <summary>
        /// Resets the edit fields to new-record state but leaves the search results visible.
        /// </summary>
        private void btnClearFields_Click(object sender, EventArgs e)
	{
	              try
	{
 LimpiarControles();
	}
	catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
	{
		cust.ErrorMessage = ex.Message;
		cust.IsValid = false;
	}
	}   
	
        /// <summary>
        /// The formatting script is registered again whenever the grid renders rows, so it also
        /// runs after partial postbacks through the UpdatePanel, not only after the first load.
        /// </summary>
        private void grdAduanas_PreRender(object sender, EventArgs e)
        {
            try
            {
                if (grdAduanas.Items.Count > 0)
                {
                    ScriptManager.RegisterStartupScript(udpPage, this.GetType(), "header", "Formato();", true);
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Same as for grdAduanas, but under its own key "header2" and with Formato2(), so both
        /// scripts can run in one response.
        /// </summary>
        private void grdPuertos_PreRender(object sender, EventArgs e)
        {
            try
            {
                if (grdPuertos.Items.Count > 0)
                {
                    ScriptManager.RegisterStartupScript(udpPage, this.GetType(), "header2", "Formato2();", true);
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }
		
        /// <summary>
        /// Save order: the record itself, then its country relation, then its port links. The id
        /// returned by Aplicar is needed by the later calls, so this order must be kept.
        /// </summary>
        protected void btnAplicar_Click(object sender, EventArgs e)
        {
            try
            {
                // Stops when any validator, cust included, failed.
                if (!Page.IsValid) return;
                string strConexion = Tools.ApplicationSettings.ConnectionString;
                int nIdAduana = Int32.MinValue;

                // An empty hidden id means a new record and is passed to Aplicar as
                // Int32.MinValue; the fixed arguments 44 and the empty strings are passed as they
                // stand.
                if (txtIdAduana.Value != string.Empty) nIdAduana = Int32.Parse(txtIdAduana.Value);

                //Aplicación de la Aduana
                nIdAduana = MELTEMEX.SupplyTrack.Clases.clsCatalogos.Aplicar(strConexion, nIdAduana, 44, txtNombre.Text.Trim(),
                                                                            txtName.Text.Trim(), string.Empty, string.Empty, chkActivo.Checked, txtClave.Text.Trim(), string.Empty, string.Empty);
                // Writing the returned id back makes a second click of Aplicar update the same
                // record instead of creating another one.
                txtIdAduana.Value = nIdAduana.ToString();

                //Aplicación de relaciones
                MELTEMEX.SupplyTrack.Clases.clsCatalogos.EliminarRelacionesP(strConexion, nIdAduana, 1);
                // The combo value is parsed as is, so "(---)" reaches AplicarRelacion as -1.
                MELTEMEX.SupplyTrack.Clases.clsCatalogos.AplicarRelacion(strConexion, int.Parse(cboPais.SelectedValue), nIdAduana);

                //Aplicación de Puertos por Aduana
                MELTEMEX.SupplyTrack.Clases.clsCatalogos.EliminarPuertosXAduana(strConexion, nIdAduana);
                int nIdPuerto = Int32.MinValue;

                // Port links are rebuilt from the grid: after EliminarPuertosXAduana,
                // AplicarPuertosXAduana is called once for each row whose hidden port id is not
                // empty. Blank rows, such as the initial one or one added by lnkAgregar, are
                // skipped.
                foreach (DataGridItem dgItem in grdPuertos.Items)
                {
                    if (((TextBox)dgItem.Cells[4].FindControl("txtHdnIdPuerto")).Text != string.Empty)
                    {
                        nIdPuerto = int.Parse(((TextBox)dgItem.Cells[4].FindControl("txtHdnIdPuerto")).Text);
                        MELTEMEX.SupplyTrack.Clases.clsCatalogos.AplicarPuertosXAduana(strConexion, nIdAduana, nIdPuerto);
                    }
                }
                // With no selected row the search runs again with the current field values and the
                // fields are then cleared. With a selected row, only that row's cells are
                // overwritten, HTML-encoded so Seleccionar can decode them back.
                // ViewState["tblAduanas"] keeps the old values, so a later page or sort rebind
                // shows what was stored before the save.
                if (grdAduanas.SelectedIndex == -1)
                {
                    CargarGrid();
                    LimpiarControles();
                }
                else
                {
                    grdAduanas.SelectedItem.Cells[1].Text = cboPais.SelectedValue;
                    grdAduanas.SelectedItem.Cells[2].Text = HttpUtility.HtmlEncode(cboPais.SelectedItem.Text);
                    grdAduanas.SelectedItem.Cells[3].Text = HttpUtility.HtmlEncode(txtClave.Text.Trim());
                    grdAduanas.SelectedItem.Cells[4].Text = HttpUtility.HtmlEncode(txtNombre.Text);
                    grdAduanas.SelectedItem.Cells[5].Text = HttpUtility.HtmlEncode(txtName.Text);
                    // Stored as "True" or "False", which is the form bool.Parse in Seleccionar
                    // reads back.
                    grdAduanas.SelectedItem.Cells[6].Text = chkActivo.Checked.ToString();
                }
                lblResultado.Text = string.Empty;
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }
		
        /// <summary>
        /// At least one criterion is required: a country other than "-1" or a non-empty key or
        /// name; the active check box does not count. For example, "(---)" with three empty text
        /// boxes only shows the CriteriosRequeridos message.
        /// </summary>
        protected void btnBuscar_Click(object sender, EventArgs e)
        {
            try
            {
                if (cboPais.SelectedValue == "-1" && txtClave.Text.Trim() == string.Empty && txtNombre.Text.Trim() == string.Empty
                        && txtName.Text.Trim() == string.Empty)
                {
                    cust.ErrorMessage = LocRM.GetString("CriteriosRequeridos");
                    cust.IsValid = false;
                }
                else
                {
                    // Page and selection are reset before loading so an index from a longer
                    // earlier result can't fall outside the new one.
                    grdAduanas.CurrentPageIndex = 0;
                    grdAduanas.SelectedIndex = -1;
                    CargarGrid();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }
		
        protected void grdAduanas_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Seleccionar();
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }
		
        /// <summary>
        /// Paging rebinds the stored result table with the stored sort, without a query.
        /// LimpiarControles runs first because the selected index refers to a row on the old page.
        /// </summary>
        private void grdAduanas_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
        {
            try
            {
                LimpiarControles();

                grdAduanas.CurrentPageIndex = e.NewPageIndex;

                DataView dvView = new DataView((DataTable)ViewState["tblAduanas"]);
                dvView.Sort = ViewState["Orden"].ToString();

                grdAduanas.DataSource = dvView;
                grdAduanas.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// The column's sort expression is applied as is and saved in "Orden" so paging keeps it.
        /// Clicking the same header again applies the same expression, so the order does not
        /// reverse.
        /// </summary>
        private void grdAduanas_SortCommand(object source, DataGridSortCommandEventArgs e)
        {
            try
            {
                LimpiarControles();

                DataView dvView = new DataView((DataTable)ViewState["tblAduanas"]);
                dvView.Sort = e.SortExpression;
                ViewState["Orden"] = e.SortExpression;

                grdAduanas.DataSource = dvView;
                grdAduanas.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Localizes the select link in column 0 and the hyperlink in column 7 for data rows, the
        /// selected one included; each cell's first control must be of the cast type.
        /// </summary>
        private void grdAduanas_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            try
            {
                if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem) || (e.Item.ItemType == ListItemType.SelectedItem))
                {
                    if (LocRM != null)
                    {
                        ((LinkButton)e.Item.Cells[0].Controls[0]).Text = LocRM.GetString("Seleccionar");
                        ((HyperLink)e.Item.Cells[7].Controls[0]).Text = LocRM.GetString("Ver");
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }

        }
        /// <summary>
        /// Typed values exist only in the posted text boxes, while the ViewState table holds what
        /// was last bound, so every row is copied back by index before the rebind; skipping this
        /// would lose unsaved edits. For example, with two filled rows both are copied and a third
        /// empty row is appended. Nothing is added when the first row has no port id.
        /// </summary>
        protected void lnkAgregar_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dtbCreacionTbl = new DataTable();
                dtbCreacionTbl = (DataTable)ViewState["tblPuertos"];

                // Grid rows and table rows must match one to one by index for the copy loop.
                if (dtbCreacionTbl!=null && ((TextBox)grdPuertos.Items[0].FindControl("txtHdnIdPuerto")).Text!=string.Empty)
                {
                    for (int i = 0; i <= grdPuertos.Items.Count - 1; i++)
                    {
                        dtbCreacionTbl.Rows[i]["Pais"] = ((TextBox)grdPuertos.Items[i].FindControl("txtPais")).Text;
                        dtbCreacionTbl.Rows[i]["Estado"] = ((TextBox)grdPuertos.Items[i].FindControl("txtEdo")).Text;
                        dtbCreacionTbl.Rows[i]["Ciudad"] = ((TextBox)grdPuertos.Items[i].FindControl("txtCd")).Text;
                        dtbCreacionTbl.Rows[i]["Puerto"] = ((TextBox)grdPuertos.Items[i].FindControl("txtPuerto")).Text;
                        dtbCreacionTbl.Rows[i]["IdPuerto"] = ((TextBox)grdPuertos.Items[i].FindControl("txtHdnIdPuerto")).Text;
                    }
                    
                    DataRow dtrNuevo = dtbCreacionTbl.NewRow();
                    // Inserting at Rows.Count appends the new row at the end.
                    dtbCreacionTbl.Rows.InsertAt(dtrNuevo, dtbCreacionTbl.Rows.Count);
                    
                    ViewState["tblPuertos"] = dtbCreacionTbl;

                    grdPuertos.DataSource = dtbCreacionTbl;
                    grdPuertos.DataBind();
                }

            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }
        /// <summary>
        /// With more than one row, edits are copied back into the table as in lnkAgregar_Click and
        /// the clicked row is removed by its item index. With a single row, only its text boxes are
        /// blanked, so the grid always keeps at least one row.
        /// </summary>
        private void grdPuertos_DeleteCommand(object source, DataGridCommandEventArgs e)
        {
            try
            {
                if (grdPuertos.Items.Count > 1)
                {
                    DataTable dtbCreacionTbl = new DataTable();
                    dtbCreacionTbl = (DataTable)ViewState["tblPuertos"];

                    for (int i = 0; i <= grdPuertos.Items.Count - 1; i++)
                    {
                        dtbCreacionTbl.Rows[i]["Pais"] = ((TextBox)grdPuertos.Items[i].FindControl("txtPais")).Text;
                        dtbCreacionTbl.Rows[i]["Estado"] = ((TextBox)grdPuertos.Items[i].FindControl("txtEdo")).Text;
                        dtbCreacionTbl.Rows[i]["Ciudad"] = ((TextBox)grdPuertos.Items[i].FindControl("txtCd")).Text;
                        dtbCreacionTbl.Rows[i]["Puerto"] = ((TextBox)grdPuertos.Items[i].FindControl("txtPuerto")).Text;
                        dtbCreacionTbl.Rows[i]["IdPuerto"] = ((TextBox)grdPuertos.Items[i].FindControl("txtHdnIdPuerto")).Text;
                    }
                    
                    dtbCreacionTbl.Rows.RemoveAt(e.Item.ItemIndex);
                    ViewState["tblPuertos"] = dtbCreacionTbl;
                    
                    grdPuertos.DataSource = dtbCreacionTbl;
                    grdPuertos.DataBind();
                }
                else
                {
                    ((TextBox)e.Item.FindControl("txtPais")).Text = string.Empty;
                    ((TextBox)e.Item.FindControl("txtEdo")).Text = string.Empty;
                    ((TextBox)e.Item.FindControl("txtCd")).Text = string.Empty;
                    ((TextBox)e.Item.FindControl("txtPuerto")).Text = string.Empty;
                    ((TextBox)e.Item.FindControl("txtHdnIdPuerto")).Text = string.Empty;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }

        }
        /// <summary>
        /// ItemArray[5] is the IdPuerto column, the sixth one built by TablaPuertos. Rows added
        /// empty hold DBNull there and get an empty hidden id, which btnAplicar_Click and
        /// lnkAgregar_Click treat as no port.
        /// </summary>
        private void grdPuertos_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            try
            {
                if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem) || (e.Item.ItemType == ListItemType.SelectedItem))
                {
                    if (((DataRowView)e.Item.DataItem).Row.ItemArray[5].GetType().Name == "DBNull")
                    {
                        ((TextBox)e.Item.FindControl("txtHdnIdPuerto")).Text = string.Empty;
                    }
                    else
                    {
                        ((TextBox)e.Item.FindControl("txtHdnIdPuerto")).Text = ((DataRowView)e.Item.DataItem).Row.ItemArray[5].ToString();
                    }
                    // Cells[5] is the delete column; its btnDelete button only gets a localized
                    // tooltip here.
                    Button dgbtnEliminar = (Button)e.Item.Cells[5].FindControl("btnDelete");

                    if (LocRM != null) dgbtnEliminar.ToolTip = LocRM.GetString("Eliminar");
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }

        }
        /// <summary>
        /// Clears the edit fields only; unlike btnNuevo_Click it leaves the result grid shown.
        /// </summary>
        protected void btnNew_Click(object sender, EventArgs e)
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
        /// <summary>
        /// ItemCreated fires for each pager row, so both a top and a bottom pager get the attribute
        /// when both are shown.
        /// </summary>
        protected void grdPuertos_ItemCreated(object sender, DataGridItemEventArgs e)
        {
            try
            {
                //Configuración para que el paginador ocupe todo el renglon1
                if (e.Item.ItemType == ListItemType.Pager && e.Item.Cells.Count > 0)
                {
                    e.Item.Cells[0].Attributes.Add("colspan", e.Item.Cells[0].ColumnSpan.ToString());
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }
        /// <summary>
        /// Same pager handling as grdPuertos_ItemCreated, applied to the results grid.
        /// </summary>
        protected void grdAduanas_ItemCreated(object sender, DataGridItemEventArgs e)
        {
            try
            {
                //Configuración para que el paginador ocupe todo el renglon1
                if (e.Item.ItemType == ListItemType.Pager && e.Item.Cells.Count > 0)
                {
                    e.Item.Cells[0].Attributes.Add("colspan", e.Item.Cells[0].ColumnSpan.ToString());
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }
		
		#region FUNCIONES OPERACIONALES
        /// <summary>
        /// Puts the form in new-record state: empty hidden id, the company country from ViewState
        /// (so Page_Load must have stored it), active checked, one blank port row and no selection.
        /// The result message is cleared only when the grid is hidden, so a visible record count
        /// stays.
        /// </summary>
        private void LimpiarControles()
        {
            txtIdAduana.Value = string.Empty;
            cboPais.SelectedValue = ViewState["IdPaisCompania"].ToString();
            txtClave.Text = string.Empty;
            txtNombre.Text = string.Empty;
            txtName.Text = string.Empty;
            chkActivo.Checked = true;
            TablaPuertos(Int32.MinValue);

            grdAduanas.SelectedIndex = -1;

            if (grdAduanas.Visible != true) lblResultado.Text = string.Empty;
        }

        /// <summary>
        /// Binds a null source so the old rows are not rendered, and hides the results table until
        /// the next CargarGrid makes it visible again.
        /// </summary>
        private void Nuevo()
        {
			grdAduanas.SelectedIndex = -1;
            lblResultado.Text = string.Empty;	
			grdAduanas.DataSource = null;
            grdAduanas.DataBind();
			tblAduanas.Visible = false;
        }

        /// <summary>
        /// Searches with the current field values and culture, keeps the result table in ViewState
        /// for paging and sorting, and binds even an empty result so old rows disappear. For
        /// example, 0 rows show BusquedaNula and hide the grid and table; 12 rows show
        /// "RegistrosEncontrados: 12". The page index is not reset here; btnBuscar_Click does that.
        /// </summary>
        private void CargarGrid()
        {
            try
            {
                DataTable dtAduanas = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultarAduanas(Tools.ApplicationSettings.ConnectionString, 
                                        int.Parse(cboPais.SelectedValue),
                                        txtClave.Text.Trim(), txtNombre.Text.Trim(), txtName.Text.Trim(), chkActivo.Checked, Session["Culture"].ToString()).Tables[0];
                ViewState["tblAduanas"] = dtAduanas;

                if (dtAduanas.Rows.Count == 0)
                {
                    lblResultado.Text = LocRM.GetString("BusquedaNula");
                    grdAduanas.Visible = false;
                }
                else
                {
                    lblResultado.Text = LocRM.GetString("RegistrosEncontrados") + ": " + dtAduanas.Rows.Count;
                    grdAduanas.Visible = true;
                }

                grdAduanas.DataSource = dtAduanas;
                grdAduanas.DataBind();
                // This final assignment overrides the visibility set above for both the table and
                // the grid.
                tblAduanas.Visible = grdAduanas.Visible = (dtAduanas.Rows.Count > 0);
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

		/// <summary>
		/// Builds the ports working table with six string columns and binds it. Int32.MinValue
		/// gives one blank row; any other id loads that record's ports and falls back to one blank
		/// row when none exist. The grid therefore always has at least one row, which
		/// lnkAgregar_Click (Items[0]) and grdPuertos_DeleteCommand rely on.
		/// </summary>
		private void TablaPuertos(int idAduana)
        {
            try
            {
                DataTable dtbCreacionTbl = new DataTable("Puertos");
                DataColumn dtcCreacionCol;

                dtcCreacionCol = new DataColumn("Codigos");
                dtcCreacionCol.DataType = System.Type.GetType("System.String");
                dtbCreacionTbl.Columns.Add(dtcCreacionCol);

                dtcCreacionCol = new DataColumn("Pais");
                dtcCreacionCol.DataType = System.Type.GetType("System.String");
                dtbCreacionTbl.Columns.Add(dtcCreacionCol);

                dtcCreacionCol = new DataColumn("Estado");
                dtcCreacionCol.DataType = System.Type.GetType("System.String");
                dtbCreacionTbl.Columns.Add(dtcCreacionCol);

                dtcCreacionCol = new DataColumn("Ciudad");
                dtcCreacionCol.DataType = System.Type.GetType("System.String");
                dtbCreacionTbl.Columns.Add(dtcCreacionCol);

                dtcCreacionCol = new DataColumn("Puerto");
                dtcCreacionCol.DataType = System.Type.GetType("System.String");
                dtbCreacionTbl.Columns.Add(dtcCreacionCol);

                dtcCreacionCol = new DataColumn("IdPuerto");
                dtcCreacionCol.DataType = System.Type.GetType("System.String");
                dtbCreacionTbl.Columns.Add(dtcCreacionCol);

                DataRow dr;

                if (idAduana == Int32.MinValue)
                {                    
                    dr = dtbCreacionTbl.NewRow();
                    dtbCreacionTbl.Rows.Add(dr);
                }
                else
                {
                    DataTable dtPuertos = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultarPuertosXAduana(Tools.ApplicationSettings.ConnectionString,
                                            idAduana, Session["Culture"].ToString()).Tables[0];
                    for (int i = 0; i <= dtPuertos.Rows.Count - 1; i++)
                    {
                        dr = dtbCreacionTbl.NewRow();

                        dr["Codigos"] = dtPuertos.Rows[i]["Codigos"];
                        dr["Pais"] = dtPuertos.Rows[i]["Pais"];
                        dr["Estado"] = dtPuertos.Rows[i]["Estado"];
                        dr["Ciudad"] = dtPuertos.Rows[i]["Ciudad"];
                        dr["Puerto"] = dtPuertos.Rows[i]["Puerto"];
                        dr["IdPuerto"] = dtPuertos.Rows[i]["IdPuerto"];
                        dtbCreacionTbl.Rows.Add(dr);
                    }

                    if (dtbCreacionTbl.Rows.Count == 0)
                    {
                        dtbCreacionTbl.Rows.Add(dtbCreacionTbl.NewRow());
                    }
                }


                // Replaces any table stored earlier, so selecting another record or clearing the
                // form discards unsaved port edits.
                ViewState.Add("tblPuertos", dtbCreacionTbl);

                grdPuertos.DataSource = dtbCreacionTbl;
                grdPuertos.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
		}

        /// <summary>
        /// Three role checks, each with a new SecurityBLL built from the session's login info:
        /// without the first the user is redirected to noacceso.aspx, without the second Aplicar is
        /// disabled, and without the third Buscar is disabled. It runs on the first request only;
        /// the disabled state carries over through view state.
        /// </summary>
        private void Restricciones()
        {
            if (!new SupplyTrack.BLL.SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("843"))
            {
                Response.Redirect("noacceso.aspx");
            }
            if (!new SupplyTrack.BLL.SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("854"))
            {
                btnAplicar.Enabled = false;
            }

            if (!new SupplyTrack.BLL.SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("855"))
            {
                btnBuscar.Enabled = false;
            }
        }

        private void Seleccionar()
        {
            try
            {
                // The id comes from the grid's DataKeys at the selected index, not from a visible
                // cell.
                int nIdAduana = int.Parse(grdAduanas.DataKeys[grdAduanas.SelectedIndex].ToString());
                
                txtIdAduana.Value = nIdAduana.ToString();
                //Comprobamos que exista el pais en el combo
                if (cboPais.Items.FindByValue(grdAduanas.SelectedItem.Cells[1].Text) == null)
                    cboPais.SelectedValue = "-1";
                else
                    cboPais.SelectedValue = grdAduanas.SelectedItem.Cells[1].Text;

                // Cell texts are HTML-decoded to undo the encoding applied in btnAplicar_Click and
                // to turn entities back into plain text.
                txtClave.Text = HttpUtility.HtmlDecode(grdAduanas.SelectedItem.Cells[3].Text);
                txtNombre.Text = HttpUtility.HtmlDecode(grdAduanas.SelectedItem.Cells[4].Text);
                txtName.Text = HttpUtility.HtmlDecode(grdAduanas.SelectedItem.Cells[5].Text);
                // Column 6 must hold text that bool.Parse accepts, such as "True" or "False".
                chkActivo.Checked = bool.Parse(grdAduanas.SelectedItem.Cells[6].Text);

                // Ports are loaded last, after the hidden id and fields are set.
                TablaPuertos(nIdAduana);
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
	    }
		#endregion
		
			#region Código generado por el Diseñador de Web Forms

			/// <summary>
			/// InitializeComponent runs before base.OnInit so its handlers are attached before the
			/// rest of the init phase.
			/// </summary>
			override protected void OnInit(EventArgs e)
			{
				//
				// CODEGEN: Esta llamada es requerida por el Diseñador de Web Forms ASP.NET.
				//
				InitializeComponent();
				// The private handlers must be attached here in code, since a page class derived
				// from this one can't reference them.
				base.OnInit(e);
			}
			
			/// <summary>
			///		Método necesario para admitir el Diseñador. No se puede modificar
			///	al contenido del método con el editor de código.
			/// </summary>
			private void InitializeComponent()
			{    

                this.grdPuertos.DeleteCommand += new DataGridCommandEventHandler(this.grdPuertos_DeleteCommand);
                this.grdPuertos.ItemDataBound += new DataGridItemEventHandler(this.grdPuertos_ItemDataBound);
                this.grdPuertos.PreRender += new EventHandler(this.grdPuertos_PreRender);
                this.btnClearFields.Click += new System.EventHandler(this.btnClearFields_Click);
                this.grdAduanas.PageIndexChanged += new DataGridPageChangedEventHandler(this.grdAduanas_PageIndexChanged);
                this.grdAduanas.SortCommand += new DataGridSortCommandEventHandler(this.grdAduanas_SortCommand);
                this.grdAduanas.ItemDataBound += new DataGridItemEventHandler(this.grdAduanas_ItemDataBound);
                this.grdAduanas.PreRender += new EventHandler(this.grdAduanas_PreRender);
			}
			#endregion
		}
}
