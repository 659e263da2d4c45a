/*
 * Implements a search page for instructions, grouped by instruction letter: the user filters by
 * entity type, entity, location, number, date range, type and status, and the results are shown in
 * two DataGrids, one for received and one for generated instructions. The three filter dropdowns
 * cascade: entity type loads entities, entity loads locations, and a location fills an HTML
 * details panel. Results come back as one DataSet of four tables. A header row is inserted before
 * each group of rows that share a letter, and each instruction is linked to its progress rows
 * through a DataRelation that the grid templates reach via GetChildView. Page_Load must run first
 * on every request, because it sets the thread culture and creates LocRM, which every other method
 * uses for text. Each method routes SupplyTrackValidationException to the custom validator cust,
 * and lets any other exception propagate.
 */
using System;
using System.Data;
using System.Resources;
using System.Reflection;
using System.Threading;
using System.Globalization;
using System.Web;
using SupplyTrack.Tools;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using MELTEMEX.SupplyTrack.Clases;

namespace SupplyTrack.Formas
{
	/// <summary>
	/// Code-behind for the search form; it relies on Session holding "culture", "IdCompania" and
	/// "objLoginInfo".
	/// </summary>
	public class ConsultarCI : SupplyTrackPage
	{
		protected System.Web.UI.HtmlControls.HtmlInputButton btnNuevo;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnConsultar;
		/// <summary>
		/// Created anew in each Page_Load and not kept across postbacks, so it is null until
		/// Page_Load has run.
		/// </summary>
		protected System.Resources.ResourceManager LocRM;
		protected System.Web.UI.ScriptManager ScriptManager1;
		protected System.Web.UI.HtmlControls.HtmlTableCell tdCeldaIzq;
		protected System.Web.UI.WebControls.Label lblTitulo;
		protected System.Web.UI.HtmlControls.HtmlInputButton ButtonNuevo;
		protected System.Web.UI.HtmlControls.HtmlInputButton ButtonConsultar;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnNuevaCI;
		protected System.Web.UI.WebControls.Button btnNuevaBusqueda;
		protected System.Web.UI.WebControls.DropDownList cboTipoEntidad;
		protected System.Web.UI.HtmlControls.HtmlGenericControl lblDatosUbicacion;
		protected System.Web.UI.WebControls.DropDownList cboEntidad;
		protected System.Web.UI.WebControls.DropDownList cboUbicacion;
		protected System.Web.UI.WebControls.TextBox txtNumero;
		protected System.Web.UI.WebControls.RegularExpressionValidator regNumero;
		protected System.Web.UI.WebControls.CheckBoxList chklEstatus;
		protected System.Web.UI.WebControls.DropDownList cboTipo;
		protected System.Web.UI.WebControls.TextBox txtFechaInicial;
		protected DrameTec.Calendar2.Calendar CalendarFecIni;
		protected System.Web.UI.WebControls.CompareValidator compFechaInicial;
		protected AjaxControlToolkit.MaskedEditExtender MaskedEditExtender1;
		protected AjaxControlToolkit.MaskedEditValidator MaskedEditValidator1;
		protected System.Web.UI.WebControls.TextBox txtFechaFinal;
		protected DrameTec.Calendar2.Calendar CalendarFecFin;
		protected AjaxControlToolkit.MaskedEditExtender MaskedEditExtender2;
		protected AjaxControlToolkit.MaskedEditValidator MaskedEditValidator2;
		protected System.Web.UI.WebControls.CompareValidator compFechaFinal;
		protected System.Web.UI.WebControls.Button btnBuscar;
		protected System.Web.UI.WebControls.Label lblResultado;
		protected System.Web.UI.WebControls.DataGrid grdInstruccionesRecibidas;
		protected System.Web.UI.WebControls.DataGrid grdInstruccionesGeneradas;
		protected System.Web.UI.WebControls.ValidationSummary val;
		/// <summary>
		/// Shared error sink: every catch block copies the exception message here and marks it
		/// invalid, so the ValidationSummary shows it.
		/// </summary>
		protected System.Web.UI.WebControls.CustomValidator cust;
		/// <summary>
		/// Hidden value sent back to the browser: "1" when the query string asks for Opcion=Nuevo,
		/// otherwise "2"; searching and resetting also set it to "2".
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtAreaVisible;
		protected System.Web.UI.HtmlControls.HtmlTableCell tdCeldaDer;

		#region Private Methods
		/// <summary>
		/// Binds a DataView to a dropdown and then appends the "(------)" placeholder with value
		/// "-1" as the last item, so every list offers "no filter" as -1.
		/// </summary>
		private void CargarCombo(System.Web.UI.WebControls.DropDownList cbo, DataView dv, string strSort, string strValue,
			string strText, string strSelectedValue)
		{
			try
			{
				// Sorting the view before binding sets the order in which items appear.
				dv.Sort=strSort;

				cbo.DataValueField=strValue;
				cbo.DataTextField=strText;
				cbo.DataSource=dv;
				cbo.DataBind();

				cbo.Items.Add(new System.Web.UI.WebControls.ListItem("(------)", "-1"));

				// Falls back to the placeholder when the requested value is not among the bound
				// items; for example, with "-1" the placeholder is always found.
				if(cbo.Items.FindByValue(strSelectedValue)==null)
					cbo.SelectedValue="-1";
				else
					cbo.SelectedValue=strSelectedValue;
			}
			catch(SupplyTrackValidationException ex)
			{
				cust.ErrorMessage=ex.Message;
				cust.IsValid=false;
			}
		}

