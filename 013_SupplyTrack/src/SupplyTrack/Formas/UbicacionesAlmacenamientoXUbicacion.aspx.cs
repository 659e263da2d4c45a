/*
 * Edits the storage locations that belong to one location, whose id comes from the IdUbicacion
 * query string value. Page_Load sets the thread culture from Session["culture"] and localizes the
 * validators, buttons and grid headers. On the first request it also shows the location's
 * description and loads the grid. ViewState carries state between postbacks: the last loaded
 * DataTable, the current sort expression and the id of the selected row, which btnAplicar_Click
 * reads to choose between saving a new row and updating one. Paging and sorting rebind from the
 * cached table without querying again, and they clear the edit fields first.
 */
namespace SupplyTrack.Formas
{
	using System;
	using System.Data;
	using System.Threading;
	using System.Reflection;
	using System.Resources;
	using System.ComponentModel;
	using System.Configuration;
	using MELTEMEX.SupplyTrack.Clases;
	using SupplyTrack.Tools;
	using Microsoft.ApplicationBlocks.Data;
	using System.Data.SqlClient;
	using System.Web.UI.WebControls;
	using SupplyTrack.Exceptions;
	using SupplyTrack.Objects;
	
	public class UbicacionesAlmacenamientoXUbicacion : SupplyTrackPage
	{
		protected Label lblUbicacion;
		protected TextBox txtClave;
		protected RequiredFieldValidator reqClave;
		protected TextBox txtDescripcion;
		protected RequiredFieldValidator reqDescripcion;
		protected TextBox txtDescription;
		protected RequiredFieldValidator reqDescription;
		protected CheckBox chkActivo;
		protected ValidationSummary valError;
		protected CustomValidator cust;
		protected Button btnNuevo;
		protected Button btnAplicar;
		protected Button btnBuscar;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnCerrar;
		protected Label lblResultado;
		/// <summary>
		/// Created anew in Page_Load on every request and null before that, which is why
		/// grdUbicacionesAlmacenamiento_ItemDataBound checks it before use.
		/// </summary>
		protected System.Resources.ResourceManager LocRM;
		protected DataGrid grdUbicacionesAlmacenamiento;
		

