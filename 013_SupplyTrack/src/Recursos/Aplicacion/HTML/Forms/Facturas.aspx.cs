/*
 * Creates, searches, edits and links purchase (Compra) and sales (Venta) invoices against order
 * details, then renders them to PDF and e-mails notifications. Page_Load localizes the controls
 * and, on the first request, reads query-string and session values to pick a mode through Nuevo
 * (operacion 1) or Consultar (operacion 2); Contenido turns that mode into visible rows, and later
 * postbacks are routed by their event target name. Searches go through DesplegarFacturas into
 * grdFacturas and a ViewState copy used for paging and sorting. Selecting a row copies fixed grid
 * cell positions into the form via SeleccionarFactura; Aplicar writes the form back, saves the
 * header, charges and checked order details, rewrites those same cells and sends a notification.
 * The static operacion field, the hidden txtIdFactura and txtIdOrdenCompra values and the column
 * positions of the three grids form the state every method relies on.
 */
using System;
using System.Data;
using System.Configuration;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Globalization;
using IBatisNet.Common;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.Tools;
using System.Resources;
using System.Reflection;
using System.Xml;
using System.IO;
using AjaxControlToolkit;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using CrystalDecisions.Shared;

namespace SupplyTrack.Forms
{
    /// <summary>
    /// Page class for the invoice screen. It derives from SupplyTrackPage, whose getLoginInfo
    /// supplies the login, culture and company that the notification and settings code uses.
    /// </summary>
    public class OldFacturas : SupplyTrackPage
    {
        protected DropDownList cmbCliente;
        protected RequiredFieldValidator reqUser;
        protected CustomValidator CusValidator;
        protected Label lblOrden;
        protected HtmlGenericControl lblMensajeDetalleOrdenOrden;
        protected LinkButton lnkNuevo;
        protected LinkButton lnkConsulta;
        /// <summary>
        /// Created anew in Page_Load on every request, from the AppStrings app setting; the
        /// item-bound handlers check it for null before using it.
        /// </summary>
        protected ResourceManager LocRM;
        protected RequiredFieldValidator reqItem;
        protected RequiredFieldValidator reqPartePlanta;
        protected RequiredFieldValidator reqParteproveedor;
        protected RequiredFieldValidator reqCantidadUMP;
        protected RequiredFieldValidator reqCantidadUMC;
        protected RequiredFieldValidator reqPrecio;
        protected HtmlImage Img1;
        protected HtmlForm Facturas;
        protected SupplyTrack.WEB.Sections.PageLayout pageContent;
        protected ScriptManager ScriptManager1;
        protected HtmlTableCell tdCeldaIzq;
        protected HtmlTableCell trContenido;
        protected HtmlTableRow trInterface;
        protected Label lblTitulo;
        protected Button ButtonNuevo;
        protected Button ButtonConsultar;
        protected Label lblFacturasCompraVenta;
        protected ValidationSummary ValidationSummary1;
        protected HtmlTableRow trTipoFactura;
        protected RadioButtonList rbtnTipoFactura;
        /// <summary>
        /// Id of the invoice on screen; empty means no saved invoice. SeleccionarFactura copies it
        /// from grid column 15. Aplicar sends Int32.MinValue when it is empty and stores the id
        /// that clsFacturas.Aplicar returns. DesplegarDetallesFactura,
        /// DesplegarCargosAdicionalesXFac and the print button parse it, so it must hold a number
        /// before they run.
        /// </summary>
        protected HtmlInputHidden txtIdFactura;
        /// <summary>
        /// SeleccionarTipoFactura sets it to 0 for Venta and to 1 for Compra; Activar only toggles
        /// its disabled state.
        /// </summary>
        protected HtmlInputHidden txtTipoFactura;
        /// <summary>
        /// Holds 1 after btnNuevo_Click and 0 after SeleccionarFactura loads a grid row.
        /// </summary>
        protected HtmlInputHidden txtNuevo;
        /// <summary>
        /// Id of the order whose details are offered for linking. It is filled from the query
        /// string, DesplegarDetalleOrden or btnBuscarParteXOrden_Click and cleared by
        /// InicializarDetalles. Aplicar parses it for every checked detail row, so checking rows
        /// requires it to be set.
        /// </summary>
        protected HtmlInputHidden txtIdOrdenCompra;
        protected RadioButtonList rbtnlTipo;
        protected RequiredFieldValidator reqTipo;
        protected HtmlTableRow trFolio;
        protected TextBox txtFolio;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected RegularExpressionValidator revFolio;
        protected TextBox txtFechaFactura;
        protected DrameTec.Calendar2.Calendar Calendar1;
        protected CompareValidator compFechaFactura;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected MaskedEditExtender MaskedEditExtender2;
        protected MaskedEditValidator MaskedEditValidator2;
        protected HtmlTableRow trProveedor;
        protected Label lblProveedorCliente;
        protected HtmlInputHidden txtIdProveedorCliente;
        protected HtmlInputText txtProveedor;
        protected Button btnDetalleProveedor;
        protected HtmlInputButton btnProveedores;
        protected RequiredFieldValidator reqProveedor;
        protected Label lblEmpresa;
        protected HtmlInputText txtCompania;
        protected HtmlTableRow trProveedorCliente;
        protected HtmlGenericControl lstProveedorCliente;
        protected HtmlGenericControl lstDatosCompania;
        protected HtmlTableRow trUbicacionProveedor;
        protected HtmlImage ImgUbicacionProveedor;
        protected Label lblUbicacionProveedor;
        protected DropDownList cmbUbicacionProveedor;
        protected CompareValidator cmpUbicacionProveedor2;
        protected HtmlGenericControl lstUbicacionProveedor;
        protected HtmlTableRow trOrdenCompra;
        protected HtmlTableCell tdlblOrdenCompra;
        protected Label lblOrdenCompra;
        protected HtmlTableCell tdOrdenCompra;
        protected TextBox txtOrdenCompra;
        protected Button btnDetalleOrden;
        protected HtmlInputButton btnOrdenCompra;
        protected HtmlTableCell tdOCEspacio;
        protected HtmlTableCell tdCompradorVendedor;
        protected HtmlImage imgCompradorVendedor;
        protected Label lblCompradorVendedor;
        protected DropDownList cmbLogin;
        protected CompareValidator CompareValidator2;
        protected HtmlTableRow trMoneda;
        protected HtmlImage imgMoneda;
        protected DropDownList cboMoneda;
        protected HtmlInputButton btnMonedas;
        protected RangeValidator RangeValidator5;
        protected HtmlImage imgCondicionPago;
        protected DropDownList cmoCondicionesPago;
        protected HtmlInputButton btnCondiciones;
        protected HtmlTableRow trFactorMoneda;
        protected TextBox txtFactorMoneda;
        protected RangeValidator RangeValidator1;
        protected DropDownList cmoBancos;
        protected HtmlInputButton btnBancos;
        protected HtmlTableRow trTipoCambio;
        protected HtmlTableCell tdTipoCambio;
        protected HtmlTableCell tdTipoCambioText;
        protected TextBox txtTipoCambio;
        protected RangeValidator RangeValidator2;
        protected HtmlTableCell tdEspacio;
        protected HtmlTableCell tdIncoterm;
        protected HtmlImage imgIncoterm;
        protected DropDownList cboIncoterm;
        protected HtmlInputButton btnIncoterms;
        protected RangeValidator RangeValidator4;
        protected HtmlTableRow trValorFactura;
        protected TextBox txtValorFactura;
        protected HtmlTableRow trTipoEntidad;
        protected DropDownList cmbTipoEntidad;
        protected CompareValidator cmpTipEntidad;
        protected HtmlInputText txtTransportista;
        protected Button btnDesplegarTransportista;
        protected Label lblTransportista;
        protected HtmlInputHidden txtIdTransportista;
        protected HyperLink lnkGuia;
        protected HtmlInputButton btnTransportista;
        protected HtmlTableRow trEntidad;
        protected DropDownList cmbEntidad;
        protected CompareValidator cmpEntidad;
        protected TextBox txtValorTotal;
        protected HtmlTableRow trUbicacion;
        protected DropDownList cmbUbicacion;
        protected CompareValidator CompareValidator6;
        protected TextBox txtValorDolar;
        protected HtmlTableRow trFletes;
        protected HtmlGenericControl lstUbicacion;
        protected HtmlTableCell tdCargosAd;
        protected HtmlTableCell tdCargosAdText;
        protected TextBox txtFleteOtros;
        protected Button btnCalcularCargosAd;
        protected HtmlTableRow trParte;
        protected HtmlImage imgNumeroParteCompania;
        protected TextBox txtParteCompania;
        protected TextBox txtNumeroOrden;
        protected HtmlTableRow trObservaciones;
        protected HtmlTableCell tdlblObservaciones;
        protected HtmlGenericControl divObservaciones;
        protected HtmlTextArea txtObserv;
        protected HtmlImage imgActivo;
        protected CheckBox chkActivo;
        protected HtmlTableCell tdObsBoton;
        protected HtmlTableCell tdCargosAdicionales;
        /// <summary>
        /// One row per additional-charge catalog entry: column 0 holds the charge id and column 2 a
        /// txtImporteCargo text box. CalcularCargosAdicionales sums those boxes into txtFleteOtros,
        /// and Aplicar saves each amount above zero.
        /// </summary>
        protected DataGrid grdCargosAdicionales;
        protected HtmlTableRow trImagen;
        protected HtmlInputButton btnImagen;
        protected ValidationSummary valErrores;
        protected Label lblVentanaBuscarPartOrdenes;
        protected HtmlTableRow trOrdenBuscar;
        protected TextBox txtOrdenBuscar;
        protected HtmlInputHidden txtIdOrden1;
        protected Label lblParteModeloBuscar;
        protected HtmlInputText txtParteBuscar;
        protected Button btnBuscarParteXOrden;
        protected HtmlInputButton btnCancelarBuscar;
        protected Label lblMensajeDetalleOrden;
        protected HtmlInputButton btnDesplegarBuscarParte;
        /// <summary>
        /// Order number remembered by CalcularValorFactura when an order still has uninvoiced
        /// quantity. With cheMismaOrden checked, InicializarDetalles reloads that order for the
        /// next invoice.
        /// </summary>
        protected HtmlInputHidden txtNumeroOrdenBandera;
        protected HtmlTableCell tdDetallesALigar;
        /// <summary>
        /// Pending order details offered for linking. Columns read by the code: 0 order id, 4 part,
        /// 6 ordered quantity, 7 pending quantity, 9 txtFacturar box, 11 and 12 price and
        /// value-added boxes, 13 release number, 14 chkAgregarDetalle, 15 order detail id, 17 UMC
        /// id, 18 part id and 19 the value multiplied into the UMP quantity.
        /// </summary>
        protected DataGrid grdDetallesAAgregar;
        protected HtmlTableCell tdDetalleFactura;
        protected Label lblMensajeDetalleFactura;
        /// <summary>
        /// Details already on the invoice. Column 0 holds the detail id, 14 the selection checkbox
        /// used for unlinking, 15 the line total summed by CalcularValorFactura, 18 the linked
        /// order detail id (&amp;nbsp; when unlinked) and 19 the delete link; columns 20 to 22 hold
        /// ids read by btnOrdenAutomatica_Click.
        /// </summary>
        protected DataGrid grdDetalleFactura;
        protected Label lblNumeroParteModeloCompania;
        protected Label lblParteProveedorCliente;
        protected HtmlTableCell tdValorAgregadoEncabezado;
        protected HtmlTableCell tdReleaseNumberHeader;
        protected TextBox txtItem;
        protected RegularExpressionValidator regItem;
        protected TextBox txtPartePlanta;
        protected TextBox txtParteProveedor;
        protected HtmlInputText txtDescripcionParte;
        protected TextBox txtCantidadUMP;
        protected RangeValidator ranCantidadUMP;
        protected HtmlInputText txtUMP;
        protected TextBox txtCantidadUMC;
        protected RangeValidator ranCantidadUMC;
        protected HtmlInputText txtUMC;
        protected TextBox txtPrecioUnitarioN;
        protected RangeValidator ranPrecioUnitarioN;
        protected HtmlTableCell tdValorAgregadoTexto;
        protected TextBox txtValorAgregado;
        protected HtmlTableCell tdReleaseNumberData;
        protected TextBox txtReleaseNumber;
        protected HtmlInputButton btnCancelarDetalle;
        protected Button btnAplicarDetalle;
        protected CustomValidator custError;
        protected HtmlTable tblBotones;
        protected CheckBox cheFacturaSimilar;
        protected CheckBox cheMismaOrden;
        protected Button btnNuevo;
        protected Button btnAplicar;
        protected Button btnBuscar;
        protected Button btnNuevaBusqueda;
        protected HtmlInputButton btnNuevoDetalle;
        protected Button btnDesligar;
        protected HtmlInputButton btnImprimir;
        protected Button btnEnviarNotificacion;
        protected HtmlInputButton btnCerrar;
        protected LinkButton lnkConsultar;
        protected HtmlInputButton btnRegresarRU;
        protected Button btnOrdenAutomatica;
        protected Button btnDocumentoTransporte;
        protected RadioButtonList radlDocumentoTransporte;
        protected HtmlGenericControl divLinea;
        protected Label lblMensajes;
        protected Label lblFactura;
        protected HtmlGenericControl EncabezadoGrid;
        /// <summary>
        /// Search results. Besides the visible columns, fixed cell positions carry the values that
        /// SeleccionarFactura reads and Aplicar rewrites: 9 entity id, 10 currency, 11 incoterm, 12
        /// location, 13 bank, 14 payment terms, 15 invoice id, 16 exchange rate, 17 currency
        /// factor, 21 active flag, 22 dollar value, 23 notes, 24 to 26 entity type, entity and
        /// login, 27 kind, 28 entity number, 29 carrier, 30 other party, 31 company location.
        /// Reordering the columns in the markup shifts every one of these.
        /// </summary>
        protected DataGrid grdFacturas;
        protected HtmlTableCell tdCeldaDer;
        protected HtmlGenericControl lblProceso;
        /// <summary>
        /// Set to 1 by Page_Load, SeleccionarFactura and LimpiarCampos.
        /// </summary>
        protected HtmlInputHidden txtDesplegar;

        /// <summary>
        /// Per-request id of the grid row picked in query mode. grdFacturas_SelectedIndexChanged
        /// sets it before calling Seleccionar, whose Buscar reaches DesplegarFacturas while
        /// operacion is 1, so that search is narrowed to this single invoice. btnBuscar_Click
        /// resets it to 0 so an ordinary search is not narrowed. As an instance field it starts at
        /// 0 on every request.
        /// </summary>
        private int IdentificadorFactura = 0;

        /// <summary>
        /// Page mode: 1 after Nuevo, 2 after Consultar and 0 before either has run. It is static,
        /// so the value belongs to the type rather than to the page instance and persists between
        /// requests in the same process. Page_Load, grdFacturas_SelectedIndexChanged and
        /// DesplegarFacturas read it.
        /// </summary>
        private static int operacion = 0;

        /// <summary>
        /// Sets culture and resources on every request and builds the whole screen only on the
        /// first request. On every request it then handles the NumeroFactura and Desactivar query
        /// values and the postback event targets raised by popups and client script. Any exception
        /// is shown through custError instead of propagating.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {

            // Every failure in the load path lands in the catch at the end, so the page still
            // renders with the message.
            try
            {
                //Para el manejo del idioma con la aplicacion
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                // Both cultures come from Session culture, so Convert.ToDateTime and float.Parse
                // elsewhere in the page parse by the session language, and so do the resource
                // lookups.
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);
                // Resources come from the base name held in the AppStrings app setting, inside
                // this assembly. The manager is rebuilt on each request because page fields do not
                // survive between requests.
                LocRM = new ResourceManager
                    (
                        ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly()
                    );