		/// <summary>
		/// Fills cboEntidad with the company's child entities of the given type; "-1" instead
		/// resets both the entity and the location lists.
		/// </summary>
		private void CargarComboEntidad(string tipoEntidad)
		{
			try
			{
				// The reset branch leaves each list holding only the placeholder, so later
				// Int32.Parse calls on SelectedValue still see "-1".
				if(tipoEntidad=="-1")
				{
					cboEntidad.Items.Clear();
					cboEntidad.Items.Add(new System.Web.UI.WebControls.ListItem("(------)", "-1"));
					cboEntidad.SelectedValue="-1";

					cboUbicacion.Items.Clear();
					cboUbicacion.Items.Add(new System.Web.UI.WebControls.ListItem("(------)", "-1"));
					cboUbicacion.SelectedValue="-1";

					lblDatosUbicacion.InnerHtml=string.Empty;
					lblDatosUbicacion.Visible=false;
				}
				else
				{
					// The company comes from Session["IdCompania"]; a missing session value makes
					// Int32.Parse or ToString throw, and that exception is not caught here.
					DataView dv=clsEntidad.ConsultarEntidadesHijas(ApplicationSettings.ConnectionString, Int32.Parse(Session["IdCompania"].ToString()),
						tipoEntidad, true).Tables[0].DefaultView;

					// Only cboEntidad is rebound here, with the placeholder selected.
					CargarCombo(cboEntidad, dv, "RazonSocial", "IdEntidad", "RazonSocial", "-1");
				}
			}
			catch(SupplyTrackValidationException ex)
			{
				cust.ErrorMessage=ex.Message;
				cust.IsValid=false;
			}
		}

		/// <summary>
		/// The argument only chooses between reset and load; the load query itself reads the entity
		/// from cboEntidad.SelectedValue.
		/// </summary>
		private void CargarComboUbicacion(Int32 idEntidad)
		{
			try
			{
				if(idEntidad==-1)
				{
					cboUbicacion.Items.Clear();
					cboUbicacion.Items.Add(new System.Web.UI.WebControls.ListItem("(------)", "-1"));

					lblDatosUbicacion.InnerHtml=string.Empty;
					lblDatosUbicacion.Visible=false;
				}
				else
				{
					// Locations are fetched for the current culture, and the display column
					// combines description and city.
					DataView dv=clsUbicacion.Consultar(ApplicationSettings.ConnectionString,
						Int32.Parse(cboEntidad.SelectedValue), true,
						Session["culture"].ToString()).Tables[0].DefaultView;

					CargarCombo(cboUbicacion, dv, "DescripcionyCiudad", "IdUbicacion", "DescripcionyCiudad", "-1");
					
					// After a new location list is bound, no location is chosen, so the details
					// panel is hidden.
					DespeglarDatosUbicacion(-1);
				}
			}
			catch(SupplyTrackValidationException ex)
			{
				cust.ErrorMessage=ex.Message;
				cust.IsValid=false;
			}
		}

		/// <summary>
		/// Shows the chosen location's details as an HTML table in lblDatosUbicacion, or hides the
		/// panel for -1.
		/// </summary>
		private void DespeglarDatosUbicacion(Int32 idUbicacion)
		{
			try
			{
				string totalTexto;

				if(idUbicacion==-1)
				{
					lblDatosUbicacion.InnerHtml=string.Empty;
					lblDatosUbicacion.Visible=false;
				}
				else
				{
					// Only the first row is read; an empty result makes Rows[0] throw
					// IndexOutOfRangeException, which is not caught.
					DataTable dtUbicacion=clsUbicacion.ConsultarUbicacionXId(ApplicationSettings.ConnectionString,
						idUbicacion, Session["culture"].ToString()).Tables[0];

					// Labels come from the resource file and are inserted as is; every database
					// value is HTML-encoded before it goes into the markup.
					totalTexto="<table border='0' width='100%'>";
					totalTexto+="<tr><td width='30%'><font color='#1f4f73'>"+LocRM.GetString("Numero")+":</font></td><td width='70%'>"+HttpUtility.HtmlEncode(dtUbicacion.Rows[0]["NumeroUbicacion"].ToString())+"</td></tr>";
					totalTexto+="<tr><td><font color='#1f4f73'>"+LocRM.GetString("Tipo")+":</font></td><td width='70%'>"+HttpUtility.HtmlEncode(dtUbicacion.Rows[0]["NombreTipoUbicacion"].ToString())+"</td></tr>";
					totalTexto+="<tr><td><font color='#1f4f73'>"+LocRM.GetString("Domicilio")+":</font></td><td>"+HttpUtility.HtmlEncode(dtUbicacion.Rows[0]["Domicilio"].ToString())+"</td></tr>";
					totalTexto+="<tr><td><font color='#1f4f73'>"+LocRM.GetString("Ciudad")+":</font></td><td>"+HttpUtility.HtmlEncode(dtUbicacion.Rows[0]["Ciudad"].ToString())+"</td></tr>";
					totalTexto+="<tr><td><font color='#1f4f73'>"+LocRM.GetString("Estado")+":</font></td><td>"+HttpUtility.HtmlEncode(dtUbicacion.Rows[0]["Estado"].ToString())+"</td></tr>";
					totalTexto+="<tr><td><font color='#1f4f73'>"+LocRM.GetString("Pais")+":</font></td><td>"+HttpUtility.HtmlEncode(dtUbicacion.Rows[0]["NombrePais"].ToString())+"</td></tr>";
					totalTexto+="<tr><td><font color='#1f4f73'>"+LocRM.GetString("CP")+":</font></td><td>"+HttpUtility.HtmlEncode(dtUbicacion.Rows[0]["CP"].ToString())+"</td></tr>";
					totalTexto+="</table>";

					lblDatosUbicacion.InnerHtml=totalTexto;
					lblDatosUbicacion.Visible=true;
				}
			}
			catch(SupplyTrackValidationException ex)
			{
				cust.ErrorMessage=ex.Message;
				cust.IsValid=false;
			}
		}

