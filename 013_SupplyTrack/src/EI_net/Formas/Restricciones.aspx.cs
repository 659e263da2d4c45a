/*
 * Shows a grid of non-tariff restriction rows for parts and can run as a popup. Every request sets
 * the thread culture from the session and builds the resource manager. The first load checks
 * access, localizes the column headers and binds data from one of two queries. If the query string
 * has "Ventana", the rows come from a query for one part. Otherwise a general query runs, filtered
 * by country, part number, fraction and company. Paging and sorting run the same query again on
 * each postback and apply the sort kept in ViewState "Orden".
 */
using System;

namespace SupplyTrack.Forms
{
	/// <summary>
	/// Summary description for Restricciones.
	/// </summary>
	public class Restricciones : SupplyTrackPage
	{
		/// <summary>
		/// Rebuilt on every request in Page_Load, so handlers that run after Load can look up
		/// localized text.
		/// </summary>
		protected System.Resources.ResourceManager LocRM;

		protected SupplyTrack.WEB.Sections.PageLayout pageContent;
		protected System.Web.UI.HtmlControls.HtmlTableCell tdCeldaIzq;
		protected System.Web.UI.HtmlControls.HtmlTable Table2;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnClose;
		protected System.Web.UI.HtmlControls.HtmlGenericControl EncabezadoGrid;
		protected System.Web.UI.WebControls.DataGrid grdRestricciones;
		protected System.Web.UI.WebControls.Label lblMensaje;
		protected System.Web.UI.HtmlControls.HtmlTableCell tdCeldaDer;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)Session["culture"]);
			System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)Session["culture"]);

			LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

			if (!IsPostBack)
			{
				try
				{
					RestriccionesAcceso();

					// Prepedimento mode uses the popup layout and hides columns 2 to 4, the part
					// number, part description and UMP.
					if(Request.QueryString["ConsultaPrepedimento"] != null && Request.QueryString["ConsultaPrepedimento"].ToString() == "Si")
					{
						pageContent.PopupMode = true;
						btnClose.Visible = true;
						tdCeldaDer.Visible = false;
						tdCeldaIzq.Visible = false;
						grdRestricciones.Columns[2].Visible = false;
						grdRestricciones.Columns[3].Visible = false;
						grdRestricciones.Columns[4].Visible = false;
					}
					grdRestricciones.Columns[1].HeaderText = LocRM.GetString("Imagen");
					grdRestricciones.Columns[2].HeaderText = LocRM.GetString("NumParte");
					grdRestricciones.Columns[3].HeaderText = LocRM.GetString("DescParte");
					grdRestricciones.Columns[4].HeaderText = LocRM.GetString("UMP");
					grdRestricciones.Columns[5].HeaderText = LocRM.GetString("Fraccion");
					grdRestricciones.Columns[6].HeaderText = LocRM.GetString("DescripcionFraccion");
					grdRestricciones.Columns[7].HeaderText = LocRM.GetString("UMT");
					grdRestricciones.Columns[8].HeaderText = LocRM.GetString("Certificados");
					grdRestricciones.Columns[9].HeaderText = LocRM.GetString("Permisos");
					grdRestricciones.Columns[10].HeaderText = LocRM.GetString("Normas");
					grdRestricciones.Columns[11].HeaderText = LocRM.GetString("Cupos");
					grdRestricciones.Columns[12].HeaderText = LocRM.GetString("Prohibiciones");
					grdRestricciones.Columns[13].HeaderText = LocRM.GetString("Autorizaciones");
					grdRestricciones.Columns[14].HeaderText = LocRM.GetString("Anexos");
					grdRestricciones.Columns[15].HeaderText = LocRM.GetString("Todas");

					// Starts the sort expression empty so that paging before any sort reads a
					// string from ViewState and applies no order.
					ViewState.Add("Orden", string.Empty);
			
					// "Ventana" only has to be present; its value is not checked.
					if(Request.QueryString["Ventana"] != null)
					{
						pageContent.PopupMode = true;
						btnClose.Visible = true;
						tdCeldaDer.Visible = false;
						tdCeldaIzq.Visible = false;
						grdRestricciones.DataSource = ConsultarXParte();
					}
					else
					{
						System.Data.DataTable tbl = ConsultaGeneral();
						// With no rows the grid is bound without a source. In prepedimento mode
						// the "NoRegistros" text is skipped so the link message set by
						// ConsultaGeneral stays.
						if(tbl.Rows.Count > 0)
							grdRestricciones.DataSource = tbl;
						else
						{
							if(Request.QueryString["ConsultaPrepedimento"] == null)
								lblMensaje.Text = LocRM.GetString("NoRegistros");
						}
					}
					grdRestricciones.DataBind();
				}
				catch {}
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
			this.grdRestricciones.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.grdRestricciones_PageIndexChanged);
			this.grdRestricciones.SortCommand += new System.Web.UI.WebControls.DataGridSortCommandEventHandler(this.grdRestricciones_SortCommand);
			this.grdRestricciones.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.grdRestricciones_ItemDataBound);
		}
		#endregion

		private System.Data.DataTable ConsultarXParte()
		{
			string strConn = SupplyTrack.Tools.ApplicationSettings.ConnectionString;
			// A missing IdParte becomes 0 through Convert.ToInt32. Only the first table of the
			// result is used.
			return MELTEMEX.SupplyTrack.Clases.clsPartes.ConsultarRestriccionesXParte(strConn, Convert.ToInt32(Request.QueryString["IdParte"])).Tables[0];
		}

		private System.Data.DataTable ConsultaGeneral()
		{
			string strConn = SupplyTrack.Tools.ApplicationSettings.ConnectionString;
			// A missing IdPaisExpo becomes 0. The two String.Empty arguments in the call below
			// leave those filters blank.
			int IdPaisExpo = Convert.ToInt32(Request.QueryString["IdPaisExpo"]);
			string strParte = Request.QueryString["NumeroParte"].ToString();
			string Fraccion = Request.QueryString["Fraccion"].ToString();

			System.Data.DataTable tbl = MELTEMEX.SupplyTrack.Clases.clsPartes.ConsultaGeneralRestricciones(
				strConn, IdPaisExpo, strParte, String.Empty, Fraccion, String.Empty, Convert.ToInt32(Session["IdCompania"])).Tables[0];

			if(Request.QueryString["ConsultaPrepedimento"] != null && Request.QueryString["ConsultaPrepedimento"].ToString() == "Si")
			{
				if(tbl.Rows.Count > 1)
				{
					// In prepedimento mode only the first row is kept. With 3 rows, index 2 and
					// then index 1 are removed.
					while(tbl.Rows.Count > 1)
					{
						tbl.Rows.RemoveAt(tbl.Rows.Count - 1);
					}
				}
				if(tbl.Rows.Count == 0)
				{
					lblMensaje.Visible = true;
					// The fraction is URL-encoded for the query string and then attribute-encoded
					// for the single-quoted href.
					lblMensaje.Text = "No se puede ver la fracción en Supply Track. Puede que la misma no tenga restricciones no arancelarias o que no esté ligada con ninguna parte o modelo.<br>" +
										"<A href='../WEB/Forms/Pop_Fracciones.aspx?Fraccion=" + System.Web.HttpUtility.HtmlAttributeEncode(System.Web.HttpUtility.UrlEncode(Request.QueryString["Fraccion"].ToString())) + "' target='blank'>Da click aqui para consultarla en Tarif@cces.</A>";
				}
			}
			return tbl;
		}

		private void RestriccionesAcceso()
		{
			// Builds the security check from the login object in the session. Without the role,
			// the user is sent to the no-access page with the menu hidden.
			SupplyTrack.Objects.LoginInfo objLogin = (SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"];
			SupplyTrack.BLL.SecurityBLL objSecurity = new SupplyTrack.BLL.SecurityBLL(objLogin);
			
			if (!objSecurity.IsInRole("836"))
				Response.Redirect("noacceso.aspx?OcultarMenu=1");
		}

		protected void grdRestricciones_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			// Row formatting needs the resource strings, so it is skipped if they are not loaded.
			if (LocRM == null)
				return;
			switch(e.Item.ItemType)
			{
				case System.Web.UI.WebControls.ListItemType.Item:
				case System.Web.UI.WebControls.ListItemType.AlternatingItem:
				case System.Web.UI.WebControls.ListItemType.SelectedItem:
			{
				// Only data rows are handled. Cell 0 holds the row id that goes into the
				// attachment window URL, and "return false" stops the button from posting back.
				System.Web.UI.WebControls.Button botonImagen = (System.Web.UI.WebControls.Button)e.Item.Cells[1].FindControl("btnImage");
				botonImagen.OnClientClick = "javascript:var w=window.open('../Web/Forms/Pag_AttachFile.aspx" + "?DocType=" +  Brimelor.Shared.Enums.DocumentGeneralType.Catalogos+ "&Id=" + e.Item.Cells[0].Text + "','Imagenes'," + "'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');return false;";
				((System.Web.UI.WebControls.HyperLink)e.Item.Cells[15].Controls[0]).Text = LocRM.GetString("Ver");
				break;
			}
			}
		}

		protected void grdRestricciones_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			// The query runs again instead of using a cached table, and the stored sort is applied
			// so every page keeps the last order.
			grdRestricciones.CurrentPageIndex = e.NewPageIndex;

			System.Data.DataView dv = new System.Data.DataView();
			
			if(Request.QueryString["Ventana"] == null)
				dv.Table = ConsultaGeneral();
			else
				dv.Table = ConsultarXParte();

			dv.Sort = ViewState["Orden"].ToString();

			grdRestricciones.DataSource = dv;
			grdRestricciones.DataBind();
		}

		protected void grdRestricciones_SortCommand(object source, System.Web.UI.WebControls.DataGridSortCommandEventArgs e)
		{
			System.Data.DataView dv = new System.Data.DataView();
			
			if(Request.QueryString["Ventana"] == null)
				dv.Table = ConsultaGeneral();
			else
				dv.Table = ConsultarXParte();
			
			dv.Sort = e.SortExpression;
			// Stores the expression so later paging keeps this order. The page index is not reset.
			ViewState["Orden"] = e.SortExpression;
			grdRestricciones.DataSource = dv;
			grdRestricciones.DataBind();
		}
	}
}