                string strConexion = ApplicationSettings.ConnectionString;
                // Reused for every catalog query, both on the first load and when a catalog editor
                // posts back.
                DataTable tblCatalogo;
                // Runs only on the first GET. On postbacks the controls keep their state through
                // ViewState, so the labels, combos and grid headers set here are not rebuilt.
                if (!IsPostBack)
                {
                    lblUbicacionProveedor.Text = LocRM.GetString("Ubicacion");

                    // Filled first so that later calls that read cmbUbicacionProveedor, such as
                    // Contenido(1) through Nuevo, find the list populated.
                    llenarcmbUbicacionProveedorCliente();

                    // FacturaConsultar in the query string opens query mode (operacion 2).
                    // Otherwise Contenido(0) hides the form until Nuevo or Consultar runs.
                    if (Request.QueryString["FacturaConsultar"] != null)
                    {
                        Consultar();
                    }
                    else
                    {
                        Contenido(0);
                    }

                    // Hidden until later steps. SeleccionarTipoFactura shows the value-added cells
                    // for Venta, and SeleccionarFactura or Aplicar show btnNuevoDetalle once an
                    // invoice id exists.
                    btnDesplegarBuscarParte.Visible = false;
                    tdValorAgregadoEncabezado.Visible = false;
                    tdValorAgregadoTexto.Visible = false;
                    btnNuevoDetalle.Visible = false;
                    //Mostrar la ventana de agregar detalle
                    btnNuevoDetalle.Attributes.Add("onclick", "trNuevoDetalle.style.display=''; if (document.getElementById('tdDetalleFactura')!=null) tdDetalleFactura.style.display='none';");
                    // Client-side toggles only: the new-detail row and the detail table swap
                    // visibility in the browser without a postback. The null check covers requests
                    // where tdDetalleFactura was server-side hidden and therefore not rendered.
                    btnCancelarDetalle.Attributes.Add("onclick", "trNuevoDetalle.style.display='none'; if (document.getElementById('tdDetalleFactura')!=null) tdDetalleFactura.style.display=''");

                    //Mostrar la ventana de agregar detalle - ver detallesalgrid
                    btnDesplegarBuscarParte.Attributes.Add("onclick", "divAgregarParte.style.display=''; divAgregarParte.style.top = '570px'; divAgregarParte.style.left = '270px';");
                    // Cancel hides the floating search box that the button above places at a fixed
                    // offset; both act only in the browser.
                    btnCancelarBuscar.Attributes.Add("onclick", "divAgregarParte.style.display='none';");

                    // The Funcion value ConsultarTransportista matches the event target name
                    // handled later in Page_Load, where the event argument is parsed as the
                    // carrier id.
                    btnTransportista.Attributes.Add("onclick", "javascript:var w =window.open('Entidades.aspx?Tipo=T&Funcion=ConsultarTransportista&NumeroEntidad=' + Facturas.txtTransportista.value + '&OcultarCampos=Si&CtlRetorno=',null,'width=800,height=400,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes')");

                    // The results grid and its labels start hidden; Buscar, Aplicar or the
                    // query-string branches below show them when rows exist.
                    EncabezadoGrid.Visible = false;
                    grdFacturas.Visible = false;
                    lstUbicacion.Visible = false;
                    lblFactura.Visible = false;

                    //Textos en idioma seleccionadoss
                    chkActivo.Text = LocRM.GetString("Activo");
                    btnNuevaBusqueda.Text = LocRM.GetString("NuevaBusqueda");
                    lnkConsultar.Text = LocRM.GetString("Consultar");
                    btnNuevo.Text = LocRM.GetString("Nuevo");
                    btnAplicar.Text = LocRM.GetString("Aplicar");
                    btnBuscar.Text = LocRM.GetString("Buscar");
                    btnCerrar.Value = LocRM.GetString("Cerrar");
                    btnImprimir.Value = LocRM.GetString("Imprimir");
                    btnNuevoDetalle.Value = LocRM.GetString("NuevoDetalle");
                    // The first radio item carries the Venta text and the second the Compra text.
                    // Index 0 is what the folio-search retries in Page_Load and Seleccionar switch
                    // to.
                    rbtnTipoFactura.Items[0].Text = LocRM.GetString("Venta");
                    rbtnTipoFactura.Items[1].Text = LocRM.GetString("Compra");
                    // The label text is emitted as HTML, with a small grey search-only hint after
                    // the order caption.
                    lblOrdenCompra.Text = LocRM.GetString("Orden") + "<font size='1' color='#CCCCCC'>(" + LocRM.GetString("SoloBusqueda") + ")</font>";

                    //Validadores
                    RequiredFieldValidator1.ToolTip = LocRM.GetString("reqRequerido1");
                    RequiredFieldValidator1.ErrorMessage = LocRM.GetString("reqRequerido");
                    RequiredFieldValidator2.ToolTip = LocRM.GetString("reqRequerido1");
                    RequiredFieldValidator2.ErrorMessage = LocRM.GetString("reqRequerido");
                    compFechaFactura.ToolTip = LocRM.GetString("regIncorrecto");
                    compFechaFactura.ErrorMessage = LocRM.GetString("regIncorrecto");
                    cmpUbicacionProveedor2.ToolTip = LocRM.GetString("reqRequerido1");
                    cmpUbicacionProveedor2.ErrorMessage = string.Empty;
                    reqTipo.ToolTip = LocRM.GetString("reqRequerido1");
                    reqTipo.ErrorMessage = LocRM.GetString("reqRequerido");
                    reqProveedor.ToolTip = LocRM.GetString("reqRequerido1");
                    reqProveedor.ErrorMessage = LocRM.GetString("reqRequerido");
                    CompareValidator2.ToolTip = LocRM.GetString("reqRequerido1");
                    CompareValidator2.ErrorMessage = LocRM.GetString("reqRequerido");
                    RangeValidator5.ToolTip = LocRM.GetString("reqRequerido1");
                    RangeValidator5.ErrorMessage = LocRM.GetString("reqRequerido");
                    RangeValidator1.ToolTip = LocRM.GetString("regIncorrecto1");
                    RangeValidator1.ErrorMessage = LocRM.GetString("reqRequerido");
                    RangeValidator4.ToolTip = LocRM.GetString("reqRequerido1");
                    RangeValidator4.ErrorMessage = LocRM.GetString("reqRequerido");
                    RangeValidator2.ToolTip = LocRM.GetString("regIncorrecto1");
                    RangeValidator2.ErrorMessage = LocRM.GetString("reqRequerido");
                    CompareValidator6.ToolTip = LocRM.GetString("reqRequerido1");
                    CompareValidator6.ErrorMessage = LocRM.GetString("reqRequerido");
                    btnEnviarNotificacion.Text = LocRM.GetString("SendNotification");



                    //Datos de nuestra compañía
                    DesplegarDatosEntidad(lstDatosCompania, Convert.ToInt32(Session["IdCompania"]), txtCompania, false);

                    //Obtener las columnas de la tabla y Textos en idioma seleccionadoss
                    grdFacturas.Columns[0].HeaderText = LocRM.GetString("Seleccionar");
                    // Only the columns with visible headers are localized; the other positions
                    // hold the hidden values listed on grdFacturas.
                    grdFacturas.Columns[1].HeaderText = LocRM.GetString("NumeroFactura");
                    grdFacturas.Columns[2].HeaderText = LocRM.GetString("Proveedor");
                    grdFacturas.Columns[3].HeaderText = LocRM.GetString("Fecha");
                    grdFacturas.Columns[4].HeaderText = LocRM.GetString("Moneda");
                    grdFacturas.Columns[5].HeaderText = LocRM.GetString("Incoterm");
                    grdFacturas.Columns[6].HeaderText = LocRM.GetString("ValorFactura");
                    grdFacturas.Columns[7].HeaderText = LocRM.GetString("FleteOtros");
                    grdFacturas.Columns[8].HeaderText = LocRM.GetString("ValorTotal");
                    grdFacturas.Columns[18].HeaderText = LocRM.GetString("Detalle");
                    grdFacturas.Columns[20].HeaderText = LocRM.GetString("Imagen");

                    // colocar la detalle de la orden y otras ordenes leabels en ventana agregar detalle de partes deordenes
                    btnCancelarBuscar.Value = LocRM.GetString("Cancelar");
                    btnDesplegarBuscarParte.Value = LocRM.GetString("AgregarDetalleOtraOrden");
                    grdDetallesAAgregar.Columns[1].HeaderText = LocRM.GetString("Orden");
                    grdDetallesAAgregar.Columns[2].HeaderText = LocRM.GetString("Item");
                    // Sales invoices label the item as a model and purchases as a part. The test
                    // also reads the query string because rbtnTipoFactura is only set from
                    // TipoFactura further down in this block.
                    if ((Request.QueryString["TipoFactura"] != null &&
                        Request.QueryString["TipoFactura"].ToString() == "V") || rbtnTipoFactura.SelectedValue.Equals("Venta"))
                    {
                        grdDetallesAAgregar.Columns[3].HeaderText = LocRM.GetString("Modelo");
                        lblNumeroParteModeloCompania.Text = LocRM.GetString("Modelo");
                        lblParteModeloBuscar.Text = LocRM.GetString("Modelo");
                    }
                    else
                    {
                        grdDetallesAAgregar.Columns[3].HeaderText = LocRM.GetString("Parte");
                        lblNumeroParteModeloCompania.Text = LocRM.GetString("Parte");
                        lblParteModeloBuscar.Text = LocRM.GetString("Parte");
                    }
                    grdDetallesAAgregar.Columns[4].HeaderText = LocRM.GetString("Descripcion");
                    grdDetallesAAgregar.Columns[5].HeaderText = LocRM.GetString("FechaEntrega");
                    grdDetallesAAgregar.Columns[6].HeaderText = LocRM.GetString("CantidadOrdenada");
                    grdDetallesAAgregar.Columns[7].HeaderText = LocRM.GetString("CantidadPendiente");
                    grdDetallesAAgregar.Columns[8].HeaderText = LocRM.GetString("UMP");
                    grdDetallesAAgregar.Columns[9].HeaderText = LocRM.GetString("Factura");
                    grdDetallesAAgregar.Columns[10].HeaderText = LocRM.GetString("UMC");
                    grdDetallesAAgregar.Columns[11].HeaderText = LocRM.GetString("PrecioUnitario");
                    grdDetallesAAgregar.Columns[12].HeaderText = LocRM.GetString("ValorAgregadoUnitario");
                    grdDetallesAAgregar.Columns[13].HeaderText = LocRM.GetString("NumeroRelease");
                    grdDetallesAAgregar.Columns[14].HeaderText = LocRM.GetString("Agregar");

                    //Para el detalle - ligados
                    grdDetalleFactura.Columns[1].HeaderText = LocRM.GetString("Item");
                    grdDetalleFactura.Columns[2].HeaderText = LocRM.GetString("Orden");
                    grdDetalleFactura.Columns[3].HeaderText = LocRM.GetString("Fraccion");
                    grdDetalleFactura.Columns[4].HeaderText = ((Request.QueryString["TipoFactura"] != null &&
                        Request.QueryString["TipoFactura"].ToString() == "V") ||
                        rbtnTipoFactura.SelectedValue.Equals("Venta")) ? LocRM.GetString("Modelo") : LocRM.GetString("Parte");
                    grdDetalleFactura.Columns[5].HeaderText = LocRM.GetString("Descripcion");
                    grdDetalleFactura.Columns[6].HeaderText = LocRM.GetString("CantidadUMP");
                    grdDetalleFactura.Columns[7].HeaderText = LocRM.GetString("UMP");
                    grdDetalleFactura.Columns[8].HeaderText = LocRM.GetString("CantidadUMC");
                    grdDetalleFactura.Columns[9].HeaderText = LocRM.GetString("UMC");
                    grdDetalleFactura.Columns[10].HeaderText = LocRM.GetString("PrecioUnitario");
                    grdDetalleFactura.Columns[11].HeaderText = LocRM.GetString("ValorMateriales");
                    grdDetalleFactura.Columns[12].HeaderText = LocRM.GetString("ValorAgregado");
                    grdDetalleFactura.Columns[15].HeaderText = LocRM.GetString("Total");
                    grdDetalleFactura.Columns[16].HeaderText = LocRM.GetString("NumeroRelease");
                    grdDetalleFactura.Columns[19].HeaderText = LocRM.GetString("Eliminar");



                    //Detalles
                    btnCancelarDetalle.Value = LocRM.GetString("Cancelar");
                    btnAplicarDetalle.Text = LocRM.GetString("AplicarDetalle");

                    //FacturaSimilar
                    cheFacturaSimilar.Text = LocRM.GetString("FacturaSimilar");
                    cheMismaOrden.Text = LocRM.GetString("MismaOrden");

                    //OrdenAutomatica
                    btnOrdenAutomatica.Text = LocRM.GetString("GenerarOrden");

                    //DocumentoTransporte
                    btnDocumentoTransporte.Text = LocRM.GetString("DocumentoTransporte");
                    // btnDocumentoTransporte_Click treats the value N as creating a new transport
                    // document and any other value as opening existing ones.
                    radlDocumentoTransporte.Items[0].Text = LocRM.GetString("Nuevo");
                    radlDocumentoTransporte.Items[1].Text = LocRM.GetString("Existente");

                    //Operaciones que se ejecutan siempre que se entra a la pagina y no es postback
                    ViewState.Add("Orden", string.Empty);
                    // ViewState slots for the current sort expression and the last result table.
                    // Paging and sorting rebuild grdFacturas from them without querying again, and
                    // the empty sort string means unsorted.
                    ViewState.Add("tblFacturas", null);

                    //Obteniendo el parametro del proceso que me llamo
                    if (Request.QueryString["TipoFactura"] != null)
                    {
                        // C selects Compra and opens supplier lookups (Tipo=P); any other value
                        // selects Venta, uses the sales titles and opens customer lookups
                        // (Tipo=L).
                        if (Request.QueryString["TipoFactura"].ToString() == "C")
                        {
                            //Me manda como parametro un identificador V=VENTA , C=Compra
                            rbtnTipoFactura.SelectedValue = "Compra";

                            // Funcion=ConsultarEntidad1 pairs with the ConsultarEntidad1 event
                            // target handled below, whose argument becomes txtIdProveedorCliente.
                            btnProveedores.Attributes.Add("onclick", "javascript:var w =window.open('Entidades.aspx?Tipo=P&Funcion=ConsultarEntidad1&NumeroEntidad=' + Facturas.txtProveedor.value + '&OcultarCampos=Si&CtlRetorno=',null,'width=800,height=400,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes')");
                        }
                        else
                        {
                            rbtnTipoFactura.SelectedValue = "Venta";

                            lblFacturasCompraVenta.Text = "<br>" + LocRM.GetString("FacturasVenta");
                            lblTitulo.Text = LocRM.GetString("FacturasVenta");
                            btnProveedores.Attributes.Add("onclick", "javascript:var w =window.open('Entidades.aspx?Tipo=L&Funcion=ConsultarEntidad1&NumeroEntidad=' + Facturas.txtProveedor.value + '&OcultarCampos=Si&CtlRetorno=',null,'width=800,height=400,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes')");
                        }
                    }

                    //Lleno el tipo de factura (Comercial, proforma)
                    rbtnlTipo.Items.Add(new ListItem(LocRM.GetString("Comercial"), "C"));
                    // Values C, P and R are what SeleccionarFactura assigns from grid column 27
                    // and what Aplicar saves from rbtnlTipo.
                    rbtnlTipo.Items.Add(new ListItem(LocRM.GetString("Proforma"), "P"));
                    rbtnlTipo.Items.Add(new ListItem(LocRM.GetString("Referral"), "R"));

                    //Se indico que la pagina solo entraria desde Proveedores o Clientes (tomar los datos de la session y no permitir cambiar los datos)
                    if (Session["Tipo"].ToString() == "P" || Session["Tipo"].ToString() == "L")
                    {
                        // When Session Tipo is P or L, the invoice type and the counterpart are
                        // fixed to the session entity and its lookup controls are disabled or
                        // hidden. LimpiarCampos, btnNuevo_Click, btnNuevaBusqueda_Click and
                        // DesplegarDetallesFactura keep the counterpart locked for the same
                        // session types.
                        rbtnTipoFactura.Enabled = false;

                        txtIdProveedorCliente.Value = Session["IdEntidad"].ToString().Trim();
                        DesplegarDatosEntidad(lstProveedorCliente, Int32.Parse(Session["IdEntidad"].ToString()), txtProveedor, false);

                        txtProveedor.Disabled = true;
                        btnDetalleProveedor.Visible = false;
                        btnProveedores.Visible = false;
                    }

                    //Llenar incoterms, monedas, condiciones de pago, bancos
                    tblCatalogo = clsCatalogos.ConsultaCatalogo(strConexion, Int32.MinValue, 8, true, Session["culture"].ToString()).Tables[0];
                    // Each catalog query by domain number fills one combo with a leading (------)
                    // item valued -1, which the rest of the page treats as nothing selected. The
                    // same domain numbers reappear in the postback switch below.
                    LlenarCombo(cboIncoterm, tblCatalogo, "Nombre", "IdCatalogo", true);
                    tblCatalogo = clsCatalogos.ConsultaCatalogo(strConexion, Int32.MinValue, 2, true, Session["culture"].ToString()).Tables[0];
                    LlenarCombo(cboMoneda, tblCatalogo, "Nombre", "IdCatalogo", true);
                    tblCatalogo = clsCatalogos.ConsultaCatalogo(strConexion, Int32.MinValue, 7, true, Session["culture"].ToString()).Tables[0];
                    LlenarCombo(cmoCondicionesPago, tblCatalogo, "Nombre", "IdCatalogo", true);
                    tblCatalogo = clsCatalogos.ConsultaCatalogo(strConexion, Int32.MinValue, 9, true, Session["culture"].ToString()).Tables[0];
                    LlenarCombo(cmoBancos, tblCatalogo, "Nombre", "IdCatalogo", true);

                    // Lists every additional charge with an amount box, so the charges grid has
                    // rows before any invoice is loaded.
                    DeplegarCargosAdicionales();
                    llenaCompradorVendedor();
                    llenarcmbTipoEntidad();

                    btnCerrar.Visible = false;

                    // NumeroOrden means the page was opened for one order: it enters new mode,
                    // applies permissions, records the order and lists that order's invoices. When
                    // IdOrdenCompra is also present, DesplegarFacturas queries by that order and
                    // by IdProveedor, which must then be numeric too.
                    if (Request.QueryString["NumeroOrden"] != null)
                    {
                        // Nuevo must run before Restricciones so the permission checks can disable
                        // or hide the buttons that Contenido(1) has just made visible.
                        Nuevo();
                        this.Restricciones();

                        txtOrdenCompra.Text = Request.QueryString["NumeroOrden"];
                        txtIdOrdenCompra.Value = Request.QueryString["IdOrdenCompra"];
                        llenalstProveedorCliente();

                        btnCerrar.Visible = true;

                        // An empty result only sets a message; otherwise the invoices are bound
                        // and the label names the order.
                        DataTable tblFac = DesplegarFacturas();
                        if (tblFac.Rows.Count == 0)
                        {
                            lblFactura.Visible = false;
                            lblMensajes.Text = LocRM.GetString("NoFacturas") + " " + Request.QueryString["NumeroOrden"].ToString();
                        }
                        else
                        {
                            lblFactura.Text = "<br>" + LocRM.GetString("FacturasOrden") + " " + Request.QueryString["NumeroOrden"].ToString();

                            lblMensajes.Text = string.Empty;
                            grdFacturas.DataSource = tblFac;
                            grdFacturas.DataBind();
                            lblFactura.Visible = true;
                            grdFacturas.Visible = true;
                        }

                        // grdFacturas_SelectedIndexChanged and btnAplicar_Click read PopupMode to
                        // decide whether to offer the transport-document controls.
                        pageContent.PopupMode = true;
                        btnBuscar.Visible = false;
                    }
                    else
                    {
                        // Without an order in the query string the order lookup button stays
                        // available. The apply button is shown only if operacion already equals 1
                        // from an earlier Nuevo, since that field is static.
                        btnOrdenCompra.Visible = true;
                        txtDesplegar.Value = "1";
                        if (operacion.Equals(1))
                            btnAplicar.Visible = true;
                        btnBuscar.Visible = true;
                    }
                    // On the first request IsPostBack is false, so SeleccionarTipoFactura updates
                    // labels and columns for the selected type without clearing the values
                    // prefilled above.
                    SeleccionarTipoFactura();

                    btnRegresarRU.Visible = false;
                    // Agregar=1 opens the page as a maximized popup with a return button and
                    // prefills the folio from the Factura query value.
                    if (Request.QueryString["Agregar"] == "1")
                    {
                        pageContent.PopupMode = true;
                        btnRegresarRU.Value = LocRM.GetString("Regresar");
                        btnRegresarRU.Visible = true;
                        string strScript;
                        strScript = "<script>" + "javascript:window.resizeTo(screen.width,screen.height);" + "window.moveTo(0,0);" + "</script>";

                        ClientScript.RegisterStartupScript(this.GetType(), "my", strScript);

                        txtFolio.Text = Request.QueryString["Factura"];
                    }

                    //Para el caso de que me manden un ID de factura
                    if (Request.QueryString["IdFactura"] != null)
                    {
                        // A direct IdFactura loads that invoice and enters new mode. When the
                        // query returns rows, the first one is selected so that SeleccionarFactura
                        // fills the form.
                        DataTable tblFac = clsFacturas.ConsultarFacturaXId(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdFactura"]), Session["culture"].ToString()).Tables[0];
                        Nuevo();
                        if (tblFac.Rows.Count > 0)
                        {
                            grdFacturas.Visible = true;
                            EncabezadoGrid.Visible = true;
                            grdFacturas.DataSource = tblFac;
                            grdFacturas.DataBind();
                            lblMensajes.Text = LocRM.GetString("RegistrosEncontrados") + ": " + tblFac.Rows.Count.ToString();
                        }
                        else
                        {
                            grdFacturas.Visible = false;
                            EncabezadoGrid.Visible = false;
                            lblMensajes.Text = LocRM.GetString("BusquedaNula");
                        }
                        if (grdFacturas.Items.Count > 0)
                        {
                            grdFacturas.SelectedIndex = 0;
                            SeleccionarFactura();
                        }

                        btnEnviarNotificacion.Enabled = true;

                    }

                    // Menu=0 only switches the layout to popup mode.
                    if (Request.QueryString["Menu"] != null && Request.QueryString["Menu"] == "0")
                    {
                        pageContent.PopupMode = true;
                    }
                }

                // Runs on every request, postbacks included. Whenever NumeroFactura is in the
                // query string, the page resets to new mode, searches by that folio and selects
                // the first match; without MostrarMenu the side cells and the consult link are
                // hidden.
                if (Request.QueryString["NumeroFactura"] != null)
                {
                    Nuevo();
                    if (Request.QueryString["MostrarMenu"] == null)
                    {
                        tdCeldaDer.Visible = false;
                        tdCeldaIzq.Visible = false;
                        lnkConsultar.Visible = false;
                        pageContent.PopupMode = true;
                    }
                    txtFolio.Text = Request.QueryString["NumeroFactura"].ToString();
                    Buscar();
                    if (grdFacturas.Items.Count == 0)
                    {
                        // When the current type finds nothing, the search is retried with the
                        // first radio item. For example, a folio not found among Compra invoices
                        // is searched again with the Venta item selected.
                        rbtnTipoFactura.SelectedIndex = 0;
                        Buscar();
                    }
                    if (grdFacturas.Items.Count > 0)
                    {
                        grdFacturas.SelectedIndex = 0;
                        SeleccionarFactura();
                    }
                }

                // Desactivar shows the invoice read-only: Activar(false) disables every input and
                // hides the detail delete column.
                if (Request.QueryString["Desactivar"] != null)
                {
                    tdCeldaDer.Visible = false;
                    tdCeldaIzq.Visible = false;
                    Activar(false);

                }
                //Tomar el valor del detalle y asi actualizar la factura
                if (Request.Params[postEventSourceID] == "ActualizarFactura")
                    ActualizarFactura(Double.Parse(Request.Params[postEventArgumentID].ToString()));
                //Verificar si se regreso de algun catalogo
                switch (Request.Params[postEventSourceID])
                {
                    // postEventSourceID and postEventArgumentID are the __EVENTTARGET and
                    // __EVENTARGUMENT form fields. When a catalog editor posts back with its
                    // domain number as the target, that combo is reloaded and the returned id is
                    // selected only if it exists in the new list, because assigning a missing
                    // SelectedValue throws.
                    case "2":// Monedas
                        tblCatalogo = clsCatalogos.ConsultaCatalogo(strConexion, Int32.MinValue, 2, true, Session["culture"].ToString()).Tables[0];
                        LlenarCombo(cboMoneda, tblCatalogo, "Nombre", "IdCatalogo", true);
                        if (cboMoneda.Items.FindByValue(Request.Params[postEventArgumentID]) != null)
                            cboMoneda.SelectedValue = Request.Params[postEventArgumentID];
                        break;
                    case "7":// Condiciones de pago
                        tblCatalogo = clsCatalogos.ConsultaCatalogo(strConexion, Int32.MinValue, 7, true, Session["culture"].ToString()).Tables[0];
                        LlenarCombo(cmoCondicionesPago, tblCatalogo, "Nombre", "IdCatalogo", true);
                        if (cmoCondicionesPago.Items.FindByValue(Request.Params[postEventArgumentID]) != null)
                            cmoCondicionesPago.SelectedValue = Request.Params[postEventArgumentID];
                        break;
                    case "9":// Bancos
                        tblCatalogo = clsCatalogos.ConsultaCatalogo(strConexion, Int32.MinValue, 9, true, Session["culture"].ToString()).Tables[0];
                        LlenarCombo(cmoBancos, tblCatalogo, "Nombre", "IdCatalogo", true);
                        if (cmoBancos.Items.FindByValue(Request.Params[postEventArgumentID]) != null)
                            cmoBancos.SelectedValue = Request.Params[postEventArgumentID];
                        break;
                    case "8":// Incoterms
                        tblCatalogo = clsCatalogos.ConsultaCatalogo(strConexion, Int32.MinValue, 8, true, Session["culture"].ToString()).Tables[0];
                        LlenarCombo(cboIncoterm, tblCatalogo, "Nombre", "IdCatalogo", true);
                        if (cboIncoterm.Items.FindByValue(Request.Params[postEventArgumentID]) != null)
                            cboIncoterm.SelectedValue = Request.Params[postEventArgumentID];
                        break;
                }

                // RetornoOC parses txtIdOrdenCompra, so this target only works once that hidden
                // field holds an order id.
                if (Request.Params[postEventSourceID] == "RetornoOC")
                    RetornoOC();
                // The argument is parsed as a carrier id; a non-numeric argument throws and ends
                // in custError.
                if (Request.Params[postEventSourceID] == "ConsultarTransportista")
                    ConsultarTransportista(Int32.Parse(Request.Params[postEventArgumentID]));

                //Retorno de la ventana de proveedores
                if (Request.Params[postEventSourceID] == "ConsultarEntidad1")
                {
                    // The chosen entity id replaces the counterpart. ConsultarProveedorCliente
                    // redraws its data and resets the order details offered for linking.
                    txtIdProveedorCliente.Value = Request.Params[postEventArgumentID].ToString();
                    ConsultarProveedorCliente();

                }

                // Validates the typed entity number; when that produces an id, a browser alert
                // confirms it.
                if (Request.Params[postEventSourceID] == "DetalleProveedor")
                {
                    DetalleProveedor();
                    if (txtIdProveedorCliente.Value.Trim() != string.Empty)
                        ClientScript.RegisterStartupScript(this.GetType(), "me", "<script>javascript:alert('La entidad indicada es valida; ahora puedes indicar la orden de compra.')</script>");
                }
            }
            catch (Exception Eve)
            {
                // All load failures surface here as the raw exception message, shown through the
                // custError validator.
                custError.IsValid = false;
                custError.ErrorMessage = Eve.Message;
            }

        }

        /// <summary>
        /// Loads one invoice by folio into the form. It enters new mode, searches, retries with the
        /// first radio item when nothing is found, selects the first row and fills the form, then
        /// hides the grid and the message. Because Nuevo sets operacion to 1, DesplegarFacturas
        /// also applies IdentificadorFactura when it is non-zero.
        /// </summary>
        private void Seleccionar(string NumeroFactura)
        {
            Nuevo();
            txtFolio.Text = NumeroFactura;
            Buscar();
            if (grdFacturas.Items.Count == 0)
            {
                rbtnTipoFactura.SelectedIndex = 0;
                Buscar();
            }
            if (grdFacturas.Items.Count > 0)
            {
                grdFacturas.SelectedIndex = 0;
                SeleccionarFactura();
            }

            grdFacturas.Visible = false;
            lblMensajes.Visible = false;

        }

        /// <summary>
        /// Enables or disables every input and button at once. Server controls use Enabled, while
        /// HTML controls use the inverse Disabled property, so both forms appear below.
        /// </summary>
        private void Activar(bool activa)
        {
            chkActivo.Enabled = activa;
            btnAplicar.Enabled = activa;
            btnAplicarDetalle.Enabled = activa;
            btnBancos.Disabled = !activa;
            btnBuscar.Enabled = activa;
            btnBuscarParteXOrden.Enabled = activa;
            btnCalcularCargosAd.Enabled = activa;
            btnCancelarBuscar.Disabled = !activa;
            btnCerrar.Disabled = !activa;
            btnCondiciones.Disabled = !activa;
            btnDesligar.Enabled = activa;
            btnDesplegarBuscarParte.Disabled = !activa;
            btnDesplegarTransportista.Enabled = activa;
            btnDetalleOrden.Enabled = activa;
            btnDetalleProveedor.Enabled = activa;
            btnDocumentoTransporte.Enabled = activa;
            btnImagen.Disabled = !activa;
            btnImprimir.Disabled = !activa;
            btnIncoterms.Disabled = !activa;
            btnMonedas.Disabled = !activa;
            btnNuevaBusqueda.Enabled = activa;
            btnNuevo.Enabled = activa;
            btnNuevoDetalle.Disabled = !activa;
            btnOrdenAutomatica.Enabled = activa;
            btnOrdenCompra.Disabled = !activa;
            btnProveedores.Disabled = !activa;
            btnRegresarRU.Disabled = !activa;
            btnTransportista.Disabled = !activa;


            txtFolio.Enabled = activa;
            txtCantidadUMC.Enabled = activa;
            txtCantidadUMP.Enabled = activa;
            txtCompania.Disabled = !activa;
            txtDescripcionParte.Disabled = !activa;
            txtDesplegar.Disabled = !activa;
            txtFactorMoneda.Enabled = activa;
            txtFechaFactura.Enabled = activa;
            txtFleteOtros.Enabled = activa;
            txtFolio.Enabled = activa;
            txtItem.Enabled = activa;
            txtNuevo.Disabled = !activa;
            txtNumeroOrden.Enabled = activa;
            txtNumeroOrdenBandera.Disabled = !activa;
            txtObserv.Disabled = !activa;
            txtOrdenBuscar.Enabled = activa;
            txtOrdenCompra.Enabled = activa;
            txtParteBuscar.Disabled = !activa;
            txtParteCompania.Enabled = activa;
            txtPartePlanta.Enabled = activa;
            txtParteProveedor.Enabled = activa;
            txtPrecioUnitarioN.Enabled = activa;
            txtProveedor.Disabled = !activa;
            txtTipoCambio.Enabled = activa;
            txtTipoFactura.Disabled = !activa;
            txtTransportista.Disabled = !activa;
            txtUMC.Disabled = !activa;
            txtUMP.Disabled = !activa;
            txtValorAgregado.Enabled = activa;
            txtValorDolar.Enabled = activa;
            txtValorFactura.Enabled = activa;
            txtValorTotal.Enabled = activa;

            cmbEntidad.Enabled = activa;
            cmbLogin.Enabled = activa;
            cmbTipoEntidad.Enabled = activa;
            cmbUbicacion.Enabled = activa;
            cmoBancos.Enabled = activa;
            cmoCondicionesPago.Enabled = activa;
            cboIncoterm.Enabled = activa;
            cboMoneda.Enabled = activa;

            lnkGuia.Enabled = activa;
            rbtnlTipo.Enabled = activa;
            rbtnTipoFactura.Enabled = activa;
            lnkConsultar.Enabled = activa;
            lnkConsulta.Enabled = activa;

            grdCargosAdicionales.Enabled = activa;
            // Hiding column 19 removes the per-detail delete links when the page is disabled.
            grdDetalleFactura.Columns[19].Visible = activa;
        }

        /// <summary>
        /// Shows the carrier's number and short name from clsEntidad.Consultar; when no row comes
        /// back, only a not-found label is shown. The id is stored in txtIdTransportista in both
        /// cases, and Aplicar saves whatever that field holds.
        /// </summary>
        private void ConsultarTransportista(int IdTransportista)
        {
            string strConexion = ApplicationSettings.ConnectionString;
            DataTable tblTransportista = clsEntidad.Consultar(strConexion, IdTransportista, Session["culture"].ToString()).Tables[0];

            if (tblTransportista.Rows.Count > 0)
            {
                txtTransportista.Value = tblTransportista.Rows[0]["NumeroEntidad"].ToString();
                lblTransportista.Text = tblTransportista.Rows[0]["NombreCorto"].ToString();
            }
            else
                lblTransportista.Text = LocRM.GetString("NoExisTransportista");

            txtIdTransportista.Value = IdTransportista.ToString().Trim();
        }

        /// <summary>
        /// Called after the counterpart id changes: redraws the entity panel and resets the order
        /// details offered for linking.
        /// </summary>
        private void ConsultarProveedorCliente()
        {
            llenalstProveedorCliente();
            InicializarDetalles();

        }

        /// <summary>
        /// Binds every additional-charge type from the catalog. btnNuevo_Click calls it again to
        /// rebind the grid and discard any typed amounts.
        /// </summary>
        private void DeplegarCargosAdicionales()
        {
            string strConexion = ApplicationSettings.ConnectionString;

            DataTable tblCargos = clsCatalogos.ConsultaCatalogo(strConexion, Int32.MinValue, 61, true, Session["culture"].ToString()).Tables[0];

            grdCargosAdicionales.DataSource = tblCargos;
            grdCargosAdicionales.DataBind();

        }