		/// <summary>
		/// Runs the search with the current filter controls and binds both grids; the flag is
		/// passed through to the query unchanged.
		/// </summary>
		private void CargarGrid(bool recibirInstrucciones)
		{
			try
			{
				string connectionString=ApplicationSettings.ConnectionString;
				string fechaI=string.Empty;
				string fechaF=string.Empty;
				string estatus=string.Empty;
				
				// Dates are parsed with the thread culture set in Page_Load and sent as yyyyMMdd;
				// an empty box leaves the bound as an empty string.
				if(txtFechaInicial.Text!=string.Empty)
					fechaI=Convert.ToDateTime(txtFechaInicial.Text).ToString("yyyyMMdd");
				if(txtFechaFinal.Text!=string.Empty)
					fechaF=Convert.ToDateTime(txtFechaFinal.Text).ToString("yyyyMMdd");

				// Builds a comma list of the checked status codes; for example, N and P checked
				// gives "N,P," and then, after the trim below, "N,P".
				foreach(System.Web.UI.WebControls.ListItem li in chklEstatus.Items)
				{
					if(li.Selected==true)
						estatus=estatus+li.Value+",";
				}
				if(estatus.Length>0)
					estatus=estatus.Substring(0,estatus.Length-1);
				// With no status checked, all five codes are sent, so "no status" means "any
				// status".
				if(estatus.Length==0)
					estatus="N,R,P,T,C";

				DataSet dsConsulta=clsCartaInstrucciones.ConsultarInstrucciones(connectionString,
					Int32.Parse(Session["IdCompania"].ToString()),
					cboTipoEntidad.SelectedValue, Int32.Parse(cboEntidad.SelectedValue),
					Int32.Parse(cboUbicacion.SelectedValue), txtNumero.Text.Trim(), fechaI,
					fechaF, cboTipo.SelectedValue, estatus, User.Identity.Name,
					recibirInstrucciones, Session["culture"].ToString());

				// The query must return at least four tables in this order; the names given here
				// are the ones used by the relations and bindings below.
				dsConsulta.Tables[0].TableName="I_Recibidas";
				dsConsulta.Tables[1].TableName="AvancesRecibidas";
				dsConsulta.Tables[2].TableName="I_Generadas";
				dsConsulta.Tables[3].TableName="AvancesGeneradas";
				DataColumn dc1, dc2;

				// The total counts data rows only, because the header rows have not been inserted
				// yet.
				if(dsConsulta.Tables["I_Recibidas"].Rows.Count + dsConsulta.Tables["I_Generadas"].Rows.Count==0)
				{
					lblResultado.Text=LocRM.GetString("BusquedaNula");
					grdInstruccionesRecibidas.Visible=false;
					grdInstruccionesGeneradas.Visible=false;
				}
				else
				{
					lblResultado.Text=LocRM.GetString("RegistrosEncontrados")+": "+
						Convert.ToString(dsConsulta.Tables["I_Recibidas"].Rows.Count +
						dsConsulta.Tables["I_Generadas"].Rows.Count);

					// Header rows must be added before binding; only the generated grid gets a
					// link on the letter number.
					AgregaFilaEncabezado(dsConsulta.Tables["I_Recibidas"], false);
					AgregaFilaEncabezado(dsConsulta.Tables["I_Generadas"], true);

					dc1=dsConsulta.Tables["I_Recibidas"].Columns["IdInstruccion"];
					dc2=dsConsulta.Tables["AvancesRecibidas"].Columns["IdInstruccion"];
					// Passing false for createConstraints adds no key constraints, so the inserted
					// header rows, whose IdInstruccion is unset, do not break the relation.
					// GetChildView looks up child rows by these relation names.
					dsConsulta.Relations.Add(new DataRelation("AvancesRXInstruccion",dc1, dc2, false));
					
					dc1=dsConsulta.Tables["I_Generadas"].Columns["IdInstruccion"];
					dc2=dsConsulta.Tables["AvancesGeneradas"].Columns["IdInstruccion"];
					dsConsulta.Relations.Add(new DataRelation("AvancesGXInstruccion",dc1, dc2, false));

					// A grid with no rows is hidden, even when the other grid has results.
					grdInstruccionesRecibidas.Visible=dsConsulta.Tables["I_Recibidas"].Rows.Count>0;
					grdInstruccionesGeneradas.Visible=dsConsulta.Tables["I_Generadas"].Rows.Count>0;

					grdInstruccionesRecibidas.DataSource=dsConsulta.Tables["I_Recibidas"].DefaultView;
					grdInstruccionesGeneradas.DataSource=dsConsulta.Tables["I_Generadas"].DefaultView;

					grdInstruccionesRecibidas.DataBind();
					grdInstruccionesGeneradas.DataBind();
				}
			}
			catch(SupplyTrackValidationException ex)
			{
				cust.ErrorMessage=ex.Message;
				cust.IsValid=false;
			}
		}

