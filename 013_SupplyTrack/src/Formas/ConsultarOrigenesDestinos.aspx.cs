/*
 * A search page for origins and destinations. On the first request it checks the user's roles,
 * localizes the grid headers and reads optional port, transport-type and country filters from the
 * query string. It then queries the destinations and shows the grid only when the result has
 * between 1 and 99 rows. Selecting a row builds composite code strings from the row's cells and
 * emits a startup script that passes the values to the client function SetValue. The culture and
 * the resource manager are set up again on every request, before any handler uses localized text.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace SupplyTrack.Formas
{
	public class ConsultarOrigenesDestinos : SupplyTrackPage
	{
		protected System.Web.UI.HtmlControls.HtmlInputButton btnNuevo;
		protected System.Web.UI.WebControls.Label lblMensajes;
		protected System.Web.UI.HtmlControls.HtmlTable EncabezadoGrid;
		protected System.Web.UI.WebControls.DataGrid grdOrigenesDestinos;
		protected System.Web.UI.WebControls.CustomValidator cust;

		/// <summary>
		/// Built again in every Page_Load from the AppStrings setting and the executing assembly.
		/// The event handlers run after Page_Load, so they can rely on it.
		/// </summary>
		protected System.Resources.ResourceManager LocRM;
		
		protected void Page_Load(object sender, System.EventArgs e)
		{try{			
			//Obtener el idioma con el que se manda llamar y asignarlo en en culture del thread
			System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)Session["culture"]);
			// The culture is set before LocRM is created so that GetString returns strings for the
			// session's culture. CreateSpecificCulture gives a specific culture for formatting
			// even when the session holds a neutral name.
			System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)Session["culture"]);
			//Agregar el archivo de recursos al assembly
			LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
			
			// Setup, filtering and binding happen only on the first request. Postbacks such as row
			// selection only run the event handlers.
			if (!IsPostBack)
			{
				// A failed role check calls Response.Redirect, which ends the request, so the
				// query below is not reached.
				Restricciones();
				
				grdOrigenesDestinos.Columns[0].HeaderText = LocRM.GetString("LOCODE");
				grdOrigenesDestinos.Columns[1].HeaderText = LocRM.GetString("Pais");
				grdOrigenesDestinos.Columns[2].HeaderText = LocRM.GetString("Estado");
				grdOrigenesDestinos.Columns[3].HeaderText = LocRM.GetString("Ciudad");
				grdOrigenesDestinos.Columns[4].HeaderText = LocRM.GetString("Puerto");
				grdOrigenesDestinos.Columns[5].HeaderText = LocRM.GetString("IATA");


				string strPuerto = string.Empty;
				// int.MinValue is the "no filter" value sent to Consultar. A query-string value of
				// "-1" maps to the same value, so an unselected dropdown and an absent parameter
				// behave alike.
				int intTipoTransporte = int.MinValue;
				int intPais = int.MinValue;

				if(Request.QueryString["Puerto"]!=null) strPuerto = Request.QueryString["Puerto"];
				// int.Parse throws on non-numeric text. The catch below only handles
				// SupplyTrackValidationException, so other exceptions propagate.
				if(Request.QueryString["TipoTransporte"]!=null && Request.QueryString["TipoTransporte"]!="-1") intTipoTransporte = int.Parse(Request.QueryString["TipoTransporte"]);
				if(Request.QueryString["IdPais"]!=null && Request.QueryString["IdPais"]!="-1") intPais = int.Parse(Request.QueryString["IdPais"]);

				DataTable dtDestinos = MELTEMEX.SupplyTrack.Clases.clsDestinos.Consultar(SupplyTrack.Tools.ApplicationSettings.ConnectionString, intTipoTransporte, intPais, strPuerto, true, Session["culture"].ToString()).Tables[0];

				// There are three outcomes: no rows sets the validator message, 1 to 99 rows are
				// bound, and 100 or more hide the grid and show a message instead. For example,
				// 100 rows counts as too many.
				if(dtDestinos.Rows.Count == 0)
				{
					EncabezadoGrid.Visible = false;
					cust.ErrorMessage = LocRM.GetString("BusquedaNula");
					cust.IsValid = false;
				}
                else if(dtDestinos.Rows.Count < 100)
				{
					grdOrigenesDestinos.DataSource = dtDestinos;
					grdOrigenesDestinos.DataBind();
				}
				else
				{
					grdOrigenesDestinos.Visible = false;
					EncabezadoGrid.Visible = false;
					lblMensajes.Text = LocRM.GetString("DemasiadosRegistros");
				}					
			}		
       }catch(SupplyTrack.Exceptions.SupplyTrackValidationException ex){
				cust.ErrorMessage = ex.Message ;
                cust.IsValid = false;
            }
		}

		protected void grdOrigenesDestinos_SelectedIndexChanged(object sender, System.EventArgs e)
		{try{
			// DataKeys holds the key field of each bound row, indexed like the grid items.
			string strIdDestino = grdOrigenesDestinos.DataKeys[grdOrigenesDestinos.SelectedIndex].ToString();
			string strLocode = string.Empty;
			// An empty cell renders as "&nbsp;", so that text is compared and treated as an empty
			// value.
			if (grdOrigenesDestinos.SelectedItem.Cells[0].Text!="&nbsp;") strLocode=grdOrigenesDestinos.SelectedItem.Cells[0].Text;
			string strPais = grdOrigenesDestinos.SelectedItem.Cells[1].Text;
			string strEstado = grdOrigenesDestinos.SelectedItem.Cells[2].Text;
			string strCiudad = grdOrigenesDestinos.SelectedItem.Cells[3].Text;
			
			// The port column renders a LinkButton, so its text comes from the control rather than
			// from the cell.
			LinkButton btnPuerto = (LinkButton)grdOrigenesDestinos.SelectedItem.Cells[4].Controls[0];
			string strPuerto = btnPuerto.Text;
			string atts = string.Empty;
			if (grdOrigenesDestinos.SelectedItem.Cells[5].Text !="&nbsp;") atts = grdOrigenesDestinos.SelectedItem.Cells[5].Text;

			string strIATA = grdOrigenesDestinos.SelectedItem.Cells[6].Text;
			string strID = string.Empty;
			if (grdOrigenesDestinos.SelectedItem.Cells[7].Text !="&nbsp;") strID = grdOrigenesDestinos.SelectedItem.Cells[7].Text;

			// For example, locode "ABC", port "P" and ID "7" give "ABC..P..7".
			string strLOCODE = strLocode + ".." + strPuerto + ".." + strID;
			string strTransferencia = strLocode;
			if(Request.QueryString["TipoTransporte"]!=null)
			{
				DataTable dtNoFunciones = MELTEMEX.SupplyTrack.Clases.clsDestinos.ConsultarFuncionesLOCODE(SupplyTrack.Tools.ApplicationSettings.ConnectionString,int.Parse(Request.QueryString["TipoTransporte"].ToString())).Tables[0];
				// When the first row's Codigo is "4", the cell 5 value is inserted after the
				// locode. With the same example and that value "X", the result is "ABC..X..P..7"
				// and the transfer string is "ABC..X".
				if(dtNoFunciones.Rows.Count>0 && dtNoFunciones.Rows[0]["Codigo"].ToString()=="4")
				{
					strLOCODE=strLocode + ".." + atts + ".." +  strPuerto + ".." + strID;
					strTransferencia = strTransferencia + ".." + atts;
				}
			}

			// The values are placed as single-quoted JavaScript arguments. The script runs when
			// the page renders, and the "my" key registers it only once per request.
			string strScript = "<script>javascript:SetValue('" + strIdDestino + "','" + strPais + "','" + strEstado + "','" + strCiudad + "','" + strPuerto + "','" + strLOCODE.Trim() + "','" + strTransferencia + "');</script>";
			ClientScript.RegisterStartupScript(this.GetType(), "my", strScript);
       }catch(SupplyTrack.Exceptions.SupplyTrackValidationException ex){
				cust.ErrorMessage = ex.Message ;
                cust.IsValid = false;
            }
		}

		/// <summary>
		/// The whole current query string is forwarded, so the target page receives the same
		/// filters.
		/// </summary>
		private void lnkNuevo_Click(object sender, System.EventArgs e)
		{try{
			string strSort = Request.QueryString.ToString();
			Response.Redirect("OrigenesyDestinos.aspx?" + strSort);
       }catch(SupplyTrack.Exceptions.SupplyTrackValidationException ex){
				cust.ErrorMessage = ex.Message ;
                cust.IsValid = false;
            }
		}

		/// <summary>
		/// Each check builds a SecurityBLL from the session's login info. Two failed roles redirect
		/// to the no-access page, and the third only disables the new button.
		/// </summary>
		private void Restricciones()
		{
            if (!new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("792")) Response.Redirect("noacceso.aspx?OcultarMenu=1");
            if (!new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("819")) btnNuevo.Disabled = true;
            if (!new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("820")) Response.Redirect("noacceso.aspx?OcultarMenu=1");
		}


		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// InitializeComponent runs before base.OnInit so that any handlers it attaches are in
			// place before the Init event.
			base.OnInit(e);
		}
		
		private void InitializeComponent()
		{    

		}
		#endregion
	}
}
