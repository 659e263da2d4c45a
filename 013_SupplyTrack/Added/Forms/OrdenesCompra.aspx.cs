// Written for the build: the order form ConsultaOrdenesCompra's New opens (OrdenesCompra.aspx?TipoOrden=C|V[&TypeMenu=N]),
// which no first-commit file holds, made of clsOrdenesCompra's calls nothing else makes: without IdOrden, the order's
// header (the supplier, or the customer where TipoOrden is V; number, dates, currency, payment terms, incoterm, location,
// notes) stored through Aplicar, then its lines, each part picked in ConsultarParteOC?win=OC (SetValueOC), added through
// AplicaDetalleOrdenCompra (VerificaItem refusing an item number the order already has) and removed through
// BorraDetalleOrdenCompra. With IdOrden (the pages' links to an order) the order is shown as DetalleOrdenCompra shows it.
using System;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Forms
{
	/// <summary>
	/// Purchase or sales order entry page; on every request the TipoOrden query value decides which
	/// of the two the page works as, through EsCompra.
	/// </summary>
	public class OrdenesCompra : SupplyTrackPage
	{
		protected System.Web.UI.WebControls.Label lblTitulo;
		protected System.Web.UI.WebControls.Label lblProveedorCliente;
		protected System.Web.UI.WebControls.DropDownList cmbProveedor;
		protected System.Web.UI.WebControls.TextBox txtNumeroOrden;
		protected System.Web.UI.WebControls.TextBox txtFechaCreacion;
		protected System.Web.UI.WebControls.TextBox txtFechaEntrega;
		protected System.Web.UI.WebControls.DropDownList cmbMoneda;
		protected System.Web.UI.WebControls.DropDownList cmbFormaPago;
		protected System.Web.UI.WebControls.DropDownList cmbIncoterm;
		protected System.Web.UI.WebControls.DropDownList cmbUbicacion;
		protected System.Web.UI.WebControls.TextBox txtObservaciones;
		protected System.Web.UI.WebControls.Button btnGuardar;
		/// <summary>
		/// Holds the id of the saved order across postbacks; it stays empty until the first save,
		/// and the line handlers and the part picker's link read it.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtIdOrden;
		protected System.Web.UI.WebControls.Panel pnlDetalle;
		protected System.Web.UI.WebControls.TextBox txtItem;
		protected System.Web.UI.WebControls.TextBox txtNumeroParte;
		/// <summary>
		/// Part picked in the part picker, filled in the browser; while it is empty,
		/// btnAgregar_Click refuses the line.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtIdParte;
		/// <summary>
		/// Unit ids that come back from the part picker with the part; an empty value is sent to
		/// AplicaDetalleOrdenCompra as -1.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtIdUMC;
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtIdUMP;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnPartes;
		protected System.Web.UI.WebControls.TextBox txtDescripcion;
		protected System.Web.UI.WebControls.TextBox txtCantidad;
		protected System.Web.UI.WebControls.TextBox txtPrecioUnitario;
		protected System.Web.UI.WebControls.Button btnAgregar;
		protected System.Web.UI.WebControls.DataGrid grdDetalle;
		protected System.Web.UI.WebControls.Label lblMensajes;
		/// <summary>
		/// Created again in every Page_Load, so the click handlers, which run after Page_Load, can
		/// use it for their messages.
		/// </summary>
		protected System.Resources.ResourceManager LocRM;

		/// <summary>
		/// Server.Transfer ends the current request, so base.OnPreInit only runs when the page
		/// shows a new order.
		/// </summary>
		protected override void OnPreInit(EventArgs e)
		{
			// the pages' links to an order (IdOrden) show it at this address as DetalleOrdenCompra does
			if (Request.QueryString["IdOrden"] != null)
				Server.Transfer("DetalleOrdenCompra.aspx" + Request.Url.Query);
			base.OnPreInit(e);
		}

		protected void Page_Load(object sender, EventArgs e)
		{
			try
			{
				// The thread culture comes from the session on every request, before any resource
				// text is read or any date is parsed or formatted.
				System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
				System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);
				LocRM = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

				// The lists are bound only on the first request, because on later postbacks their
				// items and the selected values come back from view state.
				if (!IsPostBack)
				{
					string connStr = ApplicationSettings.ConnectionString;
					int idCompania = Convert.ToInt32(Session["IdCompania"]);
					string culture = Session["culture"].ToString();
					lblTitulo.Text = LocRM.GetString(EsCompra() ? "OrdendeCompra" : "OrdendeVenta");
					lblProveedorCliente.Text = LocRM.GetString(EsCompra() ? "Proveedor" : "Cliente") + ":";
					// Suppliers are queried with entity type "P", and customers (TipoOrden V) with
					// "L".
					LlenarCombo(cmbProveedor, clsOrdenesCompra.ConsultarEntidadXTipo(connStr, EsCompra() ? "P" : "L", idCompania, true).Tables[0], "RazonSocial", "IdEntidad");
					LlenarCombo(cmbMoneda, clsCatalogos.ConsultaCatalogo(connStr, int.MinValue, 2, true, culture).Tables[0], "Nombre", "IdCatalogo");
					LlenarCombo(cmbFormaPago, clsCatalogos.ConsultaCatalogo(connStr, int.MinValue, 7, true, culture).Tables[0], "Nombre", "IdCatalogo");
					CatalogFinder finderIncoterm = new CatalogFinder();
					finderIncoterm.Culture = culture;
					LlenarCombo(cmbIncoterm, new CatIncotermBLL(getLoginInfo()).Select(finderIncoterm), "Name", "IdCatalog");
					LlenarCombo(cmbUbicacion, clsUbicacion.Consultar(connStr, idCompania, true, culture).Tables[0], "DescripcionyCiudad", "IdUbicacion");
					txtFechaCreacion.Text = DateTime.Today.ToShortDateString();
					txtFechaEntrega.Text = DateTime.Today.ToShortDateString();
					// The detail panel stays hidden until the header is saved and has an id to
					// attach lines to.
					pnlDetalle.Visible = false;
				}
				// The button text and the grid headers are set on every request, postbacks
				// included.
				btnAgregar.Text = Resources.SupplyTrack.Add;
				grdDetalle.Columns[0].HeaderText = LocRM.GetString("Item");
				grdDetalle.Columns[1].HeaderText = LocRM.GetString("NumeroParte");
				grdDetalle.Columns[2].HeaderText = LocRM.GetString("Descripcion");
				grdDetalle.Columns[3].HeaderText = LocRM.GetString("Cantidad");
				grdDetalle.Columns[4].HeaderText = LocRM.GetString("PrecioUnitario");
			}
			catch (SupplyTrackValidationException ex)
			{
				lblMensajes.Text = ex.Message;
			}
		}

		/// <summary>
		/// The link is built at PreRender so that it carries the values left after the postback's
		/// event handlers, such as the id that btnGuardar_Click has just stored. The part number is
		/// read in the browser when the button is clicked.
		/// </summary>
		protected override void OnPreRender(EventArgs e)
		{
			// the part picker hands its part back to SetValueOC (the markup's), with the order's type and supplier or customer
			btnPartes.Attributes["onclick"] = "javascript:PopwinPartes('win=OC&TipoOrden=" + (EsCompra() ? "Compra" : "Venta")
				+ (EsCompra() ? "&IdProveedor=" : "&IdCliente=") + cmbProveedor.SelectedValue + "&IdOrdenCompra=" + txtIdOrden.Value
				+ "&NumeroOrden=" + HttpUtility.UrlEncode(txtNumeroOrden.Text) + "&NumParte=' + encodeURIComponent(document.getElementById('"
				+ txtNumeroParte.ClientID + "').value), 800, 500);";
			base.OnPreRender(e);
		}

		/// <summary>
		/// Any TipoOrden other than "V", including none at all, makes the order a purchase order.
		/// For example, TipoOrden=C and a missing TipoOrden both return true.
		/// </summary>
		private bool EsCompra()
		{
			return Request.QueryString["TipoOrden"] != "V";
		}

		/// <summary>
		/// The "select" item is inserted after DataBind, because DataBind replaces the list's
		/// items. Its value "-1" is the one Valor treats as nothing chosen.
		/// </summary>
		private void LlenarCombo(DropDownList cmb, object tabla, string texto, string valor)
		{
			cmb.DataSource = tabla;
			cmb.DataTextField = texto;
			cmb.DataValueField = valor;
			cmb.DataBind();
			cmb.Items.Insert(0, new ListItem(Resources.SupplyTrack.Select, "-1"));
		}

		/// <summary>
		/// Returns int.MinValue for the placeholder item or an empty selection, and otherwise the
		/// parsed value. For example, "-1" gives int.MinValue and "7" gives 7.
		/// </summary>
		private static int Valor(DropDownList cmb)
		{
			return cmb.SelectedValue == "-1" || cmb.SelectedValue == string.Empty ? int.MinValue : int.Parse(cmb.SelectedValue);
		}

		private static string Fecha(TextBox txt)
		{
			// A blank box gives an empty string. Otherwise the text is parsed in the session
			// culture and written as eight digits: year, then month, then day.
			return txt.Text.Trim() == string.Empty ? string.Empty : DateTime.Parse(txt.Text.Trim()).ToString("yyyyMMdd");
		}

		protected void btnGuardar_Click(object sender, EventArgs e)
		{
			try
			{
				if (Valor(cmbProveedor) == int.MinValue)
					throw new SupplyTrackValidationException(LocRM.GetString("ProvCteReq"));
				if (txtNumeroOrden.Text.Trim() == string.Empty)
					throw new SupplyTrackValidationException(LocRM.GetString("reqRequerido"));
				// An empty hidden id is passed as int.MinValue. Aplicar's result is kept as the
				// order's id from then on.
				int idOrden = txtIdOrden.Value == string.Empty ? int.MinValue : int.Parse(txtIdOrden.Value);
				idOrden = clsOrdenesCompra.Aplicar(ApplicationSettings.ConnectionString, idOrden, Session["Login"].ToString(), Valor(cmbProveedor),
					Convert.ToInt32(Session["IdCompania"]), Fecha(txtFechaCreacion), Fecha(txtFechaEntrega), "A", txtNumeroOrden.Text.Trim(),
					Valor(cmbMoneda), Valor(cmbFormaPago), Valor(cmbUbicacion), Valor(cmbIncoterm), true, EsCompra(), txtObservaciones.Text.Trim(),
					Session["culture"].ToString(), "M", -1, string.Empty, string.Empty, string.Empty, -1, false, -1, string.Empty, string.Empty, false,
					-1, -1, -1, -1);
				// Every later save and line of this order passes the stored id back to the data
				// layer.
				txtIdOrden.Value = idOrden.ToString();
				pnlDetalle.Visible = true;
				ConsultarDetalle();
				// The "saved" message is set after ConsultarDetalle, because ConsultarDetalle
				// clears the message label.
				lblMensajes.Text = Resources.SupplyTrack.Saved;
			}
			catch (SupplyTrackValidationException ex)
			{
				lblMensajes.Text = ex.Message;
			}
		}

		protected void btnAgregar_Click(object sender, EventArgs e)
		{
			try
			{
				string connStr = ApplicationSettings.ConnectionString;
				// This handler can only be reached from the detail panel, which btnGuardar_Click
				// shows only after it has stored an id.
				int idOrden = int.Parse(txtIdOrden.Value);
				if (txtIdParte.Value == string.Empty)
					throw new SupplyTrackValidationException(LocRM.GetString("RequeridosParte"));
				if (txtItem.Text.Trim() == string.Empty)
					throw new SupplyTrackValidationException(LocRM.GetString("reqRequerido"));
				if (txtCantidad.Text.Trim() == string.Empty)
					throw new SupplyTrackValidationException(LocRM.GetString("CantUMCReq"));
				int item = int.Parse(txtItem.Text.Trim());
				// an item number the order already has is refused
				if (clsOrdenesCompra.VerificaItem(connStr, int.MinValue, item, idOrden) > 0)
					throw new SupplyTrackValidationException(Resources.LogMessages.RepeatedItemNumber);
				double cantidad = double.Parse(txtCantidad.Text.Trim());
				// A blank unit price is stored as 0, but a blank quantity is refused earlier.
				double precio = txtPrecioUnitario.Text.Trim() == string.Empty ? 0 : double.Parse(txtPrecioUnitario.Text.Trim());
				clsOrdenesCompra.AplicaDetalleOrdenCompra(connStr, int.MinValue, item, int.Parse(txtIdParte.Value), idOrden, cantidad, cantidad, precio,
					int.MinValue, int.MinValue, txtIdUMP.Value == string.Empty ? -1 : int.Parse(txtIdUMP.Value),
					txtIdUMC.Value == string.Empty ? -1 : int.Parse(txtIdUMC.Value), false, cantidad, false);
				// The part fields are cleared so that the next line needs a new pick. The item box
				// gets its next value from ConsultarDetalle.
				txtNumeroParte.Text = txtDescripcion.Text = txtCantidad.Text = txtPrecioUnitario.Text = string.Empty;
				txtIdParte.Value = txtIdUMC.Value = txtIdUMP.Value = string.Empty;
				ConsultarDetalle();
			}
			catch (SupplyTrackValidationException ex)
			{
				lblMensajes.Text = ex.Message;
			}
		}

		protected void grdDetalle_DeleteCommand(object source, DataGridCommandEventArgs e)
		{
			try
			{
				// Deletes the line identified by the grid's data key for the clicked row, then
				// binds the grid again.
				clsOrdenesCompra.BorraDetalleOrdenCompra(ApplicationSettings.ConnectionString, Convert.ToInt32(grdDetalle.DataKeys[e.Item.ItemIndex]));
				ConsultarDetalle();
			}
			catch (SupplyTrackValidationException ex)
			{
				lblMensajes.Text = ex.Message;
			}
		}

		private void ConsultarDetalle()
		{
			lblMensajes.Text = string.Empty;
			// Lines are read with only the order id set; the other filters are passed as
			// int.MinValue and an empty string.
			grdDetalle.DataSource = clsOrdenesCompra.ConsultarDetallesOrdenCompra(ApplicationSettings.ConnectionString, int.Parse(txtIdOrden.Value),
				int.MinValue, string.Empty).Tables[0];
			grdDetalle.DataBind();
			// the next line's item: ten past the order's last
			string item = clsOrdenesCompra.DeterminarSiguienteItemDetalleOrden(int.Parse(txtIdOrden.Value)).Tables[0].Rows[0][0].ToString();
			// A blank first cell falls back to 10; DBNull, for example, turns into an empty
			// string.
			txtItem.Text = item.Trim() == string.Empty ? "10" : item;
		}
	}
}
