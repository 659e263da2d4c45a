/*
 * Declares the server-side references to every control on a multi-section packing list web page,
 * grouped under general data, informative data, transit route, the packing list header with
 * equipment and invoices, and shipment data with extra charges. The class holds no logic of its
 * own and derives from SupplyTrackPage. ASP.NET assigns each protected field to the markup control
 * whose ID matches the field name exactly. If a field or an ID is renamed on only one side, the
 * field stays null and any code that touches it throws at run time.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Resources;
using SupplyTrack.Shared;
using SecureSeal.Shared;


namespace SupplyTrack.Formas
{
    public partial class PackingList : SupplyTrackPage
   {
        #region Declaración de objetos de la forma

        protected DropDownList cmbEmbarcadoresTransporte;
        protected HtmlGenericControl lblTipoEntidadER;
        /// <summary>
        /// HtmlTableRow fields let server code hide a whole table row. When Visible is false, the
        /// row is not rendered to the browser at all, so client script cannot find its elements.
        /// </summary>
        protected HtmlTableRow trUbiciones;
        protected HtmlGenericControl lblDatosCarrier;
        protected HtmlGenericControl DIV1;
        protected HtmlInputButton btnCarrier;
        protected DropDownList DropDownList1;
        /// <summary>
        /// This field is separate from grdReceptores. Each one is filled only by a control whose ID
        /// matches its own spelling, character for character.
        /// </summary>
        protected DataGrid grdReceptoreses;

        #endregion

        #region Inicialización de la forma
        /// <summary>
        /// A ResourceManager is not a control, so the page framework never fills this field. It
        /// stays null until code assigns it, and any lookup before that throws.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;
        protected HtmlForm DocumentoTransporte;
        protected SupplyTrack.WEB.Sections.PageLayout pageContent;

        protected HtmlTableCell tdCeldaIzq;
        protected HtmlGenericControl lblLogoTipoTransporte;
        
        protected Button btnNuevo;
        protected Button btnConsultar;
        protected Button btnEnviarNotificacionEquipos;
        /// <summary>
        /// Unlike a Button, an HtmlInputButton renders type="button" and raises a server event only
        /// if a ServerClick handler is attached. Otherwise it does whatever client script wires to
        /// it.
        /// </summary>
        protected HtmlInputButton btnImprimir;
        protected Button btnCreateSCMInvoice; 
        protected Button btnEnviarNotificacion;
        protected HtmlGenericControl lblGuias;

        protected HtmlGenericControl Resumen;
        protected Label lblDGE;
        protected Label lblDI;
        protected Label lblRT;
        protected Label lblPL;
        protected Label lblCostoTotal;        
        /// <summary>
        /// The summary lists the ErrorMessage of every validator that failed. Setting IsValid to
        /// false on the CustomValidator below from server code adds a server-detected error to the
        /// same summary.
        /// </summary>
        protected ValidationSummary valError;
        protected CustomValidator custError;
        /// <summary>
        /// Hidden inputs post their Value back with every form submission. Values written here by
        /// server or client script therefore survive round trips without ViewState, and they arrive
        /// as strings that need parsing.
        /// </summary>
        protected HtmlInputHidden txtIdDocumento;
        protected HtmlInputHidden txtIdProveedor;
        protected HtmlInputHidden txtConectando;

        protected HtmlInputHidden txtDesplegarResumen;
        protected HtmlInputHidden txtPerfil;
        protected HtmlInputHidden txtAccion;
        protected HtmlGenericControl divGeneral;
        protected HtmlInputHidden txtDesplegarDivGeneral;

        // DATOS GENERALES
        protected HtmlTableRow EncabezadoDatos;
        protected HtmlImage btnDatosGenerales;
        protected HtmlGenericControl lblTipoDocumento;
        protected Label lblTipoOperacion;
        protected HtmlInputHidden txtIdTipoOperacion;
        protected HtmlInputText txtFechaS;
        protected HtmlInputButton btnFechaS;
        /// <summary>
        /// Validators run when a button with CausesValidation submits. Server handlers must still
        /// check Page.IsValid, because client-side checks can be skipped.
        /// </summary>
        protected CompareValidator comFechaSalida;
        protected HtmlInputText txtHoraS;
        protected HtmlInputText txtMinutoS;
        protected RangeValidator valHora1;
        protected RangeValidator valMinuto1;
        protected Label lblFechaETA;
        protected HtmlInputText txtFechaRTA;
        protected HtmlTableRow trEmbarcarRecibir;
        /// <summary>
        /// These are two independent RadioButton controls. Whether selecting one clears the other
        /// depends on their sharing a GroupName, so reading both Checked values is the reliable way
        /// to tell which applies.
        /// </summary>
        protected RadioButton rbtnEmbarcar;
        protected RadioButton rbtnRecibir;
        protected HtmlInputText txtUbicacionEmb;
        protected Button btnValUbicacionEmb;
        protected HtmlInputButton btnUbicacionEmb;
        protected Label lblErrorUbicacionEmb;
        protected DataGrid grdEmbarcadores;
        protected HtmlTableRow trContacto1;
        protected DropDownList cmbContactoEmisor;
        protected HtmlInputText txtUbicacionRec;
        protected Button btnValUbicacionRec;
        protected HtmlInputButton btnUbicacionRec;
        protected Label lblErrorUbicacionRec;
        protected DataGrid grdReceptores;
        protected HtmlTableRow trContacto2;
        protected DropDownList cmbContactoReceptor;
        
        protected HtmlInputHidden txtTipoTransporte;
        protected HtmlInputHidden txtPrimer;
        protected Button btnSiguienteDG;

        
        // DATOS INFORMATIVOS
        protected HtmlTableRow EncabezadoDI;
        protected HtmlImage btnDatosInformativos;
        protected Label lblDtInformativos;
        protected TextBox txtPreembarcadoPor;
        protected TextBox txtLugarRecepcion;
        protected TextBox txtLugarEntrega;
        
        protected TextBox txtNotificar1;
        protected HtmlInputButton btnNotificar_1;
        protected TextBox txtNotificar2;
        protected HtmlInputButton btnNotificar2;
        protected HtmlTableRow trFiltrarPor;
        protected HtmlTable Table2;
        protected HtmlGenericControl lblFiltrarPor;
        /// <summary>
        /// SelectedValue is an empty string and SelectedIndex is -1 while no option is chosen. Code
        /// that reads the choice must handle that case.
        /// </summary>
        protected RadioButtonList radFiltrarPor;        
        protected HtmlInputHidden txtDesplegarFiltrarPor;
        protected DropDownList cmbProveedoresTransporte;
        protected HtmlInputButton btnTransportista;
        protected HtmlGenericControl lblDatosTransportista;        
        protected Label lblGuia1;
        protected TextBox txtGuia1;
        protected Label lblGuia2;
        protected HtmlInputHidden txtIdTransportista;


        protected TextBox txtGuia2;
        protected HtmlInputButton btnImagen;
        protected Label lblGuia3;
        protected TextBox txtGuia3;
        protected HtmlInputHidden txtIdCarrier;

        protected TextBox txtNumOriginal;
        protected DropDownList ddlBLCurrency;
        protected Button btnSiguienteDI;
        
        // RUTA DE TRANSITO
        protected HtmlTableRow EncabezadoRT;
        protected HtmlImage btnRutaTransito;        
        protected HtmlInputText txtUbicacionFinal;
        protected Button btnValUbicacionFinal;
        protected HtmlInputButton btnUbicacionFinal;
        /// <summary>
        /// A CheckBox reports Checked as false when the box was unticked, because browsers send
        /// nothing for unchecked boxes.
        /// </summary>
        protected CheckBox ckbSameLocation;
        protected Label lblErrorUbicacionFinal;
        protected DataGrid grdUbicacionFinal;
        protected HtmlTableCell trPatentes;
        protected DropDownList cmbPatentesExportacion;
        protected DropDownList cmbAduanasExportacion;
        protected DropDownList cmbPatentesImportacion;
        protected HtmlInputButton btnRuta;
        protected Label lblNumeroRuta;
        protected HtmlGenericControl lblDatosRuta;
        protected Label lblStatusRuta;
        /// <summary>
        /// Unlike the HtmlInputHidden fields, a HiddenField raises ValueChanged on postback when
        /// the client altered its value. Server code can react to script-driven changes through
        /// that event.
        /// </summary>
        protected HiddenField hdnStatusRuta;
        protected Button btnStatusRuta;
        protected HtmlInputHidden TipoDesplegarEntidadD;
        protected HtmlInputHidden txtIdRuta; 
        protected HtmlInputHidden txtIdRutaNueva;         
        protected Button btnSiguienteRT;

        //ENCABEZADO
        protected HtmlTableRow EncabezadoPL;
        protected HtmlImage btnPackingList;
        protected HtmlInputHidden txtIdPackingList;
        protected HtmlInputHidden txtIdEquipo;
        protected HtmlTableRow trEquipos0;
        protected DropDownList cmbEquipos;
        /// <summary>
        /// DropDownList.SelectedValue returns the first item's value when nothing was explicitly
        /// chosen, and an empty string when the list has no items.
        /// </summary>
        protected DropDownList cmbTipoPago;
        protected HtmlTableRow trImportes;
        protected TextBox txtImporteDeclaradoEquipo;
        protected TextBox txtImporteDeclaradoUSDEquipo;
        protected HtmlTableRow trEquipos;
        protected TextBox txtTotalImporteEquipo;
        protected DropDownList cmbMonedas;
        protected TextBox txtTotalImporteUSDEquipo;
        protected HtmlTableRow trTotal;
        protected TextBox txtNumeroEquipo;
        protected Label lblNumeroSerie;
        protected TextBox txtNumeroSerie;
        protected HtmlTableRow trTiposCarga;
        protected Label lblEntidadFederativa;
        protected HtmlInputHidden txtIdTabuladorNuevo;
        protected HtmlInputHidden txtIdTabulador;
        protected HtmlInputHidden txtIdCall;
        protected TextBox txtEntidadFederativa;
        protected HtmlTableRow trTiposCarga2;
        protected DropDownList cmbTiposCarga;

        protected DropDownList cmbTiposServicios;
        protected Label lblBultos;
        protected TextBox txtBultos;
        /// <summary>
        /// A RangeValidator passes an empty TextBox, so a blank txtBultos clears this check. Only a
        /// RequiredFieldValidator rejects emptiness.
        /// </summary>
        protected RangeValidator ranBultos;        
        protected HtmlGenericControl lblDatosTabulador;
        protected HtmlTableRow trPackingList;
        protected HtmlGenericControl lblPackingList;
        protected Button btnNuevoEquipo;
        protected Button btnAgregarEquipo;
        protected Button btnLinkToCargoRelease;

        protected Button btnUpdate;
        protected HtmlInputButton btnTabulador;
        protected HtmlInputButton btnEliminarEquipo;
        protected Label lblMensajeEquipos;
        protected HtmlGenericControl EncabezadoGrid2;
        /// <summary>
        /// A DataGrid rebuilds its rows from ViewState on postback. After its DataSource changes,
        /// DataBind must be called again or the old rows remain on screen.
        /// </summary>
        protected DataGrid grdEquipos;
        protected Button btnEliminarEquipos;
        /// <summary>
        /// A LinkButton submits the form through generated JavaScript. It does nothing when script
        /// is disabled, unlike the Button fields.
        /// </summary>
        protected LinkButton lnkLigarFactura;
        protected HtmlTableCell trFacturas;
        protected DropDownList cmbFacturas;
        protected HtmlTableRow trGridFacturas;
        protected Label lblMensajesFactura;
        protected DataGrid grdDetalleFactura;
        protected HtmlTableRow trLigarFactura0;
        protected DropDownList cmbUbicacionOrigen;
        protected HtmlTableRow trLigarFactura;
        protected DropDownList cmbUbicacionesEntrega;
        protected HtmlGenericControl lblUbicacionEntrega;
        protected Button btnLigarFactura;
        protected Label lblMensajePackingList;
        protected Label lblMercanciaRecibida;
        protected HtmlGenericControl EncabezadoGrid;
        /// <summary>
        /// Commands raised from controls inside grid rows reach the grid's ItemCommand event only
        /// if the grid is not rebound before events fire on postback.
        /// </summary>
        protected DataGrid grdPackingList;
        protected HtmlInputButton btnEmpaques;
        
        protected Button btnEliminarPL;        
        protected Button btnSiguientePL;


        // DATOS EMBARQUE
        protected HtmlTableRow EncabezadoDE;
        protected HtmlImage btnDatosEmbarque;
        protected HtmlTable Table3;        
        protected HtmlGenericControl lblCargosExtra;
        protected Button btnNuevoCargo;
        protected HtmlInputHidden txtNuevo;
        protected DataGrid grdCargosExtra;
        protected TextBox txtDatosEmbarque;        
        protected CheckBox cheActivo;        
        protected TextBox txtTotalPrepaid;
        protected TextBox txtTotalCollect;
        protected Label lblMoneda;
        protected HtmlTableRow tblMostrarOcultarTodo;
        protected Button btnAplicar;        
        /// <summary>
        /// The identifier contains an accented letter, which C# allows. The markup ID must use the
        /// identical character for the field to be filled.
        /// </summary>
        protected Button btnRecepción;
        protected HtmlInputButton btnRegresarAFactura;
        protected HtmlInputButton btnCartaInstrucciones;        
        
        protected HtmlTableCell tdCeldaDer;
        protected HtmlInputHidden txtDesplegarDG;
        protected HtmlInputHidden txtDesplegarDI;
        protected HtmlInputHidden txtDesplegarRT;

        protected HtmlInputHidden txtDesplegarDE;
        protected HtmlInputHidden txtDesplegarPL;
        protected HtmlInputHidden txtUbicacionPagina;
        protected HtmlInputHidden txtDesplegarCargosExtra;

        


        #endregion
        /// <summary>
        /// These fields are declared outside both regions but are filled the same way as the rest.
        /// A second ValidationSummary shows errors from all validators unless ValidationGroup
        /// settings separate them.
        /// </summary>
        protected Button btnRefresh;
        protected ValidationSummary valError2;
    
   }

}