		/// <summary>
		/// Inserts a display-only header row before each run of rows that share
		/// IdCartaInstrucciones, so rows must arrive grouped by letter.
		/// </summary>
		private void AgregaFilaEncabezado(DataTable dtInstrucciones, bool generadas)
		{
			try
			{
				int idCartaI_Actual=0;
				// Starting at 0 makes the first row, with any nonzero id, open a group.
				int idCartaI_Anterior=0;
				string strCabecera;

				DataRow drInstruccion;

				for(int i=0; i<dtInstrucciones.Rows.Count; i++)
				{
					// Rows inserted earlier are never read here, because the index jumps past each
					// one.
					idCartaI_Actual=Int32.Parse(dtInstrucciones.Rows[i]["IdCartaInstrucciones"].ToString());

					if(idCartaI_Actual!=idCartaI_Anterior)
					{
						idCartaI_Anterior=idCartaI_Actual;

						// The letter's number, date, location, type, sender and location name are
						// laid out as a two-row HTML table stored in the Instruccion column.
						strCabecera="<table width=100%><tr><font name=#1f4f73>";
						strCabecera=strCabecera+"<td width=10%>"+LocRM.GetString("Numero")+":</td><td><b>";
						
						if(generadas)
							strCabecera=strCabecera+"<a href=CartaInstrucciones.aspx?IdCI="+idCartaI_Actual.ToString()+
								">"+HttpUtility.HtmlEncode(dtInstrucciones.Rows[i]["Numero"].ToString())+"</a>";
						else
							strCabecera=strCabecera+HttpUtility.HtmlEncode(dtInstrucciones.Rows[i]["Numero"].ToString());

						strCabecera=strCabecera+"</b></td><td>"+LocRM.GetString("Fecha")+":</td><td>"+HttpUtility.HtmlEncode(dtInstrucciones.Rows[i]["FechaInstruccion"].ToString())+"</td>";
						strCabecera=strCabecera+"<td>"+LocRM.GetString("Ubicacion")+":</td><td>"+HttpUtility.HtmlEncode(dtInstrucciones.Rows[i]["EntidadUbicacion"].ToString())+"</td></tr><tr>";
						// The type goes through TipoInstruccion and so becomes a localized label,
						// not the raw code.
						strCabecera=strCabecera+"<td>"+LocRM.GetString("Tipo")+":</td><td>"+TipoInstruccion(dtInstrucciones.Rows[i]["Tipo"].ToString())+"</td>";
						strCabecera=strCabecera+"<td>"+LocRM.GetString("EnviadaPor")+":</td><td>"+HttpUtility.HtmlEncode(dtInstrucciones.Rows[i]["Elaboro"].ToString())+"</td>";
						strCabecera=strCabecera+"<td></td><td>"+HttpUtility.HtmlEncode(dtInstrucciones.Rows[i]["Ubicacion"].ToString())+"</td></tr></font></table>";

						drInstruccion=dtInstrucciones.NewRow();
						drInstruccion["Instruccion"]=strCabecera;
						// An empty Estatus marks the row as a header; the grid renders it as
						// "&nbsp;" in the third cell, which is how the ItemDataBound handlers tell
						// it apart.
						drInstruccion["Estatus"]=string.Empty;
						// Inserting at i pushes the current data row to i+1.
						dtInstrucciones.Rows.InsertAt(drInstruccion, i);

						// The extra step plus the loop's own i++ lands on the row after the one
						// just grouped. Example: letters 5,5,7 become H,5,5,H,7, with headers
						// inserted at indexes 0 and 3, and the loop ends at a count of 5.
						i+=1;
					}
				}
			}

			catch(SupplyTrackValidationException ex)
			{
				cust.ErrorMessage=ex.Message;
				cust.IsValid=false;
			}
		}

		/// <summary>
		/// Turns an instruction type code (I, E, M, C) into its localized label; any other code
		/// gives an empty string.
		/// </summary>
		private string TipoInstruccion(string tipo)
		{
			switch(tipo)
			{
				case "I":
					return LocRM.GetString("Importacion");

				case "E":
					return LocRM.GetString("Exportacion");

				case "M":
					return LocRM.GetString("CambioUbicacion");

				case "C":
					return LocRM.GetString("ManejoMercancias");
			}

			return "";
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Called with bound values to show a localized name for status codes N, R, P, T and C;
		/// null or an unknown code gives an empty string.
		/// </summary>
		public string DescripcionEstatus(object estatus)
		{
			if(estatus==null)
				return string.Empty;
			else
			{
				switch((string)estatus)
				{
					case "N":
						return LocRM.GetString("Nueva");

					case "R":
						return LocRM.GetString("Recibida");

					case "P":
						return LocRM.GetString("EnProceso");

					case "T":
						return LocRM.GetString("Terminada");

					case "C":
						return LocRM.GetString("Cerrada");
				}

				return string.Empty;
			}

		}
		/// <summary>
		/// Returns the rows linked to the bound row through the named relation, or null when there
		/// is no item. The cast throws if the item is not a DataRowView.
		/// </summary>
		protected DataView GetChildView(object dataItem, string relation) 
		{
			// Get the DataRowView of the data bound item
			DataRowView drv = (DataRowView)dataItem;
			if (drv != null)
				return drv.CreateChildView(relation);
			else return null;
		}
		/// <summary>
		/// Checks roles on the first load only: without "785" the user is redirected away, and
		/// without "805" or "806" the matching buttons are hidden or disabled.
		/// </summary>
		private void Restricciones()
		{
			if (!(new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("785")))
			{	
				// Response.Redirect with a single argument ends the current response, so the code
				// after it does not run for this request.
				Response.Redirect("noacceso.aspx");
			}	
			
			// A new SecurityBLL is built for each check from the LoginInfo held in the session.
			if (!(new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("805")))
			{	
				ButtonNuevo.Visible = false;
				btnNuevaCI.Visible = false;
			}

			if (!(new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("806")))
			{
				ButtonConsultar.Visible = false;
				btnBuscar.Enabled = false;
			}

		}

		/// <summary>
		/// Maps a progress entry's reference type code to a localized name; an unknown code gives
		/// an empty string.
		/// </summary>
		public string DescripcionTipoReferencia(object tipoReferencia)
		{
			switch(tipoReferencia.ToString())
			{
				case "O":
					return LocRM.GetString("Orden");

				case "F":
					return LocRM.GetString("Factura");

				case "DT":
					return LocRM.GetString("DocumentoTransporte");

				case "PP":
					return LocRM.GetString("Prepedimento");

				case "CO":
					return LocRM.GetString("CertificadoOrigen");

				case "RU":
					return LocRM.GetString("RecepcionUbicacion");

				default:
					return string.Empty;
			}
		}
		#endregion

		#region Event Handlers Methods
		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				// Set on every request, before any parsing or resource lookup. The specific
				// culture controls date parsing in CargarGrid, and the UI culture chooses the
				// resource strings.
				Thread.CurrentThread.CurrentCulture=CultureInfo.CreateSpecificCulture((string)Session["culture"]);
				Thread.CurrentThread.CurrentUICulture=new CultureInfo((string)Session["culture"]);

				// The resource base name comes from the AppStrings setting, and the resources are
				// read from this assembly.
				LocRM=new ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], 
					Assembly.GetExecutingAssembly());