		protected void Page_Load(object sender, System.EventArgs e) 
		{
			try
			{
				// The culture has to be set before the ResourceManager lookups below so that
				// GetString returns the session's language. A null Session["culture"] makes
				// CreateSpecificCulture throw an exception that the SupplyTrackValidationException
				// handler does not catch.
				Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)Session["culture"]);
				Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)Session["culture"]);
				LocRM = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"],Assembly.GetExecutingAssembly());

				// Texts, headers and validator messages are set only on the first request; the
				// controls keep them in ViewState across postbacks.
				if(!IsPostBack)
				{
					btnCerrar.Attributes.Add("onclick","window.close()");
                    reqClave.ErrorMessage = LocRM.GetString("reqRequerido1");
                    reqClave.ToolTip = LocRM.GetString("reqRequerido");
                    reqDescripcion.ErrorMessage = LocRM.GetString("reqRequerido1");
                    reqDescripcion.ToolTip = LocRM.GetString("reqRequerido");
                    reqDescription.ErrorMessage = LocRM.GetString("reqRequerido1");
                    reqDescription.ToolTip = LocRM.GetString("reqRequerido");
                    				
					grdUbicacionesAlmacenamiento.Columns[0].HeaderText	= LocRM.GetString("Seleccionar");
					grdUbicacionesAlmacenamiento.Columns[1].HeaderText	= LocRM.GetString("Clave");
					grdUbicacionesAlmacenamiento.Columns[2].HeaderText	= LocRM.GetString("Descripcion");
					grdUbicacionesAlmacenamiento.Columns[3].HeaderText	= LocRM.GetString("Descripcion");
					chkActivo.Text										= LocRM.GetString("Activo");
	
					btnNuevo.Text										= LocRM.GetString("Nuevo");
					btnAplicar.Text										= LocRM.GetString("Aplicar");
					btnBuscar.Text										= LocRM.GetString("Buscar");
					btnCerrar.Value										= LocRM.GetString("Cerrar");
		
					// Reads Descripcion from the first row of the first table. IdUbicacion must
					// parse as an integer, or Int32.Parse throws FormatException, and an empty
					// result makes Rows[0] throw.
					lblUbicacion.Text = (clsUbicacion.ConsultarUbicacionXId(ApplicationSettings.ConnectionString, Int32.Parse(Request.QueryString["IdUbicacion"]), Session["culture"].ToString())).Tables[0].Rows[0]["Descripcion"].ToString();

					// Only es-MX and en-US switch the description column: column 2 is shown for
					// Spanish and column 3 for English. Any other culture leaves both columns as
					// the markup declares them.
					switch( Session["culture"].ToString())
					{
						case "es-MX":
							grdUbicacionesAlmacenamiento.Columns[2].Visible = true;
							grdUbicacionesAlmacenamiento.Columns[3].Visible = false;
							break;
						case "en-US":
							grdUbicacionesAlmacenamiento.Columns[2].Visible = false;
							grdUbicacionesAlmacenamiento.Columns[3].Visible = true;
							break;
					}

					// An empty sort expression leaves the DataView unsorted when paging happens
					// before any column is sorted. The table and selected id start as null.
					this.ViewState.Add("Orden",	string.Empty);
					this.ViewState.Add("tblUbicacionesAlmacenamiento", null);
					this.ViewState.Add("IdUbicacionAlmacenamiento", null);
					
					// At this point the search filters are the empty text boxes and the checkbox's
					// initial state.
					CargarGrid();
					lblResultado.Text = string.Empty;
				}
			}
			catch(SupplyTrackValidationException ex)
			{
				// Setting the custom validator invalid makes Page.IsValid false and lets the
				// ValidationSummary show the message.
				cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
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
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.grdUbicacionesAlmacenamiento.PageIndexChanged				+= new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.grdUbicacionesAlmacenamiento_PageIndexChanged);
			this.grdUbicacionesAlmacenamiento.SortCommand					+= new System.Web.UI.WebControls.DataGridSortCommandEventHandler(this.grdUbicacionesAlmacenamiento_SortCommand);
			this.grdUbicacionesAlmacenamiento.ItemDataBound					+= new System.Web.UI.WebControls.DataGridItemEventHandler(this.grdUbicacionesAlmacenamiento_ItemDataBound);
		}
		#endregion

		protected void btnNuevo_Click(object sender, System.EventArgs e)
		{
			try 
			{
				// Puts the form into new-record mode.
				LimpiarControles();
			}
			catch(SupplyTrackValidationException ex)
			{
				cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
				cust.IsValid = false;
			}
		}

		/// <summary>
		/// Clearing the ViewState id makes the next btnAplicar_Click pass Int32.MinValue.
		/// SelectedIndex -1 makes it reload the grid instead of editing a row in place. chkActivo
		/// is reset to true, not false.
		/// </summary>
		private void LimpiarControles()
		{
			txtClave.Text											= string.Empty;
			txtDescripcion.Text										= string.Empty;
			txtDescription.Text										= string.Empty;
			chkActivo.Checked										= true;

			this.ViewState["IdUbicacionAlmacenamiento"]				= null;

			grdUbicacionesAlmacenamiento.SelectedIndex				= -1;
		}
		
		protected void btnAplicar_Click(object sender, System.EventArgs e)
		{
			try 
			{
				// Stops if any validator failed, including cust when an earlier handler set it
				// invalid.
				if(!this.Page.IsValid)
					return;

				// Int32.MinValue is passed when no row has been selected; otherwise the id stored
				// by grdUbicacionesAlmacenamiento_SelectedIndexChanged is used.
				int intIdUbicacionAlmacenamiento					= Int32.MinValue;

				if (this.ViewState["IdUbicacionAlmacenamiento"] != null)
					intIdUbicacionAlmacenamiento = Int32.Parse(this.ViewState["IdUbicacionAlmacenamiento"].ToString());

				// Sends the trimmed texts and the active flag along with the parent location id
				// taken from the query string.
				intIdUbicacionAlmacenamiento = clsUbicacion.AplicarUbicacionesAlmacenamientoXUbicacion(ApplicationSettings.ConnectionString, intIdUbicacionAlmacenamiento, Int32.Parse(Request.QueryString["IdUbicacion"]), txtClave.Text.Trim(), txtDescripcion.Text.Trim(), txtDescription.Text.Trim(), chkActivo.Checked);

				// With no selection the saved record only appears after a reload. With a
				// selection, the selected row's cells are overwritten in place, in the same index
				// order that grdUbicacionesAlmacenamiento_SelectedIndexChanged reads: 1 Clave, 2
				// Descripcion, 3 Description, 4 active flag.
				if(grdUbicacionesAlmacenamiento.SelectedIndex == -1)
				{
					CargarGrid();
				}
				else
				{
					grdUbicacionesAlmacenamiento.SelectedItem.Cells[1].Text		= txtClave.Text.Trim();
					grdUbicacionesAlmacenamiento.SelectedItem.Cells[2].Text		= txtDescripcion.Text.Trim();
					grdUbicacionesAlmacenamiento.SelectedItem.Cells[3].Text		= txtDescription.Text.Trim();
					grdUbicacionesAlmacenamiento.SelectedItem.Cells[4].Text		= chkActivo.Checked.ToString();
				}

				lblResultado.Text = string.Empty;
			}
			catch(SupplyTrackValidationException ex)
			{
				cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
				cust.IsValid = false;
			}
		}

		/// <summary>
		/// Runs the search with the form fields as filters, so a reload after a save filters by the
		/// values just entered. It caches the table in ViewState for paging and sorting, shows
		/// either the no-results text or the row count, and binds the grid even when it is empty.
		/// </summary>
		private void CargarGrid()
		{
			try
			{
				DataTable dt											= clsUbicacion.ConsultarUbicacionesAlmacenamientoXUbicacion(ApplicationSettings.ConnectionString, Int32.Parse(Request.QueryString["IdUbicacion"]), txtClave.Text.Trim(), txtDescripcion.Text.Trim(), txtDescription.Text.Trim(), chkActivo.Checked).Tables[0];

				this.ViewState["tblUbicacionesAlmacenamiento"]			= dt;

				if( dt.Rows.Count == 0 )
				{
					lblResultado.Text									= LocRM.GetString("BusquedaNula");
					grdUbicacionesAlmacenamiento.Visible				= false;
				}
				else
				{
					lblResultado.Text									= LocRM.GetString("RegistrosEncontrados") + ": " + dt.Rows.Count.ToString();
					grdUbicacionesAlmacenamiento.Visible				= true;
				}

				grdUbicacionesAlmacenamiento.DataSource					= dt;
				grdUbicacionesAlmacenamiento.DataBind();
			}
			catch(SupplyTrackValidationException ex)
			{
				cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
				cust.IsValid = false;
			}
		}
		
		protected void btnBuscar_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Returns to page 0 because the new result may have fewer pages than the current
				// index. It also drops the selection so that the next save is treated as new.
				grdUbicacionesAlmacenamiento.CurrentPageIndex	= 0;
				grdUbicacionesAlmacenamiento.SelectedIndex		= -1;
				CargarGrid();
			}
			catch(SupplyTrackValidationException ex)
			{
				cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
				cust.IsValid = false;
			}
		}

		protected void grdUbicacionesAlmacenamiento_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// DataKeys holds one key per row on the current page, indexed by SelectedIndex.
				// The id is stored as a string and parsed again in btnAplicar_Click.
				int intIdUbicacionAlmacenamiento							= Int32.Parse(grdUbicacionesAlmacenamiento.DataKeys[grdUbicacionesAlmacenamiento.SelectedIndex].ToString());

				this.ViewState["IdUbicacionAlmacenamiento"]					= intIdUbicacionAlmacenamiento.ToString();

				txtClave.Text												= grdUbicacionesAlmacenamiento.SelectedItem.Cells[1].Text;

				// A DataGrid renders an empty or null bound value as "&nbsp;", so that text is
				// turned back into an empty string instead of being copied.
				if( grdUbicacionesAlmacenamiento.SelectedItem.Cells[2].Text == "&nbsp;" )
					txtDescripcion.Text										= string.Empty;
				else
					txtDescripcion.Text										= grdUbicacionesAlmacenamiento.SelectedItem.Cells[2].Text;

				if( grdUbicacionesAlmacenamiento.SelectedItem.Cells[3].Text == "&nbsp;" )
					txtDescription.Text										= string.Empty;
				else
					txtDescription.Text										= grdUbicacionesAlmacenamiento.SelectedItem.Cells[3].Text;

				// Column 4 holds Boolean text, "True" or "False", which is what bool.Parse
				// accepts; btnAplicar_Click writes the same format.
				chkActivo.Checked											= bool.Parse(grdUbicacionesAlmacenamiento.SelectedItem.Cells[4].Text);
			}
			catch(SupplyTrackValidationException ex)
			{
				cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
				cust.IsValid = false;
			}
		}

		private void grdUbicacionesAlmacenamiento_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
		{
			try
			{
				// Clears the edit fields because the old selection no longer refers to a row on
				// the new page.
				LimpiarControles();

				grdUbicacionesAlmacenamiento.CurrentPageIndex		= e.NewPageIndex;
				// Rebinds from the cached table and reapplies the sort stored by the sort handler,
				// so pages keep the order the user chose.
				DataView dv											=  new System.Data.DataView((System.Data.DataTable)this.ViewState["tblUbicacionesAlmacenamiento"]);
				dv.Sort = this.ViewState["Orden"].ToString();
				grdUbicacionesAlmacenamiento.DataSource				= dv;
				grdUbicacionesAlmacenamiento.DataBind();
			}
			catch(SupplyTrackValidationException ex)
			{
				cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
				cust.IsValid = false;
			}
		}

		private void grdUbicacionesAlmacenamiento_SortCommand(object source, System.Web.UI.WebControls.DataGridSortCommandEventArgs e)
		{
			try
			{
				LimpiarControles();

				DataView dv								= new System.Data.DataView((System.Data.DataTable)this.ViewState["tblUbicacionesAlmacenamiento"]);
	            
				// The column's SortExpression is stored so that later paging keeps the same order;
				// the current page index is kept.
				dv.Sort									= e.SortExpression;
				this.ViewState["Orden"]					= e.SortExpression;

				grdUbicacionesAlmacenamiento.DataSource	= dv;
				grdUbicacionesAlmacenamiento.DataBind();
			}
			catch(SupplyTrackValidationException ex)
			{
				cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
				cust.IsValid = false;
			}
		}

		private void grdUbicacionesAlmacenamiento_ItemDataBound(object sender, DataGridItemEventArgs e)
		{

			try
			{
				if(LocRM != null)
				{
					// Header, footer and pager items have no select link in cell 0, so only data
					// rows are cast to LinkButton.
					if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.SelectedItem)
					{
                        ( ( LinkButton ) e.Item.Cells[0].Controls[0] ).Text  	= LocRM.GetString("Seleccionar");
					}
				}
			}
			catch(SupplyTrackValidationException ex)
			{
				cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
				cust.IsValid = false;
			}
		}
	}
}
