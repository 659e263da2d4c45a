/*
 * Maintains a catalog of treaties, each with Spanish and English names and descriptions, an active
 * flag, an operating country and a list of member countries. On the first request, Page_Load sets
 * the culture, localizes the controls and fills the country combo and list from one sorted view.
 * It also defaults the combo to the company's country and keeps that id in ViewState. The add and
 * remove buttons move countries between lstPaises and lstPaisesTratado. Aplicar saves the treaty
 * and rebuilds its country relations, while Buscar calls CargarGrid, which queries treaties
 * matching the form and caches the result table in ViewState. Paging and sorting rebind the grid
 * from that cache, and selecting a row copies it back into the form.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Microsoft.ApplicationBlocks.Data;
using System.Resources;
using System.Reflection;
using System.Data.SqlClient;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;
using SupplyTrack.BLL;

namespace SupplyTrack.Forms
{
	/// <summary>
	/// Catálogo de tratados y sus países miembros.
	/// </summary>
	public class Tratados : SupplyTrackPage
	{
		/// <summary>
		/// Built again on every Page_Load, postbacks included, because the click handlers,
		/// CargarGrid and ItemDataBound all read localized strings from it.
		/// </summary>
		protected System.Resources.ResourceManager LocRM;
		protected SupplyTrack.WEB.Sections.PageLayout pageContent;
		protected System.Web.UI.ScriptManager ScriptManager1;
		protected System.Web.UI.UpdatePanel UpdatePanel1;
		protected System.Web.UI.HtmlControls.HtmlTableCell tdCeldaIzq;
		protected System.Web.UI.WebControls.Button btnNew;
		protected System.Web.UI.WebControls.Button btnClearFields;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnClose;
		protected System.Web.UI.HtmlControls.HtmlSelect cboPaisOperacion;
        protected System.Web.UI.WebControls.CompareValidator compPaisOPeracion;
		protected System.Web.UI.WebControls.TextBox txtNombre;
		protected System.Web.UI.WebControls.RequiredFieldValidator reqNombreEs;
		protected System.Web.UI.WebControls.TextBox txtDescripcion;
		protected System.Web.UI.WebControls.TextBox txtName;
		protected System.Web.UI.WebControls.RequiredFieldValidator reqNombreEn;
		protected System.Web.UI.WebControls.TextBox txtDescription;
		protected System.Web.UI.WebControls.Label lblPaises;
		protected System.Web.UI.WebControls.ListBox lstPaises;
		protected System.Web.UI.WebControls.Button btnAgregarPais;
		protected System.Web.UI.WebControls.Button btnAgregarPaises;
		protected System.Web.UI.WebControls.Button btnQuitarPais;
		protected System.Web.UI.WebControls.Button btnQuitarPaises;
		protected System.Web.UI.WebControls.ListBox lstPaisesTratado;
		protected System.Web.UI.WebControls.CheckBox chkActivo;
		protected System.Web.UI.WebControls.ValidationSummary valError;
		protected System.Web.UI.WebControls.CustomValidator cust;
		/// <summary>
		/// Holds the id of the treaty being edited; an empty value means a new treaty. It is filled
		/// when a grid row is selected and after each save.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtIdTratado;
		protected System.Web.UI.WebControls.Button btnAplicar;
		protected System.Web.UI.WebControls.Button btnBuscar;
		protected System.Web.UI.WebControls.Button btnSalir;
		protected System.Web.UI.WebControls.Label lblResultado;
		protected System.Web.UI.HtmlControls.HtmlTable tblGrid;
		protected System.Web.UI.WebControls.DataGrid grdTratados;
		
		protected System.Web.UI.HtmlControls.HtmlTableCell tdCeldaDer;
		
	
		#region event handlers
		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				// The session culture string drives both settings: CreateSpecificCulture for
				// number and date formatting, and the plain CultureInfo for resource lookup.
				System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((String) Session["culture"]);
				System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((String) Session["culture"]);
				LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
            			
				if(!IsPostBack)
				{
					// Runs before any localization, so a user without access is redirected without
					// the page being prepared.
					this.Restricciones();
					
					reqNombreEs.ErrorMessage = LocRM.GetString("reqRequerido");
					reqNombreEn.ErrorMessage = LocRM.GetString("reqRequerido");
                    compPaisOPeracion.ErrorMessage = LocRM.GetString("reqRequerido"); 
					lblPaises.Text = LocRM.GetString("Paises");
                    chkActivo.Text = LocRM.GetString("Activo");

					// Column layout relied on across the page: 0 is the select link, 1 the id, 2
					// and 3 the Spanish and English names, 4 the active flag, 5 and 6 the
					// descriptions and 7 a link. Both language columns get the same header because
					// only one is shown.
					grdTratados.Columns[0].HeaderText = LocRM.GetString("Seleccionar");
					grdTratados.Columns[2].HeaderText = LocRM.GetString("Nombre");
					grdTratados.Columns[3].HeaderText = LocRM.GetString("Nombre");
					grdTratados.Columns[5].HeaderText = LocRM.GetString("Descripcion");
					grdTratados.Columns[6].HeaderText = LocRM.GetString("Descripcion");
					grdTratados.Columns[7].HeaderText = LocRM.GetString("Claves");
					
					reqNombreEn.ToolTip = LocRM.GetString("reqRequerido1");
					reqNombreEs.ToolTip = LocRM.GetString("reqRequerido1");

					btnAplicar.Text = LocRM.GetString("Aplicar");
					btnBuscar.Text = LocRM.GetString("Buscar");
                    btnSalir.Text = LocRM.GetString("Salir");

					// Uses the language part of the culture, for example "es-MX" gives "es". Any
					// language other than es or en leaves column visibility as the markup declares
					// it.
					switch (Session["culture"].ToString().Substring(0,2))
					{
						case "es":
							grdTratados.Columns[2].Visible = true;
							grdTratados.Columns[5].Visible = true;

							grdTratados.Columns[3].Visible = false;
							grdTratados.Columns[6].Visible = false;
							break;
						case "en":
							grdTratados.Columns[2].Visible = false;
							grdTratados.Columns[5].Visible = false;

							grdTratados.Columns[3].Visible = true;
							grdTratados.Columns[6].Visible = true;
							break;
					}

                    //Combo Pais Operacion
					System.Data.DataView DV = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString,Int32.MinValue,1,true,Session["Culture"].ToString()).Tables[0].DefaultView;
					DV.Sort = " nombre asc ";
					cboPaisOperacion.DataValueField = "IdCatalogo";
					cboPaisOperacion.DataTextField = "Nombre";
					cboPaisOperacion.DataSource = DV;
					cboPaisOperacion.DataBind();
					// The placeholder with value "-1" is appended after binding, so it is the last
					// option. Buscar rejects it, and CargarGrid leaves it out of the country
					// filter.
					cboPaisOperacion.Items.Add(new ListItem ("(------)","-1"));

                    //El Combo Pais Operacion por default es el Pais de la Compañía
                    string IdPaisOper = MELTEMEX.SupplyTrack.Clases.clsEntidad.Consultar(ApplicationSettings.ConnectionString,Int32.Parse(Session["IdCompania"].ToString())).Tables[0].Rows[0]["IdPais"].ToString();
                    this.ViewState.Add("IdPaisCompania",IdPaisOper);

					cboPaisOperacion.Value = ViewState["IdPaisCompania"].ToString();
					
					//Lista de Países
					lstPaises.DataValueField = "IdCatalogo";
					lstPaises.DataTextField = "Nombre";
					lstPaises.DataSource = DV;
					lstPaises.DataBind();

					// An empty Orden leaves a DataView unsorted, so paging before any sort keeps
					// the query order. tblTratados stays null until the first search fills it.
					this.ViewState.Add("Orden", string.Empty);
					this.ViewState.Add("tblTratados", null);
					
					// With pop=1 the page runs as a popup: btnClose is hidden and btnSalir is
					// shown so the chosen id can be returned to the opener.
					if(Request.QueryString["pop"] != null)
					{
						if(Request.QueryString["pop"].ToString() == "1")
						{
							pageContent.PopupMode = true;		
							btnClose.Visible = false;
							btnSalir.Visible = true;	
						}
					}
					
				}
	
			}
			catch (SupplyTrackValidationException ex)
			{
				// Validation exceptions are turned into a failed custom validator so that their
				// message appears in the validation summary.
				cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
				cust.IsValid = false;
			}

		}

		override protected void OnInit(EventArgs e)
		{
			// Grid handlers are attached before base.OnInit, so they are in place for the rest of
			// the page lifecycle.
			InitializeComponent();
            base.OnInit(e);
		}

		private void InitializeComponent()
		{
			this.grdTratados.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.grdTratados_PageIndexChanged);
			this.grdTratados.SortCommand += new System.Web.UI.WebControls.DataGridSortCommandEventHandler(this.grdTratados_SortCommand);
			this.grdTratados.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.grdTratados_ItemDataBound);
		}	


		/// <summary>
		/// Adds only the selected countries, skipping any already in the treaty list and the
		/// current operating country. Aplicar stores the operating country as a relation on its
		/// own.
		/// </summary>
		protected void btnAgregarPais_Click(object sender, System.EventArgs e)
		{
			foreach (ListItem Li in lstPaises.Items)
			{
				if (Li.Selected)
				{
					//si el elemento no se ha agregado: que no exista y que no sea el pais de la operacionn
					if (lstPaisesTratado.Items.FindByValue(Li.Value) == null && Li.Value != cboPaisOperacion.Value)
					{
						lstPaisesTratado.Items.Add(Li);
					}
				}
			}

			//deseleccionamos ambos listbox para poder agregar los países que se requieran en el listbox de la derecha
			lstPaises.SelectedIndex = -1;
			lstPaisesTratado.SelectedIndex = -1;

		}

		/// <summary>
		/// Same rules as the single add, but every available country is considered, whether it is
		/// selected or not.
		/// </summary>
		protected void btnAgregarPaises_Click(object sender, System.EventArgs e)
		{
			foreach (ListItem Li in lstPaises.Items)
			{
				//si el elemento no se ha agregado: que no exista y que no sea el pais de la operación 
				if (lstPaisesTratado.Items.FindByValue(Li.Value) == null && Li.Value != cboPaisOperacion.Value)
				{
					lstPaisesTratado.Items.Add(Li);
				}
			}
			//deseleccionamos ambos listbox para poder agregar los países que se requieran en el listbox de la derecha
			lstPaises.SelectedIndex = -1;
			lstPaisesTratado.SelectedIndex = -1;
		}

		protected void btnQuitarPais_Click(object sender, System.EventArgs e)
		{
			//debemos evaluar de atras para alante porque sino no detecta elementos consecutivos
			for (int i = lstPaisesTratado.Items.Count - 1; i >= 0; i--)
			{
				if (lstPaisesTratado.Items[i].Selected)
				{
					// Removing index i shifts only the items after it, so the lower indexes still
					// to be checked stay valid.
					lstPaisesTratado.Items.RemoveAt(i);
				}
			}
			lstPaisesTratado.SelectedIndex = -1;
		}
		
		protected void btnQuitarPaises_Click(object sender, System.EventArgs e)
		{
			// The operating country is never in this list, so it stays part of the treaty after a
			// clear.
			lstPaisesTratado.Items.Clear();
		}

		/// <summary>
		/// Metodo que limpia los controles
		/// </summary>
		private void LimpiarControles()
		{
			// Needs the ViewState value stored on the first request; resets the combo to the
			// company's country.
			cboPaisOperacion.Value = ViewState["IdPaisCompania"].ToString();
			txtNombre.Text = string.Empty;
			txtName.Text = string.Empty;
			txtDescripcion.Text = string.Empty;
			txtDescription.Text = string.Empty;
			lstPaisesTratado.Items.Clear();
			chkActivo.Checked = true;
			grdTratados.SelectedIndex = -1;
			txtIdTratado.Value = string.Empty;
			// The result count is cleared only when the grid is hidden, so a visible result set
			// keeps its count.
			if (grdTratados.Visible == false) lblResultado.Text = string.Empty;
		}


		protected void btnAplicar_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Any failed validator (required names, operating country) stops the save before
				// anything is written.
				if (!Page.IsValid)
					return;
				// At least one member besides the operating country is required.
				if (lstPaisesTratado.Items.Count == 0)
				{
					cust.ErrorMessage = LocRM.GetString("reqPaisMiembro");
					cust.IsValid = false;
				}
				else
				{
                    // Int32.MinValue marks a new treaty for Aplicar, which returns the id of the
                    // saved treaty, new or existing. The relations are then removed and written
                    // again: first the operating country, then each listed member. This way
                    // countries taken out of the list disappear, and the operating country is
                    // stored once.
                    int IdTratado = Int32.MinValue;
                    if (txtIdTratado.Value != string.Empty) IdTratado = Int32.Parse(txtIdTratado.Value);

					//guardar datos generales del Tratado
					IdTratado = MELTEMEX.SupplyTrack.Clases.clsCatalogos.Aplicar(ApplicationSettings.ConnectionString,
                        IdTratado,
						45,//id de catalogo para los tratados
						txtNombre.Text.Trim(),
						txtName.Text.Trim(),
						txtDescripcion.Text.Trim(),
						txtDescription.Text.Trim(),
						chkActivo.Checked,
						string.Empty,
						string.Empty,
						string.Empty);

					//Guardar relaciones
					txtIdTratado.Value = IdTratado.ToString();
					//eliminamos relaciones anteriores
					MELTEMEX.SupplyTrack.Clases.clsCatalogos.EliminarRelacionesH(ApplicationSettings.ConnectionString,IdTratado,1);
						
					//países del tratado
					MELTEMEX.SupplyTrack.Clases.clsCatalogos.AplicarRelacion(ApplicationSettings.ConnectionString,IdTratado,Int32.Parse(cboPaisOperacion.Value));

					// The add buttons keep the operating country out of this list, so it is not
					// inserted a second time here.
					foreach(ListItem Li in lstPaisesTratado.Items)
					{
						MELTEMEX.SupplyTrack.Clases.clsCatalogos.AplicarRelacion(ApplicationSettings.ConnectionString,IdTratado,Int32.Parse(Li.Value));
					}
													
					//actualizamos el grid
					if (grdTratados.SelectedIndex == -1)
					{
						//se debe volver a cargar el datagrid
						CargarGrid();
					}
					else
					{					
						//cargamos los datos actualizados en el grid
						grdTratados.SelectedItem.Cells[2].Text = txtNombre.Text.Trim();
						// For an edited row, only the rendered cells change; the cached table in
						// ViewState keeps the values from the last search.
						grdTratados.SelectedItem.Cells[3].Text = txtName.Text.Trim();
						// bool.ToString writes "True" or "False", the same text that bool.Parse
						// reads back when the row is selected.
						grdTratados.SelectedItem.Cells[4].Text = chkActivo.Checked.ToString();
						grdTratados.SelectedItem.Cells[5].Text = txtDescripcion.Text.Trim();
						grdTratados.SelectedItem.Cells[6].Text = txtDescription.Text.Trim();
                          
					}
					lblResultado.Text = string.Empty;
				}
			}
			catch (SupplyTrackValidationException ex)
			{
				cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
				cust.IsValid = false;
			
			}
		}

		/// <summary>
		/// Runs a search using the current form values as filters, shows the result count or a
		/// no-results message, and caches the table for paging and sorting.
		/// </summary>
		private void CargarGrid()
		{
			try
			{
				string strPaises = string.Empty;
				// Example: with operating country 5 and members 7 and 9, the string builds to
				// "5,7,9," and the trailing comma is then trimmed to "5,7,9". With the placeholder
				// selected and no members, it stays empty.
				if (cboPaisOperacion.Value != "-1") strPaises = cboPaisOperacion.Value + ",";
				foreach (ListItem Li in lstPaisesTratado.Items) 
				{
					strPaises = strPaises + Li.Value.ToString() + ",";
				}

				if (strPaises.Length > 0) strPaises = strPaises.Substring(0, strPaises.Length - 1);

				DataTable TablaTratados = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultarTratados(ApplicationSettings.ConnectionString,
					txtNombre.Text.Trim(),
					txtName.Text.Trim(),
					chkActivo.Checked,
					strPaises,
					txtDescripcion.Text.Trim(),
					txtDescription.Text.Trim()).Tables[0];
				// Caching the table in ViewState lets paging and sorting rebind without running
				// the query again.
				this.ViewState["tblTratados"] = TablaTratados;
				
				if (TablaTratados.Rows.Count == 0)
				{
					lblResultado.Text = LocRM.GetString("BusquedaNula");
					grdTratados.Visible = false;
					tblGrid.Visible = false;
				}
				else
				{
					lblResultado.Text = LocRM.GetString("RegistrosEncontrados") + ": " + TablaTratados.Rows.Count.ToString() ;
					grdTratados.Visible = true;
					tblGrid.Visible = true;
				}
										
				// The grid is bound even when there are no rows, so any earlier results are
				// replaced.
				grdTratados.DataSource = TablaTratados;
				grdTratados.DataBind();

			}
			catch (SupplyTrackValidationException ex)
			{
				cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
				cust.IsValid = false;
			}		
		
		}

		protected void btnBuscar_Click(object sender, System.EventArgs e)
		{
			try
			{

				//validamos que se haya ingresado por lo menos un parámetro para la búsqueda
				if (cboPaisOperacion.Value == "-1")
				{
					cust.ErrorMessage = LocRM.GetString("CriteriosRequeridos");
					cust.IsValid = false;
					return;
				}
				// Starts on page 0 with no selection, so a shorter result set is not shown on an
				// out-of-range page.
				grdTratados.CurrentPageIndex = 0;
				grdTratados.SelectedIndex = -1;
				CargarGrid();
			}
			catch (SupplyTrackValidationException ex)
			{
				cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
				cust.IsValid = false;
			}	

		}

		private void grdTratados_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			// The form and the selection are cleared first, because the selected index belongs to
			// the rows of the old page.
			LimpiarControles();
			grdTratados.CurrentPageIndex = e.NewPageIndex;
			// Rebinds from the table cached by the last search, using the last sort expression.
			DataView DV = new DataView((DataTable) ViewState["tblTratados"]);
			DV.Sort = this.ViewState["Orden"].ToString();
			grdTratados.DataSource = DV;
			grdTratados.DataBind();
		}
		
		protected void grdTratados_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Reads the id from the rendered column 1. An empty field renders as "&nbsp;",
				// which is why the description cells are checked for it.
				txtIdTratado.Value = grdTratados.SelectedItem.Cells[1].Text;
				txtNombre.Text = grdTratados.SelectedItem.Cells[2].Text;
				txtName.Text = grdTratados.SelectedItem.Cells[3].Text;
				if (grdTratados.SelectedItem.Cells[5].Text == "&nbsp;") txtDescripcion.Text = string.Empty; else txtDescripcion.Text = grdTratados.SelectedItem.Cells[5].Text;
				if (grdTratados.SelectedItem.Cells[6].Text == "&nbsp;") txtDescription.Text = string.Empty; else txtDescription.Text = grdTratados.SelectedItem.Cells[6].Text;
				chkActivo.Checked = bool.Parse(grdTratados.SelectedItem.Cells[4].Text);

				//cargamos un listbox con los países que es miembro el tratado
				DataView DV = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultarHijosCatalogo(ApplicationSettings.ConnectionString,Int32.Parse(txtIdTratado.Value),1,true,Session["Culture"].ToString()).Tables[0].DefaultView;
				DV.Sort = " nombre asc";

				lstPaisesTratado.DataValueField = "IdCatalogo";
				lstPaisesTratado.DataTextField = "Nombre";
				lstPaisesTratado.DataSource = DV;
				lstPaisesTratado.DataBind();

                //eliminamos de la lista el país de la operación
                lstPaisesTratado.Items.Remove(cboPaisOperacion.Items[cboPaisOperacion.SelectedIndex]);
			}
			catch (SupplyTrackValidationException ex)
			{
				cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
				cust.IsValid = false;
			}
		}

		private void grdTratados_SortCommand(object source, System.Web.UI.WebControls.DataGridSortCommandEventArgs e)
		{
			LimpiarControles();
			DataView DV = new DataView((DataTable) ViewState["tblTratados"]);
			// The expression is saved so that later page changes keep this order.
			DV.Sort = e.SortExpression;
			this.ViewState["Orden"] = e.SortExpression;
			grdTratados.DataSource = DV;
			grdTratados.DataBind();
		}

		protected void btnSalir_Click(object sender, System.EventArgs e)
		{
			if(Request.QueryString["pop"] != null)
			{
				if(Request.QueryString["pop"].ToString() == "1")
				{
					string strScript;
					// JavaScriptStringEncode escapes the id placed inside the quotes. The startup
					// script, registered under the key "my", calls SetValue with the current
					// treaty id when the page loads.
					strScript = "<script>javascript:SetValue('" + HttpUtility.JavaScriptStringEncode(txtIdTratado.Value) + "');</script>";
					ClientScript.RegisterStartupScript(GetType(),"my",strScript);
				}
			}
		}
		private void grdTratados_ItemDataBound(object sender, DataGridItemEventArgs e)
		{
			// Only data rows are localized; header, footer and pager rows are skipped.
			if(e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem  || e.Item.ItemType == ListItemType.SelectedItem)
			{	
				
				if(LocRM!=null)
				{
					// Column 0 is expected to hold a LinkButton and column 7 a HyperLink as their
					// first control; a different column layout would make these casts fail.
					LinkButton btn = (LinkButton)e.Item.Cells[0].Controls[0];
					btn.Text = LocRM.GetString("Seleccionar");

					HyperLink lnk = (HyperLink)e.Item.Cells[7].Controls[0];
					lnk.Text = LocRM.GetString("Ver");
				}
			}
		}
		#endregion

		#region helper methods
		private void Restricciones()
		{
			// Role 843 is needed to open the page at all, 854 to save and 855 to search. Each
			// check builds a SecurityBLL from the login info in the session.
			if (!(new SecurityBLL(((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]))).IsInRole("843")) Response.Redirect("noacceso.aspx");
			if (!(new SecurityBLL(((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]))).IsInRole("854")) btnAplicar.Enabled = false; 
			if (!(new SecurityBLL(((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]))).IsInRole("855")) btnBuscar.Enabled = false; 
		}
		
		#endregion

		protected void btnNew_Click(object sender, System.EventArgs e)
		{
			// Unlike btnClearFields, this also hides the results table and clears the count, ready
			// for a new treaty.
			LimpiarControles();
			tblGrid.Visible = false;
			lblResultado.Text = string.Empty;
		}

		protected void btnClearFields_Click(object sender, System.EventArgs e)
		{
			LimpiarControles();
		}


		protected void grdTratados_ItemCreated(object sender, DataGridItemEventArgs e)
		{
			if(e.Item.ItemType == ListItemType.Pager && e.Item.Cells.Count > 0)
			{
				//the columnspan attribute must be lowercase or it does not work in different browser.
				e.Item.Cells[0].Attributes.Add("colspan", e.Item.Cells[0].ColumnSpan.ToString());
			}
		}
        
	}
}
