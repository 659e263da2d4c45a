/*
 * Web form for maintaining carrier catalog records. It searches and lists carriers in a pageable,
 * sortable grid, loads a selected row into the edit fields, and saves the carrier with its
 * transport types and an optional country through clsCatalogos. Page_Load checks permissions and
 * sets the culture and localized texts on every request, but fills the lists, country combo and
 * grid only on the first load. The carrier table and current sort expression are kept in
 * ViewState, so paging and sorting rebind without a new query. When the page is opened with a
 * CtlRetorno query value, saving or selecting a carrier sends its id back by script instead of
 * updating the grid.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Resources;
using System.Configuration;
using System.Reflection;
using System.Threading;
using SupplyTrack;
using SupplyTrack.Forms;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;
using SupplyTrack.WEB.Sections;
using MELTEMEX.SupplyTrack.Clases;


namespace SupplyTrack.Forms
{
	/// <summary>
	/// Summary description for Carriers.
	/// </summary>
    public class Carriers : SupplyTrackPage
    {
        #region Controles

        protected SupplyTrack.WEB.Sections.PageLayout pageContent;
        protected System.Web.UI.ScriptManager scriptManager;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdCeldaIzq;
        protected System.Web.UI.WebControls.Button btnNuevo;
        protected System.Web.UI.WebControls.Button btnClearFields;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnCerrar;
        protected System.Web.UI.UpdatePanel udpData;
        protected System.Web.UI.WebControls.TextBox txtCarrier;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        /// <summary>
        /// Hidden field with the id of the carrier being edited. Empty means a new carrier, and
        /// after a save it holds the id returned by the save.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtIdCarrier;
        protected System.Web.UI.WebControls.ListBox lstTiposTransportes;
        protected System.Web.UI.WebControls.Button btnAgregar;
        protected System.Web.UI.WebControls.Button btnAgregarT;
        protected System.Web.UI.WebControls.Button btnQuitar;
        protected System.Web.UI.WebControls.ListBox lstTiposTransporteCarrier;
        protected System.Web.UI.WebControls.TextBox txtIATA;
        protected System.Web.UI.WebControls.DropDownList cmbPaises;
        protected System.Web.UI.WebControls.TextBox txtAduana;
        protected System.Web.UI.WebControls.TextBox txtURL;
        protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected System.Web.UI.WebControls.TextBox txtLogo;
        protected System.Web.UI.WebControls.CheckBox chkActivo;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdLogo;
        protected System.Web.UI.WebControls.ValidationSummary valError;
        protected System.Web.UI.WebControls.Button btnAplicar;
        protected System.Web.UI.WebControls.Button btnBuscar;
        protected System.Web.UI.WebControls.Label lblResultado;
        protected System.Web.UI.UpdatePanel udpGrid;
        protected System.Web.UI.WebControls.DataGrid grdCarriers;
        protected System.Web.UI.HtmlControls.HtmlGenericControl Div1;
        protected System.Web.UI.WebControls.CustomValidator custError;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdCeldaDer;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdMenu;
        protected System.Web.UI.HtmlControls.HtmlInputFile File1;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblProceso;
        protected System.Web.UI.HtmlControls.HtmlGenericControl Div2;
        /// <summary>
        /// Resource manager for localized strings. It is rebuilt in every Page_Load, so event
        /// handlers that run after the load can use it.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;
        #endregion

        #region Eventos
        protected void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Runs first, so a user without access is redirected before any culture, resource
                // or data work is done.
                Restricciones();
                // Expects the session to hold a culture name. The same value sets both the
                // formatting culture and the resource lookup culture.
                Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture(Session["culture"].ToString());
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Session["culture"].ToString());
                // The resource base name comes from the AppStrings app setting and is looked up in
                // this assembly. Strings resolve against the UI culture set just above.
                LocRM = new ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
                btnAplicar.Text=LocRM.GetString("Aplicar");
			    btnBuscar.Text=LocRM.GetString("Buscar");
			    RequiredFieldValidator1.ToolTip=LocRM.GetString("reqRequerido1");
			    RequiredFieldValidator1.ErrorMessage=LocRM.GetString("reqRequerido");
			    RegularExpressionValidator1.ErrorMessage=LocRM.GetString("regIncorrecto");
			    RegularExpressionValidator1.ToolTip=LocRM.GetString("regIncorrecto");
			    // Only these four grid columns get localized header texts here.
			    grdCarriers.Columns[0].HeaderText=LocRM.GetString("Seleccionar");
				grdCarriers.Columns[2].HeaderText=LocRM.GetString("Carrier");
			    grdCarriers.Columns[3].HeaderText=LocRM.GetString("IATA");
			    grdCarriers.Columns[6].HeaderText=LocRM.GetString("URL");
                // First request only. On later postbacks the lists, combo and grid keep their
                // contents from view state, so rebinding here would replace what the user moved or
                // selected.
                if (!IsPostBack)
                {
                    btnCerrar.Attributes.Add("onclick","window.close()");
					btnCerrar.Visible=false;
                    string strConnection = ApplicationSettings.ConnectionString;                    
					// Seeds the sort expression with an empty string so that paging and sorting
					// can call ToString on it. tblCarriers is filled later by DesplegarCarriers.
					this.ViewState.Add("Orden",string.Empty);
                    this.ViewState.Add("tblCarriers",null);
                    DesplegarTiposTransportes();
                    // Loads the countries catalog in the session culture. LlenarCombo then appends
                    // the placeholder item with value -1, which means no country and is selected
                    // by default.
                    DataTable dtPaises = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString,int.MinValue,1,true,Session["culture"].ToString()).Tables[0];
                    LlenarCombo(cmbPaises,dtPaises,"Nombre","IdCatalogo",true);
                    DesplegarCarriers();
					lblResultado.Text = string.Empty;
					// More than one query string value switches the page to popup mode. The menu
					// and side cells are hidden and the close button, wired to window.close, is
					// shown.
					if (Request.QueryString.Count>1)
						{
							pageContent.PopupMode= true;
							tdMenu.Visible=false;
							tdCeldaDer.Visible=false;
							tdCeldaIzq.Visible=false;
							btnCerrar.Visible=true;
						}
					// Moves the transport type named by IdTipoTransporte from the available list
					// to the assigned list, so the new carrier starts with that type.
					if (Request.QueryString["IdTipoTransporte"] != null)
					{
						ListItem li = lstTiposTransportes.Items.FindByValue(Request.QueryString["IdTipoTransporte"].ToString());
						lstTiposTransporteCarrier.Items.Add(li);
						lstTiposTransportes.Items.Remove(li);
					}
                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                // Only SupplyTrackValidationException is caught. Its message is shown by marking
                // the custom validator invalid, and other exceptions propagate.
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }
        protected void btnAgregar_Click(object sender, System.EventArgs e)
        {
            try
            {
               	// The moved ListItem keeps its Selected flag, so the destination's selection is
               	// cleared afterwards to leave no item selected there.
               	if (lstTiposTransportes.SelectedIndex != -1)
				{
					lstTiposTransporteCarrier.Items.Add(lstTiposTransportes.SelectedItem);
					lstTiposTransportes.Items.Remove(lstTiposTransportes.SelectedItem);
					lstTiposTransporteCarrier.SelectedIndex = -1;
				}
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }

        }
        protected void btnQuitar_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Mirror of btnAgregar_Click: moves the selected assigned type back to the
                // available list.
                if (lstTiposTransporteCarrier.SelectedIndex != -1)
				{
					lstTiposTransportes.Items.Add(lstTiposTransporteCarrier.SelectedItem);
					lstTiposTransporteCarrier.Items.Remove(lstTiposTransporteCarrier.SelectedItem);
					lstTiposTransportes.SelectedIndex = -1;
				}
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }

        }
        protected void btnAgregarT_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Selections are cleared first so the moved items carry no selected state. The
                // source list is cleared only after the loop, because removing inside the loop
                // would shift the indexes.
                lstTiposTransporteCarrier.SelectedIndex = -1;
                lstTiposTransportes.SelectedIndex = -1;
                for (int i = 0; i < lstTiposTransportes.Items.Count; i++)
                {
                    lstTiposTransporteCarrier.Items.Add(lstTiposTransportes.Items[i]);
                }
                lstTiposTransportes.Items.Clear();
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }

        }
        protected void btnAplicar_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Stops when any page validator failed.
                if (!Page.IsValid)
                    return;

                // At least one assigned transport type is required. The message is shown through
                // the custom validator.
                if (lstTiposTransporteCarrier.Items.Count == 0)
                {
                    custError.ErrorMessage = LocRM.GetString("TipoTransporteRequerido");
                    custError.IsValid = false;
                    return;
                }
	
                bool Activo=true;
                if (!chkActivo.Checked)
                    Activo=false;

                // int.MinValue is passed for a new carrier and the parsed hidden id for an
                // existing one. For example, a hidden value of "15" passes 15.
                int Id;
                if (txtIdCarrier.Value != string.Empty )
                    Id = int.Parse(txtIdCarrier.Value);
                else
                    Id=int.MinValue;

                string strConnection = ApplicationSettings.ConnectionString;
                // Aplicar returns the carrier's id, which is stored back in the hidden field so
                // the relation calls below and later saves use it. The name and the trimmed URL
                // are each passed twice.
                txtIdCarrier.Value = clsCatalogos.Aplicar(strConnection, Id, (int)clsCatalogos.eTipoCatalogo.eTransportista,txtCarrier.Text,txtCarrier.Text , txtURL.Text.Trim(), txtURL.Text.Trim(), Activo, txtIATA.Text, txtLogo.Text,txtAduana.Text).ToString();
                // Removes the carrier's existing transport-type and country relations before they
                // are added again, so the saved relations match exactly what the lists show.
                if (txtIdCarrier.Value != string.Empty)
                {
                    //Eleminal las relaciones existentes 
                    clsCatalogos.EliminarRelacionesH(strConnection, int.Parse(txtIdCarrier.Value), (int)clsCatalogos.eTipoRelacion.eRelTransportistaTransporte);
                    clsCatalogos.EliminarRelacionesH(strConnection, int.Parse(txtIdCarrier.Value), (int)clsCatalogos.eTipoRelacion.ePaises);
                }
                // Adds one relation per assigned transport type, using each item value as the
                // catalog id.
                for (int i = 0; i < lstTiposTransporteCarrier.Items.Count; i++)
                {	string x = lstTiposTransporteCarrier.Items[i].Value;
					clsCatalogos.AplicarRelacion(strConnection,int.Parse(txtIdCarrier.Value),int.Parse(lstTiposTransporteCarrier.Items[i].Value));				
				}
				// Adds a country relation only when a real country, not the -1 placeholder, is
				// selected.
				if (cmbPaises.SelectedValue!="-1")
					clsCatalogos.AplicarRelacion(strConnection, int.Parse(txtIdCarrier.Value), int.Parse(cmbPaises.SelectedValue));
                // In return mode the id is sent back to the calling page and the grid is left as
                // it is.
                if (EnviarIdCarrier())
                    return;

				// With no row selected, the carrier list is reloaded so a new carrier appears.
				// DesplegarCarriers filters by the name just saved, so the list narrows to
				// matching carriers. Otherwise the selected row's cells are updated in place
				// without a query.
				if (grdCarriers.SelectedIndex==-1)
					DesplegarCarriers();
                else
                {
                    // Cell indexes follow the grid columns: 2 name, 3 IATA, 4 logo, 5 Aduana, 6
                    // link, 7 active flag, 8 plain URL.
                    grdCarriers.SelectedItem.Cells[2].Text = txtCarrier.Text;
                    grdCarriers.SelectedItem.Cells[3].Text = txtIATA.Text;
                    grdCarriers.SelectedItem.Cells[4].Text = txtLogo.Text;
                    grdCarriers.SelectedItem.Cells[5].Text = txtAduana.Text;
                    // The URL is attribute-encoded before it goes into the link markup. Cell 8
                    // keeps the plain URL that selection reads back into txtURL.
                    grdCarriers.SelectedItem.Cells[6].Text = "<A href='" + HttpUtility.HtmlAttributeEncode(txtURL.Text.Trim()) + "' Target='blank'>Web</A>";
                    grdCarriers.SelectedItem.Cells[8].Text = txtURL.Text.Trim();
                    if (chkActivo.Checked)
                        grdCarriers.SelectedItem.Cells[7].Text = "True";
                    else
                        grdCarriers.SelectedItem.Cells[7].Text = "False";
                }
                // Refreshes the logo preview from txtLogo.
                DesplegarImagen();
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }

        }
        /// <summary>
        /// Resets the form for a new carrier and also unbinds and hides the grid, unlike
        /// btnClearFields_Click, which leaves the grid as it is.
        /// </summary>
        protected void btnNuevo_Click(object sender, System.EventArgs e)
        {
            try
            {
                LimpiarControles();
                txtIdCarrier.Value = string.Empty;
                chkActivo.Checked = true;
                cmbPaises.SelectedValue = "-1";
                // Reloads every transport type as available, because the assigned list is emptied
                // next.
                DesplegarTiposTransportes();
                lstTiposTransporteCarrier.Items.Clear();
                grdCarriers.SelectedIndex = -1;
                // Page index returns to 0 so the next search starts on the first page.
                grdCarriers.CurrentPageIndex = 0;
                grdCarriers.DataSource = null;
                grdCarriers.DataBind();
                grdCarriers.Visible = false;
                lblResultado.Text = string.Empty;
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }

        }
        protected void grdCarriers_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Cell 1 holds the carrier id. It is set before EnviarIdCarrier so that return
                // mode sends the selected id.
                txtIdCarrier.Value = grdCarriers.SelectedItem.Cells[1].Text.Trim();				
                if (EnviarIdCarrier())
                    return;
                txtCarrier.Text = grdCarriers.SelectedItem.Cells[2].Text;
				// Empty DataGrid cells render as &nbsp;, so that text is mapped back to an empty
				// field.
				if (grdCarriers.SelectedItem.Cells[3].Text != "&nbsp;")
                    txtIATA.Text = grdCarriers.SelectedItem.Cells[3].Text;
				else
					txtIATA.Text = string.Empty;
				// A logo path shows the preview; no logo path empties the preview cell.
				if (grdCarriers.SelectedItem.Cells[4].Text != "&nbsp;")
                {
                    txtLogo.Text = grdCarriers.SelectedItem.Cells[4].Text;
                    DesplegarImagen();
                }
                else
                {
                    txtLogo.Text = string.Empty;
                    tdLogo.InnerHtml = string.Empty;
                }
                if ( grdCarriers.SelectedItem.Cells[5].Text != "&nbsp;")
                    txtAduana.Text = grdCarriers.SelectedItem.Cells[5].Text;
                else
                    txtAduana.Text = string.Empty;
                  
				if (grdCarriers.SelectedItem.Cells[8].Text != "&nbsp;")
                       txtURL.Text = grdCarriers.SelectedItem.Cells[8].Text;
				else
					   txtURL.Text = string.Empty;
					   
                // Cell 7 holds the active flag as the text True or False.
                if (grdCarriers.SelectedItem.Cells[7].Text.Trim() == "True")
					chkActivo.Checked = true;
                else
                    chkActivo.Checked = false;
                // Both lookups parse txtIdCarrier, so they must run after it is set from cell 1.
                ConsultarTiposCarrier();
                ConsultarPaisRelacionado();
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }

        }
        private void grdCarriers_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
            try
            {
                // Changing pages drops the selection and clears the edit fields. The grid is then
                // rebound from the cached table with the stored sort, without a database query.
                grdCarriers.SelectedIndex = -1;
                txtIdCarrier.Value = string.Empty;
                LimpiarControles();
                grdCarriers.CurrentPageIndex = e.NewPageIndex;
                // tblCarriers must already be in view state. DesplegarCarriers stores it on the
                // first load and on each search.
                DataView dtv = new DataView((DataTable)this.ViewState["tblCarriers"]);
                dtv.Sort = this.ViewState["Orden"].ToString();
                grdCarriers.DataSource = dtv;
                grdCarriers.DataBind();
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }
        private void grdCarriers_SortCommand(object source, System.Web.UI.WebControls.DataGridSortCommandEventArgs e)
        {
            try
            {
                // The selection and fields are cleared only when the sort column changes; sorting
                // again by the same column keeps them.
                if (e.SortExpression != this.ViewState["Orden"].ToString())
                {
                    grdCarriers.SelectedIndex = -1;
                    txtIdCarrier.Value = string.Empty;
                    LimpiarControles();
                }
                // The new expression is applied to a fresh DataView over the cached table and
                // stored for later paging.
                DataView dtv = new DataView((DataTable)this.ViewState["tblCarriers"]);
                dtv.Sort = e.SortExpression;
                this.ViewState["Orden"] = e.SortExpression;
                grdCarriers.DataSource = dtv;
                grdCarriers.DataBind();
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }

        }

        private void grdCarriers_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
        {
            try
            {
                // Only data rows carry the select LinkButton in cell 0; header, footer and pager
                // items are skipped.
                if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.SelectedItem)
                {
                    // Guarded because LocRM is assigned only in Page_Load.
                    if (LocRM != null)
                    {
                        LinkButton lnk = (LinkButton)e.Item.Cells[0].Controls[0];
                        lnk.Text = LocRM.GetString("Seleccionar");
                    }

                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }

        }        
        protected void btnBuscar_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Clears the selection and returns to page 0 before reloading, since the old page
                // index may not exist in the new result.
                grdCarriers.SelectedIndex = -1;
                grdCarriers.CurrentPageIndex = 0;
                DesplegarCarriers();
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }
        #endregion
		
		protected void btnCerrar_ServerClick(object sender, System.EventArgs e)
		{
		}

        /// <summary>
        /// Same reset as btnNuevo_Click, but it keeps the grid, its page and its contents.
        /// </summary>
        protected void btnClearFields_Click(object sender, System.EventArgs e)
        {
            LimpiarControles();
            txtIdCarrier.Value = string.Empty;
            chkActivo.Checked = true;
            cmbPaises.SelectedValue = "-1";
            DesplegarTiposTransportes();
            lstTiposTransporteCarrier.Items.Clear();
            grdCarriers.SelectedIndex = -1;
        }

        #region Metodos
        /// <summary>
        /// Binds a DropDownList to a table by the given text and value columns. With AgregarItem
        /// set, it appends a "(------)" item with value -1 and selects it, which the rest of the
        /// page treats as no selection.
        /// </summary>
        private void LlenarCombo(DropDownList Combo,DataTable tblTabla,string strTexto,string strValor,bool AgregarItem)
		{
	
			Combo.DataTextField = strTexto;
			Combo.DataValueField = strValor;
			Combo.DataSource = tblTabla;
			Combo.DataBind();
			if (AgregarItem == true)
			{
				Combo.Items.Add("(------)");
				Combo.Items[Combo.Items.Count -1].Value = "-1";
				Combo.SelectedValue = "-1";	
			}			
	   }
        /// <summary>
        /// Returns true when the page was opened with CtlRetorno. It then registers a startup
        /// script that calls the client Enviar function with the carrier id and that control name,
        /// both JavaScript-string encoded.
        /// </summary>
        private bool EnviarIdCarrier()
        {
            if (Request.QueryString["CtlRetorno"] != null)
            {
                string strScript = "<script>javascript:Enviar('" + HttpUtility.JavaScriptStringEncode(txtIdCarrier.Value) + "','" + HttpUtility.JavaScriptStringEncode(Request.QueryString["CtlRetorno"].ToString()) + "');</script>";
                ClientScript.RegisterStartupScript(this.GetType(), "my", strScript);
                return true;
            }
            else
                return false;
        }
        private void SubirImagen()
        {

        }
        /// <summary>
        /// Clears the text fields, the result label and the logo preview. The hidden id, active
        /// flag, country and transport lists are left for callers to reset.
        /// </summary>
        private void LimpiarControles()
        {
            txtCarrier.Text = string.Empty;
            txtIATA.Text = string.Empty;
            txtAduana.Text = string.Empty;
            txtURL.Text = string.Empty;
            lblResultado.Text=string.Empty;
			txtLogo.Text = string.Empty;		    
			tdLogo.InnerHtml = string.Empty;
        }
        /// <summary>
        /// Rebinds the available list with every transport type in the session culture, discarding
        /// any moves the user made.
        /// </summary>
        private void DesplegarTiposTransportes()
        {
            string strConnection = ApplicationSettings.ConnectionString;
            lstTiposTransportes.DataValueField = "IdCatalogo";
            lstTiposTransportes.DataTextField = "Nombre";
            lstTiposTransportes.DataTextField = "Nombre";
            DataTable dtLista = clsCatalogos.ConsultaCatalogo(strConnection, int.MinValue, (int)clsCatalogos.eTipoCatalogo.eTipoTransporte, true, Session["culture"].ToString()).Tables[0];
            lstTiposTransportes.DataSource =  dtLista;
            lstTiposTransportes.DataBind();
        }
        /// <summary>
        /// With a name typed, queries carriers by that name and the active checkbox; otherwise
        /// loads the whole carrier catalog. The table is cached in view state for paging and
        /// sorting. For example, 12 rows show the RegistrosEncontrados text followed by ": 12", and
        /// zero rows show BusquedaNula and hide the grid.
        /// </summary>
        private void DesplegarCarriers()
        {
            try
            {
                string strConnection = ApplicationSettings.ConnectionString;
                DataTable dtCarriers;
                if (txtCarrier.Text.Trim() != string.Empty)
                    dtCarriers = clsCatalogos.Consultar(strConnection, (int)clsCatalogos.eTipoCatalogo.eTransportista,txtCarrier.Text.Trim(),string.Empty,chkActivo.Checked).Tables[0];
                else
                    dtCarriers = clsCatalogos.ConsultaCatalogo(strConnection, int.MinValue, (int)clsCatalogos.eTipoCatalogo.eTransportista, true, Session["culture"].ToString()).Tables[0];
                this.ViewState["tblCarriers"] = dtCarriers;
                if (dtCarriers.Rows.Count == 0)
                {
                    lblResultado.Text = LocRM.GetString("BusquedaNula");
                    grdCarriers.Visible = false;
                }
                else
                {
                    lblResultado.Text = LocRM.GetString("RegistrosEncontrados") + ": " + dtCarriers.Rows.Count.ToString();
                    grdCarriers.Visible = true;
					grdCarriers.Visible=true;
                }
                grdCarriers.DataSource = dtCarriers;
                grdCarriers.DataBind();
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }

        }
        /// <summary>
        /// Loads the carrier's transport types as assigned, reloads all types as available, then
        /// removes each assigned item from the available list. Remove matches items by text and
        /// value, so the equal available entry is the one dropped.
        /// </summary>
        private void ConsultarTiposCarrier()
        {
            string strConnection = ApplicationSettings.ConnectionString;
            lstTiposTransporteCarrier.DataTextField = "Nombre";
            lstTiposTransporteCarrier.DataValueField = "IdCatalogo";
            lstTiposTransporteCarrier.DataSource = clsCatalogos.ConsultarHijosCatalogo(strConnection, int.Parse(txtIdCarrier.Value), (int)clsCatalogos.eTipoCatalogo.eTipoTransporte, true, Session["culture"].ToString()).Tables[0];
            lstTiposTransporteCarrier.DataBind();
            DesplegarTiposTransportes();
            for (int i = 0; i < lstTiposTransporteCarrier.Items.Count; i++)
            {
                lstTiposTransportes.Items.Remove(lstTiposTransporteCarrier.Items[i]);
            }
        }
		
		/// <summary>
		/// Selects the first country related to the carrier, or the -1 placeholder when there is
		/// none. A country id that is not in the combo makes the SelectedValue setter throw.
		/// </summary>
		private void ConsultarPaisRelacionado()
		{
			string strConnection = ApplicationSettings.ConnectionString;
			string strPais = string.Empty;
			DataTable m_dtPais = clsCatalogos.ConsultarHijosCatalogo(strConnection, int.Parse(txtIdCarrier.Value), (int)clsCatalogos.eTipoCatalogo.ePaises, true, Session["culture"].ToString()).Tables[0];
			if (m_dtPais.Rows.Count >0)
				strPais = m_dtPais.Rows[0]["IdCatalogo"].ToString();
			if (strPais.Trim() != string.Empty)	
				cmbPaises.SelectedValue= strPais;	
			else
				cmbPaises.SelectedValue= "-1";
		}
        /// <summary>
        /// Shows the logo path as a 50-pixel-high image in tdLogo, with the path attribute-encoded.
        /// An empty path leaves the current preview unchanged.
        /// </summary>
        private void DesplegarImagen()
		{
			if (txtLogo.Text != string.Empty)
				tdLogo.InnerHtml = "<img src='" + HttpUtility.HtmlAttributeEncode(txtLogo.Text.Trim()) + "' height='50'>"; 
		}
        /// <summary>
        /// Each check builds a SecurityBLL from the session login. Lacking the first role redirects
        /// to noacceso.aspx; lacking either of the other two only disables the apply or search
        /// button.
        /// </summary>
        private void Restricciones()
        {
            if (!new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("793"))
                Response.Redirect("noacceso.aspx");
            if (!new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("821"))
                btnAplicar.Enabled = false;
            if (!new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("822"))
                btnBuscar.Enabled = false;
        }
        #endregion

        #region Web Form Designer generated code
        /// <summary>
        /// InitializeComponent wires the grid's paging, sorting and item-bound handlers before the
        /// base initialization runs.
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
            this.grdCarriers.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.grdCarriers_PageIndexChanged);
            this.grdCarriers.SortCommand += new System.Web.UI.WebControls.DataGridSortCommandEventHandler(this.grdCarriers_SortCommand);
            this.grdCarriers.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.grdCarriers_ItemDataBound);
        }
        #endregion
    }
}
