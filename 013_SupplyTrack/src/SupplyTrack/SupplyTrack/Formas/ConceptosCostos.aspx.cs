/*
 * Maintains cost concept entries kept in a generic catalog under the fixed catalog number 62. Each
 * entry has a type code (VM or VA), Spanish and English names and descriptions, and an active
 * flag. Page_Load checks role codes through SecurityBLL and localizes the form on the first
 * request. After that, the buttons search (CargarGrid), save (btnAplicar_Click) or reset the form.
 * ViewState holds the selected catalog id, which makes a save update that entry, and the last
 * shown table, which paging rebinds without querying again. Selecting a row copies its cells into
 * the edit controls, and a save with a selection writes them back into that row.
 */
namespace SupplyTrack.Formas
{
	using System;
	using System.Data;
	using System.Globalization;
	using System.Threading;
	using System.Reflection;
	using System.Resources;
	using System.ComponentModel;
	using System.Configuration;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.HtmlControls;
	using System.Web.UI.WebControls;
	using MELTEMEX.SupplyTrack.Clases;
	using SupplyTrack.Tools;
	using Microsoft.ApplicationBlocks.Data;
	using System.Data.SqlClient;
	using SupplyTrack.Exceptions;
	using SupplyTrack.Objects;
	using SupplyTrack.Interfaces;
	using SupplyTrack.BLL;
	using IBatisNet.DataMapper;
	using SupplyTrack.DAO;
	using SupplyTrack.Events;
	
	public class ConceptosCostos : SupplyTrackPage
	{
		protected HtmlForm ConceptosEstructuraCostos;
		protected HtmlTableCell tdCeldaIzq;
		protected ScriptManager scriptManager1;
		protected UpdatePanel UpdatePanel1;
		protected Button btnNuevo;
		protected Button btnClearFields;
		protected DropDownList cboTipo;
		protected CompareValidator compTipo;
		protected TextBox txtNombre;
		protected RequiredFieldValidator reqNombre;
		protected TextBox txtName;
		protected RequiredFieldValidator reqName;
		protected TextBox txtDescripcion;
		protected RequiredFieldValidator reqDescripcion;
		protected TextBox txtDescription;
		protected RequiredFieldValidator reqDescription;
		protected CheckBox chkActivo;
		protected ValidationSummary ValidationSummary;
		protected CustomValidator cust;
		protected Button btnAplicar;
		protected Button btnBuscar;
		protected Label lblResultado;
		protected HtmlGenericControl lblProceso;
		protected HtmlTable tblEncabezado;
		protected DataGrid grdConceptos;
		protected HtmlTableCell tdCeldaDer;

		/// <summary>
		/// Created anew in Page_Load on each request; grdConceptos_ItemDataBound checks it for null
		/// before use.
		/// </summary>
		protected System.Resources.ResourceManager LocRM;
		

