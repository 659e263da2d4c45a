/*
 * Maintains a catalog of identifiers through a search form, a result grid and an Apply button that
 * creates or updates records. The first load checks access, localizes the validators and labels,
 * and shows the Spanish or English description column. It also fills the country combo with the
 * company's country preselected, the type combo and the level list. A search stores its result
 * table in ViewState "tblIdentificadores", and paging and sorting rebuild a view from that table
 * without querying again. Selecting a row copies its cells into the form and keeps its id in
 * ViewState "idIdentificador", so the next Apply updates that record instead of creating one.
 * Handlers catch only SupplyTrackValidationException and show its message through the "cust"
 * validator.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Threading;
using System.Resources;
using System.Reflection;
using System.Globalization;
using SupplyTrack.Tools;
using SupplyTrack.Exceptions;
using MELTEMEX.SupplyTrack.Clases;

namespace SupplyTrack.Formas
{
	/// <summary>
	/// Summary description for Identificadores.
	/// </summary>
	public class Identificadores : SupplyTrackPage
	{
		/// <summary>
		/// Created on every request in Page_Load. The null check in ItemDataBound guards its use.
		/// </summary>
		protected System.Resources.ResourceManager LocRM;

		protected System.Web.UI.HtmlControls.HtmlGenericControl lblProceso;
		protected System.Web.UI.ScriptManager ScriptManager1;
		protected System.Web.UI.HtmlControls.HtmlTableCell tdCeldaIzq;
		protected System.Web.UI.UpdatePanel udpPage;
		protected System.Web.UI.WebControls.Button btnNuevo;
		protected System.Web.UI.WebControls.Button ButtonClearFields;
		protected System.Web.UI.WebControls.DropDownList cboPais;
		protected System.Web.UI.WebControls.CompareValidator compPais;
		protected System.Web.UI.WebControls.TextBox txtClave;
		protected System.Web.UI.WebControls.RequiredFieldValidator reqClave;
		protected System.Web.UI.WebControls.DropDownList cboTipo;

		protected System.Web.UI.WebControls.TextBox txtDescripcion;
		protected System.Web.UI.WebControls.RequiredFieldValidator reqDescripcion;
		protected System.Web.UI.WebControls.TextBox txtDescription;
		protected System.Web.UI.WebControls.RequiredFieldValidator reqDescription;
		protected System.Web.UI.WebControls.CheckBoxList chklNiveles;
		protected System.Web.UI.WebControls.CustomValidator custNivel;
		protected System.Web.UI.WebControls.TextBox txtComplemento;
		protected System.Web.UI.WebControls.TextBox txtComplementoEn;
		protected System.Web.UI.WebControls.TextBox txtFechaInicial;
		protected DrameTec.Calendar2.Calendar dteInvoiceDate;
		protected AjaxControlToolkit.MaskedEditExtender mskDateIni;
		protected AjaxControlToolkit.MaskedEditValidator vldDateIni;
		protected System.Web.UI.WebControls.RequiredFieldValidator reqFechaInicial;
		protected System.Web.UI.WebControls.CompareValidator compFechaInicial;
		protected System.Web.UI.WebControls.TextBox txtFechaFinal;
		protected DrameTec.Calendar2.Calendar Calendar1;
		protected AjaxControlToolkit.MaskedEditExtender MaskedEditExtender1;
		protected AjaxControlToolkit.MaskedEditValidator MaskedEditValidator1;
		protected System.Web.UI.WebControls.CompareValidator compFechaFinal;
		protected System.Web.UI.WebControls.TextBox txtFundamento;
		protected System.Web.UI.WebControls.TextBox txtFundamentoEn;
		protected System.Web.UI.WebControls.CheckBox chkActivo;
		protected System.Web.UI.WebControls.ValidationSummary valError;
		protected System.Web.UI.WebControls.CustomValidator cust;
		protected System.Web.UI.WebControls.Button btnAplicar;
		
		protected System.Web.UI.WebControls.Button btnBuscar;
		protected System.Web.UI.WebControls.Label lblResultado;
		protected System.Web.UI.HtmlControls.HtmlGenericControl EncabezadoGrid;
		protected System.Web.UI.WebControls.DataGrid grdIdentificadores;
		protected System.Web.UI.HtmlControls.HtmlTableCell tdCeldaDer;
		
		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				// Runs on postbacks too, so dates typed in the form are parsed in the session
				// culture.
				System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)Session["culture"]);
				System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)Session["culture"]);
				LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
					
				if (!IsPostBack)
				{
					// May redirect away before the rest of the page is set up.
					Restricciones();
					// Stays hidden until PreRender finds grid rows.
					EncabezadoGrid.Visible = false;

					#region TRADUCCIÓN VALIDATORS
					compPais.ErrorMessage = LocRM.GetString("reqRequerido");
					compPais.ToolTip = LocRM.GetString("reqRequerido1");
					reqClave.ErrorMessage = LocRM.GetString("reqRequerido");
					reqClave.ToolTip = LocRM.GetString("reqRequerido1");
					reqDescripcion.ErrorMessage = LocRM.GetString("reqRequerido");
					reqDescripcion.ToolTip = LocRM.GetString("reqRequerido1");
					reqDescription.ErrorMessage = LocRM.GetString("reqRequerido");
					reqDescription.ToolTip = LocRM.GetString("reqRequerido1");
					custNivel.ErrorMessage = LocRM.GetString("reqRequerido");
					custNivel.ToolTip = LocRM.GetString("reqRequerido1");
					reqFechaInicial.ErrorMessage = LocRM.GetString("reqRequerido");
					reqFechaInicial.ToolTip = LocRM.GetString("reqRequerido1");
					compFechaInicial.ErrorMessage = LocRM.GetString("regIncorrecto");
					compFechaInicial.ToolTip = LocRM.GetString("regIncorrecto");
					compFechaFinal.ErrorMessage = LocRM.GetString("regIncorrecto");
					compFechaFinal.ToolTip = LocRM.GetString("regIncorrecto");
					#endregion

					#region TRADUCCIÓN ELEMENTOS
					chkActivo.Text = LocRM.GetString("Activo");
					grdIdentificadores.Columns[0].HeaderText = LocRM.GetString("Seleccionar");
					grdIdentificadores.Columns[2].HeaderText = LocRM.GetString("Pais");
					grdIdentificadores.Columns[3].HeaderText = LocRM.GetString("Clave");
					grdIdentificadores.Columns[5].HeaderText = LocRM.GetString("Descripcion");
					grdIdentificadores.Columns[6].HeaderText = LocRM.GetString("Descripcion");
					btnAplicar.Text = LocRM.GetString("Aplicar");
					btnBuscar.Text = LocRM.GetString("Buscar");
					#endregion

					#region VISIBILIDAD DE DESCRIPCIONES
					// Only es-MX and en-US are handled. Any other culture leaves both description
					// columns as the markup defines them.
					switch (Session["culture"].ToString())
					{
						case "es-MX":
							grdIdentificadores.Columns[5].Visible = true;
							grdIdentificadores.Columns[6].Visible = false;
							break;
						case "en-US":
							grdIdentificadores.Columns[5].Visible = false;
							grdIdentificadores.Columns[6].Visible = true;
							break;				
					}
					#endregion

					#region CARGAR COMBO
					//Cargar combo paises
					DataView dv = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, (int)clsCatalogos.enumCatalogo.Paises, true, Session["Culture"].ToString()).Tables[0].DefaultView;
					// The "(------)" item with value "-1" is appended after binding. Search and
					// clearing treat "-1" as no country chosen.
					dv.Sort = " nombre asc";
					cboPais.DataValueField = "IdCatalogo";
					cboPais.DataTextField = "Nombre";
					cboPais.DataSource = dv;
					cboPais.DataBind();
					cboPais.Items.Add("(------)");
					cboPais.Items[cboPais.Items.Count-1].Value = "-1";

					//estoy cargando el pais de la compania en el viewstate
					string idPais = clsEntidad.Consultar(ApplicationSettings.ConnectionString, int.Parse(Session["IdCompania"].ToString())).Tables[0].Rows[0]["IdPais"].ToString();
					ViewState.Add("IdPaisCompania", idPais);

					//estoy destacando el pais de la compañia en la combo de paises
					cboPais.SelectedValue = ViewState["IdPaisCompania"].ToString();
		
					//Cargar combo Tipo
					cboTipo.Items.Add(new ListItem(LocRM.GetString("AutorizacionPerfil"),"A"));
					cboTipo.Items.Add(new ListItem(LocRM.GetString("OtrasAutorizaciones"),"O"));
					cboTipo.Items.Add(new ListItem(LocRM.GetString("IdentificadorTasa"), "T"));
					cboTipo.Items.Add(new ListItem(LocRM.GetString("Informativo"),"I"));
					cboTipo.Items.Add(new ListItem("(------)","-1"));
					cboTipo.SelectedValue = "-1";

					//Cargar lista de niveles
					chklNiveles.Items.Add(new ListItem(LocRM.GetString("FormaAduanera"),"1"));
					chklNiveles.Items.Add(new ListItem(LocRM.GetString("Partida"),"2"));
					chklNiveles.Items.Add(new ListItem(LocRM.GetString("HTS"), "3"));
					#endregion
		
					// Orden starts empty so paging before any sort reads a string from ViewState.
					// A null idIdentificador means the form holds a new record.
					ViewState.Add("Orden", string.Empty);
					ViewState.Add("tblIdentificadores", null);
					ViewState.Add("idIdentificador", null);
				}
			}
			catch (SupplyTrackValidationException ex)
			{
				cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
				cust.IsValid = false;
			}
		}

		#region Web Form Designer generated code
		override protected void OnInit(System.EventArgs e)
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
			this.grdIdentificadores.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.grdIdentificadores_PageIndexChanged);
			this.grdIdentificadores.SortCommand += new System.Web.UI.WebControls.DataGridSortCommandEventHandler(this.grdIdentificadores_SortCommand);
			this.grdIdentificadores.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.grdIdentificadores_ItemDataBound);
			this.grdIdentificadores.PreRender += new System.EventHandler(this.grdIdentificadores_PreRender);

		}
		#endregion

		/// <summary>
		/// Runs after the event handlers, so the header shows the final grid state. The script is
		/// registered through the update panel so Formato() runs after partial postbacks too.
		/// </summary>
		private void grdIdentificadores_PreRender(object sender, System.EventArgs e)
		{
			try
			{
				if(grdIdentificadores.Items.Count > 0)
				{
					EncabezadoGrid.Visible = true;
					//Para dar formato a los encabezados de columna.
					System.Web.UI.ScriptManager.RegisterStartupScript(udpPage, this.GetType(), "header", "Formato();", true);
				}
				else
					EncabezadoGrid.Visible = false;
			}
			catch (SupplyTrackValidationException ex)
			{
				cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
				cust.IsValid = false;
			}
		}

		protected void btnNuevo_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Runs while the grid is still visible, so the result label is cleared again
				// below.
				LimpiarControles();
				grdIdentificadores.Visible = false;
				EncabezadoGrid.Visible = false;
				lblResultado.Text = string.Empty;
			}
			catch (SupplyTrackValidationException ex)
			{
				cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
				cust.IsValid = false;
			}
		}

		/// <summary>
		/// Restores the defaults, with the company's country and Active checked. Clearing the
		/// selected index and the stored id makes the next Apply create a record instead of
		/// updating one. The result label is kept while the grid is visible so the result count
		/// stays shown.
		/// </summary>
		private void LimpiarControles()
		{
			cboPais.SelectedValue = ViewState["IdPaisCompania"].ToString();

			txtClave.Text = string.Empty;
			cboTipo.SelectedValue = "-1";
			txtDescripcion.Text = string.Empty;
			txtDescription.Text = string.Empty;
			foreach (ListItem item in chklNiveles.Items)
				item.Selected = false;
			txtComplemento.Text = string.Empty;
			txtComplementoEn.Text = string.Empty;
			txtFechaInicial.Text = string.Empty;
			txtFechaFinal.Text = string.Empty;
			txtFundamento.Text = string.Empty;
			txtFundamentoEn.Text = string.Empty;
			chkActivo.Checked = true;
				
			grdIdentificadores.SelectedIndex = -1;
			ViewState["idIdentificador"] = null;

			if (!grdIdentificadores.Visible)
				lblResultado.Text = string.Empty;
		}

		protected void btnAplicar_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The checkbox list has no required-field validator, so the custom validator is
				// set by hand before Page.IsValid is read. At least one level must be checked.
				custNivel.IsValid = (chklNiveles.SelectedIndex != -1);
				if (!Page.IsValid)
					return;

				// int.MinValue is sent when no record is selected, so the save is treated as a new
				// identifier.
				int idIdentificador = int.MinValue;
				if (ViewState["idIdentificador"] != null)
					idIdentificador = int.Parse(ViewState["idIdentificador"].ToString());

				string fecInicio = string.Empty;
				// Parsed in the current thread culture set in Page_Load and sent as yyyyMMdd. An
				// empty box sends an empty string.
				if (txtFechaInicial.Text != string.Empty)
					 fecInicio = Convert.ToDateTime(txtFechaInicial.Text).ToString("yyyyMMdd");

				string fecFin = string.Empty;
				if (txtFechaFinal.Text != string.Empty)
					fecFin = Convert.ToDateTime(txtFechaFinal.Text).ToString("yyyyMMdd");
						
				string tipo = string.Empty;
				if (cboTipo.SelectedValue != "-1")
					tipo = cboTipo.SelectedValue;

				string niveles = string.Empty;
				// Concatenates the selected values in list order, so checking HTS and the first
				// level gives "13".
				foreach(ListItem item in chklNiveles.Items)
				{
					if(item.Selected == true)
					{
						niveles = niveles + item.Value;
					}
				}

				idIdentificador = clsCatalogos.AplicarIdentificador(ApplicationSettings.ConnectionString, idIdentificador, 
				int.Parse(cboPais.SelectedValue), txtClave.Text.Trim(),cboTipo.SelectedValue,
				txtDescripcion.Text.Trim(), txtDescription.Text.Trim(), niveles,
				txtComplemento.Text.Trim(), txtComplementoEn.Text.Trim(), 
				fecInicio,fecFin, txtFundamento.Text.Trim(), txtFundamentoEn.Text.Trim(), 
				chkActivo.Checked);

				// A result of -1 is treated as a rejected save and shows the errVigenciaClave
				// message. The stored id is left unchanged.
				if (idIdentificador == -1)
				{
					cust.ErrorMessage = LocRM.GetString("errVigenciaClave");
					cust.IsValid = false;
					return;
				}

				// Keeping the id means a second Apply on the same form updates the same record.
				ViewState["idIdentificador"] = idIdentificador;

				// With no row selected, the grid is reloaded using the form fields as search
				// criteria. Otherwise the selected row's cells are overwritten in place, at the
				// same positions SelectedIndexChanged reads.
				if (grdIdentificadores.SelectedIndex == -1)
				{
					CargarGrid();
				}
				else
				{
					grdIdentificadores.SelectedItem.Cells[1].Text = cboPais.SelectedValue;
					grdIdentificadores.SelectedItem.Cells[2].Text = cboPais.SelectedItem.Text;
					grdIdentificadores.SelectedItem.Cells[3].Text = txtClave.Text;
					grdIdentificadores.SelectedItem.Cells[4].Text = cboTipo.SelectedValue;
					grdIdentificadores.SelectedItem.Cells[5].Text = txtDescripcion.Text;
					grdIdentificadores.SelectedItem.Cells[6].Text = txtDescription.Text;
					grdIdentificadores.SelectedItem.Cells[7].Text = niveles;
					grdIdentificadores.SelectedItem.Cells[8].Text = txtComplemento.Text;
					grdIdentificadores.SelectedItem.Cells[9].Text = txtComplementoEn.Text;
					grdIdentificadores.SelectedItem.Cells[10].Text = txtFechaInicial.Text;
					grdIdentificadores.SelectedItem.Cells[11].Text = txtFechaFinal.Text;
					grdIdentificadores.SelectedItem.Cells[12].Text = txtFundamento.Text;
					grdIdentificadores.SelectedItem.Cells[13].Text = txtFundamentoEn.Text;
					grdIdentificadores.SelectedItem.Cells[14].Text = chkActivo.Checked.ToString();
				}

				lblResultado.Text = string.Empty;
			}
			catch (SupplyTrackValidationException ex)
			{
				cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
				cust.IsValid = false;
			}
		}

		private void CargarGrid()
		{
			try
			{
				// Uses the form fields, the Active flag and the session culture as filters.
				DataTable tblIdentificadores = clsCatalogos.ConsultarIdentificadores(ApplicationSettings.ConnectionString,
				int.Parse(cboPais.SelectedValue), txtClave.Text.Trim(), 
				cboTipo.SelectedValue, txtDescripcion.Text.Trim(), txtDescription.Text.Trim(), chkActivo.Checked, Session["Culture"].ToString()).Tables[0];
		
				// Almacenar tabla en viewstate
				ViewState["tblIdentificadores"] = tblIdentificadores;

				if (tblIdentificadores.Rows.Count == 0)
				{
					lblResultado.Text = LocRM.GetString("BusquedaNula");
					grdIdentificadores.Visible = false;
					EncabezadoGrid.Visible = false;
				}
				else
				{
					// With 12 rows, for example, the label reads the localized
					// "RegistrosEncontrados" text followed by ": 12".
					lblResultado.Text = LocRM.GetString("RegistrosEncontrados") + ": " + tblIdentificadores.Rows.Count.ToString();
					grdIdentificadores.Visible = true;
					EncabezadoGrid.Visible = true;
				}
			
				grdIdentificadores.DataSource = tblIdentificadores;
				grdIdentificadores.DataBind();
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
				// At least one criterion is required. The "-1" placeholders and blank or
				// space-only text count as empty. The country filter is normally set, because it
				// is preselected on load.
				if (cboPais.SelectedValue == "-1"
									&&
									txtClave.Text.Trim() == string.Empty
									&&
									cboTipo.SelectedValue == "-1"
									&&
									txtDescripcion.Text.Trim() == string.Empty
									&&
									txtDescription.Text.Trim() == string.Empty)
				{
					cust.ErrorMessage = LocRM.GetString("CriteriosRequeridos");
					cust.IsValid = false;
					return;
				}
				else
				{
					// Goes back to page 0 and drops the selection so an old page or row index does
					// not point into the new result.
					grdIdentificadores.CurrentPageIndex = 0;
					grdIdentificadores.SelectedIndex = -1;
					CargarGrid();
				}
			}
			catch (SupplyTrackValidationException ex)
			{
				cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
				cust.IsValid = false;
			}
		}

		protected void grdIdentificadores_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				//recuperamos el id del identificador.
				ViewState["idIdentificador"] = grdIdentificadores.DataKeys[grdIdentificadores.SelectedIndex].ToString();
				
				//Mostramos los datos en la forma
				if (cboPais.Items.FindByValue(grdIdentificadores.SelectedItem.Cells[1].Text) == null)
					cboPais.SelectedValue = "-1";
				else
					cboPais.SelectedValue = grdIdentificadores.SelectedItem.Cells[1].Text;
				txtClave.Text = grdIdentificadores.SelectedItem.Cells[3].Text;
				if (cboTipo.Items.FindByValue(grdIdentificadores.SelectedItem.Cells[4].Text) == null)
					cboTipo.SelectedValue = "-1";
				else
					cboTipo.SelectedValue = grdIdentificadores.SelectedItem.Cells[4].Text;
				txtDescripcion.Text = grdIdentificadores.SelectedItem.Cells[5].Text;
				txtDescription.Text = grdIdentificadores.SelectedItem.Cells[6].Text;

				//Recuperar los niveles almacenados
				string niveles = string.Empty;
				// An empty bound cell renders as "&nbsp;", so that text is mapped back to an empty
				// value here and in the fields below.
				if(grdIdentificadores.SelectedItem.Cells[7].Text != "&nbsp;")
					niveles = grdIdentificadores.SelectedItem.Cells[7].Text;
				foreach(ListItem item in chklNiveles.Items)
				{
					item.Selected = false;
					// Matches by substring, so a stored "13" checks the items with values "1" and
					// "3".
					if(niveles.IndexOf(item.Value) != -1)
						item.Selected = true;
				}
			
				if(grdIdentificadores.SelectedItem.Cells[8].Text == "&nbsp;")
					txtComplemento.Text = string.Empty;
				else
					txtComplemento.Text = grdIdentificadores.SelectedItem.Cells[8].Text;
				if(grdIdentificadores.SelectedItem.Cells[9].Text == "&nbsp;")
					txtComplementoEn.Text = string.Empty;
				else
					txtComplementoEn.Text = grdIdentificadores.SelectedItem.Cells[9].Text;	

				// Copied without the "&nbsp;" check the other optional fields get.
				txtFechaInicial.Text = grdIdentificadores.SelectedItem.Cells[10].Text;

				if(grdIdentificadores.SelectedItem.Cells[11].Text == "&nbsp;")
					txtFechaFinal.Text = string.Empty;
				else
					txtFechaFinal.Text = grdIdentificadores.SelectedItem.Cells[11].Text;
				if(grdIdentificadores.SelectedItem.Cells[12].Text == "&nbsp;")
					txtFundamento.Text = string.Empty;
				else
					txtFundamento.Text = grdIdentificadores.SelectedItem.Cells[12].Text;
				if(grdIdentificadores.SelectedItem.Cells[13].Text == "&nbsp;")
					txtFundamentoEn.Text = string.Empty;
				else
					txtFundamentoEn.Text = grdIdentificadores.SelectedItem.Cells[13].Text;

				// Parses the "True" or "False" text that Apply writes with bool.ToString.
				chkActivo.Checked = bool.Parse(grdIdentificadores.SelectedItem.Cells[14].Text);
			}
			catch (SupplyTrackValidationException ex)
			{
				cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
				cust.IsValid = false;
			}
		}

		private void grdIdentificadores_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
		{
			try
			{
				// The form is cleared first because the selected row no longer applies once the
				// page changes.
				LimpiarControles();
				grdIdentificadores.CurrentPageIndex = e.NewPageIndex;
				// Rebuilds the view from the table stored by CargarGrid and applies the last sort
				// expression.
				DataView dv = new DataView((DataTable)ViewState["tblIdentificadores"]);
				dv.Sort = ViewState["Orden"].ToString();
				grdIdentificadores.DataSource = dv;
				grdIdentificadores.DataBind();
			}
			catch (SupplyTrackValidationException ex)
			{
				cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
				cust.IsValid = false;
			}
		}

		private void grdIdentificadores_SortCommand(object source, DataGridSortCommandEventArgs e)
		{
			try
			{
				LimpiarControles();
				DataView dv = new DataView((DataTable)ViewState["tblIdentificadores"]);
				dv.Sort = e.SortExpression;
				// Stored so later paging keeps this order. The page index is not reset.
				ViewState["Orden"] = e.SortExpression;
				grdIdentificadores.DataSource = dv;
				grdIdentificadores.DataBind();
			}
			catch (SupplyTrackValidationException ex)
			{
				cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
				cust.IsValid = false;
			}
		}

		private void grdIdentificadores_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			try
			{
				if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.SelectedItem)
				{
					// The first cell's first control is the select link. Its text is localized
					// when the resources are loaded.
					LinkButton lnkConsultar = (LinkButton)e.Item.Cells[0].Controls[0];
					if (LocRM != null)
						lnkConsultar.Text = LocRM.GetString("Seleccionar");
				}
			}
			catch (SupplyTrackValidationException ex)
			{
				cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
				cust.IsValid = false;
			}
		}

		private void Restricciones()
		{
			//Verificar acceso a la funcionalidad
			if (!new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("843"))
				Response.Redirect("noacceso.aspx");
			
			//Verificar acceso a funciones Aplicar
			if (!new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("854"))
				btnAplicar.Enabled = false;
			//Verificar acceso a Buscar
			if (!new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("855"))
				btnBuscar.Enabled = false;
		}

		protected void ButtonClearFields_Click(object sender, EventArgs e)
		{
			try
			{	
				// Clears the form without hiding the grid, so a visible result count is kept.
				LimpiarControles();
			}
			catch (SupplyTrackValidationException ex)
			{
				cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
				cust.IsValid = false;
			}
		}

	}
}
