/*
 * Shows the line items of one pre-declaration for one company, with money totals and a highlight
 * on rows whose two compared values differ. Page_Load runs on every request: it sets the cultures
 * and resources, localizes the headers, parses the ids from the Parametros query value, fetches
 * the rows, writes the totals into the footers and binds the grid. grdDetalles_ItemDataBound
 * rewrites each row's invoice link as the items are bound. The grid's PreRender handler, wired in
 * InitializeComponent, then shows the header block and queues the client Formato script. Only
 * SupplyTrackValidationException is caught and shown in the validator; other exceptions propagate.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Configuration;
using System.Threading;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Web.UI.WebControls;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;
using MELTEMEX.SupplyTrack.Clases;


namespace SupplyTrack.Formas
{
	/// <summary>
	/// Summary description for DetallePartidaPrepedimento.
	/// </summary>
	public class DetallePartidaPrepedimento : SupplyTrackPage
	{
		#region Controles
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnCerrar;
		protected System.Web.UI.HtmlControls.HtmlGenericControl EncabezadoGrid;
		protected System.Web.UI.WebControls.DataGrid grdDetalles;
		protected System.Web.UI.WebControls.CustomValidator custError;
		/// <summary>
		/// Created at the start of each Page_Load; the header, message and error lookups below
		/// depend on it.
		/// </summary>
		protected System.Resources.ResourceManager LocRM;
		#endregion
		#region Eventos

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Put user code to initialize the page here

			try
			{
				// CreateSpecificCulture turns a neutral value such as "en" into a specific culture
				// for formatting, while the UI culture keeps the raw session value for resource
				// lookup.
				Thread.CurrentThread.CurrentCulture =  CultureInfo.CreateSpecificCulture((string)Session["culture"]);
				Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);
				LocRM=new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"],Assembly.GetExecutingAssembly());

				this.grdDetalles.Columns[2].HeaderText = LocRM.GetString("Factura") ;                            
				this.grdDetalles.Columns[3].HeaderText = LocRM.GetString("Item") ;                            
				this.grdDetalles.Columns[4].HeaderText = LocRM.GetString("Fraccion") ;  
				this.grdDetalles.Columns[5].HeaderText = LocRM.GetString("Parte") ;                            
				this.grdDetalles.Columns[8].HeaderText = LocRM.GetString("CertificadoOrigen") ;   
				this.grdDetalles.Columns[9].HeaderText = LocRM.GetString("CantUMC") ;                            
				this.grdDetalles.Columns[10].HeaderText = LocRM.GetString("UMCFactura") ;                            
				this.grdDetalles.Columns[11].HeaderText = LocRM.GetString("CantUMT") ;                            
				this.grdDetalles.Columns[12].HeaderText = LocRM.GetString("UMT") ;   
				this.grdDetalles.Columns[13].HeaderText = LocRM.GetString("PrecioUnitario") ;                            
				this.grdDetalles.Columns[14].HeaderText = LocRM.GetString("ImporteUSD") ;                            
				this.grdDetalles.Columns[15].HeaderText = LocRM.GetString("ValorComercial") ;                            
				this.grdDetalles.Columns[16].HeaderText = LocRM.GetString("ValorAduana") ;   
				this.grdDetalles.Columns[18].HeaderText = LocRM.GetString("Tasa2") ;   

				// Parametros has the form "prepedimentoId|empresaId"; for example, "25|3" gives
				// pre-declaration 25 and company 3. A missing value, a missing second part or
				// non-numeric text throws an exception that is not of the caught type.
				string[] Valores;  
				Valores = Request.QueryString["Parametros"].ToString().Split('|') ;
				int iValorIdPrepedimento = int.Parse(Valores[0].ToString().Trim());
				int iValorIdEmpresa = int.Parse(Valores[1].ToString().Trim());
				string strAppConnectionString = ApplicationSettings.ConnectionString ;;
				// The query takes the company id before the pre-declaration id, which is the
				// reverse of their order in Parametros.
				DataTable dDetalles = clsPrepedimento.ConsultarDetalleXPrepedimento(strAppConnectionString, iValorIdEmpresa, iValorIdPrepedimento,Session["culture"].ToString()).Tables[0];
				if(dDetalles.Rows.Count > 0)
				{
					grdDetalles.DataSource=dDetalles;
					// Totals are summed as float from each cell's string form, so a null or
					// non-numeric cell throws. They are rounded to four decimals only for display;
					// for example, 10.5 and 2.25 give "12.7500".
					float fTotUSD = 0;
					float fTotComercial = 0;
					float fTotAduana = 0;
					
					for (int i = 0; i < dDetalles.Rows.Count; i++)
					{
						fTotUSD += float.Parse(dDetalles.Rows[i]["ImporteUSD"].ToString());
						fTotComercial += float.Parse(dDetalles.Rows[i]["ValorComercial"].ToString());
						fTotAduana += float.Parse(dDetalles.Rows[i]["ValorAduana"].ToString());                  
					}

					// The footers are set before DataBind so that the footer row renders with
					// them.
					this.grdDetalles.Columns[13].FooterText = @"<strong>Total</strong>";
					this.grdDetalles.Columns[14].FooterText = fTotUSD.ToString("0.0000");
					this.grdDetalles.Columns[15].FooterText = fTotComercial.ToString("0.0000");
					this.grdDetalles.Columns[16].FooterText = fTotAduana.ToString("0.0000");
					this.grdDetalles.DataBind();
					this.grdDetalles.Visible=true;
					// After binding, grid item i is taken to match table row i; where columns 9
					// and 10 of a row differ as text, cell 4 of that item gets the red underline
					// style.
					for (int i = 0; i < dDetalles.Rows.Count; i++)
					{
						if(!dDetalles.Rows[i].ItemArray[9].ToString().Equals(dDetalles.Rows[i].ItemArray[10].ToString()))
						{
							this.grdDetalles.Items[i].Cells[4].CssClass="LinkUnderlineRed";
						}
					}


				}
				else
				{
					// With no rows the error shows in the validator and the grid is hidden, so the
					// header block stays hidden too.
					custError.ErrorMessage = LocRM.GetString("NoHayDetalles") ;
					custError.IsValid=false ;
					this.grdDetalles.Visible=false;
					return;
				}
			}
			catch(SupplyTrackValidationException ex)
			{
				custError.IsValid=false ;
				custError.ErrorMessage = ex.Message ;
			}
		}

		private void grdDetalles_PreRender(object sender, System.EventArgs e)
		{
			try
			{
				// The header block and the Formato startup script appear only when the grid holds
				// items; the fixed key "header" keeps the script from being registered twice on
				// one page.
				if (this.grdDetalles.Items.Count > 0)
				{
					this.EncabezadoGrid.Visible = true;
					this.ClientScript.RegisterStartupScript(this.GetType(), "header", "Formato();", true);
					
				}

				else
					this.EncabezadoGrid.Visible = false;

			}
			catch(SupplyTrackValidationException ex)
			{
				custError.IsValid=false ;
				custError.ErrorMessage = ex.Message ;
			}
		}
		#endregion

		#region Metodos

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
		/// the contents of this method with the editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.grdDetalles.PreRender += new System.EventHandler(this.grdDetalles_PreRender);
		}
		#endregion

		protected void grdDetalles_ItemDataBound(object sender, DataGridItemEventArgs e)
		{
			try
			{
				// Header, footer and separator rows are skipped, because only data rows carry the
				// link.
				if(e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.SelectedItem )
				{
					HyperLink HlLink = (HyperLink)e.Item.Cells[2].Controls[0];
					// The placeholder "TipoFactura=TipoFactura" in the cell 2 link is replaced
					// with the text of cell 20; for example, "F" yields "TipoFactura=F". Without
					// the placeholder the URL is unchanged, and a first control in cell 2 that is
					// not a HyperLink throws InvalidCastException, which this catch does not
					// handle.
					HlLink.NavigateUrl = HlLink.NavigateUrl.Replace("TipoFactura=TipoFactura","TipoFactura=" + e.Item.Cells[20].Text);
				}
			}
			catch(SupplyTrackValidationException ex)
			{
				custError.IsValid=false ;
				custError.ErrorMessage = ex.Message ;
			}
		}
		#endregion


	}
}