		protected void Page_Load(object sender, System.EventArgs e) 
		{
			try
			{
				Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)Session["culture"]);
				Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)Session["culture"]);
				LocRM = new System.Resources.ResourceManager( ConfigurationSettings.AppSettings["AppStrings"],Assembly.GetExecutingAssembly() );

				if(!IsPostBack)
				{
                    // A user lacking role code 979 is redirected to noacceso.aspx.
                    // Response.Redirect ends the request, so the setup below runs only for
                    // permitted users. The next two codes enable saving and searching.
                    if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("979"))
                        Response.Redirect("noacceso.aspx");

                    btnAplicar.Enabled = new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("980");
                    btnBuscar.Enabled = new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("981");
					
					compTipo.ToolTip							= LocRM.GetString("reqRequerido1");
					compTipo.ErrorMessage						= LocRM.GetString("reqRequerido");
					reqNombre.ToolTip							= LocRM.GetString("reqRequerido1");
					reqNombre.ErrorMessage						= LocRM.GetString("reqRequerido");
					reqName.ToolTip								= LocRM.GetString("reqRequerido1");
					reqName.ErrorMessage						= LocRM.GetString("reqRequerido");
                    reqDescripcion.ToolTip						= LocRM.GetString("reqRequerido1");
					reqDescripcion.ErrorMessage					= LocRM.GetString("reqRequerido");
					reqDescription.ToolTip						= LocRM.GetString("reqRequerido1");
					reqDescription.ErrorMessage					= LocRM.GetString("reqRequerido");
					chkActivo.Text								= LocRM.GetString("Activo");

					btnAplicar.Text								= LocRM.GetString("Aplicar");
					btnBuscar.Text								= LocRM.GetString("Buscar");
				
					// Column 1 gets no header text here; it holds the raw type code that
					// grdConceptos_SelectedIndexChanged reads, while column 2 shows its display
					// text.
					grdConceptos.Columns[0].HeaderText			= LocRM.GetString("Seleccionar");	
					grdConceptos.Columns[2].HeaderText			= LocRM.GetString("Tipo");
                    grdConceptos.Columns[3].HeaderText          = LocRM.GetString("Nombre");
                    grdConceptos.Columns[4].HeaderText          = LocRM.GetString("Nombre");
                    grdConceptos.Columns[5].HeaderText			= LocRM.GetString("Descripcion");
                    grdConceptos.Columns[6].HeaderText			= LocRM.GetString("Descripcion");

					// Only the first two letters are compared, so any Spanish culture such as
					// es-MX shows columns 3 and 5 and every other culture shows 4 and 6. The
					// culture string needs at least two characters for Substring(0,2).
					if( Session["culture"].ToString().Substring(0,2) == "es" )
					{
                        grdConceptos.Columns[3].Visible = true;
                        grdConceptos.Columns[4].Visible = false;
                        grdConceptos.Columns[5].Visible = true;
                        grdConceptos.Columns[6].Visible = false;	                
					}
					else
					{
                        grdConceptos.Columns[3].Visible = false;
                        grdConceptos.Columns[4].Visible = true;
                        grdConceptos.Columns[5].Visible = false;
                        grdConceptos.Columns[6].Visible = true;
					}

                    // "-1" is the placeholder for no type. CargarGrid turns it into an empty
                    // filter, and grdConceptos_SelectedIndexChanged falls back to it for unknown
                    // codes.
                    cboTipo.Items.Add(new ListItem(LocRM.GetString("ValorMateriales"), "VM"));
                    cboTipo.Items.Add(new ListItem(LocRM.GetString("ValorAgregado"), "VA"));
					cboTipo.Items.Add(new ListItem("(------)", "-1"));
					cboTipo.SelectedValue	 = "-1";

					// The header table stays hidden until a search shows rows.
					this.ViewState.Add("tblConceptos", null);
					this.ViewState.Add("IdCatalogo", null);
					tblEncabezado.Visible = false;
				}
			}
			catch(SupplyTrackValidationException ex)
			{
				cust.ErrorMessage = ex.Message;
				cust.IsValid = false;
			}
		}

		/// <summary>
		/// Unlike btnClearFields_Click, this also empties and hides the grid and clears the result
		/// label.
		/// </summary>
		protected void btnNuevo_Click(object sender, System.EventArgs e)
		{
			try 
			{
				Nuevo();
			}
			catch(SupplyTrackValidationException ex)
			{
				cust.ErrorMessage = ex.Message;
				cust.IsValid = false;
			}
		}

		protected void btnClearFields_Click(object sender, System.EventArgs e)
		{
			try 
			{
				LimpiarControles();
			}
			catch(SupplyTrackValidationException ex)
			{
				cust.ErrorMessage = ex.Message;
				cust.IsValid = false;
			}
		}
		
		protected void btnAplicar_Click(object sender, System.EventArgs e)
		{
			try 
			{
				if(!this.Page.IsValid)
					return;

				string connectionString										= ApplicationSettings.ConnectionString;
				// Int32.MinValue is passed when no entry is selected. Because the returned id is
				// then stored in IdCatalogo, a second click without a new selection or clearing
				// passes that id instead.
				int intIdCapo												= Int32.MinValue;

				if (this.ViewState["IdCatalogo"] != null)
					intIdCapo 												= Int32.Parse(this.ViewState["IdCatalogo"].ToString());

                intIdCapo													= clsCatalogos.Aplicar(ApplicationSettings.ConnectionString, intIdCapo, 62, txtNombre.Text, txtName.Text, txtDescripcion.Text, txtDescription.Text, true, cboTipo.SelectedValue, String.Empty, String.Empty, String.Empty);
					
				this.ViewState["IdCatalogo"]								= intIdCapo;

				// With no selection the grid is reloaded, using the form fields as search
				// criteria. With a selection, the selected row's cells are rewritten in the order
				// grdConceptos_SelectedIndexChanged reads them: 1 type code, 2 type text, 3 to 6
				// names and descriptions, 7 active flag.
				if(grdConceptos.SelectedIndex == -1)				
				{
					CargarGrid();

					using (CurrencyCreated ev = new CurrencyCreated())
					{
						ev.IdCurrency = intIdCapo;
					}
				}
				else
				{
					grdConceptos.SelectedItem.Cells[1].Text	= cboTipo.SelectedValue;
					grdConceptos.SelectedItem.Cells[2].Text	= cboTipo.SelectedItem.Text;                    
					grdConceptos.SelectedItem.Cells[3].Text	= txtNombre.Text;
                    grdConceptos.SelectedItem.Cells[4].Text	= txtName.Text;
                    grdConceptos.SelectedItem.Cells[5].Text	= txtDescripcion.Text;
					grdConceptos.SelectedItem.Cells[6].Text	= txtDescription.Text;
					grdConceptos.SelectedItem.Cells[7].Text	= chkActivo.Checked.ToString();
				}

				lblResultado.Text	= String.Empty;
			}
			catch(SupplyTrackValidationException ex)
			{
				cust.ErrorMessage = ex.Message;
				cust.IsValid = false;
			}
		}

		protected void btnBuscar_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Returns to page 0 because a new result may have fewer pages, and clears the
				// selection so a later save reloads instead of editing a row.
				grdConceptos.CurrentPageIndex	= 0;
				grdConceptos.SelectedIndex		= -1;
				CargarGrid();
			}
			catch(SupplyTrackValidationException ex)
			{
				cust.ErrorMessage = ex.Message;
				cust.IsValid = false;
			}
		}

		protected void grdConceptos_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// DataKeys is indexed by the row's position on the current page; the id is stored
				// as an int.
				int intIdConcepto					= Int32.Parse(grdConceptos.DataKeys[grdConceptos.SelectedIndex].ToString());
				
				this.ViewState["IdCatalogo"]		= intIdConcepto;
                
				// FindByValue returns null for a code not in cboTipo, and assigning such a value
				// to SelectedValue would throw. Unknown codes therefore select the -1 placeholder.
				if(cboTipo.Items.FindByValue(grdConceptos.SelectedItem.Cells[1].Text) == null)
					cboTipo.SelectedValue = "-1";
				else
					cboTipo.SelectedValue = grdConceptos.SelectedItem.Cells[1].Text;
					
				txtNombre.Text						= grdConceptos.SelectedItem.Cells[3].Text;
                txtName.Text						= grdConceptos.SelectedItem.Cells[4].Text;
                txtDescripcion.Text					= grdConceptos.SelectedItem.Cells[5].Text;
                txtDescription.Text					= grdConceptos.SelectedItem.Cells[6].Text;
                // Cell 7 must hold "True" or "False" for bool.Parse to succeed.
                chkActivo.Checked					= bool.Parse(grdConceptos.SelectedItem.Cells[7].Text);
			}
			catch(SupplyTrackValidationException ex)
			{
				cust.ErrorMessage = ex.Message;
				cust.IsValid = false;
			}
		}

		private void grdConceptos_ItemDataBound(object sender, DataGridItemEventArgs e)
		{
			try
			{
				// Only data rows carry the select LinkButton in cell 0; header, footer and pager
				// items are skipped.
				if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.SelectedItem)
				{
					if(LocRM != null)
                        ( ( LinkButton ) e.Item.Cells[0].Controls[0] ).Text		= LocRM.GetString("Seleccionar");
				}
			}
			catch(SupplyTrackValidationException ex)
			{
				cust.ErrorMessage = ex.Message;
				cust.IsValid = false;
			}

		}

		private void grdConceptos_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
		{
			try
			{
				// Edit fields are cleared because the selection index refers to the old page.
				LimpiarControles();

				grdConceptos.CurrentPageIndex	= e.NewPageIndex;
				// Rebinds the table cached by CargarGrid without querying again; the table is the
				// one from the last search that showed rows.
				DataTable dt					= (System.Data.DataTable)this.ViewState["tblConceptos"];
				grdConceptos.DataSource			= dt;
				grdConceptos.DataBind();

			}
			catch(SupplyTrackValidationException ex)
			{
				cust.ErrorMessage = ex.Message;
				cust.IsValid = false;
			}
		}

		private void grdConceptos_ItemCreated(object sender, DataGridItemEventArgs e)
		{
			try
			{
				// Copies the pager cell's ColumnSpan into an explicit colspan attribute. The
				// Cells.Count check prevents indexing an empty pager item.
				if(e.Item.ItemType == ListItemType.Pager && e.Item.Cells.Count > 0)
					e.Item.Cells[0].Attributes.Add("colspan", e.Item.Cells[0].ColumnSpan.ToString());
			}
			catch(SupplyTrackValidationException ex)
			{
				cust.ErrorMessage = ex.Message;
				cust.IsValid = false;
			}
		}

		/// <summary>
		/// Returns the page to its state after the first load: no selection, an empty hidden grid
		/// and a hidden header. chkActivo is left unchanged.
		/// </summary>
		private void Nuevo()
		{
			LimpiarControles();
			grdConceptos.SelectedIndex	= -1;
			grdConceptos.DataSource		= null;
			grdConceptos.DataBind();
			tblEncabezado.Visible		= false;
			grdConceptos.Visible		= false;
			lblResultado.Text			= string.Empty;
		}

		/// <summary>
		/// Clearing IdCatalogo makes the next save pass Int32.MinValue. The grid selection and
		/// chkActivo are left as they are.
		/// </summary>
		private void LimpiarControles()
		{
			cboTipo.SelectedValue = "-1";
			txtNombre.Text											= string.Empty;
            txtName.Text											= string.Empty;
            txtDescripcion.Text										= string.Empty;
            txtDescription.Text										= string.Empty;
			this.ViewState["IdCatalogo"]							= null;
		}
		
		/// <summary>
		/// An empty type string means no type filter. The text boxes go in the order Nombre,
		/// Descripcion, Name, Description, which differs from the Nombre, Name, Descripcion,
		/// Description order used by clsCatalogos.Aplicar.
		/// </summary>
		private void CargarGrid()
		{
			try
			{
				string strTipo = string.Empty;
				if(cboTipo.SelectedValue != "-1")
					strTipo = cboTipo.SelectedValue;

				DataTable dt = clsCatalogos.Consultar(ApplicationSettings.ConnectionString, 62, txtNombre.Text, txtDescripcion.Text, txtName.Text, txtDescription.Text, strTipo, chkActivo.Checked).Tables[0];

			
				if( dt.Rows.Count == 0 )
				{
					lblResultado.Text			= LocRM.GetString("BusquedaNula");
					grdConceptos.Visible		= false;
                    tblEncabezado.Visible		= false;
				}
				else
				{
					// More than 100 rows hides the grid and header and asks the user to refine the
					// search, and the cached table keeps the previous result. For example, 101
					// rows are not shown, while exactly 100 are.
					if (dt.Rows.Count > 100)
					{
						grdConceptos.Visible = false;
						tblEncabezado.Visible = false;
						lblResultado.Text = LocRM.GetString("AfinarBusqueda");
					}
					else
					{
						lblResultado.Text		= LocRM.GetString("RegistrosEncontrados") + ": " + dt.Rows.Count.ToString();                            
						grdConceptos.Visible	= true;
						tblEncabezado.Visible = true;
						DataView oView			= dt.DefaultView;
				
						if(Session["culture"].ToString().Substring(0,2) == "es")
							oView.Sort			= "StringVar1, Nombre";
						else
							oView.Sort			= "StringVar1, Name";

						grdConceptos.DataSource = oView.Table;
						grdConceptos.DataBind();

						// Cached for grdConceptos_PageIndexChanged.
						this.ViewState["tblConceptos"] = oView.Table;
					}
				}
			}
			catch(SupplyTrackValidationException ex)
			{
				cust.ErrorMessage = ex.Message;
				cust.IsValid = false;
			}
		}

		/// <summary>
		/// Maps a type code to its localized name. Any other string, including null, returns an
		/// empty string, and a non-string argument makes the cast throw InvalidCastException.
		/// </summary>
		public string DescripcionTipo(object tipo)
		{
			switch((string)tipo)
			{
				case "VM":
					return LocRM.GetString("ValorMateriales");
				case "VA":
					return LocRM.GetString("ValorAgregado");
				default:
					return string.Empty;
			}
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    

			this.grdConceptos.PageIndexChanged	+= new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.grdConceptos_PageIndexChanged);
			this.grdConceptos.ItemDataBound		+= new System.Web.UI.WebControls.DataGridItemEventHandler(this.grdConceptos_ItemDataBound);
			this.grdConceptos.ItemCreated		+= new System.Web.UI.WebControls.DataGridItemEventHandler(this.grdConceptos_ItemCreated);

		}
		#endregion

		
	}
}
