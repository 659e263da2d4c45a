/*
 * A maintenance page for currency factors, each of which is a currency, a factor and an optional
 * start and end date. On the first request it checks roles, localizes the texts and fills the
 * currency dropdown, with "-1" meaning no currency. Search calls CargarGrid, which queries with
 * the form values and caches the table in ViewState for paging. Selecting a row copies its values
 * into the form and stores its id in ViewState["IdFactorMoneda"]. Apply saves under that id, or as
 * new when the id is null, and Delete removes the stored id. Dates go to the data layer as
 * yyyyMMdd text parsed in the session culture, and the calendars are kept in step with the date
 * text boxes on postbacks.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
namespace SupplyTrack.Formas{
	public class FactorMoneda : SupplyTrackPage
	{
    protected System.Web.UI.ScriptManager scriptManager1;
    protected System.Web.UI.HtmlControls.HtmlTableCell tdCeldaIzq;
    protected System.Web.UI.UpdatePanel udpFields;
    protected System.Web.UI.WebControls.Button btnNuevo;
    protected System.Web.UI.WebControls.Button btnClearFields;
    protected System.Web.UI.WebControls.DropDownList cboMoneda;
    protected System.Web.UI.WebControls.CompareValidator compMoneda;
    protected System.Web.UI.WebControls.TextBox txtFactor;
    protected System.Web.UI.WebControls.RequiredFieldValidator reqFactor;
    protected System.Web.UI.WebControls.CompareValidator compFactor;
    protected System.Web.UI.WebControls.TextBox txtFechaInicial;
    protected DrameTec.Calendar2.Calendar calFecha;
    protected AjaxControlToolkit.MaskedEditExtender meeDate;
    protected System.Web.UI.WebControls.RequiredFieldValidator reqFechaInicial;
    protected System.Web.UI.WebControls.CompareValidator compFechaInicial;
    protected AjaxControlToolkit.MaskedEditValidator mevDate;
    protected System.Web.UI.WebControls.TextBox txtFechaFinal;
    protected DrameTec.Calendar2.Calendar calFechaFinal;
    protected AjaxControlToolkit.MaskedEditExtender meeFechaFinal;
    protected AjaxControlToolkit.MaskedEditValidator mevFechaFinal;
    protected System.Web.UI.WebControls.CompareValidator compFechaFinal;
    protected System.Web.UI.UpdatePanel udpMessages;
    protected System.Web.UI.WebControls.ValidationSummary ValidationSummary;
    protected System.Web.UI.WebControls.CustomValidator cust;
    protected System.Web.UI.WebControls.Button btnAplicar;
    protected System.Web.UI.WebControls.Button btnEliminar;
    protected System.Web.UI.WebControls.Button btnBuscar;
    protected System.Web.UI.UpdatePanel udpGrid;
    protected System.Web.UI.WebControls.Label lblResultado;
    protected System.Web.UI.HtmlControls.HtmlGenericControl EncabezadoGrid;
    protected System.Web.UI.WebControls.DataGrid grdFactorMoneda;
    protected System.Web.UI.HtmlControls.HtmlTableCell tdCeldaDer;
    protected System.Web.UI.HtmlControls.HtmlGenericControl lblProceso;
    /// <summary>
    /// Recreated in every Page_Load, and used by the handlers and by ItemDataBound.
    /// </summary>
    protected System.Resources.ResourceManager LocRM;

		protected void Page_Load(object sender, EventArgs e)
		{try{
			//Obtener el idioma con el que se manda llamar y asignarlo en en culture del thread
			System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)Session["culture"]);
			// The thread culture also governs Convert.ToDateTime and decimal.Parse later in this
			// page, so user input is read in the session's culture.
			System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)Session["culture"]);
			//Agregar el archivo de recursos al assembly
			LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

            if (!IsPostBack)
			{
    			//Revisar si el usuario está autenticado
                if (!new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("962")) Response.Redirect("noacceso.aspx");
                // The role check above redirects, which ends the request. These three calls only
                // enable or disable the action buttons for each role.
                btnAplicar.Enabled = new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("963");
                btnEliminar.Enabled = new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("1604");
                btnBuscar.Enabled = new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("964");

				compMoneda.ToolTip = LocRM.GetString("reqRequerido1");
				compMoneda.ErrorMessage = LocRM.GetString("reqRequerido");
				
				reqFactor.ToolTip = LocRM.GetString("reqRequerido1");
				reqFactor.ErrorMessage = LocRM.GetString("reqRequerido");
				
				compFactor.ToolTip = LocRM.GetString("regIncorrecto");
				compFactor.ErrorMessage = LocRM.GetString("reqRequerido");
				
				reqFechaInicial.ToolTip = LocRM.GetString("reqRequerido1");
				reqFechaInicial.ErrorMessage = LocRM.GetString("reqRequerido");
                
				compFechaInicial.ToolTip = LocRM.GetString("regIncorrecto");
				compFechaInicial.ErrorMessage = LocRM.GetString("regIncorrecto");
				
				compFechaFinal.ErrorMessage = LocRM.GetString("regIncorrecto");
				compFechaFinal.ToolTip = LocRM.GetString("regIncorrecto");

				btnAplicar.Text = LocRM.GetString("Aplicar");
				btnEliminar.Text = LocRM.GetString("Eliminar");
				btnBuscar.Text = LocRM.GetString("Buscar");
				
				//GRID
				grdFactorMoneda.Columns[0].HeaderText = LocRM.GetString("Seleccionar");
				grdFactorMoneda.Columns[2].HeaderText = LocRM.GetString("Moneda");
				grdFactorMoneda.Columns[3].HeaderText = LocRM.GetString("FactorMoneda");
				grdFactorMoneda.Columns[4].HeaderText = LocRM.GetString("FechaInicial");
				grdFactorMoneda.Columns[5].HeaderText = LocRM.GetString("FechaFinal");
                
				DataView dwCatalogos = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.MinValue, 2, true, Session["culture"].ToString()).Tables[0].DefaultView; //Monedas
				// The rows are sorted by name before binding. The placeholder is added after
				// DataBind, so it appears last in the list. Its value "-1" is what CargarGrid
				// passes as the currency when none is chosen.
				dwCatalogos.Sort = "Nombre asc";
				cboMoneda.DataValueField = "IdCatalogo";
				cboMoneda.DataTextField = "Nombre";
				cboMoneda.DataSource = dwCatalogos;
				cboMoneda.DataBind();
				cboMoneda.Items.Add(new ListItem("(------)","-1"));
				cboMoneda.SelectedValue="-1";
				
				ViewState.Add("tblFactorMoneda",null);
				// A null IdFactorMoneda means no record is selected, and btnAplicar_Click then
				// sends int.MinValue so a new record is created.
				ViewState.Add("IdFactorMoneda",null);

				EncabezadoGrid.Visible=false;
				btnEliminar.Visible=false;
			}			
       }catch(SupplyTrack.Exceptions.SupplyTrackValidationException ex){
				cust.ErrorMessage = ex.Message ;
                cust.IsValid = false;
            }
		}

		protected void btnNuevo_Click(object sender, EventArgs e)
		{try{
			EncabezadoGrid.Visible=false;
			grdFactorMoneda.Visible=false;
			
			LimpiarControles();
       }catch(SupplyTrack.Exceptions.SupplyTrackValidationException ex){
				cust.ErrorMessage = ex.Message ;
                cust.IsValid = false;
            }
		}

		protected void btnAplicar_Click(object sender, EventArgs e)
		{try{
			// Nothing is saved when any validator on the page has failed.
			if(!Page.IsValid) return;
			
			string strCon = SupplyTrack.Tools.ApplicationSettings.ConnectionString;
			int intIdFactorMoneda = int.MinValue;
			string strFechaInicial = string.Empty;
			string strFechaFinal = string.Empty;
			
			
			if(ViewState["IdFactorMoneda"] != null) intIdFactorMoneda = int.Parse(ViewState["IdFactorMoneda"].ToString());
            // The text is parsed in the thread culture and reformatted for the data layer. For
            // example, day 5 of month 3 becomes "yyyy0305" with the year filled in. An empty box
            // is sent as an empty string.
            if (txtFechaInicial.Text != string.Empty) strFechaInicial = Convert.ToDateTime(txtFechaInicial.Text).ToString("yyyyMMdd");
			if (txtFechaFinal.Text != string.Empty) strFechaFinal = Convert.ToDateTime(txtFechaFinal.Text).ToString("yyyyMMdd");

			intIdFactorMoneda = MELTEMEX.SupplyTrack.Clases.clsCatalogos.AplicarFactorMoneda
								(strCon, intIdFactorMoneda, int.Parse(cboMoneda.SelectedValue), decimal.Parse(txtFactor.Text), strFechaInicial, strFechaFinal);
			
			// A return of -1 is treated as a conflict in the validity period. The message is shown
			// and the stored id is left unchanged.
			if(intIdFactorMoneda==-1)
			{
				cust.ErrorMessage = LocRM.GetString("errVigenciaFactorMoneda");
                cust.IsValid = false;
				return;
			}

			// The returned id is kept, so a second Apply updates the same record instead of
			// creating another.
			ViewState["IdFactorMoneda"] = intIdFactorMoneda;
			
			// With no row selected, the grid is reloaded from the database. With a row selected,
			// that row's cells are rewritten in place without a query.
			if (grdFactorMoneda.SelectedIndex==-1)
			{
                CargarGrid();
				btnEliminar.Visible=false;
            }
			else 
			{
				// The cell order follows the grid columns: currency id, currency name, factor,
				// start date and end date in cells 1 to 5. SelectedAccordingly, later reads in
				// grdFactorMoneda_SelectedIndexChanged find the new values.
				grdFactorMoneda.SelectedItem.Cells[1].Text=cboMoneda.SelectedValue;
				grdFactorMoneda.SelectedItem.Cells[2].Text=cboMoneda.SelectedItem.Text;
				grdFactorMoneda.SelectedItem.Cells[3].Text=txtFactor.Text;
				grdFactorMoneda.SelectedItem.Cells[4].Text=txtFechaInicial.Text;
				grdFactorMoneda.SelectedItem.Cells[5].Text=txtFechaFinal.Text;
			}
			lblResultado.Text=string.Empty;
       }catch(SupplyTrack.Exceptions.SupplyTrackValidationException ex){
				cust.ErrorMessage = ex.Message ;
                cust.IsValid = false;
            }
		}

		protected void btnEliminar_Click(object sender, EventArgs e)
		{try{
			// The stored id is set by grdFactorMoneda_SelectedIndexChanged, which is also the only
			// place that makes this button visible.
			MELTEMEX.SupplyTrack.Clases.clsCatalogos.EliminarFactorMoneda(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(ViewState["IdFactorMoneda"].ToString()));
			// LimpiarControles clears the filters first, so the reload queries with currency -1
			// and empty dates.
			LimpiarControles();
			
			CargarGrid();
		}catch(SupplyTrack.Exceptions.SupplyTrackValidationException ex){
				cust.ErrorMessage = ex.Message ;
                cust.IsValid = false;
            }		
		}

		protected void btnBuscar_Click(object sender, EventArgs e)
		{try{
			grdFactorMoneda.CurrentPageIndex=0;
			// Paging and selection are reset so the new results start on the first page with no
			// stale selection.
			grdFactorMoneda.SelectedIndex=-1;
			CargarGrid();
        }catch(SupplyTrack.Exceptions.SupplyTrackValidationException ex){
				cust.ErrorMessage = ex.Message ;
                cust.IsValid = false;
            }
		}

		protected void grdFactorMoneda_SelectedIndexChanged(object sender, System.EventArgs e)
		{try{
			int intIdFM = int.Parse(grdFactorMoneda.DataKeys[grdFactorMoneda.SelectedIndex].ToString());
			ViewState["IdFactorMoneda"]=intIdFM;
			
			// When the row's currency is not in the dropdown, the placeholder is chosen instead,
			// because setting SelectedValue to a missing value throws.
			if(cboMoneda.Items.FindByValue(grdFactorMoneda.SelectedItem.Cells[1].Text)==null) cboMoneda.SelectedValue="-1";
			else cboMoneda.SelectedValue=grdFactorMoneda.SelectedItem.Cells[1].Text;
			// Empty cells render as "&nbsp;", which is removed so the boxes stay empty.
			txtFactor.Text=grdFactorMoneda.SelectedItem.Cells[3].Text.Replace("&nbsp;",string.Empty);
			txtFechaInicial.Text=grdFactorMoneda.SelectedItem.Cells[4].Text.Replace("&nbsp;",string.Empty);
			DateTime dtsFecha;
			// An unparsable or empty date leaves the calendar at DateTime.MinValue, the same value
			// as new DateTime(0) used in LimpiarControles.
			if (!DateTime.TryParse(txtFechaInicial.Text,out dtsFecha)) dtsFecha=DateTime.MinValue;
			calFecha.SelectedDate=dtsFecha;
			txtFechaFinal.Text=grdFactorMoneda.SelectedItem.Cells[5].Text.Replace("&nbsp;",string.Empty);
			if (!DateTime.TryParse(txtFechaFinal.Text,out  dtsFecha )) dtsFecha=DateTime.MinValue;
			calFechaFinal.SelectedDate=dtsFecha;
    		btnEliminar.Visible=true;
      }catch(SupplyTrack.Exceptions.SupplyTrackValidationException ex){
				cust.ErrorMessage = ex.Message ;
                cust.IsValid = false;
            }
		}

		private void grdFactorMoneda_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
		{try{
            // The form is cleared, which also drops the selection. The new page is then bound from
            // the table cached by CargarGrid rather than from a fresh query.
            LimpiarControles();
			grdFactorMoneda.CurrentPageIndex=e.NewPageIndex;
			DataTable dt=(DataTable)ViewState["tblFactorMoneda"];
			grdFactorMoneda.DataSource=dt;
			grdFactorMoneda.DataBind();
        }catch(SupplyTrack.Exceptions.SupplyTrackValidationException ex){
				cust.ErrorMessage = ex.Message ;
                cust.IsValid = false;
            }
		}

		private void grdFactorMoneda_ItemDataBound(object sender, DataGridItemEventArgs e)
		{try{
			// Only data rows carry the select LinkButton in cell 0, so header, footer and pager
			// items are skipped. ItemDataBound fires during DataBind, which runs after Page_Load
			// has set LocRM.
			if(e.Item.ItemType==ListItemType.Item || e.Item.ItemType==ListItemType.AlternatingItem || e.Item.ItemType==ListItemType.SelectedItem)
			{
				if(LocRM!=null)
				{
					((LinkButton)e.Item.Cells[0].Controls[0]).Text=LocRM.GetString("Seleccionar");
				}
			}
		}catch(SupplyTrack.Exceptions.SupplyTrackValidationException ex){
				cust.ErrorMessage = ex.Message ;
                cust.IsValid = false;
            }
		}

		protected void udpFields_Load(object sender, EventArgs e)
		{try{
			// The user may have typed a date directly, so each calendar is set from its text box.
			// When parsing fails, TryParse yields DateTime.MinValue, so an empty box clears the
			// calendar.
			if (IsPostBack)
			{
				DateTime dtsFecha;
				DateTime.TryParse(txtFechaInicial.Text,out dtsFecha);
				if (dtsFecha!=calFecha.SelectedDate) calFecha.SelectedDate = dtsFecha;
				DateTime.TryParse(txtFechaFinal.Text,out dtsFecha);
				if (dtsFecha!=calFechaFinal.SelectedDate) calFechaFinal.SelectedDate = dtsFecha;
			}
       }catch(SupplyTrack.Exceptions.SupplyTrackValidationException ex){
				cust.ErrorMessage = ex.Message ;
                cust.IsValid = false;
            }
		}

		protected void udpGrid_Load(object sender, EventArgs e)
		{try{
			// The client function Formato is registered each time the grid panel loads, so it runs
			// again after partial postbacks that refresh the grid.
			ScriptManager.RegisterStartupScript((sender as Control), this.GetType(), "updateGrid", "Formato();", true);
		}catch(SupplyTrack.Exceptions.SupplyTrackValidationException ex){
				cust.ErrorMessage = ex.Message ;
                cust.IsValid = false;
            }
		}

		protected void grdFactorMoneda_ItemCreated(object sender, DataGridItemEventArgs e)
		{try{
			if (e.Item.ItemType == ListItemType.Pager && e.Item.Cells.Count>0)
			{
				// The pager cell's ColumnSpan is copied into an explicit colspan attribute.
				e.Item.Cells[0].Attributes.Add("colspan", e.Item.Cells[0].ColumnSpan.ToString());
			}
		}catch(SupplyTrack.Exceptions.SupplyTrackValidationException ex){
				cust.ErrorMessage = ex.Message ;
                cust.IsValid = false;
            }
		}

		protected void btnClearFields_Click(object sender, EventArgs e)
		{try{
			LimpiarControles();
		}catch(SupplyTrack.Exceptions.SupplyTrackValidationException ex){
				cust.ErrorMessage = ex.Message ;
                cust.IsValid = false;
            }
		}

		/// <summary>
		/// Resets the form, hides Delete and clears the selection and the stored id, so the next
		/// Apply creates a new record. The result label is cleared only when the grid is hidden, so
		/// the row count stays beside a visible grid.
		/// </summary>
		private void LimpiarControles()
		{
			cboMoneda.SelectedValue="-1";
			txtFactor.Text=string.Empty;
			txtFechaInicial.Text=string.Empty;
			calFecha.SelectedDate = new DateTime(0);
			txtFechaFinal.Text=string.Empty;
            calFechaFinal.SelectedDate = new DateTime(0);
            btnEliminar.Visible = false;
			grdFactorMoneda.SelectedIndex=-1;
            ViewState["IdFactorMoneda"] = null;
            if (!grdFactorMoneda.Visible) lblResultado.Text = string.Empty;
		}				

		/// <summary>
		/// Queries with the current form values as filters. Start and end dates are converted the
		/// same way as in btnAplicar_Click.
		/// </summary>
		private void CargarGrid()
		{try{
			string strCon = SupplyTrack.Tools.ApplicationSettings.ConnectionString;
			string strFechaInicial=string.Empty;
			string strFechaFinal=string.Empty;
			
			if (txtFechaInicial.Text != string.Empty) strFechaInicial = Convert.ToDateTime(txtFechaInicial.Text).ToString("yyyyMMdd");
			if (txtFechaFinal.Text != string.Empty) strFechaFinal = Convert.ToDateTime(txtFechaFinal.Text).ToString("yyyyMMdd");
			DataTable dt = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultarFactorMoneda(strCon, int.Parse(cboMoneda.SelectedValue), strFechaInicial, strFechaFinal,Session["culture"].ToString()).Tables[0];
            // There are three outcomes: no rows, more than 100 rows, or 1 to 100 rows shown with a
            // count. For example, 100 rows are displayed and 101 rows ask for a narrower search.
            // The ViewState cache is replaced only in the displayed case.
            if (dt.Rows.Count == 0)
			{
				lblResultado.Text = LocRM.GetString("BusquedaNula");
                grdFactorMoneda.Visible = false;
				EncabezadoGrid.Visible = false;
			}
			else if(dt.Rows.Count > 100)
			{
                grdFactorMoneda.Visible = false;
				EncabezadoGrid.Visible = false;
				lblResultado.Text =  LocRM.GetString("AfinarBusqueda");
			}
            else
            {
				lblResultado.Text = LocRM.GetString("RegistrosEncontrados") + ": " + dt.Rows.Count.ToString();
				EncabezadoGrid.Visible=true;
				grdFactorMoneda.Visible=true;
				grdFactorMoneda.DataSource=dt;
				grdFactorMoneda.DataBind();
				ViewState["tblFactorMoneda"]=dt;
            }
        }catch(SupplyTrack.Exceptions.SupplyTrackValidationException ex){
				cust.ErrorMessage = ex.Message ;
                cust.IsValid = false;
            }
		}

		#region Web Form Designer generated code
		
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// InitializeComponent attaches the PageIndexChanged and ItemDataBound handlers before
			// base.OnInit raises Init.
			base.OnInit(e);
		}
		
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
		    this.grdFactorMoneda.PageIndexChanged += new DataGridPageChangedEventHandler(this.grdFactorMoneda_PageIndexChanged);
		    this.grdFactorMoneda.ItemDataBound += new DataGridItemEventHandler(grdFactorMoneda_ItemDataBound);

		}
		#endregion
	}
}
