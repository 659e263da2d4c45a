/*
 * Maintains LOCODE function records, each with a code, two descriptions, a transport type and an
 * active flag. On first load the page applies role checks, localizes labels and fills the
 * transport list. Search and apply send the form fields to clsDestinos. Search results are cached
 * in ViewState "tblFunciones", with the sort expression in "Orden", so paging and sorting rebind
 * from that cached table without querying again. Selecting a grid row copies its cells back into
 * the form fields.
 */
namespace SupplyTrack.Formas
{
	using System;
	using System.Data;
	using System.Configuration;
	using System.Threading;
	using System.Reflection;
	using System.Globalization;
	using System.Resources;
	using System.ComponentModel;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using SupplyTrack.Exceptions;



	/// <summary>
	/// Every handler catches only SupplyTrackValidationException and reports it through the custom
	/// validator cust; any other exception escapes the handler.
	/// </summary>
	public class FuncionesLOCODE : SupplyTrackPage
	{
		/// <summary>
		/// Created again on every request in Page_Load, so postback handlers can use it;
		/// grdFunciones_ItemDataBound still checks it for null.
		/// </summary>
		protected System.Resources.ResourceManager LocRM;
		protected System.Web.UI.WebControls.ValidationSummary valError;
		protected System.Web.UI.ScriptManager ScriptManager1;
		protected System.Web.UI.HtmlControls.HtmlTableCell tdCeldaIzq;
        protected System.Web.UI.UpdatePanel udpFields;
		protected System.Web.UI.WebControls.Button btnNew;
		protected System.Web.UI.WebControls.Button btnClearFields;
		protected System.Web.UI.WebControls.TextBox txtCodigo;
		protected System.Web.UI.WebControls.RequiredFieldValidator reqCodigo;
		protected System.Web.UI.WebControls.DropDownList cboTipoTransporte;
		protected System.Web.UI.WebControls.CompareValidator compTipoTransporte;
		protected System.Web.UI.WebControls.TextBox txtDescripcion;
		protected System.Web.UI.WebControls.RequiredFieldValidator reqDescripcion;
		protected System.Web.UI.WebControls.TextBox txtDescription;
		protected System.Web.UI.WebControls.RequiredFieldValidator reqDescription;
		protected System.Web.UI.WebControls.CheckBox chkActivo;
		protected System.Web.UI.WebControls.CustomValidator cust;
		protected System.Web.UI.WebControls.Button btnAplicar;
		protected System.Web.UI.WebControls.Button btnBuscar;
		protected System.Web.UI.WebControls.Label lblResultado;
		protected System.Web.UI.HtmlControls.HtmlGenericControl lblProceso;
        protected System.Web.UI.UpdatePanel udpGrid;
		protected System.Web.UI.HtmlControls.HtmlTable tblGrid;
		protected System.Web.UI.WebControls.DataGrid grdFunciones;
		protected System.Web.UI.HtmlControls.HtmlTableCell tdCeldaDer;


