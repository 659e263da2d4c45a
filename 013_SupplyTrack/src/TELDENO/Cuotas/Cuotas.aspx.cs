/*
 * Code-behind for an ASP.NET page that searches, lists, creates and edits quota records. Page_Load
 * localises the page from Session["culture"], checks role access and fills the country, currency,
 * operation-type and level lists on the first request only. Buscar and Aplicar read the form
 * fields and send them to clsCuotas. The last result table and its sort expression are kept in
 * ViewState, so paging and sorting rebind from that cache without querying again. Selecting a grid
 * row copies its cells back into the form, and the hidden txtIdCuota decides whether Aplicar
 * inserts or updates.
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
using System.Resources;
using System.Reflection;
using System.Threading;
using System.Globalization;
using SupplyTrack.Tools;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using Brimelor.AppTools.Data;
using MELTEMEX.SupplyTrack.Clases;
using Microsoft.ApplicationBlocks.Data;

namespace SupplyTrack.Forms
{
	public class Cuotas : SupplyTrackPage
	{
		/// <summary>
		/// Created again on every request in Page_Load, before any handler or grid binding uses it.
		/// </summary>
		protected System.Resources.ResourceManager LocRM;
		protected System.Web.UI.ScriptManager ScriptManager1;
		protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdCeldaIzq;
		protected System.Web.UI.WebControls.Button btnNew;
		protected System.Web.UI.WebControls.Button btnClearFields;
		protected System.Web.UI.HtmlControls.HtmlSelect cboPais;
		protected System.Web.UI.WebControls.CompareValidator compPais;
		protected System.Web.UI.WebControls.TextBox txtClave;
		protected System.Web.UI.WebControls.RequiredFieldValidator reqClave;
		protected System.Web.UI.WebControls.TextBox txtCodigoAduana;
		protected System.Web.UI.WebControls.RequiredFieldValidator reqCodigoAduana;
		protected System.Web.UI.WebControls.TextBox txtCodigoNumerico;
		protected System.Web.UI.WebControls.RequiredFieldValidator reqCodigoNumerico;
		protected System.Web.UI.WebControls.CompareValidator compCodigoNumerico;
		protected System.Web.UI.WebControls.CheckBoxList chklNivel;
		protected System.Web.UI.WebControls.TextBox txtDescripcion;
		protected System.Web.UI.WebControls.RequiredFieldValidator reqDescripcion;
		protected System.Web.UI.WebControls.TextBox txtDescription;
		protected System.Web.UI.WebControls.RequiredFieldValidator reqDescription;
		protected System.Web.UI.WebControls.Label lblVariablesAplicacion;
		protected System.Web.UI.WebControls.DropDownList cboTipoAplicacion;
		protected System.Web.UI.WebControls.TextBox txtAplicacion;
		protected System.Web.UI.WebControls.RequiredFieldValidator reqAplicacion;
		protected System.Web.UI.HtmlControls.HtmlSelect cboMoneda;
		protected System.Web.UI.WebControls.CompareValidator compMoneda;
		protected System.Web.UI.WebControls.CompareValidator compAplicacion;
		protected System.Web.UI.WebControls.DropDownList cboTipoOperacion;
		protected System.Web.UI.WebControls.CompareValidator compTipoOperacion;
		protected System.Web.UI.WebControls.Label lblVariablesOperacion;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnPerfilAduanero;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnBaseCalculo;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnTipoTransporte;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnTratado;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnHTS;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnZonaAduanera;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnAnexo;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnMaxMin;
		protected System.Web.UI.WebControls.CheckBox chkActivo;
		protected System.Web.UI.WebControls.ValidationSummary valError;
		protected System.Web.UI.WebControls.CustomValidator cust;
		/// <summary>
		/// Holds the id of the quota being edited. It is empty when the form describes a new
		/// record, and btnAplicar then sends int.MinValue.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtIdCuota;
		protected System.Web.UI.WebControls.Label lblResultado;
		protected System.Web.UI.HtmlControls.HtmlGenericControl lblProceso;
		protected System.Web.UI.HtmlControls.HtmlTable tblGrid;
		/// <summary>
		/// The column positions are fixed by the code: 0 select link, 1 id, 2 clave, 3 customs
		/// code, 4 numeric code, 5 level digits, 6 Spanish and 7 English description, 8 application
		/// type, 9 application value, 10 currency, 11 operation type, 12 country, 13 active flag.
		/// </summary>
		protected System.Web.UI.WebControls.DataGrid grdCuotas;
		protected System.Web.UI.WebControls.Button btnAplicar;
		protected System.Web.UI.WebControls.Button btnBuscar;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdCeldaDer;
	
		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				// Session["culture"] must be set before this page loads. The same value also sets
				// the number format that float.Parse uses in btnAplicar.
				Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(Session["culture"].ToString());
				Thread.CurrentThread.CurrentUICulture = new CultureInfo(Session["culture"].ToString());

				//Instantiate the resource manager, using the Forms namespace and pass in a
				//reference to the current assembly
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
				
				// Control texts, list items and the ViewState entries are set up once. Later
				// postbacks keep them through view state.
				if(!IsPostBack)
				{
					// Runs before anything is loaded, so a user without access is redirected
					// before any database call. Response.Redirect ends the request, so the rest of
					// Page_Load does not run.
					this.Restricciones();

					//Nombres de los controles y mensajes de advertencia
					reqAplicacion.ToolTip = LocRM.GetString("reqRequerido1");
					reqAplicacion.ErrorMessage = LocRM.GetString("reqRequerido");
					reqClave.ToolTip = LocRM.GetString("reqRequerido1");
					reqClave.ErrorMessage = LocRM.GetString("reqRequerido");
					reqCodigoAduana.ToolTip = LocRM.GetString("reqRequerido1");
					reqCodigoAduana.ErrorMessage = LocRM.GetString("reqRequerido");
					reqCodigoNumerico.ToolTip = LocRM.GetString("reqRequerido1");
					reqCodigoNumerico.ErrorMessage = LocRM.GetString("reqRequerido");
					compCodigoNumerico.ToolTip = LocRM.GetString("regIncorrecto");
					compCodigoNumerico.ErrorMessage = LocRM.GetString("regIncorrecto");
					reqDescripcion.ToolTip = LocRM.GetString("reqRequerido1");
					reqDescripcion.ErrorMessage = LocRM.GetString("reqRequerido");
					reqDescription.ToolTip = LocRM.GetString("reqRequerido1");
					reqDescription.ErrorMessage = LocRM.GetString("reqRequerido");
					compAplicacion.ToolTip = LocRM.GetString("regIncorrecto");
					compAplicacion.ErrorMessage = LocRM.GetString("reqRequerido");
					compMoneda.ToolTip = LocRM.GetString("reqRequerido1");
					compMoneda.ErrorMessage = LocRM.GetString("reqRequerido");
					compPais.ToolTip = LocRM.GetString("reqRequerido1");
					compPais.ErrorMessage = LocRM.GetString("reqRequerido");
					compTipoOperacion.ToolTip = LocRM.GetString("reqRequerido1");
					compTipoOperacion.ErrorMessage = LocRM.GetString("reqRequerido");
					lblVariablesAplicacion.Text = LocRM.GetString("VariablesAplicacion");
					lblVariablesOperacion.Text = LocRM.GetString("VariablesOperacion");
					chkActivo.Text = LocRM.GetString("Activo");

					//Encabezados del Grid
					grdCuotas.Columns[0].HeaderText = LocRM.GetString("Seleccionar");
					grdCuotas.Columns[2].HeaderText = LocRM.GetString("Clave");
					grdCuotas.Columns[6].HeaderText = LocRM.GetString("Descripcion");
					grdCuotas.Columns[7].HeaderText = LocRM.GetString("Descripcion");
					btnAplicar.Text = LocRM.GetString("Aplicar");
					btnBuscar.Text = LocRM.GetString("Buscar");			

					// Only one description column is shown, chosen by the two-letter language
					// prefix. For example, "es-MX" shows column 6 and "en-US" shows column 7. Any
					// other prefix leaves both columns as the markup defines them.
					switch(Session["culture"].ToString().Substring(0, 2))
					{
						case "es":
							grdCuotas.Columns[6].Visible = true;
							grdCuotas.Columns[7].Visible = false;
							break;
						case "en":
							grdCuotas.Columns[6].Visible = false;
							grdCuotas.Columns[7].Visible = true;
							break;
					}

					#region País
					//País
					DataView dvPaises = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString,int.MinValue, 1, true, Session["Culture"].ToString()).Tables[0].DefaultView;
					// The country list is sorted by display name before binding.
					dvPaises.Sort = "Nombre asc";

					cboPais.DataValueField = "IdCatalogo";
					cboPais.DataTextField = "Nombre";
					cboPais.DataSource = dvPaises;
					cboPais.DataBind();
					// The "-1" placeholder is added after DataBind, so it comes last in the list.
					// CargarGrid and btnBuscar read "-1" as no country chosen.
					cboPais.Items.Add(new ListItem("(------)", "-1"));

					//Pone por default el valor del país de la compañía que desea entrar al sistema
					string sIdPais = clsEntidad.Consultar(ApplicationSettings.ConnectionString, int.Parse(Session["IdCompania"].ToString())).Tables[0].Rows[0]["IdPais"].ToString();
					// The company's country is kept in ViewState so that LimpiarControles can
					// restore it as the default on later postbacks. Rows[0] needs the company from
					// Session["IdCompania"] to exist.
					this.ViewState.Add("IdPaisCompania", sIdPais);
					cboPais.Value = this.ViewState["IdPaisCompania"].ToString();
					#endregion

					#region Moneda
					//Moneda
					DataView dvMonedas = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString,int.MinValue, 2, true, Session["Culture"].ToString()).Tables[0].DefaultView;
					dvMonedas.Sort = "Nombre asc";

					cboMoneda.DataValueField = "IdCatalogo";
					cboMoneda.DataTextField = "Nombre";
					cboMoneda.DataSource = dvMonedas;
					cboMoneda.DataBind();
					cboMoneda.Items.Add(new ListItem("(------)", "-1"));
					// No currency is chosen by default; "-1" is the placeholder.
					cboMoneda.Value = "-1";
					#endregion
					
					#region Tipo de Operación
					//Tipo de operación
					cboTipoOperacion.Items.Add(new ListItem(LocRM.GetString("Importacion"), "1"));
					// The operation types are fixed items with values 1 to 3, plus the "-1"
					// placeholder selected by default.
					cboTipoOperacion.Items.Add(new ListItem(LocRM.GetString("Exportacion"), "2"));
					cboTipoOperacion.Items.Add(new ListItem(LocRM.GetString("Ambos"), "3"));
					cboTipoOperacion.Items.Add(new ListItem("(------)", "-1"));
					cboTipoOperacion.SelectedValue = "-1";
					#endregion

					#region Nivel
					// Nivel
					chklNivel.Items.Add(new ListItem( LocRM.GetString("FormaAduanera"),"1"));
					// Each level value is one digit. btnAplicar joins the selected values into one
					// string, and grdCuotas_SelectedIndexChanged splits it back one character at a
					// time.
					chklNivel.Items.Add(new ListItem( LocRM.GetString("Partida"),"2"));
					chklNivel.Items.Add(new ListItem( LocRM.GetString("HTS"),"3"));
					#endregion

					// The operation buttons stay hidden until a quota has been saved or selected.
					OcultarBotonesOperacion(false);

					// An empty sort and a null table mean no search has been run yet. CargarGrid
					// fills the table.
					this.ViewState.Add("Orden",string.Empty);
					this.ViewState.Add("tblCuotas", null);
				}
			}
			catch(SupplyTrackValidationException VE)
			{
				cust.ErrorMessage = VE.Message;
				cust.IsValid = false;
			}
		}

		#region Botones

		#region btnAplicar_Click
		protected void btnAplicar_Click(object sender, System.EventArgs e)
		{
			try
			{
				//Me aseguro que la página sea válida; si hay errores, me salgo
				if(!this.Page.IsValid)
					return;

				// int.MinValue tells clsCuotas.Aplicar to create a new record instead of updating
				// one.
				int iIdCuota = int.MinValue;
				
				//Si el hidden-label está lleno
				if(txtIdCuota.Value != string.Empty)
					iIdCuota = int.Parse(txtIdCuota.Value);

				// Nivel
				string sNivel = string.Empty;
				// Checked levels are joined in list order. For example, checking the first and
				// third boxes gives "13"; checking none gives an empty string.
				foreach(ListItem Opcion in chklNivel.Items)
				{
					if(Opcion.Selected)
					{
						sNivel += Opcion.Value;
					}
				}

				//creo/actualizo los elementos (tiene el manejo para ambas
				// situaciones
				iIdCuota = clsCuotas.Aplicar(ApplicationSettings.ConnectionString,	
					iIdCuota,
					txtClave.Text.Trim() , 
					txtDescripcion.Text.Trim(),
					txtDescription.Text.Trim(),
					sNivel,
					txtCodigoAduana.Text.Trim(),
					txtCodigoNumerico.Text.Trim(),
					cboTipoAplicacion.SelectedValue,
					float.Parse(txtAplicacion.Text),
					int.Parse(cboMoneda.Value),
					cboTipoOperacion.SelectedValue,
					int.Parse(cboPais.Value),
					chkActivo.Checked
					);

				// Storing the returned id means a second Aplicar on the same form updates that
				// record instead of inserting it again.
				txtIdCuota.Value = iIdCuota.ToString();

				// No selected row means the record came from the form alone, so the grid is loaded
				// again from the current field values. Otherwise the selected row's cells are
				// overwritten in place, using the same cell positions that
				// grdCuotas_SelectedIndexChanged reads.
				if(grdCuotas.SelectedIndex == -1)
				{
					//Vuelve a cargar el grid al hacer un insert
					CargarGrid();

					//Muestra los botones para las cuotas
					OcultarBotonesOperacion(true);
				}
				else
				{
					// seteo las propiedades en la garilla
					grdCuotas.SelectedItem.Cells[2].Text = txtClave.Text.Trim();
					grdCuotas.SelectedItem.Cells[3].Text = txtCodigoAduana.Text.Trim();
					grdCuotas.SelectedItem.Cells[4].Text = txtCodigoNumerico.Text.Trim();
					grdCuotas.SelectedItem.Cells[5].Text = sNivel;
					grdCuotas.SelectedItem.Cells[6].Text = txtDescripcion.Text.Trim();
					grdCuotas.SelectedItem.Cells[7].Text = txtDescription.Text.Trim();
					grdCuotas.SelectedItem.Cells[8].Text = cboTipoAplicacion.SelectedValue;
					grdCuotas.SelectedItem.Cells[9].Text = txtAplicacion.Text.Trim();
					grdCuotas.SelectedItem.Cells[10].Text = cboMoneda.Value;
					grdCuotas.SelectedItem.Cells[11].Text = cboTipoOperacion.SelectedValue;
					grdCuotas.SelectedItem.Cells[12].Text = cboPais.Value;
					grdCuotas.SelectedItem.Cells[13].Text = chkActivo.Checked.ToString();
				}

				// Clears the result count or no-results message left by an earlier search.
				lblResultado.Text = string.Empty;
			}
			catch(SupplyTrackValidationException)
			{
				// si se repiten llaves me tira esta excepcion
				cust.ErrorMessage = LocRM.GetString("Información Repetida");
				// Any validation exception from Aplicar is reported with the repeated-information
				// message, not the exception's own text.
				cust.IsValid = false;
			}
		}
		#endregion

		protected void btnBuscar_Click(object sender, System.EventArgs e)
		{
			try
			{
				// At least one of these criteria must be given. The active checkbox alone does not
				// count as a search criterion.
				if(cboPais.Value == "-1" &&
					txtClave.Text.Trim() == string.Empty &&
					txtDescripcion.Text.Trim() == string.Empty &&
					txtDescription.Text.Trim() == string.Empty &&
					txtCodigoAduana.Text.Trim() == string.Empty &&
					txtCodigoNumerico.Text.Trim() == string.Empty)
				{
					cust.ErrorMessage = LocRM.GetString("CriteriosRequeridos");
					cust.IsValid = false;
				}
				else
				{
					// Returns to the first page and clears the selection before binding new
					// results. This keeps an old page index or row from applying to a different
					// result set.
					grdCuotas.CurrentPageIndex = 0;
					grdCuotas.SelectedIndex = -1;

					this.CargarGrid();
				}
			}
			catch(SupplyTrackValidationException VE)
			{
				cust.ErrorMessage = VE.Message;
				cust.IsValid = false;
			}
		}
		#endregion
	
		#region Eventos del Grid
		private void grdCuotas_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			try
			{
				// Clears the form and the selection before changing page, so no row is left
				// selected on the new page.
				LimpiarControles();
				grdCuotas.CurrentPageIndex = e.NewPageIndex;

				// Rebinds from the table cached by CargarGrid and the sort saved by
				// grdCuotas_SortCommand, without querying the database again.
				DataView dvCuotas = new DataView((DataTable)this.ViewState["tblCuotas"]);
				dvCuotas.Sort = this.ViewState["Orden"].ToString();

				grdCuotas.DataSource = dvCuotas;
				grdCuotas.DataBind();
			}
			catch(SupplyTrackValidationException VE)
			{
				cust.ErrorMessage = VE.Message;
				cust.IsValid = false;
			}
		}

		protected void grdCuotas_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				#region Datos Generales
				// Cell 1 holds the id. Putting it in the hidden field makes the next Aplicar an
				// update.
				txtIdCuota.Value = grdCuotas.SelectedItem.Cells[1].Text;
				cboPais.Value = grdCuotas.SelectedItem.Cells[12].Text;
				txtClave.Text = grdCuotas.SelectedItem.Cells[2].Text;
				txtCodigoAduana.Text = grdCuotas.SelectedItem.Cells[3].Text;
				txtCodigoNumerico.Text = grdCuotas.SelectedItem.Cells[4].Text;
				txtDescripcion.Text = grdCuotas.SelectedItem.Cells[6].Text;
				txtDescription.Text = grdCuotas.SelectedItem.Cells[7].Text;
				cboTipoAplicacion.SelectedValue = grdCuotas.SelectedItem.Cells[8].Text;
				txtAplicacion.Text = grdCuotas.SelectedItem.Cells[9].Text;

				// A DataGrid shows an empty cell as "&nbsp;", so this maps it back to the "-1"
				// placeholder.
				if(grdCuotas.SelectedItem.Cells[10].Text == "&nbsp;")
					cboMoneda.Value = "-1";
				else
					cboMoneda.Value = grdCuotas.SelectedItem.Cells[10].Text;

				cboTipoOperacion.SelectedValue = grdCuotas.SelectedItem.Cells[11].Text;
				// Expects "True" or "False", the text that Checked.ToString() writes at the end of
				// btnAplicar_Click.
				chkActivo.Checked = bool.Parse(grdCuotas.SelectedItem.Cells[13].Text);
				#endregion

				#region Nivel
				// All levels are cleared first, so only the digits stored in this row end up
				// checked.
				foreach(ListItem Opcion in chklNivel.Items)
				{
					Opcion.Selected = false;
				}
		
				string sNivel = string.Empty;
				if (grdCuotas.SelectedItem.Cells[5].Text != "&nbsp;")
					sNivel = grdCuotas.SelectedItem.Cells[5].Text;

				// Each character is looked up as a list value. For example, "23" checks the second
				// and third items. A character with no matching item makes FindByValue return
				// null.
				for(int i = 0;i<sNivel.Length;i++)
				{
					chklNivel.Items.FindByValue(sNivel.Substring(i,1)).Selected = true; 
				}
				#endregion
				
				//Muestra los botones para las cuotas
				OcultarBotonesOperacion(true);
			}
			catch(SupplyTrackValidationException VE)
			{
				cust.ErrorMessage = VE.Message;
				cust.IsValid = false;
			}
		}
		
		private void grdCuotas_SortCommand(object source, System.Web.UI.WebControls.DataGridSortCommandEventArgs e)
		{
			try
			{
				LimpiarControles();
	
				DataView dvCuotas = new DataView((DataTable)this.ViewState["tblCuotas"]);
				dvCuotas.Sort = e.SortExpression;
				// The sort expression is saved so that grdCuotas_PageIndexChanged keeps the same
				// order. The current page index is not reset here.
				this.ViewState["Orden"] = e.SortExpression;

				grdCuotas.DataSource = dvCuotas;
				grdCuotas.DataBind();
			}
			catch(SupplyTrackValidationException VE)
			{
				cust.ErrorMessage = VE.Message;
				cust.IsValid = false;
			}
		}

		private void grdCuotas_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			try
			{
				//Se asegura que el ítem sea de tipo Item, AlternatingItem o SelectedItem
				if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.SelectedItem)
				{
					// Localisation is skipped when the resource manager has not been created yet.
					if (LocRM != null)
					{
						// Expects the first control in cell 0 to be the select LinkButton; the
						// cast throws otherwise.
						LinkButton btnSelect = (LinkButton)e.Item.Cells[0].Controls[0];
						btnSelect.Text = LocRM.GetString("Seleccionar");
					}
				}
			}
			catch(SupplyTrackValidationException VE)
			{
				cust.ErrorMessage = VE.Message;
				cust.IsValid = false;
			}
		}

		protected void grdCuotas_ItemCreated(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			try
			{
				//Se asegura que el ítem sea del tipo Pager y no este vacío
				if (e.Item.ItemType == ListItemType.Pager 
					&& e.Item.Cells.Count > 0)
				{
					// Writes the pager cell's ColumnSpan out as an explicit colspan attribute.
					e.Item.Cells[0].Attributes.Add("colspan",e.Item.Cells[0].ColumnSpan.ToString());
				}
			}
			catch(SupplyTrackValidationException VE)
			{
				cust.ErrorMessage = VE.Message;
				cust.IsValid = false;
			}
		}
		#endregion

		#region Limpiar

		/// <summary>
		/// Does everything Limpiar does, and also hides the results table.
		/// </summary>
		protected void btnNew_Click(object sender, System.EventArgs e)
		{
			try
			{
				LimpiarControles();
				lblResultado.Text = string.Empty;
				tblGrid.Visible = false;
			}
			catch(SupplyTrackValidationException VE)
			{
				cust.ErrorMessage = VE.Message;
				cust.IsValid = false;
			}
		}

		protected void btnClearFields_Click(object sender, System.EventArgs e)
		{
			try
			{
				LimpiarControles();
				lblResultado.Text = string.Empty;
			}
			catch(SupplyTrackValidationException VE)
			{
				cust.ErrorMessage = VE.Message;
				cust.IsValid = false;
			}
		}
		#endregion

		#region OnInit y InitializeComponent
		/// <summary>
		/// InitializeComponent runs before base.OnInit, so the grid handlers are attached before
		/// any postback events are raised.
		/// </summary>
		protected override void OnInit(EventArgs e)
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
			this.grdCuotas.PageIndexChanged += new DataGridPageChangedEventHandler(this.grdCuotas_PageIndexChanged);
			this.grdCuotas.SortCommand +=new DataGridSortCommandEventHandler(grdCuotas_SortCommand);
			this.grdCuotas.ItemDataBound += new DataGridItemEventHandler(grdCuotas_ItemDataBound);
			this.ID = "Cuotas";
		}
		#endregion
	
		protected void UpdatePanel1_Load(object sender, System.EventArgs e)
		{

		}

		#region Métodos
		/// <summary>
		/// Passing true shows the eight quota operation buttons and passing false hides them.
		/// </summary>
		private void OcultarBotonesOperacion(bool visible)
		{
			btnPerfilAduanero.Visible = visible;
			btnTratado.Visible = visible;
			btnAnexo.Visible = visible;
			btnBaseCalculo.Visible = visible;
			btnHTS.Visible = visible;
			btnMaxMin.Visible = visible;
			btnTipoTransporte.Visible = visible;
			btnZonaAduanera.Visible = visible;
		}
	
		/// <summary>
		/// Resets the form to a new-record state: the company's country, blank texts, placeholders
		/// for the lists and the active box checked.
		/// </summary>
		private void LimpiarControles()
		{
			// Depends on the "IdPaisCompania" entry that Page_Load stored on the first request.
			cboPais.Value = this.ViewState["IdPaisCompania"].ToString();
			txtClave.Text = string.Empty;
			txtCodigoAduana.Text = string.Empty;
			txtCodigoNumerico.Text = string.Empty;

			// Nivel
			foreach(ListItem Opcion in chklNivel.Items)
			{
				Opcion.Selected = false;
			}

			txtDescripcion.Text = string.Empty;
			txtDescription.Text = string.Empty;
			// Selects the first application type, which comes from the markup.
			cboTipoAplicacion.SelectedIndex = 0;
			txtAplicacion.Text = string.Empty;
			cboMoneda.Value = "-1";
			cboTipoOperacion.SelectedValue = "-1";
			OcultarBotonesOperacion(false);
			chkActivo.Checked = true;

			// Clearing the selection and the hidden id makes the next Aplicar an insert.
			grdCuotas.SelectedIndex = -1;
			txtIdCuota.Value = string.Empty;

			// The result message is cleared only when no grid is shown, so a visible result count
			// stays on screen.
			if (!grdCuotas.Visible)
				lblResultado.Text = string.Empty;
		}

		/// <summary>
		/// Runs the search with the current form values, caches the result table in ViewState for
		/// paging and sorting, and shows either a record count or a no-results message.
		/// </summary>
		private void CargarGrid()
		{
			try
			{
				// int.MinValue means no country filter when the "-1" placeholder is selected.
				int iIdPais = int.MinValue;
				if(cboPais.Value != "-1")
					iIdPais = int.Parse(cboPais.Value);

				DataTable dtCuotas = clsCuotas.Consultar(ApplicationSettings.ConnectionString, 
					txtClave.Text.Trim(),
					txtDescripcion.Text.Trim(),
					txtDescription.Text.Trim(),
					iIdPais,
					chkActivo.Checked,
					txtCodigoAduana.Text.Trim(),
					txtCodigoNumerico.Text.Trim()).Tables[0];

				// The cached table is what grdCuotas_PageIndexChanged and grdCuotas_SortCommand
				// bind later.
				this.ViewState["tblCuotas"] = dtCuotas;

				// With no rows, both the grid and its table are hidden and only the no-results
				// message is shown.
				if(dtCuotas.Rows.Count == 0)
				{
					lblResultado.Text = LocRM.GetString("BusquedaNula");
					grdCuotas.Visible = false;
					tblGrid.Visible = false;
				}
				else
				{
					// The message shows the row count; for 12 rows it reads the localised label,
					// then ": 12".
					lblResultado.Text = LocRM.GetString("RegistrosEncontrados") + ": " + dtCuotas.Rows.Count.ToString();
					grdCuotas.Visible = true;
					tblGrid.Visible = true;
				}

				grdCuotas.DataSource = dtCuotas;
				grdCuotas.DataBind();
			}
			catch(SupplyTrackValidationException VE)
			{
				cust.ErrorMessage = VE.Message;
				cust.IsValid = false;
			}
		}
		/// <summary>
		/// Role checks that use the login in Session["objLoginInfo"]. The first check redirects
		/// users who lack access to the page. The other two only disable the Aplicar and Buscar
		/// buttons.
		/// </summary>
		private void Restricciones()
		{
			//Si el usuario no tiene acceso a esta forma, lo redirige
			if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("843"))
				Response.Redirect("noacceso.aspx");

			//Si el usuario no puede aplicar, deshabilita el botón aplicar
			if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("854"))
				btnAplicar.Enabled = false;

			//Si el usuario no puede buscar, deshabilita el botón buscar
			if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("855"))
				btnBuscar.Enabled = false;
		}
		#endregion
	}
}
