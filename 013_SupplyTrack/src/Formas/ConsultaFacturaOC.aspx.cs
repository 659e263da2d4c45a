/*
 * Lists purchase orders for the session's company in a grid and sends the chosen row back to the
 * browser. On the first load, the page queries clsOrdenesCompra.ConsultarOrdenCompraSinFacturar,
 * filtered by the optional IdProveedor and Compra query-string values. It binds the resulting
 * table to the grid, keeps it in view state and shows the row count. When a row is selected, a
 * startup script calls the client function SetValue with two of the row's cells. A
 * SupplyTrackValidationException shows its message in lblMensajes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Globalization;
using System.Threading;
using System.Resources;
using System.Reflection;
using SupplyTrack.Tools;
using SupplyTrack.Exceptions;
using MELTEMEX.SupplyTrack.Clases;

namespace SupplyTrack.Formas
{
    public class ConsultaFacturaOC : SupplyTrackPage
	{
		protected System.Web.UI.HtmlControls.HtmlForm ConsultaPorParte;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnClose;
		protected System.Web.UI.HtmlControls.HtmlTable tblGrid;
		protected System.Web.UI.WebControls.DataGrid grdOrdenCompra;
		protected System.Web.UI.WebControls.Label lblMensajes;
		protected System.Resources.ResourceManager LocRM;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				// The culture is read from Session["culture"] on every request, postbacks
				// included, so the header lookups below use that language.
				Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
				Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);
				this.LocRM = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
				// Columns 1 and 2 keep their markup headers; their cells supply the values sent to
				// SetValue.
				grdOrdenCompra.Columns[0].HeaderText = this.LocRM.GetString("Orden");
				grdOrdenCompra.Columns[3].HeaderText = this.LocRM.GetString("FechaOrden");
				grdOrdenCompra.Columns[4].HeaderText = this.LocRM.GetString("FechaEntrega");
				grdOrdenCompra.Columns[5].HeaderText = this.LocRM.GetString("Moneda");
				grdOrdenCompra.Columns[6].HeaderText = this.LocRM.GetString("FormaPago");
				grdOrdenCompra.Columns[7].HeaderText = this.LocRM.GetString("Ubicacion");
				grdOrdenCompra.Columns[8].HeaderText = this.LocRM.GetString("Incoterm");
				grdOrdenCompra.Columns[9].HeaderText = this.LocRM.GetString("Comprador");
				if (!IsPostBack)
				{
					this.ViewState.Add("Orden", string.Empty);
					this.ViewState.Add("tblOrdenes", null);

					DataTable tblOrdenes;
					string strCnn = ApplicationSettings.ConnectionString;
					int idCompania = Convert.ToInt32(this.Session["IdCompania"].ToString());
					string Culture = this.Session["culture"].ToString();
					// int.MinValue is passed unchanged when the matching query-string key is
					// absent.
					int idProveedor = int.MinValue;
					int compra = int.MinValue;

					if (Request.QueryString["IdProveedor"] != null)
						idProveedor = int.Parse(Request.QueryString["IdProveedor"]);
					if (Request.QueryString["Compra"] != null)
						compra = int.Parse(Request.QueryString["Compra"]);

					tblOrdenes = clsOrdenesCompra.ConsultarOrdenCompraSinFacturar(strCnn, idProveedor, idCompania, compra, Culture).Tables[0];
					grdOrdenCompra.DataSource = tblOrdenes;
					grdOrdenCompra.DataBind();
					// Keeps the bound table in view state so it remains on postbacks, when this
					// branch is skipped.
					this.ViewState["tblOrdenes"] = tblOrdenes;
					lblMensajes.Text = this.LocRM.GetString("RegistrosEncontrados") + ": " + tblOrdenes.Rows.Count.ToString();
				}
			}
			catch (SupplyTrackValidationException ex)
			{
				lblMensajes.Text = ex.Message;
				// Checks for a missing company ID after the message is shown.
				VerificarSesion();
			}
		}

		protected void grdOrdenCompra_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// JavaScriptStringEncode escapes quotes and backslashes, so the cell text cannot
				// end the single-quoted literals early.
				string color = "<script>javascript:SetValue('" + HttpUtility.JavaScriptStringEncode(grdOrdenCompra.SelectedItem.Cells[1].Text) + "','" + HttpUtility.JavaScriptStringEncode(grdOrdenCompra.SelectedItem.Cells[2].Text) + "','OC');</script>";
				// The type and key "my" identify the script, so only one script is registered
				// under that key per response.
				ClientScript.RegisterStartupScript(GetType(), "my", color);
			}
			catch (SupplyTrackValidationException ex)
			{
				lblMensajes.Text = ex.Message;
			}
		}
		
		#region Metodos Generales

		//Verificar que no halla caducado la sesion, de ser asi solo muestra el mensaje de error
		private void VerificarSesion()
		{
			// The message is written straight to the response stream, outside the page's controls.
			if (Session["IdCompania"] == null)
				Response.Write(this.LocRM.GetString("SesionCaducada"));
		}


		#endregion
	

		#region Web Form Designer generated code
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// Wires up designer components before the base class raises Init.
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
		}
		#endregion

	}
}
