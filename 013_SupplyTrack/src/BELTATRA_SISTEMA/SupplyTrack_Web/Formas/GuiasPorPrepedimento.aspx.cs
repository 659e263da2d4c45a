/*
 * Shows, in a read-only grid, the shipping guides linked to one pre-declaration whose id comes
 * from the query string. Page_Load first calls Cultura, which sets the thread cultures from
 * Session["culture"] and creates the resource manager used by every header and message lookup, so
 * Cultura must run before any LocRM call. On the first request only, the headers are localized and
 * the rows are fetched and bound. Any exception along the way is shown through the custom
 * validator rather than being thrown on.
 */
using System;
using System.Data;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;
using System.Globalization;
using System.Threading;
using System.Configuration;
using System.Reflection;
using System.Resources;

namespace SupplyTrack.Formas
{
	/// <summary>
	/// Summary description for GuiasPorPrepedimento.
	/// </summary>
	public class GuiasPorPrepedimento : SupplyTrackPage
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.HtmlControls.HtmlTable Table1;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnClose;
		protected System.Web.UI.HtmlControls.HtmlTable tblGrid;
		protected System.Web.UI.WebControls.DataGrid grdTraficos;
		protected System.Web.UI.WebControls.Label lblMensajes;
		protected System.Web.UI.WebControls.CustomValidator custError;
		/// <summary>
		/// Null until Cultura creates it, which happens again on every request.
		/// </summary>
		protected System.Resources.ResourceManager LocRM;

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
		}
		#endregion

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Put user code to initialize the page here
			try
			{
				Cultura();

				// Headers and data are set only on the first request; a postback queries nothing.
				if(!IsPostBack)
				{//Seccion para Multi idioma
					this.grdTraficos.Columns[0].HeaderText = LocRM.GetString("Trafico") ;                            
					this.grdTraficos.Columns[1].HeaderText = LocRM.GetString("Factura") ;                            
					this.grdTraficos.Columns[3].HeaderText = LocRM.GetString("Guia") ;                            
					this.grdTraficos.Columns[4].HeaderText = LocRM.GetString("TipoTransporte") ;   
					this.grdTraficos.Columns[5].HeaderText = LocRM.GetString("Codigo") ;                            
					this.grdTraficos.Columns[6].HeaderText = LocRM.GetString("ProveedorTransporte") ;                            
					// Column 2 names the other party: "1" labels it supplier, and any other value,
					// including a missing parameter, labels it customer.
					if(Request.QueryString["tipoOperacion"]=="1")
						this.grdTraficos.Columns[2].HeaderText = LocRM.GetString("Proveedor") ;                            
					else
						this.grdTraficos.Columns[2].HeaderText = LocRM.GetString("Cliente") ;                            

					// Without IdPrepedimento the query runs with int.MinValue as the id;
					// non-numeric text makes int.Parse throw, which lands in the catch below.
					int iIdPrepedimento=int.MinValue;
					if (Request.QueryString["IdPrepedimento"] != null )
						iIdPrepedimento = int.Parse(Request.QueryString["IdPrepedimento"].ToString());
					DataTable dtTraficos;
					dtTraficos = clsPrepedimento.ConsultarGuiasXPrepedimento(ApplicationSettings.ConnectionString,iIdPrepedimento,Session["culture"].ToString()).Tables[0];
					// An empty result shows the no-records message and returns before binding, so
					// the grid is left without data.
					if (dtTraficos.Rows.Count == 0)
					{
						lblMensajes.Text = "<br>" + LocRM.GetString("NoRegistros") ;;
						return;
					}
					this.grdTraficos.DataSource = dtTraficos;
					this.grdTraficos.DataBind();
				}
			}
			catch(Exception ex)
			{
				// Errors surface through the validator; for example, a missing Session["culture"]
				// throws a NullReferenceException inside Cultura, and its message appears here.
				custError.ErrorMessage=ex.Message;
				custError.IsValid=false ;
			}
		}

		private void Cultura()
		{
			// "en" becomes the specific culture "en-US" for number and date formatting, while the
			// UI culture stays "en" for resource lookup; other values are used as given.
			if (Session["culture"].ToString()=="en")   
				Thread.CurrentThread.CurrentCulture=new CultureInfo(Session["culture"].ToString() + "-US");
			else
				Thread.CurrentThread.CurrentCulture=new CultureInfo(Session["culture"].ToString());
			Thread.CurrentThread.CurrentUICulture= new CultureInfo(Session["culture"].ToString());
			LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"],Assembly.GetExecutingAssembly());
		}
	}
}