				// Controls keep their items and selections in view state across postbacks, so
				// lists are filled only on the first load.
				if(!IsPostBack)
				{
					Restricciones();

					lblTitulo.Text=LocRM.GetString("CartaInstrucciones");
					btnBuscar.Text=LocRM.GetString("Buscar");

					regNumero.ToolTip=LocRM.GetString("regNumero");

					//Grid
					grdInstruccionesRecibidas.Columns[0].HeaderText=LocRM.GetString("InstruccionesRecibidas");
					grdInstruccionesGeneradas.Columns[0].HeaderText=LocRM.GetString("InstruccionesGeneradas");

					// Seeds the stripe color that the ItemDataBound handlers read and toggle;
					// those handlers call ToString on it, so it must exist before any grid binds.
					this.ViewState.Add("colorFila","White");

					// Catalog 26 fills the entity-type list, keyed by its StringVar1 column.
					DataView dv=clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString,
						Int32.MinValue, 26,
						true, Session["culture"].ToString()).Tables[0].DefaultView;

					CargarCombo(cboTipoEntidad, dv, "Nombre", "StringVar1", "Nombre", "-1");
					// Starts the cascade empty: no entity type, so entity and location show only
					// the placeholder and the details panel is hidden.
					CargarComboEntidad("-1");
					CargarComboUbicacion(-1);

					// The placeholder is added last and then selected, so the type filter starts
					// unset.
					cboTipo.Items.Add(new System.Web.UI.WebControls.ListItem(LocRM.GetString("Importacion"), "I"));
					cboTipo.Items.Add(new System.Web.UI.WebControls.ListItem(LocRM.GetString("Exportacion"), "E"));
					cboTipo.Items.Add(new System.Web.UI.WebControls.ListItem(LocRM.GetString("CambioUbicacion"), "C"));
					cboTipo.Items.Add(new System.Web.UI.WebControls.ListItem(LocRM.GetString("ManejoMercancias"), "M"));
					cboTipo.Items.Add(new System.Web.UI.WebControls.ListItem("(------)", "-1"));
					cboTipo.SelectedValue="-1";

					// No status is checked at first; CargarGrid treats that as all five.
					chklEstatus.Items.Add(new System.Web.UI.WebControls.ListItem(LocRM.GetString("Nueva"),"N"));
					chklEstatus.Items.Add(new System.Web.UI.WebControls.ListItem(LocRM.GetString("Recibida"),"R"));
					chklEstatus.Items.Add(new System.Web.UI.WebControls.ListItem(LocRM.GetString("EnProceso"),"P"));
					chklEstatus.Items.Add(new System.Web.UI.WebControls.ListItem(LocRM.GetString("Terminada"),"T"));
					chklEstatus.Items.Add(new System.Web.UI.WebControls.ListItem(LocRM.GetString("Cerrada"),"C"));