        /// <summary>
        /// Handles the ActualizarFactura postback, whose argument is the new sum of detail totals,
        /// and acts only while a grid row is selected. Example: details of 200 and freight of 15
        /// put 200 in the invoice value and 215 in grid cell 8; with an exchange rate of 20 the
        /// dollar value becomes 10, and Aplicar then saves and recalculates. Without a usable
        /// exchange rate nothing is saved.
        /// </summary>
        private void ActualizarFactura(double TotalDetalles)
        {
            if (grdFacturas.SelectedIndex != -1)
            {
                txtValorFactura.Text = TotalDetalles.ToString();
                // txtFleteOtros must hold a number; an empty value throws in Double.Parse.
                double dblTotal = TotalDetalles + Double.Parse(txtFleteOtros.Text.Trim());
                txtValorTotal.Text = dblTotal.ToString();

                // Keeps the selected grid row in step with the form, so a later SeleccionarFactura
                // reads the new values back.
                grdFacturas.SelectedItem.Cells[6].Text = txtValorFactura.Text;
                grdFacturas.SelectedItem.Cells[8].Text = txtValorTotal.Text;

                txtValorTotal.Text = TotalDetalles.ToString();
                if (txtTipoCambio.Text.Trim() != string.Empty
                    && float.Parse(txtTipoCambio.Text.Trim()) != 0)
                {
                    // An empty or zero exchange rate skips this block, so the division never
                    // divides by zero.
                    double dblValorDolar = TotalDetalles / Double.Parse(txtTipoCambio.Text);
                    txtValorDolar.Text = dblValorDolar.ToString();
                    Aplicar();
                }

                //Desplegar los detalles obtenidos de la factura
                DesplegarDetallesFactura();
                // Leaves the total box showing the detail sum after DesplegarDetallesFactura and
                // any Aplicar call have run.
                txtValorTotal.Text = TotalDetalles.ToString();
            }
        }