		#region "Page Load"
		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				// Session["culture"] must already hold a culture name; a null or unknown name
				// makes these constructors throw, and that exception is not caught here.
				Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
				Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);
				// The resource base name comes from the AppStrings setting and is looked up in
				// this page's own assembly.
				LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
				if(!IsPostBack)
				{
					// Runs before any setup, so a user without the page role is redirected before
					// the catalog is queried.
					Restricciones();
					//Se inicializa los datos en pantalla
					#region "Validadores"
					reqCodigo.ErrorMessage = LocRM.GetString("reqRequerido");
					reqCodigo.ToolTip = LocRM.GetString("reqRequerido1");
					reqDescripcion.ErrorMessage = LocRM.GetString("reqRequerido");				            
					reqDescripcion.ToolTip = LocRM.GetString("reqRequerido1");
                    reqDescription.ErrorMessage = LocRM.GetString("reqRequerido");
                    reqDescription.ToolTip = LocRM.GetString("reqRequerido1");
                    compTipoTransporte.ErrorMessage = LocRM.GetString("reqRequerido");				            
					compTipoTransporte.ToolTip = LocRM.GetString("reqRequerido1");
					#endregion
					#region "Grid"
					// Grid column indices used across the page are 0 select link, 1 code, 2 and 3
					// descriptions, 4 transport id, 5 transport name and 6 active flag;
					// btnAplicar_Click and grdFunciones_SelectedIndexChanged read and write the
					// same positions.
					grdFunciones.Columns[0].HeaderText = LocRM.GetString("Seleccionar");
					grdFunciones.Columns[1].HeaderText = LocRM.GetString("Codigo");
					grdFunciones.Columns[2].HeaderText = LocRM.GetString("Descripcion");
                    grdFunciones.Columns[3].HeaderText = LocRM.GetString("Descripcion");
                    grdFunciones.Columns[5].HeaderText = LocRM.GetString("Transporte");
					#endregion
					#region "CheckBox y Boton"
					chkActivo.Text = LocRM.GetString("Activo");
					btnAplicar.Text = LocRM.GetString("Aplicar");
					btnBuscar.Text = LocRM.GetString("Buscar");
                    
                    // Shows one description column per culture, for example es-MX shows column 2
                    // and hides column 3; any other culture leaves both columns as the markup sets
                    // them.
                    switch (Session["culture"].ToString())
                    {
                        case "es-MX":
                            grdFunciones.Columns[2].Visible = true;
                            grdFunciones.Columns[3].Visible = false;
                            break;
                        case "en-US":
                            grdFunciones.Columns[2].Visible = false;
                            grdFunciones.Columns[3].Visible = true;
                            break;
                    }
                    
                    #endregion

					#region "Catalogos"
                    // Fills the transport list from the catalog query; the view is sorted by name
                    // before binding so the list appears in alphabetical order.
                    DataView tbl = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(Tools.ApplicationSettings.ConnectionString, int.MinValue, 3, true, Session["Culture"].ToString()).Tables[0].DefaultView;
                    tbl.Sort = " nombre asc";
                    this.cboTipoTransporte.DataValueField = "IdCatalogo";
                    this.cboTipoTransporte.DataTextField = "Nombre";
                    this.cboTipoTransporte.DataSource = tbl;
                    this.cboTipoTransporte.DataBind();
                    // The "-1" placeholder is added after DataBind so binding does not drop it; it
                    // goes at the end of the list and is selected, and btnBuscar_Click treats "-1"
                    // as no transport criterion.
                    this.cboTipoTransporte.Items.Add(new ListItem("(------)", "-1"));
                    this.cboTipoTransporte.SelectedValue = "-1";

					#endregion					
					// An empty "Orden" means paging rebinds without a sort until a column header
					// is clicked.
					this.ViewState.Add("Orden", string.Empty);
					this.ViewState.Add("tblFunciones", null);
				}
			}
			catch (SupplyTrackValidationException ex)
			{
				cust.ErrorMessage = ex.Message;
				cust.IsValid = false;
			}	
		}
		#endregion

		private void btnNuevo_Click(object sender, System.EventArgs e)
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

		#region "Eventos Grid"
		protected void grdFunciones_ItemCreated(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			try
			{
				// Copies the pager cell's ColumnSpan into an explicit colspan attribute so the
				// pager row spans the grid.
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

		protected void btnAplicar_Click(object sender, System.EventArgs e)
		{
			try
			{
                // Stops when any validator failed, so the save never runs with a missing code,
                // description or transport.
                if (!this.Page.IsValid)
                    return;
                // The selected value is parsed as an integer; the "-1" placeholder would be sent
                // as -1 if validation let it through.
                MELTEMEX.SupplyTrack.Clases.clsDestinos.AplicarFuncionesLOCODE(Tools.ApplicationSettings.ConnectionString, txtCodigo.Text.Trim(), txtDescripcion.Text.Trim(), txtDescription.Text.Trim(), System.Int32.Parse(cboTipoTransporte.SelectedValue), chkActivo.Checked);
                // With no row selected the grid is reloaded using the form fields as search
                // criteria, so the saved record appears if it matches them; otherwise only the
                // selected row's cells are updated in place.
                if (grdFunciones.SelectedIndex == -1)
                {
                    CargarGrid();
                }
                else
                {
                    // The in-place update does not touch the ViewState table, so a later page
                    // change or sort rebinds the values as they were first loaded.
                    grdFunciones.SelectedItem.Cells[1].Text = txtCodigo.Text.Trim();
                    grdFunciones.SelectedItem.Cells[2].Text = txtDescripcion.Text.Trim();
                    grdFunciones.SelectedItem.Cells[3].Text = txtDescription.Text.Trim();
                    grdFunciones.SelectedItem.Cells[4].Text = cboTipoTransporte.SelectedValue;
                    grdFunciones.SelectedItem.Cells[5].Text = cboTipoTransporte.SelectedItem.Text;
                    grdFunciones.SelectedItem.Cells[6].Text = chkActivo.Checked.ToString();
                }
                lblResultado.Text = string.Empty;
			}
			catch (SupplyTrackValidationException ex)
			{				
				// The exception message is first tried as a resource key; if no resource exists,
				// ErrorMessage reads back empty and the raw message is shown instead.
				cust.ErrorMessage = LocRM.GetString(ex.Message);
				if (cust.ErrorMessage == string.Empty)
					cust.ErrorMessage = ex.Message;
				cust.IsValid = false;		
			}					
		}

		protected void btnBuscar_Click(object sender, System.EventArgs e)
		{
			try
			{
				// At least one text field or a transport must be given; the active checkbox alone
				// does not count as a criterion, though CargarGrid still filters on it.
				if (txtCodigo.Text.Trim() == string.Empty && txtDescripcion.Text.Trim() == string.Empty && txtDescription.Text.Trim() == string.Empty && cboTipoTransporte.SelectedValue == "-1")
				{
					cust.ErrorMessage = LocRM.GetString("CriteriosRequeridos");
					cust.IsValid = false;
				}
				else
				{
					// A new result set starts on page 0 with no selection, so an old page index
					// cannot exceed the new page count.
					grdFunciones.CurrentPageIndex = 0;
					grdFunciones.SelectedIndex = -1;
					CargarGrid();
				}
			}
			catch (SupplyTrackValidationException ex)
			{
				cust.ErrorMessage = ex.Message;
				cust.IsValid = false;
			}
		}

		protected void grdFunciones_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				txtCodigo.Text = grdFunciones.SelectedItem.Cells[1].Text;
				txtDescripcion.Text = grdFunciones.SelectedItem.Cells[2].Text;
                txtDescription.Text = grdFunciones.SelectedItem.Cells[3].Text;
                // Assigning a value that is not in the list would throw, so an unknown transport
                // id falls back to the placeholder.
                if (cboTipoTransporte.Items.FindByValue(grdFunciones.SelectedItem.Cells[4].Text) == null)
					cboTipoTransporte.SelectedValue = "-1";
				else
                cboTipoTransporte.SelectedValue = grdFunciones.SelectedItem.Cells[4].Text;
                // bool.Parse needs "True" or "False" text in cell 6, which btnAplicar_Click writes
                // with bool.ToString; any other text throws a FormatException that is not caught
                // here.
                chkActivo.Checked = bool.Parse(grdFunciones.SelectedItem.Cells[6].Text);
				
			}
			catch (SupplyTrackValidationException ex)
			{				
				cust.ErrorMessage = ex.Message ;
				cust.IsValid = false;		
			}
		}


		private void grdFunciones_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			try
			{
				// The form is cleared because LimpiarControles also resets SelectedIndex, and the
				// selected row would otherwise point into the new page.
				LimpiarControles();
				grdFunciones.CurrentPageIndex = e.NewPageIndex;
				DataView dw = new DataView((DataTable)this.ViewState["tblFunciones"]);
				// Reapplies the last header sort so every page follows the same order.
				dw.Sort = this.ViewState["Orden"].ToString();
				grdFunciones.DataSource = dw;
				grdFunciones.DataBind();
			}
			catch (SupplyTrackValidationException ex)
			{				
				cust.ErrorMessage = ex.Message ;
				cust.IsValid = false;		
			}
		}

		private void grdFunciones_SortCommand(object source, DataGridSortCommandEventArgs e)
		{
			try
			{
				LimpiarControles();
			DataView dw = new DataView((DataTable)this.ViewState["tblFunciones"]);
			dw.Sort = e.SortExpression;
			// Stores the sort expression for later page changes; the current page index is kept as
			// it is.
			this.ViewState["Orden"] = e.SortExpression;
			grdFunciones.DataSource = dw;
			grdFunciones.DataBind();
			}
			catch (SupplyTrackValidationException ex)
			{				
				cust.ErrorMessage = ex.Message ;
				cust.IsValid = false;		
			}
		}		

		private void grdFunciones_ItemDataBound(object sender, DataGridItemEventArgs e)
		{
			try
			{
				// Only data rows hold the select LinkButton in cell 0; header, footer and pager
				// rows are skipped.
				if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.SelectedItem)
				{
					if (null != LocRM)
						((LinkButton) e.Item.Cells[0].Controls[0]).Text = LocRM.GetString("Seleccionar");
				}
			}
			catch (SupplyTrackValidationException ex)
			{
				cust.ErrorMessage = ex.Message ;
				cust.IsValid = false;		
			}
		}

		/// <summary>
		/// Does the same pager colspan work as grdFunciones_ItemCreated.
		/// </summary>
		protected void grdFunciones_ItemCreated1(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			try
			{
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

		#endregion

		protected void udpFields_Load(object sender, System.EventArgs e)
		{
		
		}

		protected void udpGrid_Load(object sender, System.EventArgs e)
		{
		}

		protected void btnNew_Click(object sender, System.EventArgs e)
		{
			try
			{
				LimpiarControles();				
				// Hiding tblGrid hides the results until the next search or apply reloads the
				// grid.
				tblGrid.Visible = false;
				this.lblResultado.Text = string.Empty;
			}
			catch(SupplyTrackValidationException ex)
			{
				this.cust.ErrorMessage = ex.Message;
				this.cust.IsValid = false;
			}
		}

		protected void btnClearFields_Click(object sender, System.EventArgs e)
		{
			try
			{
				LimpiarControles();				
				tblGrid.Visible = false;
				this.lblResultado.Text = string.Empty;
			}
			catch(SupplyTrackValidationException ex)
			{
				this.cust.ErrorMessage = ex.Message;
				this.cust.IsValid = false;
			}
		}

		private void LimpiarControles()
		{
            this.txtCodigo.Text = string.Empty;
            this.txtDescripcion.Text = string.Empty;
            this.txtDescription.Text = string.Empty;
            cboTipoTransporte.SelectedValue = "-1";
			// Active defaults to checked, and because CargarGrid passes this flag as a filter, a
			// plain search returns active records.
			this.chkActivo.Checked = true;
			this.grdFunciones.SelectedIndex = -1;
			// The result label is cleared only when no grid is showing, so a visible result count
			// stays in place.
			if (this.grdFunciones.Visible == false)
				this.lblResultado.Text = string.Empty;
		}

		private void CargarGrid()
		{
			try
			{
				// Every form field, including the active flag and the culture, is passed to the
				// query as a filter.
				DataTable tbl = MELTEMEX.SupplyTrack.Clases.clsDestinos.ConsultarFuncionesLOCODE(Tools.ApplicationSettings.ConnectionString, txtCodigo.Text.Trim(), txtDescripcion.Text.Trim(), txtDescription.Text.Trim(), System.Int32.Parse(cboTipoTransporte.SelectedValue), chkActivo.Checked, Session["Culture"].ToString()).Tables[0];
				// The whole table is kept in ViewState so paging and sorting can rebind it on
				// later postbacks.
				this.ViewState["tblFunciones"] = tbl;
				if(tbl.Rows.Count == 0)
				{
					lblResultado.Text = LocRM.GetString("BusquedaNula");
					this.grdFunciones.Visible = false;
				}
				else
				{
					lblResultado.Text = LocRM.GetString("RegistrosEncontrados") + ": " + tbl.Rows.Count.ToString();
					this.grdFunciones.Visible = true;
				}
				// Visibility follows the row count; for example, 0 rows shows the BusquedaNula
				// text and hides both the grid and its table.
				this.tblGrid.Visible = tbl.Rows.Count > 0 ? true : false;
				grdFunciones.DataSource = tbl;
				grdFunciones.DataBind();
			}
			catch (SupplyTrackValidationException ex)
			{				
				cust.ErrorMessage = ex.Message;
				cust.IsValid = false;		
			}
		}

		private void Restricciones()
		{				
			SupplyTrack.BLL.SecurityBLL objSecurity = new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]);
			// Missing the page role redirects the user away; missing either of the other two roles
			// only disables the apply or search button.
			if (!objSecurity.IsInRole("791"))
				Response.Redirect("noacceso.aspx");			
			if (!objSecurity.IsInRole("817"))
				btnAplicar.Enabled = false;
			if (!objSecurity.IsInRole("818"))
				btnBuscar.Enabled = false;		
		}

		#region Web Form Designer generated code
		/// <summary>
		/// Handlers are wired before base.OnInit so the grid's paging, sorting and binding events
		/// are attached before the page raises them.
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
			this.grdFunciones.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.grdFunciones_PageIndexChanged);
			this.grdFunciones.SortCommand += new System.Web.UI.WebControls.DataGridSortCommandEventHandler(this.grdFunciones_SortCommand);
			this.grdFunciones.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.grdFunciones_ItemDataBound);
		}
		#endregion
	}
}