					// Any Opcion value other than "Nuevo" gives "2"; without the parameter the
					// hidden field is left as it is.
					if(Request.QueryString["Opcion"]!=null)
					{
						if(Request.QueryString["Opcion"].ToString()=="Nuevo")
							txtAreaVisible.Value="1";
						else
							txtAreaVisible.Value="2";
					}
				}
			}
			catch(SupplyTrackValidationException ex)
			{
				cust.ErrorMessage=ex.Message;
				cust.IsValid=false;
			}
		}
		/// <summary>
		/// Parsing the placeholder gives -1, which takes the reset branch of CargarComboUbicacion.
		/// </summary>
		protected void cboEntidad_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				CargarComboUbicacion(Int32.Parse(cboEntidad.SelectedValue));
			}
			catch(SupplyTrackValidationException ex)
			{
				cust.ErrorMessage=ex.Message;
				cust.IsValid=false;
			}
		}

		/// <summary>
		/// Passes the raw code; "-1" resets the entity and location lists.
		/// </summary>
		protected void cboTipoEntidad_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				CargarComboEntidad(cboTipoEntidad.SelectedValue);
			}
			catch(SupplyTrackValidationException ex)
			{
				cust.ErrorMessage=ex.Message;
				cust.IsValid=false;
			}
		}

		/// <summary>
		/// Shows the chosen location's details, or hides them for the placeholder.
		/// </summary>
		protected void cboUbicacion_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				DespeglarDatosUbicacion(Int32.Parse(cboUbicacion.SelectedValue));
			}
			catch(SupplyTrackValidationException ex)
			{
				cust.ErrorMessage=ex.Message;
				cust.IsValid=false;
			}
		}

		/// <summary>
		/// Puts every filter back to its initial state and hides the results.
		/// </summary>
		protected void btnNuevaBusqueda_Click(object sender, System.EventArgs e)
		{
			try
			{
				txtNumero.Text=string.Empty;
				txtFechaInicial.Text=string.Empty;
				txtFechaFinal.Text=string.Empty;
				cboTipo.SelectedValue="-1";
				// FindByValue returns null when a code is missing from the list, and setting
				// Selected on it would then throw.
				chklEstatus.Items.FindByValue("N").Selected=true;
				chklEstatus.Items.FindByValue("R").Selected=true;
				chklEstatus.Items.FindByValue("P").Selected=true;
				lblResultado.Text=string.Empty;
				grdInstruccionesRecibidas.Visible=false;
				grdInstruccionesGeneradas.Visible=false;
				txtAreaVisible.Value="2";

				// Resetting the type first and then calling CargarComboEntidad("-1") rebuilds both
				// lower lists, so the next two assignments find "-1".
				cboTipoEntidad.SelectedValue="-1";
				CargarComboEntidad("-1");
				cboEntidad.SelectedValue="-1";
				cboUbicacion.SelectedValue="-1";

				// Leaves no status checked, including N, R and P above, so the next search covers
				// every status unless the user checks some.
				chklEstatus.SelectedIndex=-1;
			}
			catch(SupplyTrackValidationException ex)
			{
				cust.ErrorMessage=ex.Message;
				cust.IsValid=false;
			}
		}

		/// <summary>
		/// Searches only when at least one filter differs from its default; otherwise it shows the
		/// CriteriosRequeridos message through cust.
		/// </summary>
		protected void btnBuscar_Click(object sender, System.EventArgs e)
		{
			try
			{
				txtAreaVisible.Value="2";

				// Each dropdown's default is the "-1" placeholder, each text box's default is
				// empty, and the checklist's default is no selection.
				if(cboTipoEntidad.SelectedValue=="-1" &&
					cboEntidad.SelectedValue=="-1" &&
					cboUbicacion.SelectedValue=="-1" &&
					txtNumero.Text==string.Empty &&
					txtFechaInicial.Text==string.Empty &&
					txtFechaFinal.Text==string.Empty &&
					cboTipo.SelectedValue=="-1" &&
					chklEstatus.SelectedIndex==-1)
				{
					cust.ErrorMessage=LocRM.GetString("CriteriosRequeridos");
					cust.IsValid=false;
				}
					
				else
				{
					// Clears any row selection left over from the previous binding.
					grdInstruccionesRecibidas.SelectedIndex=-1;
					grdInstruccionesGeneradas.SelectedIndex=-1;

					CargarGrid(false);
				}
			}
			catch(SupplyTrackValidationException ex)
			{
				cust.ErrorMessage=ex.Message;
				cust.IsValid=false;
			}
		}

		/// <summary>
		/// Formats each row of the received grid: header rows span all three columns and detail
		/// rows get action links and alternating backgrounds.
		/// </summary>
		private void grdInstruccionesRecibidas_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			try
			{
				switch(e.Item.ItemType)
				{
					case System.Web.UI.WebControls.ListItemType.Item:
					case System.Web.UI.WebControls.ListItemType.AlternatingItem:

						//Es el encabezado
						if(e.Item.Cells[2].Text=="&nbsp;")
						{
							e.Item.Cells[0].Visible=false;
							// Copies the header HTML from the template label into the second cell,
							// which then spans all three columns.
							e.Item.Cells[1].Text=((System.Web.UI.WebControls.Label)e.Item.Cells[0].FindControl("lblInstruccionR")).Text;
							e.Item.Cells[1].BackColor=System.Drawing.Color.FromName("#dee3e7");
							e.Item.Cells[1].ForeColor=System.Drawing.Color.FromName("#1f4f73");
							e.Item.Cells[1].ColumnSpan=3;
							e.Item.Cells[2].Visible=false;
							// Each letter group restarts its striping at White.
							this.ViewState["colorFila"]="White";
						}
						else
						{
							System.Web.UI.WebControls.HyperLink lnkAgregarR=(System.Web.UI.WebControls.HyperLink)e.Item.Cells[0].FindControl("lnkAgregar");

							// Finished (T) or closed (C) instructions get no link for adding
							// progress.
							if(e.Item.Cells[2].Text=="T" || e.Item.Cells[2].Text=="C")
							{
								lnkAgregarR.Visible=false;
							}
							else
							{
								// Opens RegistrarAvancesCI in a popup, passing the grid's data key
								// for this row.
								lnkAgregarR.NavigateUrl="javascript: var w=window.open('RegistrarAvancesCI.aspx?IdInstruccion="+
									grdInstruccionesRecibidas.DataKeys[e.Item.ItemIndex].ToString()+"','RegistrarAvancesCI',"+
									"'width=800,height=400,top=200,left=150,location=no,menubar=no,status=no,toolbar=no,"+
									"scrollbars=yes,resizable=yes');";
							}

							//Liga de la referencia de avances
							System.Web.UI.WebControls.HyperLink lnkReferenciaR;

							// Walks the nested progress items. Each link arrives with the
							// referenced document's id in NavigateUrl, and that id is wrapped into
							// a popup URL chosen by the hidden reference type.
							foreach(System.Web.UI.WebControls.RepeaterItem ri in
								((System.Web.UI.WebControls.Repeater)e.Item.Cells[0].FindControl("repAvancesR")).Items)
							{
								if(ri.FindControl("lnkReferenciaR")!=null)
								{
									lnkReferenciaR=(System.Web.UI.WebControls.HyperLink)ri.FindControl("lnkReferenciaR");

									switch(((System.Web.UI.HtmlControls.HtmlInputHidden)ri.FindControl("txtTipoReferenciaR")).Value)
									{
										case "O":
											// For orders and invoices, the link text ends in a
											// one-character flag: "1" selects variant C of the
											// target page, and anything else selects V.
											if(lnkReferenciaR.Text.EndsWith("1"))
												lnkReferenciaR.NavigateUrl="javascript: var w=window.open('OrdenesCompra.aspx?TipoOrden=C&IdOrden="+
													lnkReferenciaR.NavigateUrl+"','Orden',"+
													"'width=800,height=600,top=200,left=150,location=no,menubar=no,status=no,toolbar=no,"+
													"scrollbars=yes,resizable=yes');";
											else
												lnkReferenciaR.NavigateUrl="javascript: var w=window.open('OrdenesCompra.aspx?TipoOrden=V&IdOrden="+
													lnkReferenciaR.NavigateUrl+"&Menu=0','Orden',"+
													"'width=800,height=600,top=200,left=150,location=no,menubar=no,status=no,toolbar=no,"+
													"scrollbars=yes,resizable=yes');";

											// Removes that flag character so it is not displayed.
											lnkReferenciaR.Text=lnkReferenciaR.Text.Substring(0, lnkReferenciaR.Text.Length-1);
											break;

										case "F":
											if(lnkReferenciaR.Text.EndsWith("1"))
												lnkReferenciaR.NavigateUrl="javascript: var w=window.open('Facturas.aspx?TipoFactura=C&IdFactura="+
													lnkReferenciaR.NavigateUrl+"&Menu=0','Factura',"+
													"'width=800,height=600,top=200,left=150,location=no,menubar=no,status=no,toolbar=no,"+
													"scrollbars=yes,resizable=yes');";
											else
												lnkReferenciaR.NavigateUrl="javascript: var w=window.open('Facturas.aspx?TipoFactura=V&IdFactura="+
													lnkReferenciaR.NavigateUrl+"','Factura',"+
													"'width=800,height=600,top=200,left=150,location=no,menubar=no,status=no,toolbar=no,"+
													"scrollbars=yes,resizable=yes');";

											lnkReferenciaR.Text=lnkReferenciaR.Text.Substring(0, lnkReferenciaR.Text.Length-1);
											break;

										case "DT":
											// The transport type is whatever follows the last
											// comma in the text, for example "ABC123,2" gives type
											// "2" and shows "ABC123". The text must contain a
											// comma, because LastIndexOf returns -1 and
											// Substring(0, -1) throws.
											string tipoTrans=lnkReferenciaR.Text.Substring(lnkReferenciaR.Text.LastIndexOf(",")+1);

											lnkReferenciaR.NavigateUrl="javascript: var w=window.open('DocumentoTransporte.aspx?IdTipoTransporte="+
												tipoTrans+"&IdDocumentoTransporte="+lnkReferenciaR.NavigateUrl+"&Menu=0','DocumentoTransporte',"+
												"'width=800,height=600,top=200,left=150,location=no,menubar=no,status=no,toolbar=no,"+
												"scrollbars=yes,resizable=yes');";
											lnkReferenciaR.Text=lnkReferenciaR.Text.Substring(0, lnkReferenciaR.Text.LastIndexOf(","));
											break;

										// Prepedimento, certificate and reception references use
										// the id only and leave the link text unchanged.
										case "PP":
											lnkReferenciaR.NavigateUrl="javascript: var w=window.open('Prepedimento0.aspx?IdPrepedimento="+
												lnkReferenciaR.NavigateUrl+"&Menu=0','Prepedimento',"+
												"'width=800,height=600,top=200,left=150,location=no,menubar=no,status=no,toolbar=no,"+
												"scrollbars=yes,resizable=yes');";
											break;
										
										case "CO":
											lnkReferenciaR.NavigateUrl="javascript: var w=window.open('CertificadOrigen.aspx?IdCertificadoOrigen="+
												lnkReferenciaR.NavigateUrl+"&Menu=0','CertificadoOrigen',"+
												"'width=800,height=600,top=200,left=150,location=no,menubar=no,status=no,toolbar=no,"+
												"scrollbars=yes,resizable=yes');";
											break;

										case "RU":
											lnkReferenciaR.NavigateUrl="javascript: var w=window.open('RecepcionUbicacion.aspx?IdRecepcion="+
												lnkReferenciaR.NavigateUrl+"&Menu=0','RecepcionUbicacion',"+
												"'width=800,height=600,top=200,left=150,location=no,menubar=no,status=no,toolbar=no,"+
												"scrollbars=yes,resizable=yes');";
											break;
									}
								}
							}

							//Postura igual a la de encabezado
							e.Item.Cells[0].ColumnSpan=3;
							e.Item.Cells[1].Visible=false;
							e.Item.Cells[2].Visible=false;

							// Alternates between White and #f6f6f6 through ViewState, so after a
							// header the rows show as White, #f6f6f6, White, and so on.
							string newColorFila=this.ViewState["colorFila"].ToString();
							e.Item.Cells[0].BackColor=System.Drawing.Color.FromName(newColorFila);

							if(newColorFila=="White")
								newColorFila="#f6f6f6";
							else
								newColorFila="White";

							this.ViewState["colorFila"]=newColorFila;
						}
						break;
				}
			}
			catch(SupplyTrackValidationException ex)
			{
				cust.ErrorMessage=ex.Message;
				cust.IsValid=false;
			}
		}

		/// <summary>
		/// Same row formatting as the received grid, but detail rows carry a close command instead
		/// of the add-progress link.
		/// </summary>
		private void grdInstruccionesGeneradas_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			try
			{
				switch(e.Item.ItemType)
				{
					case System.Web.UI.WebControls.ListItemType.Item:
					case System.Web.UI.WebControls.ListItemType.AlternatingItem:
				
						//Es el encabezado
						if(e.Item.Cells[2].Text=="&nbsp;")
						{
							e.Item.Cells[0].Visible=false;
							e.Item.Cells[1].Text=((System.Web.UI.WebControls.Label)e.Item.Cells[0].FindControl("lblInstruccionG")).Text;
							e.Item.Cells[1].BackColor=System.Drawing.Color.FromName("#dee3e7");
							e.Item.Cells[1].ForeColor=System.Drawing.Color.FromName("#1f4f73");
							e.Item.Cells[1].ColumnSpan=3;
							e.Item.Cells[2].Visible=false;
							this.ViewState["colorFila"]="White";
						}
						else
						{
							// Finished or closed instructions cannot be closed again, so the close
							// link is hidden for them.
							if(e.Item.Cells[2].Text=="T" || e.Item.Cells[2].Text=="C")
							{
								((System.Web.UI.WebControls.LinkButton)e.Item.Cells[0].FindControl("lnkCerrar")).Visible=false;
							}

							//Liga de la referencia de avances
							System.Web.UI.WebControls.HyperLink lnkReferenciaG;

							foreach(System.Web.UI.WebControls.RepeaterItem ri in
								((System.Web.UI.WebControls.Repeater)e.Item.Cells[0].FindControl("repAvancesG")).Items)
							{
								if(ri.FindControl("lnkReferenciaG")!=null)
								{
									lnkReferenciaG=(System.Web.UI.WebControls.HyperLink)ri.FindControl("lnkReferenciaG");

									switch(((System.Web.UI.HtmlControls.HtmlInputHidden)ri.FindControl("txtTipoReferenciaG")).Value)
									{
										case "O":
											if(lnkReferenciaG.Text.EndsWith("1"))
												lnkReferenciaG.NavigateUrl="javascript: var w=window.open('OrdenesCompra.aspx?TipoOrden=C&IdOrden="+
													lnkReferenciaG.NavigateUrl+"','Orden',"+
													"'width=800,height=600,top=200,left=150,location=no,menubar=no,status=no,toolbar=no,"+
													"scrollbars=yes,resizable=yes');";
											else
												lnkReferenciaG.NavigateUrl="javascript: var w=window.open('OrdenesCompra.aspx?TipoOrden=V&IdOrden="+
													lnkReferenciaG.NavigateUrl+"&Menu=0','Orden',"+
													"'width=800,height=600,top=200,left=150,location=no,menubar=no,status=no,toolbar=no,"+
													"scrollbars=yes,resizable=yes');";

											lnkReferenciaG.Text=lnkReferenciaG.Text.Substring(0, lnkReferenciaG.Text.Length-1);
											break;

										case "F":
											if(lnkReferenciaG.Text.EndsWith("1"))
												lnkReferenciaG.NavigateUrl="javascript: var w=window.open('Facturas.aspx?TipoFactura=C&IdFactura="+
													lnkReferenciaG.NavigateUrl+"&Menu=0','Factura',"+
													"'width=800,height=600,top=200,left=150,location=no,menubar=no,status=no,toolbar=no,"+
													"scrollbars=yes,resizable=yes');";
											else
												lnkReferenciaG.NavigateUrl="javascript: var w=window.open('Facturas.aspx?TipoFactura=V&IdFactura="+
													lnkReferenciaG.NavigateUrl+"','Factura',"+
													"'width=800,height=600,top=200,left=150,location=no,menubar=no,status=no,toolbar=no,"+
													"scrollbars=yes,resizable=yes');";

											lnkReferenciaG.Text=lnkReferenciaG.Text.Substring(0, lnkReferenciaG.Text.Length-1);
											break;

										case "DT":
											// Unlike the received grid, blank transport text is
											// skipped, so the comma parse below only runs on
											// non-blank text.
											if(lnkReferenciaG.Text.Trim().Length > 0)
											{
												string tipoTrans=lnkReferenciaG.Text.Substring(lnkReferenciaG.Text.LastIndexOf(",")+1);

												lnkReferenciaG.NavigateUrl="javascript: var w=window.open('DocumentoTransporte.aspx?IdTipoTransporte="+
													tipoTrans+"&IdDocumentoTransporte="+lnkReferenciaG.NavigateUrl+"&Menu=0','DocumentoTransporte',"+
													"'width=800,height=600,top=200,left=150,location=no,menubar=no,status=no,toolbar=no,"+
													"scrollbars=yes,resizable=yes');";
												lnkReferenciaG.Text=lnkReferenciaG.Text.Substring(0, lnkReferenciaG.Text.LastIndexOf(","));
											}
											break;

										case "PP":
											lnkReferenciaG.NavigateUrl="javascript: var w=window.open('Prepedimento0.aspx?IdPrepedimento="+
												lnkReferenciaG.NavigateUrl+"&Menu=0','Prepedimento',"+
												"'width=800,height=600,top=200,left=150,location=no,menubar=no,status=no,toolbar=no,"+
												"scrollbars=yes,resizable=yes');";
											break;
										
										case "CO":
											lnkReferenciaG.NavigateUrl="javascript: var w=window.open('CertificadOrigen.aspx?IdCertificadoOrigen="+
												lnkReferenciaG.NavigateUrl+"&Menu=0','CertificadoOrigen',"+
												"'width=800,height=600,top=200,left=150,location=no,menubar=no,status=no,toolbar=no,"+
												"scrollbars=yes,resizable=yes');";
											break;

										case "RU":
											lnkReferenciaG.NavigateUrl="javascript: var w=window.open('RecepcionUbicacion.aspx?IdRecepcion="+
												lnkReferenciaG.NavigateUrl+"&Menu=0','RecepcionUbicacion',"+
												"'width=800,height=600,top=200,left=150,location=no,menubar=no,status=no,toolbar=no,"+
												"scrollbars=yes,resizable=yes');";
											break;
									}
								}
							}


							//Postura igual a la de encabezado
							e.Item.Cells[0].ColumnSpan=3;
							e.Item.Cells[1].Visible=false;
							e.Item.Cells[2].Visible=false;

							string newColorFila=this.ViewState["colorFila"].ToString();
							e.Item.Cells[0].BackColor=System.Drawing.Color.FromName(newColorFila);

							if(newColorFila=="White")
								newColorFila="#f6f6f6";
							else
								newColorFila="White";

							this.ViewState["colorFila"]=newColorFila;
						}
						break;
				}
			}
			catch(SupplyTrackValidationException ex)
			{
				cust.ErrorMessage=ex.Message;
				cust.IsValid=false;
			}
		}
		/// <summary>
		/// Handles the close command: marks the instruction's status as "C" and then searches again
		/// with the current filters so the grid shows the change.
		/// </summary>
		private void grdInstruccionesGeneradas_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			try
			{
				if(e.CommandName=="Cerrar")
				{
					// DataGrid keeps DataKeys in view state, so the row's key is available on the
					// postback that raised the command.
					int id=Int32.Parse(grdInstruccionesGeneradas.DataKeys[e.Item.ItemIndex].ToString());
					clsCartaInstrucciones.ActualizaEstatusInstruccion(ApplicationSettings.ConnectionString, id, "C");
					
					CargarGrid(false);
				}
			}
			catch(SupplyTrackValidationException ex)
			{
				cust.ErrorMessage=ex.Message;
				cust.IsValid=false;
			}
		}
		#endregion

		#region Web Form Designer generated code
		/// <summary>
		/// InitializeComponent attaches the grids' ItemDataBound and ItemCommand handlers before
		/// the base initialization runs.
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
			this.grdInstruccionesRecibidas.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.grdInstruccionesRecibidas_ItemDataBound);
			this.grdInstruccionesGeneradas.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.grdInstruccionesGeneradas_ItemDataBound);
			this.grdInstruccionesGeneradas.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.grdInstruccionesGeneradas_ItemCommand);

		}
		#endregion
	}
}
