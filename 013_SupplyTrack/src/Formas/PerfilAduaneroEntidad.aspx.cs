/*
 * Shows and edits the customs profiles of one entity, whose id comes from the IdEntidad
 * query-string value. On first load, Page_Load sets the culture and localized texts, fills the
 * profile and sector lists, and binds the grid through CargarGrid. Search, Apply and Delete each
 * reload the grid through CargarGrid or CargarGridFiltros, and both call Restricciones to apply
 * the role checks for the entity's type. Selecting a row copies it into the edit fields and keeps
 * its key in ViewState, so Apply updates that record rather than creating one. The last loaded
 * table is cached in ViewState so that sorting can re-sort it without a new query.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Data; 
using System.Web; 
using System.Web.SessionState; 
using System.Web.UI; 
using System.Web.UI.WebControls; 
using System.Web.UI.HtmlControls;
using System.Threading;
using System.Reflection;
using System.Resources;
using SupplyTrack.Exceptions;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.Tools;

namespace SupplyTrack.Formas
{
	/// <summary>
	/// Every handler reads IdEntidad from the query string, so the page fails if the value is
	/// missing or not an integer.
	/// </summary>
	public class PerfilAduaneroEntidad : SupplyTrackPage
	{
		protected System.Resources.ResourceManager LocRM;
		protected System.Web.UI.WebControls.Label lblEntidad;
		protected System.Web.UI.WebControls.Label lblPaisEntidad;
		protected System.Web.UI.ScriptManager scriptManager;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnCerrar;
		protected System.Web.UI.WebControls.DropDownList cboPerfilAduanero;
		protected System.Web.UI.WebControls.TextBox txtAutorizacion;
		protected System.Web.UI.WebControls.RequiredFieldValidator reqAutorizacion;
		protected System.Web.UI.WebControls.Button btnNuevo;
		protected System.Web.UI.WebControls.TextBox txtFechaAutorizacion;
		protected DrameTec.Calendar2.Calendar cldAuthorizationDate;
		protected AjaxControlToolkit.MaskedEditExtender meeAuthorizationDate;
		protected System.Web.UI.WebControls.RequiredFieldValidator reqFechaAutorizacion;
		protected AjaxControlToolkit.MaskedEditValidator mevAuthorizationDate;
		protected System.Web.UI.HtmlControls.HtmlTableRow trSector;
		protected System.Web.UI.WebControls.DropDownList cboSector;
		protected System.Web.UI.WebControls.Button btnClearFields;
		protected System.Web.UI.WebControls.ValidationSummary valError;
		protected System.Web.UI.WebControls.CustomValidator cust;
		protected System.Web.UI.WebControls.Button btnAplicar;
		protected System.Web.UI.WebControls.Button btnEliminar;
		protected System.Web.UI.WebControls.Button btnSearch;
		protected System.Web.UI.UpdatePanel updData;
		protected System.Web.UI.UpdatePanel updSector;
		protected System.Web.UI.UpdatePanel updGrid;
		protected System.Web.UI.WebControls.DataGrid grdPerfilesAduaneros;
		protected System.Web.UI.HtmlControls.HtmlTable tblProfiles;
		protected System.Web.UI.WebControls.CompareValidator compPerfilAduanero;
		
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// The culture comes from the session and must be set before any parsing or resource
			// lookup, because dates typed on the page are parsed with it later.
			Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture(Session["culture"].ToString());    
			Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Session["culture"].ToString());
			// LocRM is rebuilt on every request, postbacks included, so grid event handlers that
			// run after Page_Load can use it.
			LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
			try
			{
				// Headers, lists and the grid are set up only on the first request, and view state
				// keeps them across postbacks.
				if(!(this.IsPostBack))
				{
					/*Headers*/
					btnCerrar.Attributes.Add("onclick", "window.close()");
					compPerfilAduanero.ErrorMessage = LocRM.GetString("reqRequerido");
					compPerfilAduanero.ToolTip = LocRM.GetString("reqRequerido1");
					
					reqAutorizacion.ErrorMessage = LocRM.GetString("reqRequerido");
					reqAutorizacion.ToolTip = LocRM.GetString("reqRequerido1");
					
					reqFechaAutorizacion.ErrorMessage = LocRM.GetString("reqRequerido");
					reqFechaAutorizacion.ToolTip = LocRM.GetString("reqRequerido1");

					grdPerfilesAduaneros.Columns[0].HeaderText = LocRM.GetString("Seleccionar");
					grdPerfilesAduaneros.Columns[2].HeaderText = LocRM.GetString("PerfilAduanero");
					grdPerfilesAduaneros.Columns[3].HeaderText = LocRM.GetString("Autorizacion");
					grdPerfilesAduaneros.Columns[4].HeaderText = LocRM.GetString("FechaAutorizacion");
					grdPerfilesAduaneros.Columns[6].HeaderText = LocRM.GetString("Sector");
					grdPerfilesAduaneros.Columns[7].HeaderText = LocRM.GetString("Eliminar");

					btnAplicar.Text = LocRM.GetString("Aplicar");
					btnEliminar.Text = LocRM.GetString("Eliminar");

					/*Datos de la Entidad*/
					DataRow dr = clsEntidad.Consultar(ApplicationSettings.ConnectionString, Int32.Parse(Request.QueryString["IdEntidad"].ToString())).Tables[0].Rows[0];
					lblEntidad.Text = dr["RazonSocial"].ToString();
					// The country id is kept in ViewState for the rest of this setup and for later
					// postbacks.
					ViewState.Add("IdPaisEntidad", dr["IdPais"].ToString());
					lblPaisEntidad.Text = dr["Pais"].ToString();
			
					/*Perfiles Aduaneros*/
					DataView dvPerfilesAduaneros = clsCatalogos.ConsultarPerfilesAduaneros(ApplicationSettings.ConnectionString,Int32.Parse(ViewState["IdPaisEntidad"].ToString()), true, Session["culture"].ToString()).Tables[0].DefaultView;
					cboPerfilAduanero.DataValueField = "IdPerfil";
					cboPerfilAduanero.DataTextField = "Perfil";
					// The "(------)" item with value -1 is added after binding, so it comes last
					// in the sorted list and is the default "none" choice.
					dvPerfilesAduaneros.Sort = " Perfil asc ";				
					cboPerfilAduanero.DataSource = dvPerfilesAduaneros;
					cboPerfilAduanero.DataBind();
					cboPerfilAduanero.Items.Add(new System.Web.UI.WebControls.ListItem("(------)", "-1"));
					cboPerfilAduanero.SelectedValue = "-1";				

					/*Sectores*/
					DataView dvSectores = clsEntidad.ConsultarCatalogoXEntidad(ApplicationSettings.ConnectionString,Int32.Parse(Request.QueryString["IdEntidad"].ToString()), 16, Session["culture"].ToString()).Tables[0].DefaultView;
					cboSector.DataValueField = "IdCatalogo";
					cboSector.DataTextField = "NombreCompleto";
					dvSectores.Sort = " NombreCompleto asc ";
					cboSector.DataSource = dvSectores;
					cboSector.DataBind();
					cboSector.Items.Add(new System.Web.UI.WebControls.ListItem("(------)", "-1"));
					cboSector.SelectedValue = "-1";
					// The sector row starts hidden and is shown only when a profile whose text
					// starts with "PP" is chosen.
					trSector.Visible = false;

					// The sort expression, cached table and selected record key start empty, so
					// the first Apply is treated as a new record.
					ViewState.Add("Orden", string.Empty);
					ViewState.Add("tblPerfilesAduaneros", null);
					ViewState.Add("IdPerfilXEntidad", null);
					CargarGrid();
				}
			}
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = this.getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
		}

		#region Código generado por el Diseñador de Web Forms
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
			this.grdPerfilesAduaneros.SortCommand += new System.Web.UI.WebControls.DataGridSortCommandEventHandler(this.grdPerfilesAduaneros_SortCommand);
			this.grdPerfilesAduaneros.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.grdPerfilesAduaneros_ItemDataBound);
		}
		#endregion

		#region Métodos Generales
		/// <summary>
		/// Loads every profile of the entity, caches the table for sorting, and hides the grid's
		/// table when there are no rows.
		/// </summary>
		private void CargarGrid()
		{
            try
            {
                DataTable dtPerfilesAduaneros = clsEntidad.ConsultarPerfilesAduanerosXEntidad(ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdEntidad"].ToString()), Session["Culture"].ToString()).Tables[0];
                ViewState["tblPerfilesAduaneros"] = dtPerfilesAduaneros;
                grdPerfilesAduaneros.DataSource = dtPerfilesAduaneros;
                grdPerfilesAduaneros.DataBind();
                tblProfiles.Visible = dtPerfilesAduaneros.Rows.Count > 0;
                
                // Role checks run after every reload, and they may redirect away from the page.
                Restricciones();
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = this.getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Loads the entity's profiles using the profile, authorization and date filters that are
        /// typed in. An empty date field is sent as DateTime.MinValue.
        /// </summary>
        private void CargarGridFiltros()
		{
			try
			{
				// If nothing is chosen, -1 is sent as the profile filter.
				int intPerfilAduanero = Int32.Parse(cboPerfilAduanero.SelectedValue);
				string autorizacion = txtAutorizacion.Text;
				DateTime fechaAutorizacion = DateTime.MinValue;
				if(txtFechaAutorizacion.Text != string.Empty)
					fechaAutorizacion = DateTime.Parse(txtFechaAutorizacion.Text);

				DataTable dtPerfilesAduaneros = clsEntidad.ConsultarPerfilesAduanerosXFiltros(ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdEntidad"].ToString()), Session["Culture"].ToString(), intPerfilAduanero, autorizacion, fechaAutorizacion).Tables[0];
				ViewState["tblPerfilesAduaneros"] = dtPerfilesAduaneros;
				grdPerfilesAduaneros.DataSource = dtPerfilesAduaneros;
				grdPerfilesAduaneros.DataBind();
				tblProfiles.Visible = dtPerfilesAduaneros.Rows.Count > 0;

				Restricciones();
			}
			catch(SupplyTrackValidationException ex)
			{
				cust.ErrorMessage = this.getSupplyTrackErrorMessage(ex.Message);
				cust.IsValid = false;
			}
		}
		
		protected void grdPerfilesAduaneros_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The selected row's key is stored so that btnAplicar_Click updates that record
			// instead of inserting one.
			ViewState["IdPerfilXEntidad"] = grdPerfilesAduaneros.DataKeys[grdPerfilesAduaneros.SelectedIndex].ToString();
			// Setting SelectedValue to a value missing from the list throws, so a value the list
			// lacks falls back to -1. Cell 1 holds the profile id and cell 5 holds the sector id.
			if(cboPerfilAduanero.Items.FindByValue(grdPerfilesAduaneros.SelectedItem.Cells[1].Text ) == null)
				cboPerfilAduanero.SelectedValue = "-1";
			else
				cboPerfilAduanero.SelectedValue = grdPerfilesAduaneros.SelectedItem.Cells[1].Text;
			
			txtAutorizacion.Text = grdPerfilesAduaneros.SelectedItem.Cells[3].Text;
			txtFechaAutorizacion.Text = grdPerfilesAduaneros.SelectedItem.Cells[4].Text;

			if(cboSector.Items.FindByValue(grdPerfilesAduaneros.SelectedItem.Cells[5].Text ) == null)
				cboSector.SelectedValue = "-1";
			else
				cboSector.SelectedValue = grdPerfilesAduaneros.SelectedItem.Cells[5].Text;

			// Sector visibility follows the profile just copied in, using the same "PP" prefix
			// rule as cboPerfilAduanero_SelectedIndexChanged.
			trSector.Visible = (cboPerfilAduanero.SelectedItem.Text.StartsWith("PP"));
		}
		#endregion

		#region Eventos de DataGrid
		/// <summary>
		/// Clears the edit fields, then re-sorts the cached table from ViewState without running a
		/// new query, and stores the expression in ViewState["Orden"].
		/// </summary>
		private void grdPerfilesAduaneros_SortCommand(object source, DataGridSortCommandEventArgs e)
		{
			LimpiarControles();
			DataView dv = new DataView((DataTable)ViewState["tblPerfilesAduaneros"]);
			dv.Sort = e.SortExpression;
			ViewState["Orden"] = e.SortExpression;
			grdPerfilesAduaneros.DataSource = dv;
			grdPerfilesAduaneros.DataBind();
		}		
		#endregion

		#region Eventos de los Botones
		protected void btnSearch_Click(object sender, System.EventArgs e)
		{
			CargarGridFiltros();
		}

		protected void btnClearFields_Click(object sender, System.EventArgs e)
		{
			LimpiarControles();
		}
		
		protected void btnNuevo_Click(object sender, System.EventArgs e)
		{
			LimpiarControles();
		}

		/// <summary>
		/// Resets the edit fields, hides the sector row and clears the calendar. It does not clear
		/// the stored record key.
		/// </summary>
		private void LimpiarControles()
		{
			cboPerfilAduanero.SelectedValue = "-1";
			txtAutorizacion.Text = string.Empty;
			txtFechaAutorizacion.Text = string.Empty;
			cboSector.SelectedValue = "-1";
			trSector.Visible = false;
			// DateTime.MinValue is used as the calendar's "no selection" value.
			cldAuthorizationDate.SelectedDate = DateTime.MinValue;
		}

		protected void btnAplicar_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Stops when any validator has failed, including the custom validator set false by
				// an earlier catch.
				if(!(this.Page.IsValid))
					return;

				// int.MinValue is sent as the record id when no grid row has been selected.
				int intIdPerfilXEntidad = int.MinValue;
				if(ViewState["IdPerfilXEntidad"] != null)
					intIdPerfilXEntidad = Int32.Parse(ViewState["IdPerfilXEntidad"].ToString());

				// The typed date is parsed with the current culture and then sent as an
				// eight-digit year-month-day string, so the stored value does not depend on the
				// display culture.
				string fechaAutorizacion = Convert.ToDateTime(txtFechaAutorizacion.Text.Trim()).ToString("yyyyMMdd");

				// A sector chosen while the row was hidden is reset to -1, so a profile without
				// the "PP" prefix never saves a sector.
				if(!trSector.Visible)
					cboSector.SelectedValue = "-1";

				clsEntidad.AplicarPerfilesAduanerosXEntidad(ApplicationSettings.ConnectionString, intIdPerfilXEntidad, Int32.Parse(Request.QueryString["IdEntidad"].ToString()),
					Int32.Parse(cboPerfilAduanero.SelectedValue), txtAutorizacion.Text.Trim(), fechaAutorizacion, int.Parse(cboSector.SelectedValue));
				
				// Reloads the full, unfiltered list so the saved change is shown.
				CargarGrid();
			}
			catch(SupplyTrackValidationException ex)
			{
				cust.ErrorMessage = this.getSupplyTrackErrorMessage(ex.Message);
				// Falls back to the raw exception text when no localized message is found for it.
				if(cust.ErrorMessage == string.Empty)
					cust.ErrorMessage = ex.Message;
				cust.IsValid = false;
			}
		}

		protected void btnEliminar_Click(object sender, System.EventArgs e)
		{
			// Collects the keys of checked rows into a comma-separated list. For example, checked
			// rows with keys 12 and 15 give "12,15," and the trailing comma is then trimmed to
			// "12,15".
			string perfilesAduanerosXEntidadAEliminar = string.Empty;
			foreach(DataGridItem dgItem in grdPerfilesAduaneros.Items)
			{				
				CheckBox cb = (CheckBox)dgItem.Cells[4].FindControl("chkEliminar");
				if(cb != null && cb.Checked) 
					perfilesAduanerosXEntidadAEliminar += grdPerfilesAduaneros.DataKeys[dgItem.ItemIndex].ToString() + ",";
			}
			if(perfilesAduanerosXEntidadAEliminar.Length > 0)
				perfilesAduanerosXEntidadAEliminar = perfilesAduanerosXEntidadAEliminar.Substring(0, perfilesAduanerosXEntidadAEliminar.Length - 1);

			// Nothing is sent to the database when no row is checked.
			if(perfilesAduanerosXEntidadAEliminar.Length > 0)
			{
				//Se aplican los cambios en la base de datos
				clsEntidad.EliminarPerfilesAduanerosXEntidad(ApplicationSettings.ConnectionString, perfilesAduanerosXEntidadAEliminar);
				CargarGrid();
			}
		}
		#endregion

		/// <summary>
		/// Replaces the text of the select link in column 0 with the localized "Seleccionar" for
		/// data and selected rows.
		/// </summary>
		private void grdPerfilesAduaneros_ItemDataBound(object sender, DataGridItemEventArgs e)
		{
			if(e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.SelectedItem)
			{
				if(this.LocRM != null)
				{
					// Assumes the first control in cell 0 is the LinkButton the grid generates for
					// the select column.
					LinkButton link = (LinkButton)e.Item.Cells[0].Controls[0];
					link.Text = this.LocRM.GetString("Seleccionar");
				}
			}
		}

		protected void cboPerfilAduanero_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			trSector.Visible = (cboPerfilAduanero.SelectedItem.Text.StartsWith("PP"));
		}

		/// <summary>
		/// Reads the entity's type again and, for types C, P, L and M, checks two role codes:
		/// without the first, the edit buttons are disabled, and without the second, the user is
		/// redirected to noacceso.aspx. Any other type gets no checks.
		/// </summary>
		private void Restricciones()
		{
			string tipo = clsEntidad.Consultar(ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdEntidad"].ToString())).Tables[0].Rows[0]["Tipo"].ToString().Trim();

			switch(tipo)
			{
				case "C":
					/*Clientes*/
					if(!new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)(Session["objLoginInfo"])).IsInRole("938"))
					{
						btnAplicar.Enabled = false;
						btnNuevo.Enabled = false;
						btnEliminar.Enabled = false;
					}

					if(!new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)(Session["objLoginInfo"])).IsInRole("939"))
						Response.Redirect("noacceso.aspx?OcultarMenu=1");
					break;

				case "P":
					/*Proveedores*/
					if(!new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)(Session["objLoginInfo"])).IsInRole("943"))
					{
						btnAplicar.Enabled = false;
						btnNuevo.Enabled = false;
						btnEliminar.Enabled = false;
					}

					if(!new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)(Session["objLoginInfo"])).IsInRole("944"))
						Response.Redirect("noacceso.aspx?OcultarMenu=1");
					break;

				case "L":
					if(!new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)(Session["objLoginInfo"])).IsInRole("941"))
					{
						btnAplicar.Enabled = false;
						btnNuevo.Enabled = false;
						btnEliminar.Enabled = false;
					}

					if(!new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)(Session["objLoginInfo"])).IsInRole("942"))
						Response.Redirect("noacceso.aspx?OcultarMenu=1");
					break;
				
				case "M":
					if(!new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)(Session["objLoginInfo"])).IsInRole("945"))
					{
						btnAplicar.Enabled = false;
						btnNuevo.Enabled = false;
						btnEliminar.Enabled = false;
					}

					if(!new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)(Session["objLoginInfo"])).IsInRole("946"))
						Response.Redirect("noacceso.aspx?OcultarMenu=1");
					break;
			}
		}
	}
}