        #region Web Form Designer generated code
        /// <summary>
        /// InitializeComponent wires the grid events before base.OnInit, so the handlers are
        /// attached before ViewState and the postback events are processed.
        /// </summary>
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
            this.grdDetalleFactura.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.grdDetalleFactura_DeleteCommand);
            this.grdDetalleFactura.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.grdDetalleFactura_ItemDataBound);
            this.grdFacturas.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.grdFacturas_PageIndexChanged);
            this.grdFacturas.SortCommand += new System.Web.UI.WebControls.DataGridSortCommandEventHandler(this.grdFacturas_SortCommand);
            this.grdFacturas.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.grdFacturas_ItemDataBound);
        }
        #endregion

        //Seleccionando una factura de las facturas obtenidas
        private void SeleccionarFactura()
        {
            //Inicializar el control
            txtDesplegar.Value = "1";
            // 0 marks an existing invoice, as opposed to the 1 set by btnNuevo_Click.
            txtNuevo.Value = "0";

            // A loaded invoice keeps its counterpart, so the entity box and its lookup buttons are
            // locked. DesplegarDetallesFactura unlocks them again when the invoice has no details.
            txtProveedor.Disabled = true;
            btnProveedores.Disabled = true;
            btnDetalleProveedor.Enabled = false;

            // Every value below comes from a fixed cell of the selected row (see the positions
            // listed on grdFacturas). Empty cells arrive as the &nbsp; that the DataGrid renders
            // for empty data, hence the comparisons with that string.
            txtFolio.Text = grdFacturas.SelectedItem.Cells[1].Text;
            txtProveedor.Value = grdFacturas.SelectedItem.Cells[28].Text;
            txtIdProveedorCliente.Value = grdFacturas.SelectedItem.Cells[9].Text;

            if (grdFacturas.SelectedItem.Cells[3].Text != "&nbsp;")
                txtFechaFactura.Text = grdFacturas.SelectedItem.Cells[3].Text;
            else
                txtFechaFactura.Text = string.Empty;

            // BuscarEnCombo leaves the current selection unchanged when the id is not in the list,
            // unlike assigning SelectedValue, which throws.
            BuscarEnCombo(cboMoneda, grdFacturas.SelectedItem.Cells[10].Text.Trim());
            BuscarEnCombo(cboIncoterm, grdFacturas.SelectedItem.Cells[11].Text.Trim());

            if (grdFacturas.SelectedItem.Cells[6].Text != "&nbsp;")
                txtValorFactura.Text = grdFacturas.SelectedItem.Cells[6].Text;
            else
                txtValorFactura.Text = "0.00";

            txtFleteOtros.Text = grdFacturas.SelectedItem.Cells[7].Text;
            if (grdFacturas.SelectedItem.Cells[8].Text != "&nbsp;")
                txtValorTotal.Text = grdFacturas.SelectedItem.Cells[8].Text;
            else
                txtValorTotal.Text = "0.00";

            // Order matters in this cascade. llenarcmbEntidad rebinds the entity list for the
            // chosen type and resets it to -1, so the entity is selected only after that call;
            // llenarcmbUbicacion then lists that entity's locations before the location id is
            // selected.
            BuscarEnCombo(cmbTipoEntidad, grdFacturas.SelectedItem.Cells[24].Text.Trim());
            llenarcmbEntidad();
            BuscarEnCombo(cmbEntidad, grdFacturas.SelectedItem.Cells[25].Text.Trim());
            llenarcmbUbicacion();

            BuscarEnCombo(cmbUbicacion, grdFacturas.SelectedItem.Cells[12].Text.Trim());
            // Bank and payment terms are assigned directly, so an id absent from these combos
            // throws and the caller's catch reports it.
            if (grdFacturas.SelectedItem.Cells[13].Text != "&nbsp;")
                cmoBancos.SelectedValue = grdFacturas.SelectedItem.Cells[13].Text;
            if (grdFacturas.SelectedItem.Cells[14].Text != "&nbsp;")
                cmoCondicionesPago.SelectedValue = grdFacturas.SelectedItem.Cells[14].Text;
            txtIdFactura.Value = grdFacturas.SelectedItem.Cells[15].Text;
            txtTipoCambio.Text = grdFacturas.SelectedItem.Cells[16].Text;
            txtFactorMoneda.Text = grdFacturas.SelectedItem.Cells[17].Text;

            // The active checkbox is updated only when cell 19 is not empty, and then it is
            // checked only if cell 21 reads True; otherwise it keeps its previous state.
            if (grdFacturas.SelectedItem.Cells[19].Text != "&nbsp;")
                if (grdFacturas.SelectedItem.Cells[21].Text.Trim() == "True")
                    chkActivo.Checked = true;
                else
                    chkActivo.Checked = false;

            if (grdFacturas.SelectedItem.Cells[22].Text != "&nbsp;")
                txtValorDolar.Text = grdFacturas.SelectedItem.Cells[22].Text;
            else
                txtValorDolar.Text = string.Empty;

            if (grdFacturas.SelectedItem.Cells[23].Text != "&nbsp;")
                txtObserv.Value = grdFacturas.SelectedItem.Cells[23].Text;
            else
                txtObserv.Value = string.Empty;

            // Defaults the login combo to its last item before looking up the stored login, so an
            // unknown or empty login leaves the last item selected.
            cmbLogin.SelectedIndex = cmbLogin.Items.Count - 1;
            if (grdFacturas.SelectedItem.Cells[26].Text != "&nbsp;")
                BuscarEnCombo(cmbLogin, grdFacturas.SelectedItem.Cells[26].Text.Trim());

            // Redraws the location and counterpart panels from the ids just set, then selects the
            // company location from cell 31.
            llenalstUbicacion();
            llenalstProveedorCliente();
            BuscarEnCombo(cmbUbicacionProveedor, grdFacturas.SelectedItem.Cells[31].Text.Trim());

            // Cell 27 must be C, P or R; any other value makes the SelectedValue assignment throw.
            rbtnlTipo.SelectedValue = grdFacturas.SelectedItem.Cells[27].Text;
            // A carrier id in cell 29 is looked up for its number and name; an empty cell clears
            // all the carrier fields.
            if (grdFacturas.SelectedItem.Cells[29].Text.Trim() != "&nbsp;")
                ConsultarTransportista(Int32.Parse(grdFacturas.SelectedItem.Cells[29].Text.Trim()));
            else
            {
                txtIdTransportista.Value = "";
                lblTransportista.Text = "";
                txtTransportista.Value = "";
            }
            lnkGuia.Visible = false;


            // Loads the saved details and the additional-charge amounts for the txtIdFactura value
            // set from cell 15 above.
            DesplegarDetallesFactura();
            DesplegarCargosAdicionalesXFac();
            btnImprimir.Visible = true;
            // The print popup is rebound to the current invoice id every time an invoice is loaded
            // or saved.
            btnImprimir.Attributes.Add("onclick",
                "window.open('ImpresionDocumentos.aspx?Tipo=F&Id=" + txtIdFactura.Value +
                "','Factura','location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");
            btnNuevoDetalle.Visible = true;

            InicializarCamposNuevoDetalle();
        }

        //Aqui se muestran el resto de los cargos
        private void DesplegarCargosAdicionalesXFac()
        {
            string strConexion = ApplicationSettings.ConnectionString;
            // Fills the amount boxes already bound by DeplegarCargosAdicionales: each grid row is
            // matched by id against every saved charge. A charge with no saved row keeps whatever
            // amount its box already held.
            DataTable tblCargosXFac = clsFacturas.ConsultarCargosAdicionales(strConexion, Int32.Parse(txtIdFactura.Value.Trim())).Tables[0];

            for (int i = 0; i < grdCargosAdicionales.Items.Count; i++)
            {
                for (int j = 0; j < tblCargosXFac.Rows.Count; j++)
                {
                    if (grdCargosAdicionales.Items[i].Cells[0].Text.Trim() == tblCargosXFac.Rows[j]["IdCargo"].ToString().Trim())
                    {
                        TextBox txtCargo = (TextBox)grdCargosAdicionales.Items[i].Cells[2].FindControl("txtImporteCargo");
                        txtCargo.Text = string.Format("{0:00}", tblCargosXFac.Rows[j]["Importe"].ToString().Trim());
                    }
                }
            }
        }

        /// <summary>
        /// Row-click handler. In query mode (operacion 2), or whenever txtParteCompania is visible,
        /// it reloads the clicked invoice through Seleccionar and keeps the id from cell 15 in
        /// IdentificadorFactura, so the repeated search returns only that invoice. In every case it
        /// then resets the offered order details and enables the similar-invoice option and manual
        /// notification.
        /// </summary>
        protected void grdFacturas_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (pageContent.PopupMode)
                {
                    btnDocumentoTransporte.Visible = true;
                    radlDocumentoTransporte.Visible = true;
                }

                if (operacion.Equals(2) || txtParteCompania.Visible.Equals(true))
                {
                    IdentificadorFactura = Convert.ToInt32(grdFacturas.SelectedItem.Cells[15].Text);
                    Seleccionar(grdFacturas.SelectedItem.Cells[1].Text);
                }

                InicializarDetalles();
                cheFacturaSimilar.Visible = true;
                btnEnviarNotificacion.Enabled = true;
            }
            catch (Exception Ex)
            {
                custError.ErrorMessage = Ex.Message;
                custError.IsValid = false;
                VerificarSesion();
            }
        }

        /// <summary>
        /// Binds a combo to the table's text and value columns. With AgregarItem, the (------) item
        /// valued -1 is inserted at index 0 and is the default selection, which is why the page
        /// tests for -1 as no choice and resets combos to it.
        /// </summary>
        private void LlenarCombo(DropDownList Combo, DataTable tblTabla, String strTexto, String strValor, bool AgregarItem)
        {
            Combo.DataTextField = strTexto;
            Combo.DataValueField = strValor;
            Combo.DataSource = tblTabla;
            Combo.DataBind();

            if (AgregarItem)
            {
                ListItem Item = new ListItem("(------)", "-1");
                Combo.Items.Insert(0, Item);
            }
        }

        //Seleccionando el tipo de factura
        protected void rbtnTipoFactura_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SeleccionarTipoFactura();
        }

        /// <summary>
        /// Switches the screen between Venta and Compra: labels, grid headers and the value-added
        /// columns that only sales show. It then redraws the counterpart and location panels and
        /// reapplies the permissions for the new type. On postbacks it first clears the form, so
        /// changing the type discards the loaded invoice.
        /// </summary>
        private void SeleccionarTipoFactura()
        {

            lblMensajes.Text = string.Empty;
            btnBuscar.Enabled = true;
            btnAplicar.Enabled = true;
            grdFacturas.Visible = false;
            lblMensajes.Text = string.Empty;
            // Skipped on the first request, so the query-string prefills set just before in
            // Page_Load are kept.
            if (IsPostBack)
                LimpiarCampos();
            if (rbtnTipoFactura.SelectedValue.Equals("Venta"))
            {
                lblProveedorCliente.Text = LocRM.GetString("Cliente");
                lblFacturasCompraVenta.Text = "<br>" + LocRM.GetString("FacturasVenta");
                llenaventa();
                // Sales are marked with 0; the purchase branch below uses 1.
                txtTipoFactura.Value = "0";

                //Mostrar Facturas de esa orden (cuando la factura se entra a ligar desde OrdenesCompra y OrdenesVenta)
                if (Request.QueryString["NumeroOrden"] != null)
                    lblFactura.Text = "<br>" + LocRM.GetString("FacturasOrden") + " " + Request.QueryString["NumeroOrden"].ToString();

                lblEmpresa.Text = LocRM.GetString("Proveedor");
                grdFacturas.Columns[2].HeaderText = LocRM.GetString("Cliente");

                lblParteProveedorCliente.Text = LocRM.GetString("NumeroModeloCliente");

                //Columnas del detalle a agregar deordenes
                grdDetallesAAgregar.Columns[12].Visible = true;

                //Columnas del detalle de la factura
                grdDetalleFactura.Columns[11].Visible = true;
                // Columns 11 and 12 of the invoice details and column 12 of the linkable details
                // carry value-added data, which only sales show.
                grdDetalleFactura.Columns[12].Visible = true;

                //Para el caso de venta se muestra la columan valor agregado en el encabezado donde estan partes y descripcion etc
                tdValorAgregadoEncabezado.Visible = true;
                tdValorAgregadoTexto.Visible = true;
            }
            else
            {
                lblProveedorCliente.Text = LocRM.GetString("Proveedor");
                lblFacturasCompraVenta.Text = "<br>" + LocRM.GetString("FacturasCompra");
                llenacompra();
                txtTipoFactura.Value = "1";

                //Mostrar Facturas de esa orden (cuando la factura se entra a ligar desde OrdenesCompra y OrdenesVenta)
                if (Request.QueryString["NumeroOrden"] != null)
                    lblFactura.Text = "<br>" + LocRM.GetString("FacturasOrden") + " " + Request.QueryString["NumeroOrden"].ToString();

                lblEmpresa.Text = LocRM.GetString("Cliente");
                grdFacturas.Columns[2].HeaderText = LocRM.GetString("Proveedor");
                lblParteProveedorCliente.Text = LocRM.GetString("NumeroParteProveedor");

                //Columnas del detalle a agregar deordenes
                grdDetallesAAgregar.Columns[12].Visible = false;

                //Columnas del detalle de la factura
                grdDetalleFactura.Columns[11].Visible = false;
                grdDetalleFactura.Columns[12].Visible = false;

                //Para el caso de compra no se muestra la columna del valor agregado en el encabezado donde estan partes, descripcion etc
                tdValorAgregadoEncabezado.Visible = false;
                tdValorAgregadoTexto.Visible = false;
            }


            grdFacturas.Visible = false;
            lblMensajes.Text = string.Empty;

            lblFactura.Text = "<br>" + LocRM.GetString("DetalleOrden");

            //Llenar al transferencia de titularidad
            llenalstProveedorCliente();
            llenalstUbicacion();

            // Restricciones may redirect to the no-access page when the user lacks the view role
            // for the chosen type.
            this.Restricciones();
        }

        /// <summary>
        /// With an id set, draws the counterpart panel including the address; otherwise empties it.
        /// DesplegarDatosEntidad also writes the entity number back into txtProveedor.
        /// </summary>
        private void llenalstProveedorCliente()
        {
            if (txtIdProveedorCliente.Value.Trim() != "")
            {
                DesplegarDatosEntidad(lstProveedorCliente, int.Parse(txtIdProveedorCliente.Value.Trim()), txtProveedor, true);
            }
            else
                lstProveedorCliente.InnerHtml = string.Empty;
        }

        /// <summary>
        /// Shows the company-location details when a real location is chosen; the -1 placeholder
        /// empties and hides the panel.
        /// </summary>
        private void llenalstUbicacionProveedor()
        {
            if (!cmbUbicacionProveedor.SelectedValue.Equals("-1"))
            {
                DesplegarDatosUbicacion(lstUbicacionProveedor, Int32.Parse(cmbUbicacionProveedor.SelectedValue));
                lstUbicacionProveedor.Visible = true;
            }
            else
            {
                lstUbicacionProveedor.InnerHtml = string.Empty;
                lstUbicacionProveedor.Visible = false;
            }
        }

        /// <summary>
        /// Same pattern as llenalstUbicacionProveedor, applied to the destination-location combo
        /// and its panel.
        /// </summary>
        private void llenalstUbicacion()
        {
            if (!cmbUbicacion.SelectedValue.Equals("-1"))
            {
                DesplegarDatosUbicacion(lstUbicacion, Int32.Parse(cmbUbicacion.SelectedValue));
                lstUbicacion.Visible = true;
            }
            else
            {
                lstUbicacion.InnerHtml = string.Empty;
                lstUbicacion.Visible = false;
            }
        }

        /// <summary>
        /// Queries one entity, writes its number into the given text box and renders an HTML table
        /// into the panel. The legal name always appears; with Mostrar true it adds city, state and
        /// country (plus the street line when present), and with Mostrar false it adds the tax-id
        /// row only when the street line is non-empty. It reads Rows[0] directly, so an id with no
        /// entity throws to the caller.
        /// </summary>
        private void DesplegarDatosEntidad(HtmlGenericControl Etiqueta, Int32 IdEntidad, HtmlInputText txtNumeroEntidad, bool Mostrar)
        {

            string strConexion = ApplicationSettings.ConnectionString;

            DataTable tblEntidad = clsEntidad.Consultar(strConexion, IdEntidad, Session["culture"].ToString()).Tables[0];

            txtNumeroEntidad.Value = tblEntidad.Rows[0]["NumeroEntidad"].ToString();
            string strRazonSocial = tblEntidad.Rows[0]["RazonSocial"].ToString();
            string RFC = tblEntidad.Rows[0]["RFC"].ToString();
            string strDireccion = tblEntidad.Rows[0]["Dir1"].ToString();
            string strDireccion2 = tblEntidad.Rows[0]["Dir2"].ToString();
            string strTelefono = tblEntidad.Rows[0]["Telefono1"].ToString();
            string strCiudad = tblEntidad.Rows[0]["Ciudad"].ToString();
            string strEstado = tblEntidad.Rows[0]["Estado"].ToString();
            string strPais = tblEntidad.Rows[0]["Pais"].ToString();

            string strEntidad = string.Empty;
            strEntidad += "<table border='0' width='100%'><tr><td width='17%'><font color='#1f4f73'>" + LocRM.GetString("RazonSocial") + ":</font></td><td width='83%'>" + strRazonSocial + "</td></tr>";
            if (Mostrar)
            {
                if (!strDireccion.Equals(string.Empty))
                    strEntidad += "<tr><td ><font color='#1f4f73'>" + LocRM.GetString("Domicilio") + ":</font></td><td>" + strDireccion + "</td></tr><tr><td></td><td>";
                strEntidad += " " + strCiudad + ", ";
                strEntidad += strEstado + ", ";
                strEntidad += strPais + "</td></tr>";

                strEntidad += "</td></tr>";
            }
            else
            {
                if (!strDireccion.Equals(string.Empty))
                    strEntidad += "<tr><td ><font color='#1f4f73'>" + LocRM.GetString("RFC") + ":</font></td><td>" + RFC + "</td></tr><tr><td></td><td>";

                strEntidad += "</td></tr>";
            }
            strEntidad += "</table>";
            Etiqueta.InnerHtml = strEntidad;
        }

        /// <summary>
        /// Renders the number, street and city, state and country of one location from the first
        /// row returned; like DesplegarDatosEntidad, it needs at least one row.
        /// </summary>
        private void DesplegarDatosUbicacion(HtmlGenericControl Etiqueta, Int32 IdUbicacion)
        {
            string strConexion = ApplicationSettings.ConnectionString;

            DataTable tblUbicacion = clsUbicacion.ST_ConsultarDatosUbicacion(strConexion, null, IdUbicacion, 1, Session["culture"].ToString()).Tables[0];

            string strClave = tblUbicacion.Rows[0]["NumeroUbicacion"].ToString();
            string strDireccion = tblUbicacion.Rows[0]["Domicilio"].ToString();
            string strCP = tblUbicacion.Rows[0]["CP"].ToString();
            string strCiudad = tblUbicacion.Rows[0]["Ciudad"].ToString();
            string strEstado = tblUbicacion.Rows[0]["Estado"].ToString();
            string strPais = tblUbicacion.Rows[0]["Pais"].ToString();

            string strEntidad = string.Empty;
            strEntidad += "<table border='0' width='100%'><tr><td width='15%'><font color='#1f4f73'>" + LocRM.GetString("Numero") + ":</font></td><td width='85%'>" + strClave + "</td></tr>" +
            "<tr><td ><font color='#1f4f73'>" + LocRM.GetString("Domicilio") + ":</font></td><td>" + strDireccion + "</td></tr>" +
            "<tr><td></td><td ><font color='#1f4f73'>" + strCiudad + ", " + strEstado + ", " + strPais + "</td></tr>";
            strEntidad += "</table>";
            Etiqueta.InnerHtml = strEntidad;
        }

        /// <summary>
        /// Redirects to the entity catalog for customers (Tipo=L) or suppliers (Tipo=P), passing
        /// the form state as a pipe-separated EstadoPagina value with OldFacturas.aspx as the
        /// return page. Example: folio F1, incoterm 3, location -1, currency 2, Compra, empty notes
        /// and a selected row give F1|3|-1|2|Compra||1.
        /// </summary>
        private void btnProveedor_Click(object sender, System.EventArgs e)
        {
            try
            {
                string juego = "0";
                if (grdFacturas.SelectedIndex != -1)
                    juego = "1";
                string sTaux = txtFolio.Text.Trim() + "|" + cboIncoterm.SelectedValue +
                               "|" + cmbUbicacion.SelectedValue + "|" +
                               cboMoneda.SelectedValue + "|" +
                               rbtnTipoFactura.SelectedValue + "|" +
                               txtObserv.Value + "|" + juego;

                if (rbtnTipoFactura.SelectedValue.Equals("Venta"))
                    Response.Redirect("Entidades.aspx?Tipo=L&DirRetorno=OldFacturas.aspx&EstadoPagina=" + sTaux);
                else
                    Response.Redirect("Entidades.aspx?Tipo=P&DirRetorno=OldFacturas.aspx&EstadoPagina=" + sTaux);
            }
            catch (Exception eProblems)
            {
                custError.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'> " + eProblems.Message;
                custError.IsValid = false;
            }
        }

        //De acuerdo con la lista de los cargos actualiza los totales
        private void CalcularCargosAdicionales()
        {
            // Sums every charge box. Each box must hold a number, since an empty box makes
            // float.Parse throw to the caller. Example: 10 and 5.5 give 15.5.
            float flTotal = 0;
            for (int i = 0; i < grdCargosAdicionales.Items.Count; i++)
            {
                TextBox txtCargo = (TextBox)grdCargosAdicionales.Items[i].Cells[2].FindControl("txtImporteCargo");

                float flCargo = float.Parse(txtCargo.Text.Trim());
                flTotal += flCargo;
            }
            // The total is formatted through its string form, so the box shows the float's default
            // text, such as 15.5, which CalcularTotales later parses back.
            txtFleteOtros.Text = string.Format("{0:00}", flTotal.ToString());
        }

        /// <summary>
        /// Este es el aplicar que recibe el postback de los detalles y actualiza el detalle
        /// </summary>
        private void Aplicar()
        {
            // Saves the whole invoice in this order: recompute the value, charges and totals from
            // the grids, save the header, replace the additional charges, insert and link each
            // checked order detail, refresh the grids, then notify. The first step stops
            // everything when a checked detail would invoice more than its pending quantity, which
            // CalcularValorFactura has already reported.
            if (!CalcularValorFactura())
                return;

            // Charges must be summed before CalcularTotales, which adds txtFleteOtros to the
            // invoice value.
            CalcularCargosAdicionales();
            CalcularTotales();

            //Aplicando la factura
            string strConexion = ApplicationSettings.ConnectionString;

            // Int32.MinValue is the page's marker for an unset id. An empty txtIdFactura is sent
            // this way, and the id returned by clsFacturas.Aplicar is stored back into
            // txtIdFactura.
            Int32 intIdFactura = Int32.MinValue;
            //Por si el usuario oprimio el boton modificar

            if (!txtIdFactura.Value.Trim().Equals(string.Empty))
                intIdFactura = Int32.Parse(txtIdFactura.Value);

            bool bolActivo = true;
            if (chkActivo.Checked == false)
                bolActivo = false;

            float flValorDolar = 0;
            if (txtValorDolar.Text.Trim() != string.Empty)
                flValorDolar = float.Parse(txtValorDolar.Text.Trim());

            float flTipoCambio = 0;
            if (txtTipoCambio.Text.Trim() != string.Empty)
                flTipoCambio = float.Parse(txtTipoCambio.Text.Trim());

            string TipoFactura = rbtnTipoFactura.SelectedValue;

            string strIdLogin = string.Empty;
            if (cmbLogin.SelectedValue != "-1") strIdLogin = cmbLogin.SelectedValue.ToString();

            // Only the literal -1 counts as unset here. An empty txtIdProveedorCliente reaches
            // Int32.Parse and throws, and btnAplicar_Click shows that through custError.
            Int32 intIdEntidad = Int32.MinValue;
            if (txtIdProveedorCliente.Value.Trim() != "-1")
                intIdEntidad = Int32.Parse(txtIdProveedorCliente.Value.Trim());

            int intIdIncoterm = Int32.MinValue;
            if (cboIncoterm.SelectedValue != "-1") intIdIncoterm = Int32.Parse(cboIncoterm.SelectedValue);

            int intIdUbicacion = Int32.MinValue;
            if (cmbUbicacion.SelectedValue != "-1") intIdUbicacion = Int32.Parse(cmbUbicacion.SelectedValue);

            // Each combo maps its -1 placeholder to Int32.MinValue in the same way.
            int intIdUbicacionCompania = Int32.MinValue;

            if (cmbUbicacionProveedor.SelectedValue != "-1")
                intIdUbicacionCompania = Int32.Parse(cmbUbicacionProveedor.SelectedValue);

            int intIdCondPago = Int32.MinValue;
            if (cmoCondicionesPago.SelectedValue != "-1")
                intIdCondPago = Int32.Parse(cmoCondicionesPago.SelectedValue);

            int intIdMoneda = Int32.MinValue;
            if (cboMoneda.SelectedValue != "-1") intIdMoneda = Int32.Parse(cboMoneda.SelectedValue);

            int intIdBanco = Int32.MinValue;
            if (cmoBancos.SelectedValue != "-1") intIdBanco = Int32.Parse(cmoBancos.SelectedValue);

            string strFecha = string.Empty;
            // The date box is parsed with the session culture and sent as yyyyMMdd; an empty box
            // sends an empty string.
            if (txtFechaFactura.Text != string.Empty)
                strFecha = Convert.ToDateTime(txtFechaFactura.Text).ToString("yyyyMMdd");

            int intIdTransportista = Int32.MinValue;
            if (txtIdTransportista.Value.Trim() != string.Empty)
                intIdTransportista = Int32.Parse(txtIdTransportista.Value.Trim());

            // Notification action: Generar for a new invoice, changed to Modificar when a grid row
            // was being edited, and to Cancelar whenever the invoice is saved as inactive.
            String strOperacion = "Generar";
            try
            {
                // txtFleteOtros was just rewritten by CalcularCargosAdicionales and
                // txtFactorMoneda was parsed by CalcularTotales, so both hold numbers here. The
                // returned id replaces txtIdFactura.
                txtIdFactura.Value = clsFacturas.Aplicar(strConexion, intIdFactura, intIdEntidad, Convert.ToInt32(Session["IdCompania"]), txtFolio.Text, strFecha, intIdIncoterm, intIdUbicacion, intIdCondPago, intIdMoneda, flTipoCambio, Single.Parse(txtFactorMoneda.Text.Trim()), intIdBanco, strIdLogin, Single.Parse(txtFleteOtros.Text.Trim()), bolActivo, flValorDolar, intIdUbicacion, txtObserv.Value, TipoFactura, rbtnlTipo.SelectedValue, intIdTransportista, intIdUbicacionCompania).ToString();
            }
            catch
            {
                // Any failure of the header save is reported with the repeated-information
                // message, and nothing further is written.
                custError.ErrorMessage = LocRM.GetString("Información Repetida");
                custError.IsValid = false;
                return;
            }

            //Actualizaremos 
            clsFacturas.BorrarCargoAdicional(strConexion, int.Parse(txtIdFactura.Value.Trim()));
            // Charges are saved as a full replacement: all existing ones for the invoice are
            // deleted first, then each grid row with an amount above zero is inserted again.
            // Setting a box to 0 therefore removes that charge.
            for (int i = 0; i < grdCargosAdicionales.Items.Count; i++)
            {

                int Idcargo = Int32.Parse(grdCargosAdicionales.Items[i].Cells[0].Text.Trim());

                TextBox txtCargo = (TextBox)grdCargosAdicionales.Items[i].Cells[2].FindControl("txtImporteCargo");

                float dblImporte = float.Parse(txtCargo.Text.Trim());

                if (dblImporte > 0)
                    clsFacturas.AplicarCargosAdicioneles(strConexion, Int32.MinValue, Int32.Parse(txtIdFactura.Value), Idcargo, dblImporte);
            }

            //Insertar los detalles de los pedimentos en facturas
            foreach (DataGridItem item in grdDetallesAAgregar.Items)
            {
                // Each checked row becomes an invoice detail and is linked to its order detail;
                // unchecked rows are left alone here.
                CheckBox chkBox = (CheckBox)item.Cells[14].FindControl("chkAgregarDetalle");
                if (chkBox.Checked)
                {

                    int intIdFacturaActual = Int32.Parse(txtIdFactura.Value);
                    int intIdOrdenCompraDetalle = Int32.Parse(item.Cells[15].Text);
                    float flPrecioUnitarioMalt = float.Parse(((TextBox)item.Cells[11].FindControl("txtPrecioUnitario")).Text);
                    float flCantidadUMC = float.Parse(((TextBox)item.Cells[9].FindControl("txtFacturar")).Text);
                    // The UMP quantity is the UMC quantity to invoice scaled by column 19 over the
                    // ordered quantity in column 6. Example: invoicing 10 with 50 in column 19 and
                    // 100 ordered gives 10 * 50 / 100 = 5. A zero in column 6 gives an infinite or
                    // NaN float.
                    float flCantidadUMP = flCantidadUMC * float.Parse(item.Cells[19].Text) / float.Parse(item.Cells[6].Text);
                    float flValorAgregado = 0;
                    //Revisar si tiene el valor agregado llenado si tiene asignarselo
                    TextBox txtValorAgregado = ((TextBox)item.Cells[12].FindControl("txtValorAgregadoGrid"));

                    // An empty value-added box leaves 0; the release number is passed trimmed,
                    // exactly as typed.
                    string ReleaseNumber = ((TextBox)item.Cells[13].FindControl("txtReleseNumber")).Text.Trim();

                    if (txtValorAgregado.Text.Trim() != string.Empty)
                        flValorAgregado = Single.Parse(txtValorAgregado.Text);

                    string strParte = item.Cells[4].Text;
                    int intIdParte = int.Parse(item.Cells[18].Text);
                    int IdUMC = int.Parse(item.Cells[17].Text);

                    // The id of the new detail returned here is what LigarAOrden links to the
                    // order detail.
                    int intFactura = clsFacturas.AplicarDetalle(strConexion, Int32.MinValue,
                                                    intIdFacturaActual, Int32.MinValue, intIdOrdenCompraDetalle,
                                                    flPrecioUnitarioMalt, flCantidadUMP, flCantidadUMC,
                                                    flValorAgregado, strParte, intIdParte, IdUMC, ReleaseNumber);



                    // Column 0 holds the order id. txtIdOrdenCompra must hold a number, or
                    // Int32.Parse throws in the middle of the loop after earlier rows have already
                    // been saved.
                    int IdOrden = int.Parse(item.Cells[0].Text);
                    clsFacturas.LigarAOrden(strConexion, intFactura,
                            intIdOrdenCompraDetalle, Int32.Parse(txtIdOrdenCompra.Value), flCantidadUMP, IdOrden);
                }
            }

            // The rows just linked now appear as invoice details, so InicializarDetalles clears
            // the offer list, or reloads it when cheMismaOrden is checked.
            DesplegarDetallesFactura();
            InicializarDetalles();

            // Editing an existing row: its grid cells are rewritten with the saved values, so
            // SeleccionarFactura and ActualizarFactura read the same data without a new query.
            // Cell 15, the invoice id, is left as it was.
            if (grdFacturas.SelectedIndex != -1)
            {
                grdFacturas.SelectedItem.Cells[1].Text = txtFolio.Text;
                grdFacturas.SelectedItem.Cells[2].Text = txtProveedor.Value;
                grdFacturas.SelectedItem.Cells[3].Text = txtFechaFactura.Text;
                grdFacturas.SelectedItem.Cells[4].Text = cboMoneda.SelectedItem.Text;
                grdFacturas.SelectedItem.Cells[5].Text = cboIncoterm.SelectedItem.Text;
                grdFacturas.SelectedItem.Cells[6].Text = txtValorFactura.Text;
                grdFacturas.SelectedItem.Cells[7].Text = txtFleteOtros.Text;
                grdFacturas.SelectedItem.Cells[8].Text = txtValorTotal.Text;
                grdFacturas.SelectedItem.Cells[9].Text = txtIdProveedorCliente.Value.Trim();
                grdFacturas.SelectedItem.Cells[10].Text = cboMoneda.SelectedValue;
                grdFacturas.SelectedItem.Cells[11].Text = cboIncoterm.SelectedValue;
                grdFacturas.SelectedItem.Cells[12].Text = cmbUbicacion.SelectedValue;
                grdFacturas.SelectedItem.Cells[13].Text = cmoBancos.SelectedValue;
                grdFacturas.SelectedItem.Cells[14].Text = cmoCondicionesPago.SelectedValue;
                grdFacturas.SelectedItem.Cells[16].Text = txtTipoCambio.Text;
                grdFacturas.SelectedItem.Cells[17].Text = txtFactorMoneda.Text;
                if (chkActivo.Checked)
                    grdFacturas.SelectedItem.Cells[21].Text = bool.TrueString;
                else
                    grdFacturas.SelectedItem.Cells[21].Text = bool.FalseString;
                grdFacturas.SelectedItem.Cells[22].Text = txtValorDolar.Text;
                grdFacturas.SelectedItem.Cells[23].Text = txtObserv.Value;
                grdFacturas.SelectedItem.Cells[26].Text = cmbLogin.SelectedValue;
                grdFacturas.SelectedItem.Cells[27].Text = rbtnlTipo.SelectedValue;
                grdFacturas.SelectedItem.Cells[28].Text = txtProveedor.Value;
                grdFacturas.SelectedItem.Cells[29].Text = txtIdTransportista.Value.Trim();
                strOperacion = "Modificar";
            }
            else
            {
                // A new invoice: the search is rerun from page 0 with the current form values as
                // the filter, and then the last row is selected. For example, 3 results select
                // index 2 and a single result selects index 0.
                grdFacturas.CurrentPageIndex = 0;
                DataTable tblFac = DesplegarFacturas();
                if (tblFac.Rows.Count > 0)
                {
                    grdFacturas.Visible = true;
                    EncabezadoGrid.Visible = true;
                    grdFacturas.DataSource = tblFac;
                    grdFacturas.DataBind();
                }
                else
                {
                    EncabezadoGrid.Visible = false;
                    grdFacturas.DataBind();
                }
                if (grdFacturas.Items.Count == 1) grdFacturas.SelectedIndex = 0;
                if (grdFacturas.Items.Count > 1) grdFacturas.SelectedIndex = grdFacturas.Items.Count - 1;
            }

            btnEnviarNotificacion.Enabled = true;

            string strModulo;
            // FC or FV chooses the notification configuration, the subject and the templates in
            // EnviarNotificacion.
            if (rbtnTipoFactura.SelectedValue == "Compra")
                strModulo = "FC";
            else
                strModulo = "FV";

            if (chkActivo.Checked == false)
                strOperacion = "Cancelar";
            // A failed notification never undoes or blocks the save; EnviarNotificacion also
            // reports its own errors through custError.
            try
            {
                this.EnviarNotificacion(strModulo, strOperacion, Int32.Parse(txtIdFactura.Value));
            }
            catch
            {

            }

            btnImprimir.Visible = true;
            btnImprimir.Attributes.Add("onclick", "window.open('ImpresionDocumentos.aspx?Tipo=F&Id=" + txtIdFactura.Value + "','Factura','location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");
            btnNuevoDetalle.Visible = true;

            InicializarCamposNuevoDetalle();
        }

        //Desplegar los detalles de este factura
        private void DesplegarDetallesFactura()
        {
            string strConexion = ApplicationSettings.ConnectionString;

            // Loads the invoice details and derives the shipping state. intBandera becomes 2 when
            // the first row, and each later row with a shipped quantity, is fully shipped (shipped
            // UMP equals invoiced UMP and exceeds 0.001); it becomes 1 when some quantity is
            // shipped but not all, and stays 0 when nothing is shipped. Example: rows shipped 5 of
            // 5 and 3 of 3 give 2, while 5 of 5 and 1 of 3 give 1.
            DataTable tblDetalles = clsFacturas.ConsultarDetalles(strConexion, Int32.Parse(txtIdFactura.Value), User.Identity.Name, Session["culture"].ToString()).Tables[0];

            //Revisar si la factura se encuentra ligada a un documento de transporte
            int intBandera = 0;
            // Any row carrying a Numero value counts as having a packing list, which hides the
            // automatic-order button at the end.
            bool TieneRegistroEnPackingList = false;
            for (int i = 0; i < tblDetalles.Rows.Count; i++)
            {
                if (tblDetalles.Rows[i]["CantidadEmbarcadaUMP"].ToString().Trim() != "")
                {
                    float flCantidadEmbarcada = float.Parse(tblDetalles.Rows[i]["CantidadEmbarcadaUMP"].ToString().Trim());
                    float flCantidadOrden = float.Parse(tblDetalles.Rows[i]["CantidadUMP"].ToString().Trim());
                    if (flCantidadEmbarcada == flCantidadOrden && flCantidadEmbarcada > 0.001 && (i == 0 || intBandera == 2))
                        intBandera = 2;
                    else
                        if (flCantidadEmbarcada > 0.001 || intBandera == 2)
                            intBandera = 1;
                }
                //Verificar que se haya generado el PackingList
                if (tblDetalles.Rows[i]["Numero"].ToString().Trim() != "")
                    TieneRegistroEnPackingList = true;
            }

            // Only invoices with some shipped quantity look up their transport document.
            if (intBandera != 0)

                ConsultarGuia(intBandera);

            if (tblDetalles.Rows.Count > 0)
            {
                tdDetalleFactura.Visible = true;
                grdDetalleFactura.DataSource = tblDetalles;
                grdDetalleFactura.DataBind();

                // A returned 0 selects the fully-shipped message; any other value is printed in
                // the partially-shipped message, followed by the UMP label.
                float flNumeroValido = clsFacturas.FacturaEmbarcadaCompletamente(
                    ApplicationSettings.ConnectionString, int.Parse(txtIdFactura.Value));

                string strMensajeFacturaEmbarcada = string.Empty;
                if (flNumeroValido == 0)
                    strMensajeFacturaEmbarcada = LocRM.GetString("EmbarcadaCompletamente");
                else
                    strMensajeFacturaEmbarcada = LocRM.GetString("EmbarcadaParcialmente") + " " + flNumeroValido + " " + LocRM.GetString("UMP");


                lblMensajeDetalleFactura.Text = strMensajeFacturaEmbarcada +
                             "<br/>" +
                             LocRM.GetString("DetallesFactura") + ": " +
                             tblDetalles.Rows.Count;

                //Habilitar el boton de mostrar ventana de detalles
                btnDesplegarBuscarParte.Visible = true;


                // Once details exist, the counterpart can no longer change. Without details it is
                // unlocked again, unless Session Tipo is P or L.
                txtProveedor.Disabled = true;
                btnDetalleProveedor.Enabled = false;
                btnProveedores.Disabled = true;
            }
            else
            {
                grdDetalleFactura.DataSource = null;
                grdDetalleFactura.DataBind();
                tdDetalleFactura.Visible = false;
                lblMensajeDetalleFactura.Text = LocRM.GetString("FacturaSinDetalles");

                if (Session["Tipo"].ToString() != "P" && Session["Tipo"].ToString() != "L")
                {
                    txtProveedor.Disabled = false;
                    btnDetalleProveedor.Enabled = true;
                    btnProveedores.Disabled = false;
                }
            }

            // The automatic-order button needs visible details and no packing-list number on any
            // of them.
            if (TieneRegistroEnPackingList == false && grdDetalleFactura.Visible && grdDetalleFactura.Items.Count > 0)
                btnOrdenAutomatica.Visible = true;
            else
                btnOrdenAutomatica.Visible = false;
        }

        //Consultar la guia al documento de transporte y hacerlo hipervinculo
        private void ConsultarGuia(int TieneGuia)
        {
            // Replaces the transport-document controls with a link to the first guide found for
            // the invoice. Clicking the link first raises an alert (partially linked when
            // TieneGuia is 1, fully linked otherwise) and then opens the document at its Equipos
            // anchor. When no guide row comes back, the link is still shown, with its previous
            // text.
            lnkGuia.Visible = true;
            btnDocumentoTransporte.Visible = false;
            radlDocumentoTransporte.Visible = false;

            DataTable tblGuia = clsDocumentoTransporte.ConsultarGuiasXFactura(
                ApplicationSettings.ConnectionString, int.Parse(txtIdFactura.Value.Trim())).Tables[0];

            if (tblGuia.Rows.Count > 0)
            {
                lnkGuia.Text = "Guía: " + tblGuia.Rows[0]["Guia1"].ToString();

                string mensaje = "";
                if (TieneGuia == 1)
                    mensaje = "alert('" + LocRM.GetString("FacturaParcialmenteLigada") + "');";

                else
                    mensaje = "alert('" + LocRM.GetString("FacturaTotalmenteLigada") + "');";

                lnkGuia.Attributes.Add("onclick", mensaje);
                lnkGuia.Attributes.Add("href", "DocumentoTransporte.aspx?IdDocumentoTransporte=" + tblGuia.Rows[0]["IdDocumentoTransporte"].ToString() +
                                                                "&IdTipoTransporte=" + tblGuia.Rows[0]["IdTipoTransporte"].ToString() +
                                                                "&IdFactura=" + txtIdFactura.Value.Trim() + "#Equipos");


            }
        }

        /// <summary>
        /// The total is the invoice value plus freight and other charges, and the dollar value is
        /// the currency factor times that total, both shown with two decimals. Example: a value of
        /// 110 and charges of 15 give 125.00, and a factor of 2 gives 250.00. All three boxes must
        /// parse as numbers.
        /// </summary>
        private void CalcularTotales()
        {
            double ValorTotal = Double.Parse(txtValorFactura.Text) + Double.Parse(txtFleteOtros.Text);

            txtValorTotal.Text = ValorTotal.ToString("0.00");

            double TotalDol = Double.Parse(txtFactorMoneda.Text.Trim()) * ValorTotal;

            txtValorDolar.Text = TotalDol.ToString("0.00");
        }

        //Regresa si el calculo de la factura es correcto
        private bool CalcularValorFactura()
        {
            // Rebuilds the invoice value from both grids: the saved detail totals in column 15
            // plus price times quantity for each checked pending order detail. Example: saved
            // totals of 100 and one checked row with price 2.5 and 4 to invoice give 110.00. It
            // returns false, without touching the value, when a checked row asks for more than is
            // pending, and it resets and then re-arms the same-order option whenever an order
            // would keep open quantity.
            cheMismaOrden.Checked = false;
            cheMismaOrden.Visible = false;
            txtNumeroOrdenBandera.Value = "";

            double ValorFactura = 0;
            //Calculando la cantidad de factura total
            for (int i = 0; i < grdDetalleFactura.Items.Count; i++)
            {
                ValorFactura += Double.Parse(grdDetalleFactura.Items[i].Cells[15].Text.Trim());
            }

            for (int i = 0; i < grdDetallesAAgregar.Items.Count; i++)
            {
                CheckBox chkBox = (CheckBox)grdDetallesAAgregar.Items[i].Cells[14].FindControl("chkAgregarDetalle");
                if (chkBox.Checked)
                {
                    //Obtengo la cantidad pendiente
                    double dblCantidadPendiente = Double.Parse(grdDetallesAAgregar.Items[i].Cells[7].Text.Trim());

                    //Obtengo la cantidad a facturar
                    TextBox txtFacturar = ((TextBox)grdDetallesAAgregar.Items[i].Cells[9].FindControl("txtFacturar"));
                    double dblCantidadFactura = Double.Parse(txtFacturar.Text);

                    // Invoicing more than the pending quantity is rejected, while an equal
                    // quantity passes. Example: with 5 pending, requesting 6 fails and requesting
                    // 5 passes.
                    if (dblCantidadPendiente < dblCantidadFactura)
                    {
                        custError.ErrorMessage = LocRM.GetString("CantidadFacturarIoMPendiente");
                        custError.IsValid = false;
                        return false;
                    }

                    // Invoicing less than is pending, or leaving a row unchecked as below, leaves
                    // the order with open quantity, so its number is remembered and cheMismaOrden
                    // is offered for the next invoice.
                    if (dblCantidadPendiente > dblCantidadFactura)
                    {
                        txtNumeroOrdenBandera.Value = txtOrdenCompra.Text;
                        cheMismaOrden.Visible = true;
                    }

                    //Precio Unitario
                    TextBox txtPrecioUnitario = ((TextBox)grdDetallesAAgregar.Items[i].Cells[12].FindControl("txtPrecioUnitario"));
                    float flPrecioUnitario = float.Parse(txtPrecioUnitario.Text.Trim());

                    // The price comes from the txtPrecioUnitario box, which the user may have
                    // edited, not from the bound data.
                    double flValorFraccion = flPrecioUnitario * dblCantidadFactura;

                    ValorFactura += flValorFraccion;

                }
                else
                {
                    txtNumeroOrdenBandera.Value = txtOrdenCompra.Text;
                    cheMismaOrden.Visible = true;
                }
            }

            //Desplegar en el texto la cantidad de factura
            txtValorFactura.Text = ValorFactura.ToString("0.00");

            return true;
        }

        /// <summary>
        /// Saves only when every page validator passes; afterwards the similar-invoice option
        /// appears, along with the transport-document controls in popup mode. Any exception,
        /// including parse failures inside Aplicar, is shown through custError, and VerificarSesion
        /// replaces the message when the session has expired.
        /// </summary>
        protected void btnAplicar_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (Page.IsValid)
                {
                    Aplicar();
                    cheFacturaSimilar.Visible = true;
                    if (pageContent.PopupMode)
                    {
                        btnDocumentoTransporte.Visible = true;
                        radlDocumentoTransporte.Visible = true;
                    }
                }
            }
            catch (Exception ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
                VerificarSesion();
            }
        }

        /// <summary>
        /// Runs the invoice search and keeps the result in ViewState for paging and sorting. With
        /// IdOrdenCompra in the query string, it lists the invoices of that order for the
        /// IdProveedor supplier. Otherwise it builds a filter from the form, where each empty field
        /// or -1 combo becomes Int32.MinValue, float.MinValue or an empty string, the page's values
        /// for unset.
        /// </summary>
        private System.Data.DataTable DesplegarFacturas()
        {
            String strConexion = ApplicationSettings.ConnectionString;
            String TipoFactura;
            DataTable tblFacturas;

            if (Request.QueryString["IdOrdenCompra"] != null)
            {
                TipoFactura = rbtnTipoFactura.SelectedValue;
                Int32 IdOC = Int32.Parse(Request.QueryString["IdOrdenCompra"]);
                Int32 IdProv = Int32.Parse(Request.QueryString["IdProveedor"]);

                tblFacturas = clsFacturas.Consultar(strConexion, IdOC, IdProv, TipoFactura).Tables[0];

            }
            else
            {
                TipoFactura = rbtnTipoFactura.SelectedValue;
                Int32 intIdFactura = Int32.MinValue;
                string strFolio = string.Empty;
                string strFecha = string.Empty;
                float flTipoCambio = float.MinValue;
                float flFactorMoneda = float.MinValue;
                float flFleteOtros = float.MinValue;
                string strIdLogin = string.Empty;
                string SONumber = string.Empty;

                string strOrderNumber = string.Empty;
                if (txtNumeroOrden.Text != string.Empty)
                    strOrderNumber = txtNumeroOrden.Text;
                if (txtFolio.Text != string.Empty)
                    strFolio = txtFolio.Text.Trim();
                if (txtFechaFactura.Text != string.Empty)
                {
                    DateTime dtFecha = Convert.ToDateTime(txtFechaFactura.Text.Trim());
                    strFecha = dtFecha.ToString("yyyyMMdd");
                }
                // Zero counts as unset too, because LimpiarCampos puts 0.00 in these boxes.
                if (txtTipoCambio.Text != string.Empty && float.Parse(txtTipoCambio.Text) != 0)
                    flTipoCambio = float.Parse(txtTipoCambio.Text);

                if (txtFactorMoneda.Text != string.Empty && float.Parse(txtFactorMoneda.Text) != 0)
                    flFactorMoneda = float.Parse(txtFactorMoneda.Text);

                if (txtFleteOtros.Text != string.Empty && float.Parse(txtFleteOtros.Text) != 0)
                    flFleteOtros = float.Parse(txtFleteOtros.Text);

                if (cmbLogin.SelectedValue != "-1") strIdLogin = cmbLogin.SelectedValue.ToString();

                Int32 intIdEntidad = Int32.MinValue;
                if (txtIdProveedorCliente.Value.Trim() != string.Empty)
                    intIdEntidad = Int32.Parse(txtIdProveedorCliente.Value.Trim());

                int intIdIncoterm = Int32.MinValue;
                if (cboIncoterm.SelectedValue != "-1") intIdIncoterm = Int32.Parse(cboIncoterm.SelectedValue);

                int intIdUbicacion = Int32.MinValue;
                if (cmbUbicacion.SelectedValue != "-1") intIdUbicacion = Int32.Parse(cmbUbicacion.SelectedValue);

                int intIdCondPago = Int32.MinValue;
                if (cmoCondicionesPago.SelectedValue != "-1")
                    intIdCondPago = Int32.Parse(cmoCondicionesPago.SelectedValue);

                int intIdUbicacionCompania = Int32.MinValue;

                if (cmbUbicacionProveedor.SelectedValue != "-1")
                    intIdUbicacionCompania = Int32.Parse(cmbUbicacionProveedor.SelectedValue);

                int intIdMoneda = Int32.MinValue;
                if (cboMoneda.SelectedValue != "-1") intIdMoneda = Int32.Parse(cboMoneda.SelectedValue);

                int intIdBanco = Int32.MinValue;
                if (cmoBancos.SelectedValue != "-1") intIdBanco = Int32.Parse(cmoBancos.SelectedValue);

                bool bolActivo = true;
                if (chkActivo.Checked == false)
                    bolActivo = false;

                // Mode 1 adds the text of txtParteCompania as SONumber and, when a row click set
                // IdentificadorFactura during this request, the exact invoice id.
                if (operacion.Equals(1))
                {
                    SONumber = txtParteCompania.Text;

                    if (!IdentificadorFactura.Equals(0))
                        intIdFactura = IdentificadorFactura;
                }

                //Obtener solo las facturas de venta o compra
                tblFacturas = clsFacturas.Consultar(strConexion, intIdFactura, intIdEntidad, Convert.ToInt32(Session["IdCompania"])
                    , txtFolio.Text, strFecha, intIdIncoterm, intIdUbicacion, intIdCondPago, intIdMoneda, flTipoCambio
                    , flFactorMoneda, intIdBanco, strIdLogin, flFleteOtros, bolActivo, TipoFactura
                    , Session["culture"].ToString(), SONumber, strOrderNumber
                    ).Tables[0];
            }

            // Stored for grdFacturas_PageIndexChanged and grdFacturas_SortCommand, which rebind
            // from this copy instead of querying again; the table is serialized into the page's
            // ViewState.
            ViewState.Add("tblFacturas", tblFacturas);
            return tblFacturas;
        }

        //Cuando el usuario oprima nueva
        protected void btnNuevo_Click(object sender, System.EventArgs e)
        {
            // Starts a blank invoice. LimpiarCampos clears the form, the counterpart lookup is
            // unlocked unless Session Tipo is P or L, the charges grid is rebound, and the detail
            // and transport-document controls stay hidden until the invoice is saved.
            LimpiarCampos();
            txtNuevo.Value = "1";
            if (Session["Tipo"].ToString() != "P" && Session["Tipo"].ToString() != "L")
            {
                txtProveedor.Disabled = false;
                btnProveedores.Disabled = false;
            }
            btnDetalleProveedor.Enabled = true;
            btnNuevoDetalle.Visible = false;
            btnDesplegarBuscarParte.Visible = false;
            DeplegarCargosAdicionales();
            btnDocumentoTransporte.Visible = false;
            radlDocumentoTransporte.Visible = false;
        }

        //Para limpiar los campos
        private void LimpiarCampos()
        {
            // Clears the form for a new invoice. With cheFacturaSimilar checked, the counterpart,
            // invoice kind, carrier, exchange values and catalog selections are kept so a similar
            // invoice can be entered; folio, date, amounts, notes and order are always cleared.
            // When Session Tipo is P or L, the counterpart is never cleared.
            if (Session["Tipo"].ToString() != "P" && Session["Tipo"].ToString() != "L")
            {
                if (!cheFacturaSimilar.Checked)
                {
                    txtProveedor.Value = "";
                    txtIdProveedorCliente.Value = "";
                    lstProveedorCliente.InnerHtml = string.Empty;
                }

                txtProveedor.Disabled = false;
                btnDetalleProveedor.Enabled = true;
                btnProveedores.Disabled = false;
            }

            lblMensajeDetalleOrden.Text = string.Empty;
            lblMensajes.Text = string.Empty;

            tdDetalleFactura.Visible = false;

            // Deselecting the row, together with emptying txtIdFactura below, makes the next
            // Aplicar save a new invoice and take the reload branch instead of rewriting a row.
            grdFacturas.SelectedIndex = -1;
            txtDesplegar.Value = "1";
            txtIdFactura.Value = string.Empty;
            btnAplicar.Visible = true;
            txtFechaFactura.Text = string.Empty;
            txtFleteOtros.Text = "0.00";
            txtFolio.Text = string.Empty;
            txtValorFactura.Text = "0.00";
            txtValorTotal.Text = "0.00";
            txtValorDolar.Text = "0.00";
            txtObserv.Value = string.Empty;
            txtOrdenCompra.Text = string.Empty;
            lnkGuia.Visible = false;
            if (!cheFacturaSimilar.Checked)
            {
                rbtnlTipo.SelectedIndex = -1;
                txtTransportista.Value = "";
                lblTransportista.Text = "";

                txtTipoCambio.Text = "0.00";
                txtFactorMoneda.Text = "0.00";
                lstUbicacion.InnerHtml = string.Empty;

                // cboIncoterm, cmoCondicionesPago, cmoBancos and cmbTipoEntidad are assigned -1
                // directly, which relies on their placeholder items; the others go through
                // BuscarEnCombo, which ignores a value not in the list.
                cboIncoterm.SelectedValue = "-1";
                BuscarEnCombo(cboMoneda, "-1");
                cmoCondicionesPago.SelectedValue = "-1";
                cmoBancos.SelectedValue = "-1";
                BuscarEnCombo(cmbUbicacion, "-1");

                BuscarEnCombo(cmbLogin, "-1");
                cmbTipoEntidad.SelectedValue = "-1";
                BuscarEnCombo(cmbEntidad, "-1");
            }
            btnOrdenAutomatica.Visible = false;

            chkActivo.Checked = true;
            btnImprimir.Visible = false;

            // Resets the offered order details (or reloads the remembered order when cheMismaOrden
            // is checked) and the manual-detail inputs.
            InicializarDetalles();
            InicializarCamposNuevoDetalle();
        }

        //Inicializa los detallesde nuevo para poder meter nuevos counsultas
        private void InicializarDetalles()
        {
            //Si es que se registro cheMismaOrden (son de la misma orden  la factura nueva)
            if (cheMismaOrden.Checked
                && txtNumeroOrdenBandera.Value.Trim() != "")
            {
                // With cheMismaOrden checked and an order number remembered by
                // CalcularValorFactura, the same order's remaining details are offered again for
                // the next invoice; otherwise the offer list is emptied and the order id is
                // cleared.
                txtOrdenCompra.Text = txtNumeroOrdenBandera.Value;
                DesplegarDetalleOrden();
            }
            else
            {
                lblMensajeDetalleOrden.Text = "";
                grdDetallesAAgregar.DataSource = null;
                grdDetallesAAgregar.DataBind();
                tdDetallesALigar.Visible = false;
                txtIdOrdenCompra.Value = "";
            }
        }

        protected void btnBuscar_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Reset so that DesplegarFacturas does not narrow the search to a single invoice.
                IdentificadorFactura = 0;
                Buscar();
            }
            catch (Exception Eve)
            {
                custError.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'> " + Eve.Message;
                custError.IsValid = false;
                VerificarSesion();
            }
        }

        /// <summary>
        /// Searches with the form as the filter, resetting to page 0 and hiding the similar-invoice
        /// option. Up to 99 rows are bound; 100 or more show only a too-many-records message, so
        /// the user has to narrow the filter. Example: 99 rows bind, and 100 rows do not.
        /// </summary>
        private void Buscar()
        {
            cheFacturaSimilar.Checked = false;
            cheFacturaSimilar.Visible = false;
            grdFacturas.CurrentPageIndex = 0;
            DataTable tblFac = DesplegarFacturas();
            if (tblFac.Rows.Count > 0)
            {
                if (tblFac.Rows.Count < 100)
                {
                    grdFacturas.Visible = true;
                    EncabezadoGrid.Visible = true;
                    grdFacturas.DataSource = tblFac;
                    grdFacturas.DataBind();
                    lblMensajes.Text = LocRM.GetString("RegistrosEncontrados") + ": " + tblFac.Rows.Count.ToString();
                }
                else
                {
                    lblMensajes.Text = LocRM.GetString("DemasiadosRegistros");
                    grdFacturas.Visible = false;
                    EncabezadoGrid.Visible = false;
                }
            }
            else
            {
                grdFacturas.Visible = false;
                EncabezadoGrid.Visible = false;
                lblMensajes.Text = LocRM.GetString("BusquedaNula");
            }
            InicializarCamposNuevoDetalle();
        }

        /// <summary>
        /// Paging rebinds from the ViewState table with the stored sort expression. LimpiarCampos
        /// runs first and deselects the row, so a selection does not carry over to another page.
        /// </summary>
        private void grdFacturas_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
        {
            LimpiarCampos();
            grdFacturas.CurrentPageIndex = e.NewPageIndex;
            DataView dvNuevo = new DataView((DataTable)ViewState["tblFacturas"]);
            dvNuevo.Sort = ViewState["Orden"].ToString();
            grdFacturas.DataSource = dvNuevo;
            grdFacturas.DataBind();
        }

        private void grdFacturas_SortCommand(object source, System.Web.UI.WebControls.DataGridSortCommandEventArgs e)
        {
            // Changing the sort column clears the form, while sorting again by the same column
            // keeps the loaded invoice. The expression is stored so that paging keeps the same
            // order.
            if (e.SortExpression != ViewState["Orden"].ToString())
                LimpiarCampos();

            DataView dvAux = new DataView((DataTable)ViewState["tblFacturas"]);

            dvAux.Sort = e.SortExpression;
            ViewState["Orden"] = e.SortExpression;
            grdFacturas.DataSource = dvAux;
            grdFacturas.DataBind();
        }

        /// <summary>
        /// Preselects the incoterm, location, currency and payment terms from the order in the
        /// IdOrdenCompra query value. It reads the first row, so an order that returns no row
        /// throws.
        /// </summary>
        private void ConsultarRelacionesOrdenCompra()
        {
            String strConexion = ApplicationSettings.ConnectionString;
            DataTable tblRelaciones = clsOrdenesCompra.ConsultarRelacionesOrdenCompra(strConexion, Convert.ToInt32(Request.QueryString["IdOrdenCompra"])).Tables[0];

            string strIncoterm = tblRelaciones.Rows[0]["IdIncoterm"].ToString();
            string strUbicacion = tblRelaciones.Rows[0]["IdUbicacion"].ToString();
            string strMoneda = tblRelaciones.Rows[0]["IdMoneda"].ToString();
            string strFormaPago = tblRelaciones.Rows[0]["IdFormaPago"].ToString();

            //Seleccionar los combos deacuerdo con sus identificadores
            BuscarEnCombo(cboIncoterm, strIncoterm);
            BuscarEnCombo(cmbUbicacion, strUbicacion);
            BuscarEnCombo(cboMoneda, strMoneda);
            BuscarEnCombo(cmoCondicionesPago, strFormaPago);
        }

        /// <summary>
        /// Selects the first item whose value equals Valor exactly (case-sensitive, no trimming)
        /// and stops. When nothing matches, the current selection stays, so callers can pass ids
        /// that may not be listed.
        /// </summary>
        public void BuscarEnCombo(DropDownList Combo, String Valor)
        {
            for (int i = 0; i <= Combo.Items.Count - 1; i++)
            {
                if (Combo.Items[i].Value == Valor)
                {
                    Combo.SelectedIndex = i;
                    return;
                }
            }
        }

        /// <summary>
        /// Same search for HtmlSelect controls.
        /// </summary>
        public void BuscarEnCombo(HtmlSelect Combo, String Valor)
        {
            for (int i = 0; i <= Combo.Items.Count - 1; i++)
            {
                if (Combo.Items[i].Value == Valor)
                {
                    Combo.SelectedIndex = i;
                    return;
                }
            }
        }

        /// <summary>
        /// Only reports that the function is not available.
        /// </summary>
        private void btnTransferir_Click(object sender, System.EventArgs e)
        {
            custError.ErrorMessage = LocRM.GetString("FuncionNoDisponible");
            custError.IsValid = false;
        }

        /// <summary>
        /// The catalog buttons only record the domain number and the target combo through
        /// VentanaCatalogos; reloading after a catalog edit happens in the event-target switch in
        /// Page_Load.
        /// </summary>
        private void btnCondiciones_Click(object sender, System.EventArgs e)
        {
            VentanaCatalogos(cmoCondicionesPago, "7", LocRM.GetString("CondicionesPago"), 2, 10);
        }

        private void btnIncoterm_Click(object sender, System.EventArgs e)
        {
            VentanaCatalogos(cboIncoterm, "8", LocRM.GetString("Incoterms"), 2, 10);
        }

        private void btnMoneda_Click(object sender, System.EventArgs e)
        {
            VentanaCatalogos(cboMoneda, "2", LocRM.GetString("Monedas"), 2, 10);
        }

        private void btnBancos_Click(object sender, System.EventArgs e)
        {
            VentanaCatalogos(cmoBancos, "9", LocRM.GetString("Bancos"), 2, 10);
        }

        /// <summary>
        /// Stores the catalog domain number and the combo's ID in ViewState, replacing any earlier
        /// pair.
        /// </summary>
        private void VentanaCatalogos(DropDownList ComboCat, String IdDominioCat, String Nombre, Int32 Top, Int32 Left)
        {
            ViewState.Remove("IdDominioCat");
            ViewState.Remove("ComboCat");

            ViewState.Add("IdDominioCat", IdDominioCat);
            ViewState.Add("ComboCat", ComboCat.ID);
        }

        protected void cboMoneda_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ActFactorMoneda();
        }

        /// <summary>
        /// Sets the currency factor for the chosen currency. The placeholder gives 0.00. The
        /// currency whose text is DOLAR ESTADOUNIDENSE gets factor and exchange rate 1 and copies
        /// the total into the dollar value. Any other currency takes its rate for the invoice date
        /// from clsFacturas.ConsultarFactorMoneda, rounded to two decimals (19.8765 becomes 19.88);
        /// a blank rate keeps the old factor, and no row at all reports an error.
        /// </summary>
        private void ActFactorMoneda()
        {
            try
            {
                if (cboMoneda.SelectedValue == "-1")
                {

                    txtFactorMoneda.Text = "0.00";
                    return;
                }
                // Compares the upper-cased display text, so the match depends on how the catalog
                // names the currency in the session language.
                if (cboMoneda.SelectedItem.Text.Trim().ToUpper() == "DOLAR ESTADOUNIDENSE" && !cboMoneda.SelectedItem.Text.Trim().ToUpper().EndsWith("CANADIENSE"))
                {
                    txtValorDolar.Text = txtValorTotal.Text.Trim();
                    txtFactorMoneda.Text = "1";
                    txtTipoCambio.Text = "1";
                }
                else
                {
                    String strConexion = ApplicationSettings.ConnectionString;
                    String strFecha = string.Empty;
                    // Without a date, the rate is requested with an empty date string.
                    if (txtFechaFactura.Text != string.Empty)
                        strFecha = Convert.ToDateTime(txtFechaFactura.Text).ToString("yyyyMMdd");
                    DataTable TasaCambio = clsFacturas.ConsultarFactorMoneda(strConexion, int.Parse(cboMoneda.SelectedValue), strFecha).Tables[0];
                    if (TasaCambio.Rows.Count > 0)
                    {
                        if (TasaCambio.Rows[0].ItemArray[0].ToString() != "")
                        {
                            decimal ndecTasa = decimal.Round(decimal.Parse(TasaCambio.Rows[0].ItemArray[0].ToString()), 2);
                            txtFactorMoneda.Text = ndecTasa.ToString();
                        }
                    }
                    else
                    {
                        custError.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'> " + LocRM.GetString("NoExisteFactorMoneda");
                        custError.IsValid = false;
                    }
                }
            }
            catch (Exception Eve)
            {
                custError.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'> " + Eve.Message;
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Supplier-only variant of btnProveedor_Click with a shorter state string: folio,
        /// incoterm, location, currency and the row-selected flag.
        /// </summary>
        private void lnkProveedores_Click(object sender, System.EventArgs e)
        {
            try
            {
                string juego = "0";
                if (grdFacturas.SelectedIndex != -1)
                    juego = "1";
                string sTaux = txtFolio.Text.Trim() + "|" + cboIncoterm.SelectedValue + "|" + cmbUbicacion.SelectedValue + "|" + cboMoneda.SelectedValue + "|" + juego;
                Response.Redirect("Entidades.aspx?Tipo=P&DirRetorno=OldFacturas.aspx&EstadoPagina=" + sTaux);
            }
            catch (Exception Eve)
            {
                custError.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'> " + Eve.Message;
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Only swaps the message for the expired-session text when Session IdCompania is gone;
        /// callers have already marked custError invalid.
        /// </summary>
        private void VerificarSesion()
        {
            if (Session["IdCompania"] == null)
                custError.ErrorMessage = LocRM.GetString("SesionCaducada");
        }

        /// <summary>
        /// Sales labels (customer and seller); llenacompra sets the purchase labels (supplier and
        /// buyer).
        /// </summary>
        private void llenaventa()
        {
            lblProveedorCliente.Text = LocRM.GetString("Cliente");
            lblCompradorVendedor.Text = LocRM.GetString("Vendedor");
            llenaCompradorVendedor();
        }

        private void llenacompra()
        {
            lblProveedorCliente.Text = LocRM.GetString("Proveedor");
            lblCompradorVendedor.Text = LocRM.GetString("Comprador");
            llenaCompradorVendedor();
        }

        private void llenaCompradorVendedor()
        {
        }

        /// <summary>
        /// HtmlSelect version: the placeholder is appended at the end instead of inserted first,
        /// and it is selected explicitly through Value.
        /// </summary>
        private void LlenarCombo(HtmlSelect Combo, DataTable tblTabla, String strTexto, String strValor, bool AgregarItem)
        {
            Combo.DataTextField = strTexto;
            Combo.DataValueField = strValor;
            Combo.DataSource = tblTabla;
            Combo.DataBind();

            if (AgregarItem)
            {
                Combo.Items.Add("(------)");
                Combo.Items[Combo.Items.Count - 1].Value = "-1";

                Combo.Value = "-1";
            }
        }

        /// <summary>
        /// Entity types use StringVar1 as their value, so cmbTipoEntidad holds codes, which
        /// llenarcmbEntidad passes straight to ConsultarEntidadXTipo.
        /// </summary>
        private void llenarcmbTipoEntidad()
        {
            String strConexion = ApplicationSettings.ConnectionString;
            DataTable tblTipoEntidad;
            tblTipoEntidad = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, Int32.MinValue, 26, true, Session["culture"].ToString()).Tables[0];
            LlenarCombo(cmbTipoEntidad, tblTipoEntidad, "Nombre", "StringVar1", true);
        }

        /// <summary>
        /// Lists the entities of the chosen type for the session company and resets the selection
        /// to the placeholder, so callers that restore a saved entity must select it after this
        /// call.
        /// </summary>
        private void llenarcmbEntidad()
        {
            String strConexion = ApplicationSettings.ConnectionString;
            DataTable tblEntidad;
            tblEntidad = clsOrdenesCompra.ConsultarEntidadXTipo(ApplicationSettings.ConnectionString, cmbTipoEntidad.SelectedValue, Convert.ToInt32(Session["IdCompania"]), true).Tables[0];
            LlenarCombo(cmbEntidad, tblEntidad, "RazonSocial", "IdEntidad", true);
            cmbEntidad.SelectedValue = "-1";
        }

        /// <summary>
        /// Selecting index 1, the first real location after the placeholder, makes the company's
        /// first listed location the default.
        /// </summary>
        private void llenarcmbUbicacionProveedorCliente()
        {
            String strConexion = ApplicationSettings.ConnectionString;
            DataTable tblUbicacion;
            tblUbicacion = clsUbicacion.Consultar(ApplicationSettings.ConnectionString, Convert.ToInt32(Session["IdCompania"]), true, Session["culture"].ToString()).Tables[0];
            LlenarCombo(cmbUbicacionProveedor, tblUbicacion, "DescripcionyCiudad", "IdUbicacion", true);
            cmbUbicacionProveedor.SelectedIndex = 1;
            lstUbicacionProveedor.InnerHtml = string.Empty;
            lstUbicacionProveedor.Visible = false;

        }

        /// <summary>
        /// Lists the locations of the selected entity; with the placeholder selected, the entity
        /// passed is -1. The destination location is reset and its panel hidden.
        /// </summary>
        private void llenarcmbUbicacion()
        {
            String strConexion = ApplicationSettings.ConnectionString;
            DataTable tblUbicacion;
            tblUbicacion = clsUbicacion.Consultar(ApplicationSettings.ConnectionString, Convert.ToInt32(cmbEntidad.SelectedValue), true, Session["culture"].ToString()).Tables[0];
            LlenarCombo(cmbUbicacion, tblUbicacion, "DescripcionyCiudad", "IdUbicacion", true);
            cmbUbicacion.SelectedValue = "-1";
            lstUbicacion.InnerHtml = string.Empty;
            lstUbicacion.Visible = false;

        }

        /// <summary>
        /// A type change cascades: entities, then their locations, both reset to the placeholder.
        /// </summary>
        protected void cmbTipoEntidad_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            llenarcmbEntidad();
            llenarcmbUbicacion();
        }

        protected void cmbEntidad_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            llenarcmbUbicacion();
        }

        /// <summary>
        /// Redraws the counterpart panel and drops the typed order and the offered details.
        /// </summary>
        private void cmbProveedor_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            llenalstProveedorCliente();
            txtOrdenCompra.Text = string.Empty;
            InicializarDetalles();
        }

        protected void cmbUbicacion_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            llenalstUbicacion();
        }

        /// <summary>
        /// Copies an order's header into the invoice: the type (Compra when the Compra column is 1
        /// or True), number, counterpart, incoterm, terms, currency (then refreshes the factor),
        /// login, entity cascade and both locations. Unless NumeroOrden is in the query string, it
        /// also lists the order's unblocked details with more than 0.0001 UMC pending; when none
        /// remain, it shows a link to the order page to add details.
        /// </summary>
        private void RetornoOC()
        {
            string strConexion = ApplicationSettings.ConnectionString;
            DataTable tblOrden = clsOrdenesCompra.Consultar(int.Parse(txtIdOrdenCompra.Value), true).Tables[0];
            if (tblOrden.Rows.Count == 0)
            {
                custError.ErrorMessage = LocRM.GetString("NoHayOrdenDeCompra");
                custError.IsValid = false;
            }
            else
            {
                DataRow drOrden = tblOrden.Rows[0];

                if (drOrden["Compra"].ToString() == "1" || drOrden["Compra"].ToString() == bool.TrueString) rbtnTipoFactura.SelectedValue = "Compra"; else rbtnTipoFactura.SelectedValue = "Venta";


                txtOrdenCompra.Text = drOrden["NumeroOrdenCompra"].ToString();
                txtIdProveedorCliente.Value = drOrden["IdProveedor"].ToString();
                llenalstProveedorCliente();
                BuscarEnCombo(cboIncoterm, drOrden["IdIncoterm"].ToString());
                BuscarEnCombo(cmoCondicionesPago, drOrden["IdFormaPago"].ToString());
                BuscarEnCombo(cboMoneda, drOrden["IdMoneda"].ToString());
                ActFactorMoneda();


                BuscarEnCombo(cmbLogin, drOrden["Login"].ToString());
                // Entity type, entity and location are restored in cascade order because each fill
                // resets the next combo.
                BuscarEnCombo(cmbTipoEntidad, drOrden["TipoEntidad"].ToString());
                llenarcmbEntidad();
                BuscarEnCombo(cmbEntidad, drOrden["IdEntidad"].ToString());
                llenarcmbUbicacion();
                BuscarEnCombo(cmbUbicacion, drOrden["IdUbicacion"].ToString());
                llenalstUbicacion();
                BuscarEnCombo(cmbUbicacionProveedor, drOrden["IdUbicacionCompania"].ToString());
                llenalstUbicacionProveedor();

                //No consultar los detalles si es que me manda desde facturar packinglist
                if (Request.QueryString["NumeroOrden"] == null)
                {
                    DataView dv = clsOrdenesCompra.ConsultarDetallesOrdenCompra(strConexion,
                                        int.Parse(txtIdOrdenCompra.Value), Int32.MinValue, string.Empty).Tables[0].DefaultView;
                    // The 0.0001 threshold treats tiny float remainders as nothing pending, and
                    // Bloqueado = 0 leaves out blocked lines.
                    dv.RowFilter = "CantidadPendienteUMC>0.0001 and Bloqueado = 0";
                    if (dv.Count > 0)
                    {
                        lblMensajeDetalleOrden.Text = LocRM.GetString("Orden") + " " + txtOrdenCompra.Text + " " +
                            dv.Count + " " + LocRM.GetString("Detalles") + " :   ";
                        tdDetallesALigar.Visible = true;
                        grdDetallesAAgregar.Visible = true;
                        grdDetallesAAgregar.DataSource = dv;
                        grdDetallesAAgregar.DataBind();
                    }
                    else
                    {
                        lblMensajeDetalleOrden.Text = LocRM.GetString("Orden") + txtOrdenCompra.Text.Trim()
                            + LocRM.GetString("SinDetallesPendientes") + " <a href = 'OrdenesCompra.aspx?IdOrden=" + txtIdOrdenCompra.Value.Trim() + "'>"
                            + LocRM.GetString("AgregarDetalles") + " </a>";
                    }
                    btnDesplegarBuscarParte.Visible = true;

                }
                btnNuevoDetalle.Visible = false;
            }
        }

        /// <summary>
        /// Copies the current order into the invoice through clsFacturas.AplicarPO2SO and stores
        /// the returned id; any failure shows the detail-not-added message.
        /// </summary>
        private void DetailPO2SO()
        {
            try
            {

                string strConexion = ApplicationSettings.ConnectionString;

                txtIdFactura.Value = clsFacturas.AplicarPO2SO(strConexion,
                        Convert.ToInt32(txtIdFactura.Value), Convert.ToInt32(txtIdOrdenCompra.Value)).ToString();


            }
            catch
            {
                custError.ErrorMessage = LocRM.GetString("NoAgregoDetalle");
                custError.IsValid = false;

            }
        }

        /// <summary>
        /// Localizes the select and view links on each data row; header, footer and pager items are
        /// skipped.
        /// </summary>
        private void grdFacturas_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            switch (e.Item.ItemType)
            {
                case ListItemType.Item:
                case ListItemType.AlternatingItem:
                case ListItemType.SelectedItem:
                    // Set the button text.
                    if (LocRM != null)
                    {
                        ((LinkButton)e.Item.Cells[0].Controls[0]).Text = LocRM.GetString("Seleccionar");
                        ((HyperLink)e.Item.Cells[18].Controls[0]).Text = LocRM.GetString("Ver");
                        ((HyperLink)e.Item.Cells[20].Controls[0]).Text = LocRM.GetString("Ver");
                    }
                    break;
            }

        }

        #region codigo de notificaciones por correo
        /// <summary>
        /// Sends the invoice e-mail for one module (FC or FV) and action. Recipients come from the
        /// company's notification configuration: each non-personalized actor code maps to a contact
        /// in the notification data, each personalized entry is itself an address, and the Email
        /// primary key keeps every address once. The data is reduced to one row, turned into XML
        /// with the site URL and action added, and mailed in batches per recipient language with a
        /// PDF of the invoice, and the result is written to the notification log.
        /// </summary>
        private void EnviarNotificacion(string modulo, string accion, int idFactura)
        {
            try
            {
                string strConexion = SupplyTrack.Tools.ApplicationSettings.ConnectionString;

                // No configuration for this module, action and company means no notification at
                // all.
                DataTable tblConfiguracionNotificaciones = clsNotificaciones.ConsultarConfiguracionNotificaciones(strConexion, modulo, accion, int.Parse(Session["IdCompania"].ToString())).Tables[0];
                if (tblConfiguracionNotificaciones.Rows.Count == 0)
                    return;

                DataSet tblNotifiacion = clsNotificaciones.ConsultarDatosNotificacionFacturas(strConexion, idFactura, User.Identity.Name, Session["culture"].ToString());
                DataRow drDatosNotificacion;
                DataRow drFila = tblNotifiacion.Tables[0].Rows[0];
                string strNumeroFactura = drFila["Numero"].ToString();
                // The URG contact's address is the sender for every batch and in the log entry.
                string Remitente = drFila["URG_Email"].ToString();
                DataTable tblDestinatarios = new DataTable();
                tblDestinatarios.Columns.Add(new DataColumn("Login", typeof(string)));
                tblDestinatarios.Columns.Add(new DataColumn("Email", typeof(string)));
                tblDestinatarios.Columns.Add(new DataColumn("IdiomaNotificacion", typeof(string)));
                // Email is the primary key, so Rows.Contains checks for an address before each add
                // and no address gets two rows.
                tblDestinatarios.PrimaryKey = new DataColumn[] { tblDestinatarios.Columns["Email"] };

                DataRow drDestinatario;
                // Set by the SCL actor and passed to EnviarMail as its read-confirmation flag.
                bool TransportistaEnviado = false;
                // Every data row is checked against every configuration row, so actors whose
                // contact differs between rows can add more than one address.
                for (int i = 0; i < tblNotifiacion.Tables[0].Rows.Count; i++)
                {
                    drDatosNotificacion = tblNotifiacion.Tables[0].Rows[i];

                    foreach (DataRow drConfNot in tblConfiguracionNotificaciones.Rows)
                    {
                        // Personalizada is read with bool.Parse, so the column must read True or
                        // False.
                        if (!bool.Parse(drConfNot["Personalizada"].ToString()))
                        {
                            #region Entidades permitidas para recibir notificación
                            switch (drConfNot["Actor"].ToString())
                            {
                                // Contacts of the P, CL, C, V and UD actors are added only when
                                // the address is non-empty and their Activo text equals True; COM,
                                // URG, TR and the location administrators have no active check.
                                case "P":	//Proveedor
                                case "CL":	// Cliente
                                    if (drDatosNotificacion["PC_Email"].ToString() != string.Empty &&
                                        drDatosNotificacion["PC_Activo"].ToString() == bool.TrueString &&
                                        !tblDestinatarios.Rows.Contains(drDatosNotificacion["PC_Email"].ToString()))
                                    {
                                        drDestinatario = tblDestinatarios.NewRow();
                                        drDestinatario["Login"] = drDatosNotificacion["PC_Login"];
                                        drDestinatario["Email"] = drDatosNotificacion["PC_Email"];
                                        drDestinatario["IdiomaNotificacion"] = drDatosNotificacion["PC_IdiomaNotificacion"];
                                        tblDestinatarios.Rows.Add(drDestinatario);
                                    }
                                    break;
                                case "C":// Compradas o Vendedores 
                                case "V":
                                    if (drDatosNotificacion["CV_Email"].ToString() != string.Empty &&
                                        drDatosNotificacion["CV_Activo"].ToString() == bool.TrueString &&
                                        !tblDestinatarios.Rows.Contains(drDatosNotificacion["CV_Email"].ToString()))
                                    {
                                        drDestinatario = tblDestinatarios.NewRow();
                                        drDestinatario["Login"] = drDatosNotificacion["CV_Login"];
                                        drDestinatario["Email"] = drDatosNotificacion["CV_Email"];
                                        drDestinatario["IdiomaNotificacion"] = drDatosNotificacion["CV_IdiomaNotificacion"];
                                        tblDestinatarios.Rows.Add(drDestinatario);
                                    }
                                    break;
                                case "UD": // Ultimo usuario que realizo la actualización
                                    if (drDatosNotificacion["UD_Email"].ToString() != string.Empty &&
                                        drDatosNotificacion["UD_Activo"].ToString() == bool.TrueString &&
                                        !tblDestinatarios.Rows.Contains(drDatosNotificacion["UD_Email"].ToString()))
                                    {
                                        drDestinatario = tblDestinatarios.NewRow();
                                        drDestinatario["Login"] = drDatosNotificacion["UD_Login"];
                                        drDestinatario["Email"] = drDatosNotificacion["UD_Email"];
                                        drDestinatario["IdiomaNotificacion"] = drDatosNotificacion["UD_IdiomaNotificacion"];
                                        tblDestinatarios.Rows.Add(drDestinatario);
                                    }
                                    break;
                                case "AUD":// Administradores de la ubicación de destino
                                    // Looks up the administrators of each data row's destination
                                    // location and adds every one that has an address.
                                    DataTable tblAdmins = clsUbicacion.ConsultarAdministradores(strConexion, int.Parse(drDatosNotificacion["IdUbicacionDestino"].ToString())).Tables[0];
                                    foreach (DataRow drAdmin in tblAdmins.Rows)
                                    {
                                        if (drAdmin["Email"].ToString() != string.Empty &&
                                            !tblDestinatarios.Rows.Contains(drAdmin["Email"].ToString()))
                                        {
                                            drDestinatario = tblDestinatarios.NewRow();
                                            drDestinatario["Login"] = drAdmin["Login"];
                                            drDestinatario["Email"] = drAdmin["Email"];
                                            drDestinatario["IdiomaNotificacion"] = drAdmin["IdiomaNotificacion"];
                                            tblDestinatarios.Rows.Add(drDestinatario);
                                        }
                                    }
                                    break;
                                case "COM":// Copiar a Agente Aduanal
                                    if (drDatosNotificacion["COM_Email"].ToString() != string.Empty &&
                                        !tblDestinatarios.Rows.Contains(drDatosNotificacion["COM_Email"].ToString()))
                                    {
                                        drDestinatario = tblDestinatarios.NewRow();
                                        drDestinatario["Login"] = drDatosNotificacion["COM_Login"];
                                        drDestinatario["Email"] = drDatosNotificacion["COM_Email"];
                                        drDestinatario["IdiomaNotificacion"] = drDatosNotificacion["COM_IdiomaNotificacion"];
                                        tblDestinatarios.Rows.Add(drDestinatario);
                                    }
                                    break;
                                case "URG":// Agente Aduanal
                                    if (drDatosNotificacion["URG_Email"].ToString() != string.Empty &&
                                        !tblDestinatarios.Rows.Contains(drDatosNotificacion["URG_Email"].ToString()))
                                    {
                                        drDestinatario = tblDestinatarios.NewRow();
                                        drDestinatario["Login"] = drDatosNotificacion["URG_Login"];
                                        drDestinatario["Email"] = drDatosNotificacion["URG_Email"];
                                        drDestinatario["IdiomaNotificacion"] = drDatosNotificacion["URG_IdiomaNotificacion"];
                                        tblDestinatarios.Rows.Add(drDestinatario);
                                    }
                                    break;
                                // SCL adds no recipient; it only turns on the flag passed on to
                                // EnviarMail.
                                case "SCL": // Indica si se debe adjuntar los datos del catálogo SubClientes
                                    TransportistaEnviado = true;
                                    break;
                                case "TR": // Transportista
                                    if (drDatosNotificacion["TR_Email"].ToString() != string.Empty &&
                                        !tblDestinatarios.Rows.Contains(drDatosNotificacion["TR_Email"].ToString()))
                                    {
                                        drDestinatario = tblDestinatarios.NewRow();
                                        drDestinatario["Login"] = drDatosNotificacion["TR_Login"];
                                        drDestinatario["Email"] = drDatosNotificacion["TR_Email"];
                                        drDestinatario["IdiomaNotificacion"] = drDatosNotificacion["TR_IdiomaNotificacion"];
                                        tblDestinatarios.Rows.Add(drDestinatario);
                                    }
                                    break;
                            }
                            #endregion
                        }
                        else
                        {
                            //Destinatario personalizado: el actor es el correo
                            if (drConfNot["Actor"].ToString() != string.Empty &&
                                !tblDestinatarios.Rows.Contains(drConfNot["Actor"].ToString()))
                            {
                                // Personalized recipients carry no login and use the language from
                                // their configuration row.
                                drDestinatario = tblDestinatarios.NewRow();
                                drDestinatario["Login"] = string.Empty;
                                drDestinatario["Email"] = drConfNot["Actor"].ToString();
                                drDestinatario["IdiomaNotificacion"] = drConfNot["IdiomaNotificacion"].ToString();
                                tblDestinatarios.Rows.Add(drDestinatario);
                            }
                        }
                    }
                }
                // The carrier columns are dropped and only the first data row is kept before the
                // XML is built, so the template sees a single invoice row. Delete only marks rows,
                // so the loop's indexes stay valid until AcceptChanges removes them.
                tblNotifiacion.Tables[0].Columns.Remove("TR_Login");
                tblNotifiacion.Tables[0].Columns.Remove("TR_Nombre");
                tblNotifiacion.Tables[0].Columns.Remove("TR_Telefono");
                tblNotifiacion.Tables[0].Columns.Remove("TR_IdiomaNotificacion");
                tblNotifiacion.Tables[0].Columns.Remove("TR_Email");
                // Lo siguiente lo hago por si usaron codigo anterior donde se envia la plantilla por transportista
                if (tblNotifiacion.Tables.Count > 0 &&
                    tblNotifiacion.Tables[0].Rows.Count >= 1)
                    for (int i = 1; i < tblNotifiacion.Tables[0].Rows.Count; i++)
                        tblNotifiacion.Tables[0].Rows[i].Delete();
                tblNotifiacion.AcceptChanges();
                tblNotifiacion.EnforceConstraints = false;
                XmlDataDocument xmlDoc;
                xmlDoc = new XmlDataDocument(tblNotifiacion);
                // The two extra elements are appended to the first Table element, the one row that
                // was kept.
                XmlNode node = xmlDoc.SelectSingleNode("//Table");
                XmlElement element;
                element = xmlDoc.CreateElement("URLSitio");//Por si el usuario no tiene instalado el reporte
                element.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
                node.AppendChild(element);
                element = xmlDoc.CreateElement("AccionRealizada");
                element.InnerText = accion;
                node.AppendChild(element);

                // The view is sorted by language, but the loop below walks the table's own rows in
                // the order they were added and sends a batch whenever the language differs from
                // the previous row. For example, languages es, es, en send two messages, and es,
                // en, es send three.
                DataView dvDestinatarios = tblDestinatarios.DefaultView;
                dvDestinatarios.Sort = "IdiomaNotificacion";

                // Purchase subject and template by default; FV switches both to the sales
                // versions.
                string Asunto = LocRM.GetString("NotificacionFacturaCompra") + " " + strNumeroFactura;
                string XSLTPlantillaEmail = Server.MapPath("../Recursos/Plantillas/NotificacionFacturaCompra.xslt");
                if (modulo == "FV")
                {
                    Asunto = LocRM.GetString("NotificacionFacturaVenta") + " " + strNumeroFactura;
                    XSLTPlantillaEmail = Server.MapPath("../Recursos/Plantillas/NotificacionFacturaVenta.xslt");
                }

                string[] ArchivosAdjuntos = new string[1];
                // Temporary PDF path made of the module plus the invoice number, with slashes
                // replaced by underscores; for example FV and A/12 give FVA_12.pdf. EnviarMail
                // creates and deletes this file for each batch.
                ArchivosAdjuntos[0] = Server.MapPath("../Reportes/Temp/" + modulo + strNumeroFactura.ToString().Replace('\\', '_').Replace('/', '_') + ".pdf");



                string strEmails = string.Empty;
                string strRespuestaEnvio = string.Empty;
                string IdiomaActual = string.Empty;
                foreach (DataRow drDest in dvDestinatarios.Table.Rows)
                {
                    // Addresses in a batch are joined with a comma after each one.
                    if (drDest["IdiomaNotificacion"].ToString() == IdiomaActual)
                    {
                        strEmails += drDest["Email"].ToString() + ",";
                    }
                    else
                    {
                        if (strEmails != string.Empty)
                        {
                            strRespuestaEnvio = EnviarMail(idFactura, Remitente, strEmails, Asunto, xmlDoc, XSLTPlantillaEmail, IdiomaActual, TransportistaEnviado, ArchivosAdjuntos);
                            strEmails = string.Empty;
                        }
                        IdiomaActual = drDest["IdiomaNotificacion"].ToString();
                        strEmails += drDest["Email"].ToString() + ",";
                    }
                }
                // Flushes the last batch. strRespuestaEnvio keeps only the last send's response,
                // and that response is what the log receives.
                if (strEmails != string.Empty)
                {
                    strRespuestaEnvio = EnviarMail(idFactura, Remitente, strEmails, Asunto, xmlDoc, XSLTPlantillaEmail, IdiomaActual, TransportistaEnviado, ArchivosAdjuntos);
                    strEmails = string.Empty;
                }
                clsNotificaciones.AplicarBitacoraNotificaciones(strConexion, modulo, idFactura, User.Identity.Name,
                        Remitente, Asunto, strRespuestaEnvio, tblDestinatarios);
            }
            catch (Exception ex)
            {
                custError.ErrorMessage = ex.InnerException.InnerException.Message;
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Sends one language batch. It renders the invoice report (Spanish for es, English for any
        /// other code) to the attachment path as a PDF, clones the XML and rewrites its Fecha as a
        /// long date in that language, prefixes the subject with the company's pre-subject text
        /// when settings exist, and sends through GeneralContentBLL with the configured SMTP
        /// server, returning its response. The PDF is then deleted, so the next batch renders it
        /// again.
        /// </summary>
        private string EnviarMail(int idFactura, string remitente, string destinatarios, string asunto, XmlDataDocument xmlDoc, string plantilla, string idiomaNotificacion, bool confirmacionLectura, string[] archivosAdjuntos)
        {

            /*Creando archivo a adjuntar*/
            SupplyTrack.Objects.LoginInfo logininfo = SupplyTrackPage.getLoginInfo();

            string ArchivoFactura = "../Reportes/Facturas/FacturaDefault_es.rpt";

            if (idiomaNotificacion != "es")
                ArchivoFactura = "../Reportes/Facturas/FacturaDefault_en.rpt";

            DataSet tblFactura = clsFacturas.ConsultarDatosImpresion(ApplicationSettings.ConnectionString, idFactura, idiomaNotificacion, true);

            /*Crear el documento de la factura*/
            clsImpresionDocumentos.CrearArchivo(Server.MapPath(ArchivoFactura), tblFactura, ExportFormatType.PortableDocFormat, archivosAdjuntos[0]);


            /*Obteniendo los datos para las plantillas*/
            XmlDataDocument xdoc = (xmlDoc.Clone()) as XmlDataDocument;
            XmlNode xnode;
            xnode = xdoc.SelectSingleNode("//Table/Fecha");
            // Working on the clone leaves the shared xmlDoc untouched, so each batch formats the
            // date from the original value. CreateSpecificCulture turns a neutral code such as es
            // into a specific culture.
            xnode.InnerText = Convert.ToDateTime(xnode.InnerText).ToString("D", CultureInfo.CreateSpecificCulture(idiomaNotificacion));

            /*Obteniendo los datos para la notificacion*/
            Objects.Settings settingsItem = this.getSettingsObject();
            // The prefix and a space are inserted only when company settings exist. Strings are
            // immutable and asunto is a parameter, so the caller's subject is unchanged for the
            // next batch.
            asunto = asunto.Insert(0, settingsItem != null ? settingsItem.PreSubjectText + " " : string.Empty);
            SupplyTrack.BLL.GeneralContentBLL oGeneralContentBLL = new SupplyTrack.BLL.GeneralContentBLL(new SupplyTrack.Objects.LoginInfo { IdCompany = Convert.ToInt32(Session["IdCompania"].ToString()) });            //Mandando la notificacion
            // The recipient list passes through GetNotificationsCopyByEmail before sending; the
            // other arguments come from the login info and the SMTPServer and DirSitio app
            // settings.
            string strRespuestaEnvio = oGeneralContentBLL.EnviarNotificacion(remitente, oGeneralContentBLL.GetNotificationsCopyByEmail(destinatarios), asunto, xdoc, plantilla, idiomaNotificacion,
                                                        ConfigurationSettings.AppSettings["SMTPServer"], confirmacionLectura, archivosAdjuntos, logininfo.Culture, logininfo.Login, logininfo.IdCompany, ConfigurationSettings.AppSettings["DirSitio"]);


            // File.Delete does nothing when the file does not exist.
            File.Delete(archivosAdjuntos[0]);

            return strRespuestaEnvio;
        }

        /// <summary>
        /// Returns the first settings record for the logged-in company, or null when there is none;
        /// callers treat null as no subject prefix.
        /// </summary>
        private SupplyTrack.Objects.Settings getSettingsObject()
        {

            SupplyTrack.BLL.SettingsBLL settingsBLL = new SupplyTrack.BLL.SettingsBLL(new SupplyTrack.Objects.LoginInfo());
            SupplyTrack.Objects.Settings Settings = new SupplyTrack.Objects.Settings();
            IList<SupplyTrack.Objects.Settings> settingsList = new List<SupplyTrack.Objects.Settings>();


            Settings.IdCompany = SupplyTrackPage.getLoginInfo().IdCompany;
            settingsList = settingsBLL.Select(Settings);

            return settingsList.Count > 0 ? settingsList[0] : null;
        }
        #endregion

        //Identificar las restricciones de la pagina de facturas segun los permisos del usuario
        private void Restricciones()
        {
            // Permission checks per invoice type, based on the session LoginInfo. Lacking the view
            // role for the type redirects to the no-access page, lacking the create role disables
            // saving and hides ButtonNuevo, and lacking the query role disables searching and both
            // consult links. Compra checks roles 775, 779 and 780, and Venta checks 742, 746 and
            // 747.
            SecurityBLL Permiso = new SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]);
            if (rbtnTipoFactura.SelectedValue.Equals("Compra"))
            {
                if (!Permiso.IsInRole("775"))
                    Response.Redirect("noacceso.aspx?OcultarMenu=1");
                //Generar en Facturas de Compra general btnAplicar.Enabled = false; y ButtonNuevo.visible = false; 
                if (!Permiso.IsInRole("779"))
                {
                    btnAplicar.Enabled = false;
                    ButtonNuevo.Visible = false;
                }
                //Consultar en Facturas de Compra general btnBuscar.Enabled = false; y lnkConsulta.Enabled = false;. 
                if (!Permiso.IsInRole("780"))
                {
                    btnBuscar.Enabled = false;
                    lnkConsulta.Enabled = false;
                    lnkConsultar.Enabled = false;
                }

            }

            else
            {
                if (!Permiso.IsInRole("742"))
                    Response.Redirect("noacceso.aspx?OcultarMenu=1");
                //Generar en Facturas de Venta general - btnAplicar.Enabled = false; y ButtonNuevo.Visible = false;
                if (!Permiso.IsInRole("746"))
                {
                    btnAplicar.Enabled = false;
                    ButtonNuevo.Visible = false;
                }
                //Consultar en Facturas de Venta general - btnBuscar.Enabled = false; y lnkConsulta.Enabled = false;
                if (!Permiso.IsInRole("747"))
                {
                    btnBuscar.Enabled = false;
                    lnkConsulta.Enabled = false;
                    lnkConsultar.Enabled = false;
                }
            }

        }

        /// <summary>
        /// Requires an order number before loading the order.
        /// </summary>
        protected void btnDetalleOrden_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtOrdenCompra.Text.Trim() == string.Empty)
                {
                    custError.ErrorMessage = LocRM.GetString("OrdenCompleto");
                    custError.IsValid = false;
                    return;
                }

                DesplegarDetalleOrden();

            }
            catch (Exception Ex)
            {
                custError.ErrorMessage = Ex.InnerException.InnerException.Message;
                custError.IsValid = false;
            }

        }

        /// <summary>
        /// Resolves the typed order number for the current type by passing the first letter of the
        /// radio value (V for Venta, C for Compra). No match and several matches both reset the
        /// offered details and report an error; exactly one match stores its id and lets RetornoOC
        /// load the order.
        /// </summary>
        private void DesplegarDetalleOrden()
        {
            string strConexion = ApplicationSettings.ConnectionString;

            DataTable tblOrdenCompra = clsOrdenesCompra.ConsultarIdOrden(strConexion, txtOrdenCompra.Text.Trim()
                , rbtnTipoFactura.SelectedValue.Substring(0, 1)).Tables[0];

            if (tblOrdenCompra.Rows.Count == 0)
            {
                InicializarDetalles();
                custError.ErrorMessage = LocRM.GetString("OrdenNoExiste");
                custError.IsValid = false;
                return;
            }

            if (tblOrdenCompra.Rows.Count > 1)
            {
                InicializarDetalles();
                custError.ErrorMessage = LocRM.GetString("OrdenAfinaBusqueda");
                custError.IsValid = false;
                return;
            }

            txtIdOrdenCompra.Value = tblOrdenCompra.Rows[0]["IdOrdenCompra"].ToString();

            RetornoOC();
        }

        /// <summary>
        /// Searches another order's pending details to add to the invoice. Either a part or an
        /// order number is required; the order id is looked up for the current type, and the
        /// order's details with more than 0.0001 UMC pending are listed. Unlike RetornoOC, this
        /// filter does not test Bloqueado. Both search boxes are emptied afterwards.
        /// </summary>
        protected void btnBuscarParteXOrden_Click(object sender, EventArgs e)
        {
            //Asegurar que no esten vacios los campos
            if (txtParteBuscar.Value.Trim() == string.Empty
                && txtOrdenBuscar.Text.Trim() == string.Empty)
            {
                custError.ErrorMessage = LocRM.GetString("FaltanDatos");
                custError.IsValid = false;
            }
            else
            {
                string strConexion = ApplicationSettings.ConnectionString;

                DataTable tblOrdenCompra = clsOrdenesCompra.ConsultarIdOrden(strConexion
                    , txtOrdenBuscar.Text.Trim(), rbtnTipoFactura.SelectedValue.Substring(0, 1)).Tables[0];

                if (tblOrdenCompra.Rows.Count == 0)
                {
                    InicializarDetalles();
                    custError.ErrorMessage = LocRM.GetString("NoRegistros");
                    custError.IsValid = false;
                }
                else
                {
                    txtParteBuscar.Value = "";
                    // Only the first matching order is used, even when the number matches several.
                    int intIdOrdenCompra = int.Parse(tblOrdenCompra.Rows[0]["IdOrdenCompra"].ToString());
                    txtIdOrdenCompra.Value = intIdOrdenCompra.ToString().Trim();

                    DataTable tblDetallesOrden = clsOrdenesCompra.ConsultarDetallesOrdenCompra(strConexion,
                                                        intIdOrdenCompra, Int32.MinValue, txtParteBuscar.Value.Trim()).Tables[0];
                    DataView dvDetallesOrden = tblDetallesOrden.DefaultView;

                    dvDetallesOrden.RowFilter = "CantidadPendienteUMC>0.0001";
                    if (dvDetallesOrden.Count > 0)
                    {
                        lblMensajeDetalleOrden.Text = LocRM.GetString("RegistrosEncontrados") + dvDetallesOrden.Count;
                        tdDetallesALigar.Visible = true;
                        grdDetallesAAgregar.Visible = true;
                        grdDetallesAAgregar.DataSource = dvDetallesOrden;
                        grdDetallesAAgregar.DataBind();
                    }
                    else
                    {
                        InicializarDetalles();
                        lblMensajeDetalleOrden.Text = "No se encontraron detalles con tu criterio de búsqueda";
                    }
                    txtOrdenBuscar.Text = "";
                    txtParteBuscar.Value = "";
                }
            }
        }

        /// <summary>
        /// Deletes one invoice detail. A detail linked to an order detail (column 18 not empty) is
        /// unlinked first; then BorraDetalleFactura removes it using the detail id and the order
        /// detail id, either of which becomes Int32.MinValue when its cell is empty. The grid is
        /// reloaded, and Aplicar recalculates and saves the invoice with the new value.
        /// </summary>
        private void grdDetalleFactura_DeleteCommand(object source, DataGridCommandEventArgs e)
        {
            try
            {
                if (grdDetalleFactura.Items[e.Item.ItemIndex].Cells[18].Text != "&nbsp;")
                    Desligar(e.Item.ItemIndex);

                int Factura;
                if (grdDetalleFactura.Items[e.Item.ItemIndex].Cells[0].Text == "&nbsp;")
                    Factura = Int32.MinValue;
                else
                    Factura = Convert.ToInt32(grdDetalleFactura.Items[e.Item.ItemIndex].Cells[0].Text);

                int OC;
                if (grdDetalleFactura.Items[e.Item.ItemIndex].Cells[18].Text == "&nbsp;")
                    OC = Int32.MinValue;
                else
                    OC = Convert.ToInt32(grdDetalleFactura.Items[e.Item.ItemIndex].Cells[18].Text);

                clsFacturas.BorraDetalleFactura(ApplicationSettings.ConnectionString, Factura, OC);
                DesplegarDetallesFactura();
                Aplicar();
            }
            catch (Exception Ex)
            {
                custError.IsValid = false;
                custError.ErrorMessage = Ex.Message;
            }
        }

        /// <summary>
        /// Unlinks every checked detail from its order detail, skipping rows that lack either id.
        /// Afterwards the form totals are recomputed, but the invoice itself is not saved here.
        /// </summary>
        protected void btnDesligar_Click(object sender, EventArgs e)
        {
            try
            {
                int Factura = Int32.MinValue, OC = Int32.MinValue;
                foreach (DataGridItem item in grdDetalleFactura.Items)
                {
                    // The checkbox is the second control of column 14, so changing that column's
                    // template changes this index.
                    CheckBox chkSeleccionado = ((CheckBox)item.Cells[14].Controls[1]);
                    if (chkSeleccionado.Checked)
                    {
                        if (grdDetalleFactura.Items[item.ItemIndex].Cells[0].Text == "&nbsp;")
                            Factura = Int32.MinValue;
                        else
                            Factura = Convert.ToInt32(grdDetalleFactura.Items[item.ItemIndex].Cells[0].Text);
                        if (grdDetalleFactura.Items[item.ItemIndex].Cells[18].Text == "&nbsp;")
                            OC = Int32.MinValue;
                        else
                            OC = Convert.ToInt32(grdDetalleFactura.Items[item.ItemIndex].Cells[18].Text);

                        if (Factura != Int32.MinValue && OC != Int32.MinValue)
                        {
                            clsFacturas.DesligaDetalleFactura(ApplicationSettings.ConnectionString, Factura, OC);
                        }
                    }
                }
                DesplegarDetallesFactura();
                CalcularTotales();
            }
            catch (Exception Ex)
            {
                custError.IsValid = false;
                custError.ErrorMessage = Ex.Message;
            }
        }

        //desligar un detalle de la factura
        private void Desligar(int Indice)
        {
            int Factura, OC;
            if (grdDetalleFactura.Items[Indice].Cells[0].Text == "&nbsp;")
                Factura = Int32.MinValue;
            else
                Factura = Convert.ToInt32(grdDetalleFactura.Items[Indice].Cells[0].Text);

            if (grdDetalleFactura.Items[Indice].Cells[18].Text == "&nbsp;")
                OC = Int32.MinValue;
            else
                OC = Convert.ToInt32(grdDetalleFactura.Items[Indice].Cells[18].Text);

            // Both ids are needed; a detail without an order link is left alone.
            if (Factura != Int32.MinValue && OC != Int32.MinValue)
            {
                clsFacturas.DesligaDetalleFactura(ApplicationSettings.ConnectionString, Factura, OC);

            }
        }

        /// <summary>
        /// Recomputes only txtFleteOtros from the charge boxes; a non-numeric amount is reported
        /// through custError.
        /// </summary>
        protected void btnCalcularCargosAd_Click(object sender, EventArgs e)
        {
            try
            {
                CalcularCargosAdicionales();
            }
            catch (Exception Ex)
            {
                custError.IsValid = false;
                custError.ErrorMessage = Ex.Message;
            }
        }

        protected void btnDetalleProveedor_Click(object sender, EventArgs e)
        {
            DetalleProveedor();
        }

        /// <summary>
        /// Resolves the typed entity number to an id: customers (L) for Venta and suppliers (P) for
        /// Compra, with the creation flag set when the user holds role 982 or 983 respectively. No
        /// match and several matches report errors; a single match sets txtIdProveedorCliente,
        /// redraws the panel and resets the offered details.
        /// </summary>
        private void DetalleProveedor()
        {
            try
            {
                if (txtProveedor.Value.Trim() == "")
                {
                    custError.ErrorMessage = LocRM.GetString("IndicarNumeroEntidad");
                    custError.IsValid = false;
                    return;
                }
                string strConexion = ApplicationSettings.ConnectionString;
                string tipo;
                bool crear = false;
                if (rbtnTipoFactura.SelectedValue == "Venta")
                {
                    tipo = "L";
                    if (new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("982")) crear = true;

                }
                else
                {

                    if (new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("983")) crear = true;
                    tipo = "P";
                }
                DataTable tblEntidad = clsEntidad.Consultar(strConexion, txtProveedor.Value.Trim(), "", "", tipo, Int32.Parse(Session["IdCompania"].ToString()), true, "", Session["culture"].ToString(), crear, Int32.Parse(Session["IdCompania"].ToString()), false, true, true, true).Tables[0];

                if (tblEntidad.Rows.Count == 0)
                {
                    custError.ErrorMessage = LocRM.GetString("EntidadNoExiste");
                    custError.IsValid = false;
                    return;
                }
                if (tblEntidad.Rows.Count > 1)
                {
                    custError.ErrorMessage = LocRM.GetString("EntidadAfinaBusqueda");
                    custError.IsValid = false;
                    return;
                }
                txtIdProveedorCliente.Value = tblEntidad.Rows[0]["IdEntidad"].ToString().Trim();
                ConsultarProveedorCliente();
                // The panel is drawn once more with the address; a failure here is ignored, so the
                // stored id stays.
                try
                {
                    DesplegarDatosEntidad(lstProveedorCliente, int.Parse(txtIdProveedorCliente.Value.Trim()), txtProveedor, true);
                }
                catch
                { }
            }
            catch (Exception Ex)
            {
                custError.IsValid = false;
                custError.ErrorMessage = Ex.Message;
            }
        }

        /// <summary>
        /// Resolves the typed carrier number (entity type T) to one carrier, with creation allowed
        /// for role 985, and stores its name and id. Zero or several matches report errors and
        /// leave the stored id unchanged.
        /// </summary>
        protected void btnDesplegarTransportista_Click(object sender, EventArgs e)
        {
            try
            {
                bool crear = false;
                if (new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("985")) crear = true;

                string strConexion = ApplicationSettings.ConnectionString;
                DataTable tblEntidad = clsEntidad.Consultar(strConexion, txtTransportista.Value.Trim(), "", "", "T", Int32.Parse(Session["IdCompania"].ToString()), true, "", Session["culture"].ToString(), crear, Int32.Parse(Session["IdEntidad"].ToString()), false, true, true, true).Tables[0];

                if (tblEntidad.Rows.Count == 0)
                {
                    custError.ErrorMessage = LocRM.GetString("NoExisTransportista");
                    custError.IsValid = false;
                    return;
                }
                if (tblEntidad.Rows.Count > 1)
                {
                    custError.ErrorMessage = LocRM.GetString("AfinaBusquedaTransportista");
                    custError.IsValid = false;
                    return;
                }
                lblTransportista.Text = tblEntidad.Rows[0]["RazonSocial"].ToString();
                txtIdTransportista.Value = tblEntidad.Rows[0]["IdEntidad"].ToString();
            }
            catch (Exception Ex)
            {
                custError.IsValid = false;
                custError.ErrorMessage = Ex.Message;
            }
        }

        /// <summary>
        /// Redirects to ConsultarDocumentoTransporte.aspx with the invoice, destination location
        /// and currency. Option N asks for a new document; any other value opens existing ones and
        /// also stores IdFactura in the session. For Compra the counterpart is the supplier, grid
        /// column 30 the client and the company location the receiving one; for Venta these roles
        /// swap and the company location is the shipping one. It reads grdFacturas.SelectedItem, so
        /// a row must be selected.
        /// </summary>
        protected void btnDocumentoTransporte_Click(object sender, EventArgs e)
        {
            try
            {
                string Datos = "";
                string Opcion = "";

                if (radlDocumentoTransporte.SelectedValue == "N")
                {
                    Opcion = "&Opcion=Nuevo";
                }
                else
                {
                    Opcion = "&Opcion=Consultar";
                    Session.Add("IdFactura", txtIdFactura.Value.Trim());
                }
                if (txtIdTransportista.Value.Trim() != "")
                    Opcion = Opcion + "&IdTransportista=" + txtIdTransportista.Value.Trim();

                if (cmbEntidad.SelectedValue != "-1")
                    Opcion = Opcion + "&IdEntidadPadreUbicacion=" + cmbEntidad.SelectedValue;

                if (rbtnTipoFactura.SelectedValue == "Compra")
                {
                    Opcion = Opcion + "&IdProveedor=" + txtIdProveedorCliente.Value.Trim();
                    Opcion = Opcion + "&IdCliente=" + grdFacturas.SelectedItem.Cells[30].Text.Trim();
                    Opcion += "&Tipo=Compra";
                    Opcion = Opcion + "&IdUbicacionRec=" + cmbUbicacionProveedor.SelectedValue.ToString();
                }
                else
                {

                    Opcion = Opcion + "&IdCliente=" + txtIdProveedorCliente.Value.Trim();
                    Opcion = Opcion + "&IdProveedor=" + grdFacturas.SelectedItem.Cells[30].Text.Trim();
                    Opcion += "&Tipo=Venta";
                    Opcion = Opcion + "&IdUbicacionEmb=" + cmbUbicacionProveedor.SelectedValue.ToString();
                }
                Datos = "ConsultarDocumentoTransporte.aspx?IdFactura=" + txtIdFactura.Value.Trim() + "&IdUbicacionDestino=" + cmbUbicacion.SelectedValue.Trim() + "&IdMoneda=" + cboMoneda.SelectedValue.Trim() + Opcion;
                Response.Redirect(Datos);
            }
            catch (Exception Ex)
            {
                custError.IsValid = false;
                custError.ErrorMessage = Ex.Message;
            }
        }

        /// <summary>
        /// Creates an order from the invoice's details and links each detail to it. The header is
        /// built from the invoice fields, as a purchase or sales order according to the invoice
        /// type; each detail row becomes an order detail numbered with the IncrementoItemOrden
        /// step, and LigarAOrden ties it to the invoice detail. Finally the details are reloaded
        /// with the order column in bold, and an OC or OV Generar notification is sent.
        /// </summary>
        protected void btnOrdenAutomatica_Click(object sender, EventArgs e)
        {

            try
            {
                #region Datos para insert de la orden
                //Esta variable la ocupo para saber si las inserciones fueron correctas o fallaron
                int intIdOrdenCompra = Int32.MinValue, IddetalleOrden = Int32.MinValue,
                    IdProveedor = Int32.Parse(txtIdProveedorCliente.Value.Trim()),
                    IdEmpresa = Convert.ToInt32(Session["IdCompania"]);
                // A date that fails to parse falls back to a fixed value instead of aborting.
                string strFechaHora = string.Empty;
                if (txtFechaFactura.Text != string.Empty)
                {
                    try
                    {
                        strFechaHora = Convert.ToDateTime(txtFechaFactura.Text.Trim()).ToString("yyyyMMdd");
                    }
                    catch
                    {
                        strFechaHora = "19990101";
                    }
                }
                // Each optional combo maps -1 to Int32.MinValue, and parse failures on these are
                // swallowed, leaving Int32.MinValue.
                int IdMoneda = Int32.MinValue;
                try
                {
                    if (cboMoneda.SelectedValue.Trim() != "-1") IdMoneda = Int32.Parse(cboMoneda.SelectedValue.Trim());
                }
                catch { }
                int IdFormaPago = Int32.MinValue;
                try
                {
                    if (cmoCondicionesPago.SelectedValue.Trim() != "-1") IdFormaPago = Int32.Parse(cmoCondicionesPago.SelectedValue.Trim());
                }
                catch { }
                int IdUbicacion = Int32.MinValue;
                try
                {
                    if (cmbUbicacion.SelectedValue.Trim() != "-1") IdUbicacion = Int32.Parse(cmbUbicacion.SelectedValue.Trim());
                }
                catch { }
                int IdIncoterm = Int32.MinValue;
                if (cboIncoterm.SelectedValue.Trim() != "-1") IdIncoterm = Int32.Parse(cboIncoterm.SelectedValue.Trim());
                int IdUbicacionCompania = Int32.MinValue;
                if (cmbUbicacionProveedor.SelectedValue.Trim() != "-1") IdUbicacionCompania = Int32.Parse(cmbUbicacionProveedor.SelectedValue.Trim());

                bool bolCompra = true;
                try
                {
                    if (rbtnTipoFactura.SelectedValue.Trim() != "Compra") bolCompra = false;
                }
                catch { }
                string strComentarios = "Está es una orden de compra generada a partir de una factura";

                try
                {
                    // The order id is sent as Int32.MinValue and replaced by the id the call
                    // returns.
                    intIdOrdenCompra = clsOrdenesCompra.Aplicar(ApplicationSettings.ConnectionString, intIdOrdenCompra,
                        User.Identity.Name, IdProveedor, IdEmpresa, strFechaHora, strFechaHora,
                        "C", txtFolio.Text.Trim(), IdMoneda, IdFormaPago, IdUbicacion, IdIncoterm, true,
                        bolCompra, strComentarios, Session["culture"].ToString(), "F", IdUbicacionCompania, string.Empty,
                        string.Empty, string.Empty, IdUbicacionCompania, false, -1, Session["Login"].ToString(), string.Empty, false, -1, -1, -1, -1);
                }
                catch (System.Data.SqlClient.SqlException Ex)
                {
                    // SQL Server error 2601 is a duplicate key in a unique index and gets the
                    // repeated-information message; any header failure stops before details are
                    // written.
                    if (Ex.Number.Equals(2601))
                        custError.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'> " + LocRM.GetString("Información Repetida");
                    else
                        custError.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'> " + Ex.Message;
                    custError.IsValid = false;
                    return;
                }
                catch (Exception Ex)
                {
                    custError.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'> " + Ex.Message;
                    custError.IsValid = false;
                    return;
                }

                int NumeroOrdenDetalle = Int32.MinValue;
                int OrdenCompraDetalle = Int32.MinValue;
                float flCantidadUMP = float.MinValue, flCantidadUMC = float.MinValue, PrecioUnitarioOri = float.MinValue;
                // Default item step of 10, used when the IncrementoItemOrden setting cannot be
                // read; in that case an orange configuration warning is shown, but the order is
                // still created.
                int EnBaseAPackingList = 10;//Para que me genere el numero de parte por default
                int intIdParte = Int32.MinValue;
                int intIdUMC = Int32.MinValue;

                //Obteniendo el incremento de la orden automatica
                try
                {
                    EnBaseAPackingList = new SupplyTrack.BLL.SettingsBLL(SupplyTrackPage.getLoginInfo()).SelectColumnValueFromSettinsByColumnNameInt("IncrementoItemOrden").IntResult;
                }
                catch
                {
                    EnBaseAPackingList = 10;
                    valErrores.ForeColor = System.Drawing.Color.Orange;
                    custError.IsValid = false;
                    custError.ErrorMessage = LocRM.GetString("ErrorConfiguracion");
                }

                #endregion
                // Column 0 is the invoice detail id, 20 the order detail id, 8 and 6 the
                // quantities, 10 the unit price, 21 the part and 22 the UMC. A part or UMC cell
                // that is not a number stops the loop with a message, leaving the order header and
                // any details already written in place.
                for (int i = 0; i < grdDetalleFactura.Items.Count; i++)
                {

                    //Obteniendo valores para insertar
                    NumeroOrdenDetalle = int.Parse(grdDetalleFactura.Items[i].Cells[0].Text.Trim());
                    OrdenCompraDetalle = int.Parse(grdDetalleFactura.Items[i].Cells[20].Text.Trim());
                    flCantidadUMP = float.Parse(grdDetalleFactura.Items[i].Cells[8].Text.Trim());
                    flCantidadUMC = float.Parse(grdDetalleFactura.Items[i].Cells[6].Text.Trim());
                    PrecioUnitarioOri = float.Parse(grdDetalleFactura.Items[i].Cells[10].Text.Trim());
                    try
                    {
                        intIdParte = int.Parse(grdDetalleFactura.Items[i].Cells[21].Text.Trim());
                    }
                    catch
                    {
                        custError.ErrorMessage = LocRM.GetString("DetalleNoInsertadoUMP");
                        custError.IsValid = false;
                        return;
                    }
                    try
                    {
                        intIdUMC = int.Parse(grdDetalleFactura.Items[i].Cells[22].Text.Trim());
                    }
                    catch
                    {
                        custError.ErrorMessage = LocRM.GetString("DetalleNoInsertadoUMC");
                        custError.IsValid = false;
                        return;
                    }

                    // The UpdateOrderDetailItem setting is read again for every row.
                    IddetalleOrden = clsOrdenesCompra.AplicaDetalleOrdenCompra(ApplicationSettings.ConnectionString,
                        Int32.MinValue, 0, OrdenCompraDetalle, intIdOrdenCompra, (double)flCantidadUMP, (double)flCantidadUMC, (double)PrecioUnitarioOri, Int32.MinValue,
                                    EnBaseAPackingList, intIdParte, intIdUMC, false, (double)flCantidadUMP, new SupplyTrack.BLL.SettingsBLL(SupplyTrackPage.getLoginInfo()).SelectColumnValueFromSettinsByColumnNameBool("UpdateOrderDetailItem").BoolResult);

                    //agregando y ligando ala factura
                    clsFacturas.LigarAOrden(ApplicationSettings.ConnectionString, NumeroOrdenDetalle,
                        OrdenCompraDetalle, intIdOrdenCompra, flCantidadUMC, IddetalleOrden);
                }

                DesplegarDetallesFactura();

                grdDetalleFactura.Columns[2].ItemStyle.Font.Bold = true;

                // Notification failures are reported by EnviarNotificacionOrden itself.
                EnviarNotificacionOrden(((bolCompra) ? "OC" : "OV"), "Generar", intIdOrdenCompra);
            }
            catch (Exception Ex)
            {
                custError.IsValid = false;
                custError.ErrorMessage = Ex.Message;
            }

        }

        #region Codigo para enviar notificacion de ordenes
        /// <summary>
        /// Order version of EnviarNotificacion for modules OC and OV. Only the first data row is
        /// checked against the configuration, there is no carrier actor, and the data is not
        /// reduced to one row; the subject, template and PDF name use the order number, and the
        /// sender is again the URG address.
        /// </summary>
        private void EnviarNotificacionOrden(string modulo, string accion, int idOrden)
        {
            try
            {
                string strConexion = SupplyTrack.Tools.ApplicationSettings.ConnectionString;

                DataTable tblConfiguracionNotificaciones = clsNotificaciones.ConsultarConfiguracionNotificaciones(strConexion
                                                                                , modulo, accion, int.Parse(Session["IdCompania"].ToString())).Tables[0];
                if (tblConfiguracionNotificaciones.Rows.Count == 0)
                    return;

                DataSet tblNotifiacion = clsNotificaciones.ConsultarDatosNotificacionOrdenes(strConexion, idOrden, User.Identity.Name, Session["culture"].ToString());
                DataRow drFila = tblNotifiacion.Tables[0].Rows[0];

                DataTable tblDestinatarios = new DataTable();
                tblDestinatarios.Columns.Add(new DataColumn("Login", typeof(string)));
                tblDestinatarios.Columns.Add(new DataColumn("Email", typeof(string)));
                tblDestinatarios.Columns.Add(new DataColumn("IdiomaNotificacion", typeof(string)));
                tblDestinatarios.PrimaryKey = new DataColumn[] { tblDestinatarios.Columns["Email"] };

                DataRow drDestinatario;
                bool TransportistaEnviado = false;
                // Each configuration row is checked once against the first data row, so apart from
                // AUD each actor adds at most one address.
                foreach (DataRow drConfNot in tblConfiguracionNotificaciones.Rows)
                {
                    if (!bool.Parse(drConfNot["Personalizada"].ToString()))
                    {
                        #region Entidades permitidas para recibir notificación
                        switch (drConfNot["Actor"].ToString())
                        {
                            case "P":	//Proveedor
                            case "CL":	// Cliente
                                if (drFila["PC_Email"].ToString() != string.Empty &&
                                    drFila["PC_Activo"].ToString() == bool.TrueString &&
                                    !tblDestinatarios.Rows.Contains(drFila["PC_Email"].ToString()))
                                {
                                    drDestinatario = tblDestinatarios.NewRow();
                                    drDestinatario["Login"] = drFila["PC_Login"];
                                    drDestinatario["Email"] = drFila["PC_Email"];
                                    drDestinatario["IdiomaNotificacion"] = drFila["PC_IdiomaNotificacion"];
                                    tblDestinatarios.Rows.Add(drDestinatario);
                                }
                                break;
                            case "C":// Compradas o Vendedores 
                            case "V":
                                if (drFila["CV_Email"].ToString() != string.Empty &&
                                    drFila["CV_Activo"].ToString() == bool.TrueString &&
                                    !tblDestinatarios.Rows.Contains(drFila["CV_Email"].ToString()))
                                {
                                    drDestinatario = tblDestinatarios.NewRow();
                                    drDestinatario["Login"] = drFila["CV_Login"];
                                    drDestinatario["Email"] = drFila["CV_Email"];
                                    drDestinatario["IdiomaNotificacion"] = drFila["CV_IdiomaNotificacion"];
                                    tblDestinatarios.Rows.Add(drDestinatario);
                                }
                                break;
                            case "UD": // Ultimo usuario que realizo la actualización
                                if (drFila["UD_Email"].ToString() != string.Empty &&
                                    drFila["UD_Activo"].ToString() == bool.TrueString &&
                                    !tblDestinatarios.Rows.Contains(drFila["UD_Email"].ToString()))
                                {
                                    drDestinatario = tblDestinatarios.NewRow();
                                    drDestinatario["Login"] = drFila["UD_Login"];
                                    drDestinatario["Email"] = drFila["UD_Email"];
                                    drDestinatario["IdiomaNotificacion"] = drFila["UD_IdiomaNotificacion"];
                                    tblDestinatarios.Rows.Add(drDestinatario);
                                }
                                break;
                            case "AUD":// Administradores de la ubicación de destino
                                DataTable tblAdmins = clsUbicacion.ConsultarAdministradores(strConexion, int.Parse(drFila["IdUbicacionDestino"].ToString())).Tables[0];
                                foreach (DataRow drAdmin in tblAdmins.Rows)
                                {
                                    if (drAdmin["Email"].ToString() != string.Empty &&
                                        !tblDestinatarios.Rows.Contains(drAdmin["Email"].ToString()))
                                    {
                                        drDestinatario = tblDestinatarios.NewRow();
                                        drDestinatario["Login"] = drAdmin["Login"];
                                        drDestinatario["Email"] = drAdmin["Email"];
                                        drDestinatario["IdiomaNotificacion"] = drAdmin["IdiomaNotificacion"];
                                        tblDestinatarios.Rows.Add(drDestinatario);
                                    }
                                }
                                break;
                            case "COM":// Copiar a Agente Aduanal
                                if (drFila["COM_Email"].ToString() != string.Empty &&
                                    !tblDestinatarios.Rows.Contains(drFila["COM_Email"].ToString()))
                                {
                                    drDestinatario = tblDestinatarios.NewRow();
                                    drDestinatario["Login"] = drFila["COM_Login"];
                                    drDestinatario["Email"] = drFila["COM_Email"];
                                    drDestinatario["IdiomaNotificacion"] = drFila["COM_IdiomaNotificacion"];
                                    tblDestinatarios.Rows.Add(drDestinatario);
                                }
                                break;
                            case "URG":// Agente Aduanal
                                if (drFila["URG_Email"].ToString() != string.Empty &&
                                    !tblDestinatarios.Rows.Contains(drFila["URG_Email"].ToString()))
                                {
                                    drDestinatario = tblDestinatarios.NewRow();
                                    drDestinatario["Login"] = drFila["URG_Login"];
                                    drDestinatario["Email"] = drFila["URG_Email"];
                                    drDestinatario["IdiomaNotificacion"] = drFila["URG_IdiomaNotificacion"];
                                    tblDestinatarios.Rows.Add(drDestinatario);
                                }
                                break;
                            case "SCL": // Indica si se debe adjuntar los datos del catálogo SubClientes
                                TransportistaEnviado = true;
                                break;
                        }
                        #endregion
                    }
                    else
                    {
                        //Destinatario personalizado: el actor es el correo
                        if (drConfNot["Actor"].ToString() != string.Empty &&
                            !tblDestinatarios.Rows.Contains(drConfNot["Actor"].ToString()))
                        {
                            drDestinatario = tblDestinatarios.NewRow();
                            drDestinatario["Login"] = string.Empty;
                            drDestinatario["Email"] = drConfNot["Actor"].ToString();
                            drDestinatario["IdiomaNotificacion"] = drConfNot["IdiomaNotificacion"].ToString();
                            tblDestinatarios.Rows.Add(drDestinatario);
                        }
                    }
                }

                tblNotifiacion.EnforceConstraints = false;
                XmlDataDocument xmlDoc;
                xmlDoc = new XmlDataDocument(tblNotifiacion);
                XmlNode node = xmlDoc.SelectSingleNode("//Table");
                XmlElement element;
                element = xmlDoc.CreateElement("URLSitio");//Por si el usuario no tiene instalado el reporte
                element.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
                node.AppendChild(element);
                element = xmlDoc.CreateElement("AccionRealizada");
                element.InnerText = accion;
                node.AppendChild(element);

                DataView dvDestinatarios = tblDestinatarios.DefaultView;
                dvDestinatarios.Sort = "IdiomaNotificacion";
                string Asunto = LocRM.GetString("NotificacionOrdenCompra") + " " + drFila["Numero"].ToString();
                string XSLTPlantillaEmail = Server.MapPath("../Recursos/Plantillas/NotificacionOrdenCompra.xslt");
                if (modulo == "OV")
                {
                    Asunto = LocRM.GetString("NotificacionOrdenVenta") + " " + drFila["Numero"].ToString();
                    XSLTPlantillaEmail = Server.MapPath("../Recursos/Plantillas/NotificacionOrdenVenta.xslt");

                }
                string[] ArchivosAdjuntos = new string[1];
                // Same temporary-file naming as for invoices, with OC or OV and the order number.
                ArchivosAdjuntos[0] = Server.MapPath("../Reportes/Temp/" + modulo + tblNotifiacion.Tables[0].Rows[0]["Numero"].ToString().Replace('\\', '_').Replace('/', '_') + ".pdf");

                string strEmails = string.Empty;
                string strRespuestaEnvio = string.Empty;
                string IdiomaActual = string.Empty;
                // Same batching by consecutive language runs as the invoice notification.
                foreach (DataRow drDest in dvDestinatarios.Table.Rows)
                {
                    if (drDest["IdiomaNotificacion"].ToString() == IdiomaActual)
                    {
                        strEmails += drDest["Email"].ToString() + ",";
                    }
                    else
                    {
                        if (strEmails != string.Empty)
                        {
                            strRespuestaEnvio = EnviarMailOrden(idOrden, drFila["URG_Email"].ToString(), strEmails, Asunto, xmlDoc, XSLTPlantillaEmail, IdiomaActual, TransportistaEnviado, ArchivosAdjuntos);
                            strEmails = string.Empty;
                        }
                        IdiomaActual = drDest["IdiomaNotificacion"].ToString();
                        strEmails += drDest["Email"].ToString() + ",";
                    }
                }
                if (strEmails != string.Empty)
                {
                    strRespuestaEnvio = EnviarMailOrden(idOrden, drFila["URG_Email"].ToString(), strEmails, Asunto, xmlDoc, XSLTPlantillaEmail, IdiomaActual, TransportistaEnviado, ArchivosAdjuntos);
                    strEmails = string.Empty;
                }
                clsNotificaciones.AplicarBitacoraNotificaciones(strConexion, modulo, idOrden, User.Identity.Name,
                        drFila["URG_Email"].ToString(), Asunto, strRespuestaEnvio, tblDestinatarios);
            }
            catch (Exception ex)
            {
                custError.ErrorMessage = ex.InnerException.InnerException.Message;
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Order version of EnviarMail. It picks the Spanish or English order report, translates
        /// the order's Tipo code (A open, C closed, anything else blank) with the page resources in
        /// the session culture before rendering the PDF, and formats both Fecha and FechaEntrega as
        /// long dates in the recipient's language.
        /// </summary>
        private string EnviarMailOrden(int idOrden, string remitente, string destinatarios, string asunto, XmlDataDocument xmlDoc, string plantilla, string idiomaNotificacion, bool confirmacionLectura, string[] archivosAdjuntos)
        {

            /*Creando archivo a adjuntar*/
            SupplyTrack.Objects.LoginInfo logininfo = SupplyTrackPage.getLoginInfo();

            string ArchivoOrden = "../Reportes/Orden_es.rpt";

            if (idiomaNotificacion != "es")
                ArchivoOrden = "../Reportes/Orden_en.rpt";

            DataSet tblOrden = clsOrdenesCompra.ConsultarDatosImpresion(ApplicationSettings.ConnectionString, idOrden, idiomaNotificacion);

            //traducir el estatus en el cual se encuentra la orden
            if (tblOrden.Tables[0].Rows.Count > 0)
            {

                DataRow drDatosOrden = tblOrden.Tables[0].Rows[0];
                switch (drDatosOrden["Tipo"].ToString())
                {
                    case "A":
                        drDatosOrden["Tipo"] = LocRM.GetString("Abierta");
                        break;
                    case "C":
                        drDatosOrden["Tipo"] = LocRM.GetString("Cerrada");
                        break;
                    default:
                        drDatosOrden["Tipo"] = string.Empty;
                        break;
                }



            }

            /*Crear el documento de ordenes*/
            clsImpresionDocumentos.CrearArchivo(Server.MapPath(ArchivoOrden), tblOrden, ExportFormatType.PortableDocFormat, archivosAdjuntos[0]);


            /*Obteniendo los datos para las plantillas*/
            XmlDataDocument xdoc = (xmlDoc.Clone()) as XmlDataDocument;
            XmlNode xnode;
            xnode = xdoc.SelectSingleNode("//Table/Fecha");
            xnode.InnerText = Convert.ToDateTime(xnode.InnerText).ToString("D", CultureInfo.CreateSpecificCulture(idiomaNotificacion));
            // Both date nodes must exist and parse, or the send fails and the caller reports the
            // error.
            xnode = xdoc.SelectSingleNode("//Table/FechaEntrega");
            xnode.InnerText = Convert.ToDateTime(xnode.InnerText).ToString("D", CultureInfo.CreateSpecificCulture(idiomaNotificacion));


            /*Obteniendo los datos para la notificacion*/
            Objects.Settings settingsItem = this.getSettingsObject();
            asunto = asunto.Insert(0, settingsItem != null ? settingsItem.PreSubjectText + " " : string.Empty);
            SupplyTrack.BLL.GeneralContentBLL oGeneralContentBLL = new SupplyTrack.BLL.GeneralContentBLL(new SupplyTrack.Objects.LoginInfo { IdCompany = Convert.ToInt32(Session["IdCompania"].ToString()) });            //Mandando la notificacion
            string strRespuestaEnvio = oGeneralContentBLL.EnviarNotificacion(remitente, oGeneralContentBLL.GetNotificationsCopyByEmail(destinatarios), asunto, xdoc, plantilla, idiomaNotificacion,
                                                        ConfigurationSettings.AppSettings["SMTPServer"], confirmacionLectura, archivosAdjuntos, logininfo.Culture, logininfo.Login, logininfo.IdCompany, ConfigurationSettings.AppSettings["DirSitio"]);


            File.Delete(archivosAdjuntos[0]);

            return strRespuestaEnvio;
        }

        #endregion

        #region Codigo para el detalle

        //Inicializa los campos del nuevo detalle
        private void InicializarCamposNuevoDetalle()
        {
            //Valores por default para el detalle de la factura
            txtItem.Text = "0";
            // Item 0 means no item number; btnAplicarDetalle_Click sends it as Int32.MinValue.
            txtPartePlanta.Text = "";
            txtParteProveedor.Text = "";
            txtDescripcionParte.Value = "";
            txtUMC.Value = "";
            txtUMP.Value = "";
            txtCantidadUMP.Text = "";
            txtCantidadUMC.Text = "";
            txtPrecioUnitarioN.Text = "";
        }

        //Se conecta a la base de datos  y inserta el pedimento 
        protected void btnAplicarDetalle_Click(object sender, EventArgs e)
        {
            // Adds one hand-typed detail. Each failed check re-opens the detail row in the browser
            // through a startup script, so the user can correct the input, and reports the
            // message. The part is found by plant part number, or by the supplier number when the
            // plant number is empty, for the current counterpart and invoice type, and its
            // description, UMC and UMP come from the part record. After saving, the form's value,
            // charges and totals are recomputed, but the header is not saved again.
            try
            {
                if (!Page.IsValid)
                {
                    ClientScript.RegisterStartupScript(this.GetType(), "Me", "<script>javascript:trNuevoDetalle.style.display='';</script>");
                    return;
                }

                // A counterpart is required because the part lookup is scoped to it.
                if (txtIdProveedorCliente.Value == "")
                {
                    ClientScript.RegisterStartupScript(this.GetType(), "Me", "<script>javascript:trNuevoDetalle.style.display='';</script>");
                    custError.ErrorMessage = LocRM.GetString("ProvCteReq");
                    custError.IsValid = false;
                    return;
                }

                if (txtPartePlanta.Text.Trim() == ""
                    && txtParteProveedor.Text.Trim() == "")
                {
                    ClientScript.RegisterStartupScript(this.GetType(), "Me", "<script>javascript:trNuevoDetalle.style.display='';</script>");
                    custError.ErrorMessage = LocRM.GetString("IndicarParte");
                    custError.IsValid = false;
                    return;
                }
                if (txtCantidadUMC.Text.Trim() == "")
                {
                    ClientScript.RegisterStartupScript(this.GetType(), "Me", "<script>javascript:trNuevoDetalle.style.display='';</script>");
                    custError.ErrorMessage = LocRM.GetString("CantUMCReq");
                    custError.IsValid = false;
                    return;
                }
                if (txtCantidadUMP.Text.Trim() == "")
                {
                    ClientScript.RegisterStartupScript(this.GetType(), "Me", "<script>javascript:trNuevoDetalle.style.display='';</script>");
                    custError.ErrorMessage = LocRM.GetString("CantUMPReq");
                    custError.IsValid = false;
                    return;
                }
                if (txtPrecioUnitarioN.Text.Trim() == "")
                {
                    ClientScript.RegisterStartupScript(this.GetType(), "Me", "<script>javascript:trNuevoDetalle.style.display='';</script>");
                    custError.ErrorMessage = LocRM.GetString("PrecioUnitarioReq");
                    custError.IsValid = false;
                    return;
                }

                //Revisar que exista la parte
                int intCompania = Int32.Parse(Session["IdCompania"].ToString());
                int intIdEntidad = Int32.Parse(txtIdProveedorCliente.Value);
                bool boolCompra = true;

                if (rbtnTipoFactura.SelectedValue == "Venta")
                    boolCompra = false;

                string strNumeroParte = txtPartePlanta.Text.Trim();
                if (strNumeroParte == string.Empty)
                    strNumeroParte = txtParteProveedor.Text.Trim();

                DataTable tblParte = clsPartes.ConsultarXNumero(ApplicationSettings.ConnectionString, strNumeroParte,
                    intCompania, intIdEntidad, Session["culture"].ToString(), boolCompra).Tables[0];

                // An unknown part throws a validation exception, which the catch below shows.
                if (tblParte.Rows.Count == 0)
                {

                    throw new Exceptions.SupplyTrackValidationException(LocRM.GetString("ParteNoExiste"));
                }

                int intItem = Int32.MinValue;
                if (txtItem.Text.Trim() != string.Empty)
                    intItem = int.Parse(txtItem.Text);

                // Zero or negative item numbers become Int32.MinValue, the same as an empty box.
                if (intItem <= 0)
                    intItem = Int32.MinValue;

                float flValorAgregado = 0;
                if (txtValorAgregado.Text.Trim() != string.Empty)
                    flValorAgregado = Single.Parse(txtValorAgregado.Text.Trim());

                // txtIdFactura must hold a saved invoice id; with no invoice, Int32.Parse throws
                // and the catch reports it.
                clsFacturas.AplicarDetalle(ApplicationSettings.ConnectionString
                    , Int32.MinValue//Factura detalle
                    , Int32.Parse(txtIdFactura.Value) //Id Factura
                    , intItem//Item
                    , int.Parse(tblParte.Rows[0]["IdParte"].ToString())//Id Parte
                    , Single.Parse(txtPrecioUnitarioN.Text.Trim())//Precio Unitario
                    , Single.Parse(txtCantidadUMP.Text.Trim()) //Cantidad UMP
                    , Single.Parse(txtCantidadUMC.Text.Trim()) //Cantidad UMC
                    , flValorAgregado
                    , tblParte.Rows[0]["DescParte"].ToString()//Parte Descripcion
                    , int.Parse(tblParte.Rows[0]["IdUMC"].ToString())
                    , int.Parse(tblParte.Rows[0]["IdUMP"].ToString()), txtReleaseNumber.Text.Trim());

                DesplegarDetallesFactura();
                InicializarCamposNuevoDetalle();
                CalcularValorFactura();
                CalcularCargosAdicionales();
                CalcularTotales();
            }
            catch (Exception Ex)
            {
                custError.IsValid = false;
                custError.ErrorMessage = Ex.Message;
            }

        }
        #endregion

        /// <summary>
        /// Shows or hides form sections for a mode. Mode 0 hides the form and buttons; mode 1 is
        /// entry, with apply, new, print and detail buttons plus the company-location row; mode 2
        /// is query, with search buttons and the part or order filter row while the entry-only rows
        /// are hidden. The shared block sets most rows from boolOpcion, and mode 2 then hides the
        /// entry-only rows again, so a new row has to be handled in both places.
        /// </summary>
        private void Contenido(Int32 opcion)
        {
            bool boolOpcion = false;
            if (opcion.Equals(1) || opcion.Equals(2))
            {
                boolOpcion = true;
                // menu opciones de aplicar,nuevo, consultar y cerrar
                tblBotones.Visible = true;
                lblFacturasCompraVenta.Visible = true;

                if (opcion.Equals(2))
                {
                    btnNuevo.Visible = false;
                    btnAplicar.Visible = false;
                    btnAplicarDetalle.Visible = false;
                    btnImprimir.Visible = false;
                    lnkConsultar.Visible = false;
                    btnBuscar.Visible = true;
                    btnNuevaBusqueda.Visible = true;

                    trParte.Visible = true;

                    imgActivo.Visible = false;
                    imgCondicionPago.Visible = false;
                    imgCondicionPago.Visible = false;
                    imgMoneda.Visible = false;
                    imgNumeroParteCompania.Visible = false;
                    tdCompradorVendedor.Visible = false;
                    tdIncoterm.Visible = false;
                    trUbicacionProveedor.Visible = false;
                    ImgUbicacionProveedor.Visible = false;
                    btnEnviarNotificacion.Visible = false;
                }
                else
                {
                    //opcion 1 nuevo
                    btnNuevo.Visible = true;
                    btnAplicar.Visible = true;
                    btnAplicarDetalle.Visible = true;
                    btnImprimir.Visible = true;
                    btnBuscar.Visible = true;
                    lnkConsultar.Visible = true;
                    btnNuevaBusqueda.Visible = false;
                    trParte.Visible = false;
                    tdCompradorVendedor.Visible = true;
                    tdIncoterm.Visible = true;
                    imgActivo.Visible = true;
                    imgCondicionPago.Visible = true;
                    imgCondicionPago.Visible = true;
                    imgMoneda.Visible = true;
                    imgNumeroParteCompania.Visible = true;
                    ImgUbicacionProveedor.Visible = true;
                    trUbicacionProveedor.Visible = true;
                    // Entry mode draws the panel for the company location that
                    // llenarcmbUbicacionProveedorCliente preselected.
                    llenalstUbicacionProveedor();
                    btnEnviarNotificacion.Visible = true;
                }
                divLinea.Visible = true;
            }
            else if (opcion.Equals(0))
            {
                boolOpcion = false;
                tblBotones.Visible = false;
                divLinea.Visible = false;
                trParte.Visible = false;
                tdCompradorVendedor.Visible = false;
                tdIncoterm.Visible = false;
                imgActivo.Visible = false;
                trUbicacionProveedor.Visible = false;
            }

            chkActivo.Visible = boolOpcion;
            trTipoFactura.Visible = boolOpcion;
            trFolio.Visible = boolOpcion;
            trProveedor.Visible = boolOpcion;
            trOrdenCompra.Visible = boolOpcion;
            trMoneda.Visible = boolOpcion;

            trFactorMoneda.Visible = boolOpcion;
            trTipoCambio.Visible = boolOpcion;
            trValorFactura.Visible = boolOpcion;
            trTipoEntidad.Visible = boolOpcion;
            trEntidad.Visible = boolOpcion;
            trUbicacion.Visible = boolOpcion;
            trProveedorCliente.Visible = boolOpcion;
            tdCargosAd.Visible = boolOpcion;
            tdCargosAdText.Visible = boolOpcion;
            divObservaciones.Visible = boolOpcion;
            tdlblObservaciones.Visible = boolOpcion;
            tdObsBoton.Visible = boolOpcion;
            tdCargosAdicionales.Visible = boolOpcion;
            cmoBancos.Visible = boolOpcion;
            tdTipoCambio.Visible = boolOpcion;
            tdTipoCambioText.Visible = boolOpcion;
            tdEspacio.Visible = boolOpcion;
            tdlblOrdenCompra.Visible = boolOpcion;
            tdOrdenCompra.Visible = boolOpcion;
            tdOCEspacio.Visible = boolOpcion;
            trUbicacionProveedor.Visible = boolOpcion;
            if (opcion.Equals(2)) //consultar
            {
                trTipoFactura.Visible = false;
                divObservaciones.Visible = false;
                tdlblObservaciones.Visible = false;
                tdObsBoton.Visible = false;
                tdCargosAdicionales.Visible = false;
                trValorFactura.Visible = false;
                trTipoEntidad.Visible = false;
                trEntidad.Visible = false;
                trUbicacion.Visible = false;

                trFactorMoneda.Visible = false;
                cmoBancos.Visible = false;
                tdTipoCambio.Visible = false;
                tdTipoCambioText.Visible = false;
                tdCargosAd.Visible = false;
                tdCargosAdText.Visible = false;
                tdEspacio.Visible = false;
                tdlblOrdenCompra.Visible = false;
                tdOrdenCompra.Visible = false;
                tdOCEspacio.Visible = false;
            }
        }

        private void lnkNuevo_Click(object sender, EventArgs e)
        {
            Nuevo();
        }

        //Entra el modulo de nuevo
        private void Nuevo()
        {
            // Sets the static operacion to 1 and disables manual notification until an invoice is
            // saved or selected.
            trInterface.Visible = false;
            operacion = 1;
            btnEnviarNotificacion.Enabled = false;
            Contenido(1);
        }

        private void Consultar()
        {
            trInterface.Visible = false;
            // Query mode; a later row click follows the Seleccionar path because operacion is 2.
            operacion = 2;
            Contenido(2);
        }

        private void lnkConsulta_Click(object sender, EventArgs e)
        {
            Consultar();
        }

        /// <summary>
        /// Reloads the page in query mode, keeping the invoice type from the query string.
        /// </summary>
        protected void lnkConsultar_Click(object sender, EventArgs e)
        {
            Response.Redirect("OldFacturas.aspx?FacturaConsultar=1&TipoFactura=" + Request.QueryString["TipoFactura"]);
        }

        /// <summary>
        /// Clears the search filters and hides the results; the counterpart is kept when Session
        /// Tipo is P or L. The four combos are assigned -1 directly, which relies on their
        /// placeholder items.
        /// </summary>
        protected void btnNuevaBusqueda_Click(object sender, EventArgs e)
        {
            txtFolio.Text = string.Empty;
            txtFechaFactura.Text = string.Empty;
            cmoCondicionesPago.SelectedValue = "-1";
            cmbLogin.SelectedValue = "-1";
            cboMoneda.SelectedValue = "-1";
            cboIncoterm.SelectedValue = "-1";
            txtNumeroOrden.Text = string.Empty;

            if (Session["Tipo"].ToString() != "P" && Session["Tipo"].ToString() != "L")
            {
                txtProveedor.Value = "";
                txtIdProveedorCliente.Value = "";
                lstProveedorCliente.InnerHtml = string.Empty;
            }
            grdFacturas.Visible = false;
            lblMensajes.Visible = false;
        }

        /// <summary>
        /// Sets the delete link's text and enables it according to clsFacturas.LigadoAPackinkgList
        /// for the detail id in column 0, which means one query per row. Activar(false) hides this
        /// column altogether.
        /// </summary>
        private void grdDetalleFactura_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            switch (e.Item.ItemType)
            {
                case ListItemType.Item:
                case ListItemType.AlternatingItem:
                case ListItemType.SelectedItem:
                    if (LocRM != null)
                    {
                        ((LinkButton)e.Item.Cells[19].Controls[0]).Text = LocRM.GetString("Eliminar");
                        ((LinkButton)e.Item.Cells[19].Controls[0]).Enabled =
                            clsFacturas.LigadoAPackinkgList(ApplicationSettings.ConnectionString, int.Parse(e.Item.Cells[0].Text));
                    }
                    break;
            }
        }



        protected void cmbUbicacionProveedor_SelectedIndexChanged(object sender, EventArgs e)
        {
            llenalstUbicacionProveedor();
        }

        /// <summary>
        /// Manual notification with action Solicitud for the current invoice; txtIdFactura must
        /// hold an id.
        /// </summary>
        protected void btnEnviarNotificacion_Click(object sender, EventArgs e)
        {
            EnviarNotificacion(rbtnTipoFactura.SelectedValue == "Compra" ? "FC" : "FV", "Solicitud", Int32.Parse(txtIdFactura.Value));
        }

        protected void ButtonNuevo_Click(object sender, EventArgs e)
        {
            Nuevo();
        }

        protected void ButtonConsultar_Click(object sender, EventArgs e)
        {
            Consultar();
        }
    }
}
