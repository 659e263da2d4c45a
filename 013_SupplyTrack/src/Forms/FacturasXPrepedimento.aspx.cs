/*
 * Shows in a grid the invoices that clsPrepedimento.ConsultarFacturasSAAIM3 returns for the
 * IdPrepedimento and IdPaisOperacion query values, with localized headers and footer totals.
 * Page_Load sets the thread culture from the session and loads the headers from a ResourceManager.
 * It then queries the rows, sums three value columns into the footers and binds the grid. Binding
 * raises grdFacturas_ItemDataBound once per row, which writes each row's invoice type into its
 * first-column link. Validation exceptions from either handler are shown through custError.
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
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;
using MELTEMEX.SupplyTrack.Clases;
using System.Resources;
using System.Reflection;
using System.Threading;
using System.Globalization;

namespace SupplyTrack.Formas
{
	public class FacturasXPrepedimento : SupplyTrackPage
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.HtmlControls.HtmlTable Table2;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnClose;
		protected System.Web.UI.HtmlControls.HtmlTable tblGrid;
		protected System.Web.UI.WebControls.DataGrid grdFacturas;
		protected System.Web.UI.WebControls.CustomValidator custError;
		protected System.Web.UI.WebControls.Label lblMensajes;
		
		//Globals
		protected System.Resources.ResourceManager LocRM ;

		/// <summary>
		/// Has no IsPostBack check, so headers, query, totals and binding are all redone on every
		/// request.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				// CreateSpecificCulture turns a neutral name such as "es" into a specific one such
				// as "es-ES", which formatting needs. The UI culture accepts the neutral name as
				// given.
				Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
				Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]); 
				
				// Definición de Recurso de Lenguaje
				LocRM = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"],Assembly.GetExecutingAssembly());
				
				// Column indexes must match the grid's column order in the markup. Column 7's
				// footer labels the totals row, and columns 8 to 10 receive the sums below.
				grdFacturas.Columns[0].HeaderText= LocRM.GetString("Factura");
				grdFacturas.Columns[1].HeaderText= LocRM.GetString("RazonSocial"); 
				grdFacturas.Columns[2].HeaderText= LocRM.GetString("RFC");
				grdFacturas.Columns[3].HeaderText= LocRM.GetString("Fecha");
				grdFacturas.Columns[4].HeaderText= LocRM.GetString("Incoterm");
				grdFacturas.Columns[5].HeaderText= LocRM.GetString("Moneda");
				grdFacturas.Columns[6].HeaderText= LocRM.GetString("VFactura");
				grdFacturas.Columns[7].HeaderText = LocRM.GetString("FactorMoneda");
				grdFacturas.Columns[7].FooterText = LocRM.GetString("Totales");
				grdFacturas.Columns[8].HeaderText = LocRM.GetString("VDls");
				grdFacturas.Columns[9].HeaderText =  LocRM.GetString("VComercial");
				grdFacturas.Columns[10].HeaderText = LocRM.GetString("VAduana");
				
				// Without IdPrepedimento the error is shown and the grid is left unbound.
				if (Request.QueryString["IdPrepedimento"] == null)
				{
					custError.ErrorMessage = LocRM.GetString("IndicarIndicadorPedimento");
					custError.IsValid = false;
					return;
				}
				
				string strConexion = ApplicationSettings.ConnectionString;

				// int.Parse throws a FormatException on a missing or non-numeric id. Only
				// SupplyTrackValidationException is caught below, so that exception leaves this
				// handler.
				DataTable dtFacturas = clsPrepedimento.ConsultarFacturasSAAIM3(strConexion, int.Parse(Request.QueryString["IdPrepedimento"].ToString()), int.Parse(Request.QueryString["IdPaisOperacion"].ToString().Trim()), Session["culture"].ToString()).Tables[0];
				if (dtFacturas.Rows.Count > 0)
				{
					//Totales
					double dlUSD = 0.00; 
					double dlCom = 0.00; 
					double dlAdu = 0.00; 
					// Blank cells are skipped rather than counted as zero. For example, ValorUSD
					// values "100", "" and "50" give 150. double.Parse uses the culture set above,
					// so the decimal separator follows the session culture.
					for (int i =  0; i < dtFacturas.Rows.Count; i++)
					{
						if (dtFacturas.Rows[i]["ValorUSD"].ToString().Trim() != "") dlUSD = dlUSD + double.Parse(dtFacturas.Rows[i]["ValorUSD"].ToString().Trim());
						if (dtFacturas.Rows[i]["ValorAduana"].ToString().Trim() != "") dlAdu = dlAdu + double.Parse(dtFacturas.Rows[i]["ValorAduana"].ToString().Trim());
						if (dtFacturas.Rows[i]["ValorComercial"].ToString().Trim() != "") dlCom = dlCom + double.Parse(dtFacturas.Rows[i]["ValorComercial"].ToString().Trim());
					}
					// A zero USD total leaves its footer empty and shows a fixed message asking to
					// update the SAAIM3 files.
					if (dlUSD != 0)
						grdFacturas.Columns[8].FooterText = dlUSD.ToString(); 
					else
						lblMensajes.Text = "Actualizar los archivos SAAIM3, para determinar los valores faltantes";
					
					// A zero total leaves that footer blank instead of showing 0.
					if (dlCom != 0)
						grdFacturas.Columns[9].FooterText = dlCom.ToString();
					
					if (dlAdu != 0) 
						grdFacturas.Columns[10].FooterText = dlAdu.ToString();
					
					grdFacturas.DataSource = dtFacturas;
					grdFacturas.DataBind();
				}
				else
					lblMensajes.Text = LocRM.GetString("NoHayFactRel");

			}
			catch (SupplyTrackValidationException valEx)
			{
				custError.ErrorMessage = valEx.Message;
				custError.IsValid = false;
			}
		}

		/// <summary>
		/// Runs for every grid item, but only data rows carry the link. Header and footer items
		/// fall through the switch.
		/// </summary>
		protected void grdFacturas_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			try
			{
				switch (e.Item.ItemType)
				{
					case ListItemType.Item:
					case ListItemType.AlternatingItem:
					case ListItemType.SelectedItem:
						//Modificamos el NavigateURL, para obtener el valor del TipoFactura y agregarlo al URL
						HyperLink enlacefactura = (HyperLink) e.Item.Cells[0].Controls[0];
						// The link's URL must contain the literal placeholder
						// "TipoFactura=TipoFactura". For example, a cell 11 text of "2" turns it
						// into "TipoFactura=2". If the placeholder is absent the URL is left
						// unchanged. The cast fails if the first control of cell 0 is not a
						// HyperLink.
						enlacefactura.NavigateUrl = enlacefactura.NavigateUrl.Replace("TipoFactura=TipoFactura", "TipoFactura="+e.Item.Cells[11].Text);
					break;
				}

			}
			catch (SupplyTrackValidationException valEx)
			{
				custError.ErrorMessage = valEx.Message;
				custError.IsValid = false;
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
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    

		}
		#endregion
	}
}
