/*
 * Shows one order, chosen by the IdOrden query-string value, as read-only labels plus a grid of
 * its line items. On the first request Page_Load sets the thread cultures from the session and
 * loads the order header. It then checks the role for the order kind, relabels the grid columns
 * and binds the detail rows. While the grid binds, grdDetalle_ItemDataBound left-pads each item's
 * first cell with zeros through AgregarCeros.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SupplyTrack.Exceptions;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Forms
{
	/// <summary>
	/// Descripción breve de DetalleOrdenCompra1.
	/// </summary>
	public class DetalleOrdenCompra1 : SupplyTrackPage
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.Label lblNumeroOrden;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnCerrar;
		protected System.Web.UI.WebControls.Label lblProveedor;
		protected System.Web.UI.WebControls.Label lblCliente;
		protected System.Web.UI.WebControls.Label lblFechaCreacion;
		protected System.Web.UI.WebControls.Label lblFechaEntrega;
		protected System.Web.UI.WebControls.Label lblMoneda;
		protected System.Web.UI.WebControls.Label lblFormaPago;
		protected System.Web.UI.WebControls.Label lblIncoterm;
		protected System.Web.UI.WebControls.Label lblTipo;
		protected System.Web.UI.WebControls.Label lblUbicacion;
		protected System.Web.UI.WebControls.Label lblObservaciones;
		protected System.Web.UI.HtmlControls.HtmlGenericControl lblProceso;
		protected System.Web.UI.HtmlControls.HtmlGenericControl EncabezadoGrid;
		protected System.Web.UI.WebControls.DataGrid grdDetalle;
		protected System.Web.UI.WebControls.Label lblError;
		/// <summary>
		/// Built again in every Page_Load from the resource base name in the AppStrings setting,
		/// and used for every localized string on the page.
		/// </summary>
		protected System.Resources.ResourceManager LocRM;

		#region Web Form Designer generated code
		/// <summary>
		/// Attaches the grid's ItemDataBound handler at init, so it is in place before Page_Load
		/// calls DataBind.
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: ESTA LLAMADA ES REQUERIDA POR EL DISEÑADOR DE FORMULARIOS WEB.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{    
			this.grdDetalle.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.grdDetalle_ItemDataBound);

		}
		#endregion

		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				// CurrentCulture needs a specific culture, so CreateSpecificCulture turns a
				// neutral name such as "es" into one usable for dates and numbers; the UI culture
				// for resource lookup is used as given.
				System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)Session["culture"]);
				System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)Session["culture"]);
				LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

				// The header, the column titles and the rows are filled only on the first request;
				// postbacks skip this block.
				if (!IsPostBack)
				{
					string connStr = ApplicationSettings.ConnectionString;
					// Every read below takes Rows[0], so the header query must return a row; a
					// missing IdOrden converts to 0, and a non-numeric one makes Convert.ToInt32
					// throw.
					DataTable dtOrdendeCompra = MELTEMEX.SupplyTrack.Clases.clsOrdenesCompra.ConsultarDatos(connStr, Convert.ToInt32(Request.QueryString["IdOrden"])).Tables[0];
					// Values are HTML-encoded because Label.Text is written to the page unescaped.
					lblProveedor.Text = HttpUtility.HtmlEncode(dtOrdendeCompra.Rows[0]["Proveedor"].ToString());
					lblFechaCreacion.Text = HttpUtility.HtmlEncode(dtOrdendeCompra.Rows[0]["FechaCreacion"].ToString());
					lblMoneda.Text = HttpUtility.HtmlEncode(dtOrdendeCompra.Rows[0]["Moneda"].ToString());
					lblIncoterm.Text = HttpUtility.HtmlEncode(dtOrdendeCompra.Rows[0]["Incoterm"].ToString());
					lblCliente.Text = HttpUtility.HtmlEncode(dtOrdendeCompra.Rows[0]["Cliente"].ToString());
					lblFechaEntrega.Text = HttpUtility.HtmlEncode(dtOrdendeCompra.Rows[0]["FechaEntrega"].ToString());
					lblFormaPago.Text = HttpUtility.HtmlEncode(dtOrdendeCompra.Rows[0]["FormaPago"].ToString());
					lblObservaciones.Text = HttpUtility.HtmlEncode(dtOrdendeCompra.Rows[0]["Observacion"].ToString());
					lblUbicacion.Text = HttpUtility.HtmlEncode(dtOrdendeCompra.Rows[0]["Ubicacion"].ToString());
					// Any Tipo code other than these three leaves lblTipo.Text unchanged.
					switch(dtOrdendeCompra.Rows[0]["Tipo"].ToString())
					{
						case "A":
							lblTipo.Text =  LocRM.GetString("Abierta");
							break;
						case "P":
							lblTipo.Text =  LocRM.GetString("Provisional");
							break;
						case "C":
							lblTipo.Text =  LocRM.GetString("Cerrada");
							break;
					}
					DataSet dsOrdenesCompraDetalle;
					// Compra is compared as text, so both a numeric 1 and a boolean true (rendered
					// as "True") choose the purchase branch; anything else, DBNull included, takes
					// the sales branch.
					if(dtOrdendeCompra.Rows[0]["Compra"].ToString()=="1" || dtOrdendeCompra.Rows[0]["Compra"].ToString()==bool.TrueString)
					{
						// Response.Redirect ends the response, so a user without the role never
						// reaches the code below.
						if(!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("774")) Response.Redirect("noacceso.aspx?OcultarMenu=?");
						lblNumeroOrden.Text = LocRM.GetString("OrdendeCompra") +": " + HttpUtility.HtmlEncode(dtOrdendeCompra.Rows[0]["Numero"].ToString());
						// Only columns 3, 10 and 11 change between the two order kinds, switching
						// between supplier and customer wording.
						grdDetalle.Columns[3].HeaderText = LocRM.GetString("FraccionProveedor");
						grdDetalle.Columns[10].HeaderText = LocRM.GetString("Proveedor");
						grdDetalle.Columns[11].HeaderText = LocRM.GetString("ParteProv");
					}
					else
					{
						if(!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("741")) Response.Redirect("noacceso.aspx?OcultarMenu=1");
						lblNumeroOrden.Text =  LocRM.GetString("OrdendeVenta") +": " + HttpUtility.HtmlEncode(dtOrdendeCompra.Rows[0]["Numero"].ToString());
						grdDetalle.Columns[3].HeaderText = LocRM.GetString("FraccionCliente");
						grdDetalle.Columns[10].HeaderText = LocRM.GetString("Cliente");
						grdDetalle.Columns[11].HeaderText = LocRM.GetString("ParteCliente");
					}
					// Columns are addressed by position up to index 11, so the grid needs at least
					// twelve columns in this order.
					grdDetalle.Columns[0].HeaderText = LocRM.GetString("Item");
					grdDetalle.Columns[1].HeaderText = LocRM.GetString("NumeroParteCompania");
					grdDetalle.Columns[2].HeaderText = LocRM.GetString("FraccionPlanta");
					grdDetalle.Columns[4].HeaderText = LocRM.GetString("Descripcion");
					grdDetalle.Columns[5].HeaderText = LocRM.GetString("CantidadUMP");
					grdDetalle.Columns[6].HeaderText = LocRM.GetString("CantidadUMC");
					grdDetalle.Columns[7].HeaderText = LocRM.GetString("PrecioUnitario");
					grdDetalle.Columns[8].HeaderText = LocRM.GetString("UnidadM");
					grdDetalle.Columns[9].HeaderText = LocRM.GetString("Departamento");
					dsOrdenesCompraDetalle = MELTEMEX.SupplyTrack.Clases.clsOrdenesCompra.ConsultaDetalleOrdenCompra(Convert.ToInt32(Request.QueryString["IdOrden"]));
					// With no detail rows the grid stays unbound, a resource message is shown
					// instead and the header block is hidden.
					if(dsOrdenesCompraDetalle.Tables[0].Rows.Count > 0)
					{
						grdDetalle.DataSource = dsOrdenesCompraDetalle;
						grdDetalle.DataBind();
					}
					else
					{
						lblProceso.InnerHtml = LocRM.GetString("OrdenSinDetalles");
						EncabezadoGrid.Visible = false;
					}
				}
			}
			catch(SupplyTrack.Exceptions.SupplyTrackValidationException ex)
			{
				// Only validation exceptions become a message here; any other exception leaves the
				// handler.
				lblError.Text = ex.Message;
			}
		}

		private void grdDetalle_ItemDataBound(object sender, DataGridItemEventArgs e)
		{	
			try
			{
				int LongitudItem=0;
				// The handler runs once for each item the grid creates during DataBind, and it
				// reads the setting again on every call.
				SettingsBLL bllSettings = new SettingsBLL(getLoginInfo());
				LongitudItem = bllSettings.SelectColumnValueFromSettinsByColumnNameInt("LongitudItemOrden").IntResult;

				// With LongitudItem 4, a cell text of "7" becomes "0007".
				e.Item.Cells[0].Text = AgregarCeros(e.Item.Cells[0].Text,LongitudItem);
			}
			catch(SupplyTrack.Exceptions.SupplyTrackValidationException ex)
			{
				lblError.Text = ex.Message;
			}
		}

		/// <summary>
		/// Adds one "0" in front for each character Cadena lacks from Cantidad, so ("123", 5) gives
		/// "00123", while ("123456", 5) or any Cantidad of zero or below returns Cadena unchanged.
		/// </summary>
		private string  AgregarCeros( string Cadena, int Cantidad )
		{
			string CadenaCeros="";
			for (int i = 0; i < Cantidad - Cadena.Length; i++)
			{
				CadenaCeros=CadenaCeros+"0";
			}
			return (CadenaCeros + Cadena);
		}
	}
}
