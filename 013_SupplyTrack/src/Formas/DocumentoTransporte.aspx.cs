using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SupplyTrack.Tools;
using ControlesUsuario;
using SupplyTrack.Objects;
#if false // a namespace no built file provides; nothing in this file uses it
using SupplyTrack.WEB.Services;
#endif
using DrameTec.Calendar2;
using SupplyTrack.LibreriaSupplyTrack;
using SupplyTrack.BLL;
using SupplyTrack.Partes;
using System.Web.Services;

namespace SupplyTrack.Formas
{
    public partial class DocumentoTransporte : SupplyTrackPage
    {
        #region "Propiedades"

        #region Grupo Servicios
        private const int COL_SERVICES_ID                   = 0;
        private const int COL_SERVICES_ITEM                 = 1;
        private const int COL_SERVICES_DESCRIPTION          = 2;
        private const int COL_SERVICES_ANNEX                = 3;
        private const int COL_SERVICES_CONTRACT             = 4;
        private const int COL_SERVICES_QUOTE                = 5;
        private const int COL_SERVICES_ORDER                = 6;
        private const int COL_SERVICES_INVOICE              = 7;
        private const int COL_SERVICES_QUANTITY             = 8;
        private const int COL_SERVICES_AMOUNT               = 9;
        private const int COL_SERVICES_TOTAL                = 10;
        private const int COL_SERVICES_CURRENCY             = 11;
        private const int COL_SERVICES_PACKING_LIST_ID      = 12;
        private const int COL_SERVICES_EDIT                 = 13;
        private const int COL_SERVICES_DELETE               = 14;
        private const int COL_SERVICES_ORDER_DETAIL_ID      = 15;
        private const int COL_SERVICES_ORIGINAL_AMOUT       = 16;
        private const int COL_SERVICES_ORIGINAL_QUANTITY    = 17;
        private const int COL_SERVICES_QUANTITY2            = 18;
        private const int COL_SERVICES_AMOUNT2              = 19;
        #endregion
        #region Grupo Equipos
        private const int Col_GrdPackingList_BtnExceptionDetail = 0;
        private const int Col_GrdPackingList_IdDetallePackingList = 1;
        private const int Col_GrdPackingList_EntregarEn = 2;
        private const int Col_GrdPackingList_NumeroEquipo = 3;
        private const int Col_GrdPackingList_Number = 4;
        private const int Col_GrdPackingList_Proveedor = 5;
        private const int Col_GrdPackingList_Orden = 6;
        private const int Col_GrdPackingList_ReleaseNumber = 7;
        private const int Col_GrdPackingList_IdMaxMinEvent = 8;
        private const int Col_GrdPackingList_Factura = 9;
        private const int Col_GrdPackingList_Parte = 10;
        private const int Col_GrdPackingList_PartSupplier = 11;
        private const int Col_GrdPackingList_Imagen = 12;
        private const int Col_GrdPackingList_CantidadUMC = 13;
        private const int Col_GrdPackingList_UMC = 14;
        private const int Col_GrdPackingList_Importe = 15;
        private const int Col_GrdPackingList_Moneda = 16;
        private const int Col_GrdPackingList_PesoNeto = 17;
        private const int Col_GrdPackingList_Add = 18;
        private const int Col_GrdPackingList_NumeroFactura = 19;
        private const int Col_GrdPackingList_IdPartesXOrdenCompra = 20;
        private const int Col_GrdPackingList_TipoFactura = 21;
        private const int Col_GrdPackingList_Delete = 22;
        private const int Col_GrdPackingList_CrossDocking = 23;
        private const int Col_GrdPackingList_ckbException = 24;
        private const int Col_GrdPackingList_lblDetallefactura = 25;
        #endregion

        #region "Recursos de Strings, Controles"
        protected System.Resources.ResourceManager LocRM;

        protected SupplyTrack.WEB.Sections.PageLayout pageContent;
        protected System.Web.UI.ScriptManager scriptManager1;
        protected System.Web.UI.WebControls.Label lbllnkEntidades;
        protected System.Web.UI.HtmlControls.HtmlTextArea txtEntidadesURL;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdCeldaIzq;
        protected System.Web.UI.UpdatePanel udpButtons;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblLogoTipoTransporte;
        protected System.Web.UI.WebControls.Button btnNuevo;
        protected System.Web.UI.WebControls.Button btnConsultar;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnImprimir;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnViewMapMenu;
        protected System.Web.UI.WebControls.Button btnCreateSCMInvoice;
        protected System.Web.UI.WebControls.Button btnEnviarNotificacion;
        protected System.Web.UI.WebControls.Button btnSCMInvoice;
        protected System.Web.UI.WebControls.Button btnEventManagement;
        protected SupplyTrack.WEB.UserControls.ManualException exception;
        protected AjaxControlToolkit.HoverMenuExtender hmeSCMInvoice;
        protected System.Web.UI.WebControls.Panel pnlSCMInvoice;
        protected System.Web.UI.WebControls.GridView grdSCMInvoice;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnClose;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblGuias;
        protected System.Web.UI.HtmlControls.HtmlGenericControl Resumen;
        protected System.Web.UI.UpdatePanel udpSummary;
        protected System.Web.UI.HtmlControls.HtmlTable tblSummary;
        protected System.Web.UI.WebControls.Label lblDGE;
        protected System.Web.UI.WebControls.Label lblDI;
        protected System.Web.UI.WebControls.Label lblRT;
        protected System.Web.UI.WebControls.Label lblPL;
        protected System.Web.UI.WebControls.Label lblCostoTotal;
        protected System.Web.UI.UpdatePanel udpErrorsAndHiddens;
        protected System.Web.UI.WebControls.ValidationSummary valError;
        protected System.Web.UI.WebControls.CustomValidator custError;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtIdDocumento;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtIdProveedor;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtConectando;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtDesplegarResumen;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtPerfil;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtAccion;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtDesplegarDG;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtDesplegarDI;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtDesplegarRT;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtDesplegarDE;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtDesplegarPL;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtUbicacionPagina;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtDesplegarCargosExtra;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtTipoTransporte;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtPrimer;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtIdTransportista;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtIdCarrier;
        protected System.Web.UI.WebControls.HiddenField hdnStatusRuta;
        protected System.Web.UI.HtmlControls.HtmlInputHidden TipoDesplegarEntidadD;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtIdRuta;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtIdRutaNueva;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtIdTabuladorNuevo;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtIdTabulador;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtIdCall;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtNuevo;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtIdPackingList;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtIdEquipo;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtIdTipoOperacion;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtIdUbicacionEmbarcador;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtIdUbicacionReceptor;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtIdEEI;
        protected System.Web.UI.UpdatePanel udpDivGeneral;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divGeneral;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtDesplegarDivGeneral;
        protected System.Web.UI.HtmlControls.HtmlTableRow EncabezadoDatos;
        protected System.Web.UI.HtmlControls.HtmlImage btnDatosGenerales;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblTipoDocumento;
        protected System.Web.UI.WebControls.Label lblTipoOperacion;
        protected SupplyTrack.WEB.UserControls.SupplyTrackTimeZoneControl tzShipmentDate;
        protected SupplyTrack.WEB.UserControls.SupplyTrackTimeZoneControl tzETA;
        protected System.Web.UI.HtmlControls.HtmlInputText txtFechaRTA;
        protected System.Web.UI.UpdatePanel udpShipperReceiver;
        protected System.Web.UI.HtmlControls.HtmlTableRow trEmbarcarRecibir;
        protected System.Web.UI.WebControls.RadioButton rbtnEmbarcar;
        protected System.Web.UI.WebControls.RadioButton rbtnRecibir;
        protected System.Web.UI.UpdatePanel udpShipperNumber;
        protected System.Web.UI.HtmlControls.HtmlInputText txtUbicacionEmb;
        protected System.Web.UI.WebControls.Button btnValUbicacionEmb;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnUbicacionEmb;
        protected System.Web.UI.WebControls.Label lblErrorUbicacionEmb;
        protected System.Web.UI.UpdatePanel udpGrdShippers;
        protected System.Web.UI.HtmlControls.HtmlTable tblEmbarcadores;
        protected System.Web.UI.WebControls.DataGrid grdEmbarcadores;
        protected System.Web.UI.HtmlControls.HtmlTableRow trContacto1;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblContactoEmisor;
        protected System.Web.UI.UpdatePanel udpShipperContact;
        protected System.Web.UI.WebControls.DropDownList cmbContactoEmisor;
        protected System.Web.UI.UpdatePanel udpReceivers;
        protected System.Web.UI.HtmlControls.HtmlInputText txtUbicacionRec;
        protected System.Web.UI.WebControls.Button btnValUbicacionRec;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnUbicacionRec;
        protected System.Web.UI.WebControls.Label lblErrorUbicacionRec;
        protected System.Web.UI.UpdatePanel udpGrdReceivers;
        protected System.Web.UI.HtmlControls.HtmlTable tblReceptores;
        protected System.Web.UI.WebControls.DataGrid grdReceptores;
        protected System.Web.UI.HtmlControls.HtmlTableRow trContacto2;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblContactoReceptor;
        protected System.Web.UI.UpdatePanel udpReceiverContact;
        protected System.Web.UI.WebControls.DropDownList cmbContactoReceptor;
        protected System.Web.UI.WebControls.Button btnSiguienteDG;
        protected System.Web.UI.HtmlControls.HtmlTableRow EncabezadoDI;
        protected System.Web.UI.HtmlControls.HtmlImage btnDatosInformativos;
        protected System.Web.UI.WebControls.Label lblDtInformativos;
        protected System.Web.UI.WebControls.TextBox txtPreembarcadoPor;
        protected System.Web.UI.WebControls.TextBox txtLugarRecepcion;
        protected System.Web.UI.WebControls.TextBox txtLugarEntrega;
        protected System.Web.UI.WebControls.TextBox txtNotificar1;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnNotificar_1;
        protected System.Web.UI.WebControls.TextBox txtNotificar2;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnNotificar2;
        protected System.Web.UI.HtmlControls.HtmlTableRow trFiltrarPor;
        protected System.Web.UI.HtmlControls.HtmlTable Table2;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblFiltrarPor;
        protected System.Web.UI.WebControls.RadioButtonList radFiltrarPor;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtDesplegarFiltrarPor;
        protected System.Web.UI.UpdatePanel udpCarrier;
        protected System.Web.UI.WebControls.DropDownList cmbProveedoresTransporte;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnTransportista;
        protected System.Web.UI.WebControls.Label lblGuia1;
        protected System.Web.UI.WebControls.TextBox txtGuia1;
        protected System.Web.UI.WebControls.RegularExpressionValidator revGuia1;
        protected System.Web.UI.UpdatePanel udpCurrency;
        protected System.Web.UI.WebControls.DropDownList ddlBLCurrency;
        protected System.Web.UI.HtmlControls.HtmlTableRow trGuia2;
        protected System.Web.UI.WebControls.Label lblGuia2;
        protected System.Web.UI.WebControls.TextBox txtGuia2;
        protected System.Web.UI.WebControls.Label lblGuia3;
        protected System.Web.UI.WebControls.TextBox txtGuia3;
        protected System.Web.UI.WebControls.TextBox txtNumOriginal;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnImagen;
        protected System.Web.UI.HtmlControls.HtmlTableRow trIsMaster;
        protected System.Web.UI.WebControls.CheckBox chkIsMaster;
        protected System.Web.UI.HtmlControls.HtmlTableRow trMaster;
        protected System.Web.UI.WebControls.Label lblMaster;
        protected System.Web.UI.WebControls.TextBox txtMaster;
        protected System.Web.UI.UpdatePanel udpBLHouse;
        protected System.Web.UI.WebControls.TextBox txtBLHouse;
        protected System.Web.UI.WebControls.Button btnBLHouse;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnSearchBLHouse;
        protected System.Web.UI.WebControls.Label lblBLHouseDescription;
        protected System.Web.UI.UpdatePanel udpCarrierInformation;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblDatosTransportista;
        protected System.Web.UI.UpdatePanel upCarrier3;
        protected SupplyTrack.WEB.UserControls.SupplyTrackSearchCarrier3 searchCarrier3;
        protected System.Web.UI.WebControls.HiddenField hdnBLHouse;
        protected System.Web.UI.WebControls.Button btnSiguienteDI;
        protected System.Web.UI.HtmlControls.HtmlTableRow EncabezadoRT;
        protected System.Web.UI.HtmlControls.HtmlImage btnRutaTransito;
        protected System.Web.UI.UpdatePanel udpFinalReceiver;
        protected System.Web.UI.HtmlControls.HtmlInputText txtUbicacionFinal;
        protected System.Web.UI.WebControls.Button btnValUbicacionFinal;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnUbicacionFinal;
        protected System.Web.UI.WebControls.CheckBox ckbSameLocation;
        protected System.Web.UI.WebControls.Label lblErrorUbicacionFinal;
        protected System.Web.UI.UpdatePanel udpGrdFinalReceiver;
        protected System.Web.UI.HtmlControls.HtmlTable tblUbicacionFinal;
        protected System.Web.UI.WebControls.DataGrid grdUbicacionFinal;
        protected System.Web.UI.HtmlControls.HtmlTableCell trPatentes;
        protected System.Web.UI.UpdatePanel udpPatents;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblPatentesExportacion;
        protected System.Web.UI.WebControls.DropDownList cmbPatentesExportacion;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblAduanasExportacion;
        protected System.Web.UI.WebControls.DropDownList cmbAduanasExportacion;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblPatentesImportacion;
        protected System.Web.UI.WebControls.DropDownList cmbPatentesImportacion;
        protected System.Web.UI.UpdatePanel udpBtnRuta;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnRuta;
        protected System.Web.UI.WebControls.Button btnRefreshRoute;
        protected System.Web.UI.WebControls.GridView grdMissingDestinations;
        protected System.Web.UI.UpdatePanel udpGrdRuta;
        protected System.Web.UI.WebControls.Label lblNumeroRuta;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnLogisticRouteViewer;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblDatosRuta;
        protected System.Web.UI.UpdatePanel udpMasterNumber;
        protected System.Web.UI.HtmlControls.HtmlTable tblMasterNumber;
        protected System.Web.UI.HtmlControls.HtmlTableRow trDdlMasterNumber;
        protected System.Web.UI.WebControls.DropDownList ddlMasterNumber;
        protected System.Web.UI.HtmlControls.HtmlTableRow trSelectMasterBL;
        protected System.Web.UI.WebControls.CheckBoxList chlBLMaster;
        protected System.Web.UI.UpdatePanel udpRouteStatus;
        protected System.Web.UI.WebControls.Label lblStatusRuta;
        protected System.Web.UI.UpdatePanel udpBtnRouteStatus;
        protected System.Web.UI.WebControls.Button btnStatusRuta;
        protected System.Web.UI.WebControls.Button btnSiguienteRT;
        protected System.Web.UI.HtmlControls.HtmlTableRow EncabezadoPL;
        protected System.Web.UI.HtmlControls.HtmlImage btnPackingList;
        protected System.Web.UI.UpdatePanel udpEquipments;
        protected System.Web.UI.HtmlControls.HtmlTableRow trEquipos0;
        protected System.Web.UI.WebControls.DropDownList cmbEquipos;
        protected System.Web.UI.WebControls.DropDownList cmbTipoPago;
        protected System.Web.UI.HtmlControls.HtmlTableRow trImportes;
        protected System.Web.UI.WebControls.TextBox txtImporteDeclaradoEquipo;
        protected System.Web.UI.WebControls.TextBox txtImporteDeclaradoUSDEquipo;
        protected System.Web.UI.HtmlControls.HtmlTableRow trEquipos;
        protected System.Web.UI.WebControls.TextBox txtTotalImporteEquipo;
        protected System.Web.UI.WebControls.DropDownList cmbMonedas;
        protected System.Web.UI.WebControls.TextBox txtTotalImporteUSDEquipo;
        protected System.Web.UI.HtmlControls.HtmlTableRow trTotal;
        protected System.Web.UI.WebControls.TextBox txtNumeroEquipo;
        protected System.Web.UI.WebControls.Label lblNumeroSerie;
        protected System.Web.UI.WebControls.TextBox txtNumeroSerie;
        protected System.Web.UI.HtmlControls.HtmlTableRow trTiposCarga;
        protected System.Web.UI.WebControls.DropDownList cmbTiposCarga;
        protected System.Web.UI.WebControls.Label lblEntidadFederativa;
        protected System.Web.UI.WebControls.TextBox txtEntidadFederativa;
        protected System.Web.UI.HtmlControls.HtmlTableRow trTiposCarga2;
        protected System.Web.UI.WebControls.DropDownList cmbTiposServicios;
        protected System.Web.UI.WebControls.Label lblBultos;
        protected System.Web.UI.WebControls.TextBox txtBultos;
        protected System.Web.UI.WebControls.RangeValidator ranBultos;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblDatosTabulador;
        protected System.Web.UI.HtmlControls.HtmlTableRow trPackingList;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblPackingList;
        protected System.Web.UI.WebControls.Button btnNuevoEquipo;
        protected System.Web.UI.WebControls.Button btnAgregarEquipo;
        protected System.Web.UI.WebControls.Button btnLinkToCargoRelease;
        protected System.Web.UI.WebControls.Button btnUpdate;
        protected System.Web.UI.WebControls.Button btnRefresh;
        protected System.Web.UI.WebControls.Button btnReload;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnTabulador;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnEliminarEquipo;
        protected System.Web.UI.WebControls.Label lblMensajeEquipos;
        protected System.Web.UI.HtmlControls.HtmlTable tblgrdEquipos;
        protected System.Web.UI.WebControls.DataGrid grdEquipos;
        protected System.Web.UI.WebControls.Button btnEliminarEquipos;
        protected System.Web.UI.HtmlControls.HtmlTableRow trFacturas;
        protected System.Web.UI.WebControls.LinkButton lnkLigarFactura;
        protected System.Web.UI.WebControls.DropDownList cmbFacturas;
        protected System.Web.UI.HtmlControls.HtmlTableRow trGridFacturas;
        protected System.Web.UI.WebControls.Label lblMensajesFactura;
        protected System.Web.UI.WebControls.DataGrid grdDetalleFactura;
        protected System.Web.UI.HtmlControls.HtmlTableRow trLigarFactura0;
        protected System.Web.UI.WebControls.DropDownList cmbUbicacionOrigen;
        protected System.Web.UI.HtmlControls.HtmlTableRow trLigarFactura;
        protected System.Web.UI.WebControls.DropDownList cmbUbicacionesEntrega;
        protected System.Web.UI.WebControls.Button btnLigarFactura;
        protected System.Web.UI.HtmlControls.HtmlTableRow trLigarFacturaDestinationData;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblUbicacionEntrega;
        protected System.Web.UI.WebControls.Label lblMensajePackingList;
        protected System.Web.UI.WebControls.Label lblMercanciaRecibida;
        protected System.Web.UI.HtmlControls.HtmlTable tblgrdPackingList;
        protected System.Web.UI.WebControls.DataGrid grdPackingList;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnEmpaques;
        protected System.Web.UI.WebControls.Button btnEliminarPL;
        protected System.Web.UI.WebControls.Button btnSiguientePL;
        protected System.Web.UI.HtmlControls.HtmlTableRow EncabezadoDE;
        protected System.Web.UI.HtmlControls.HtmlImage btnDatosEmbarque;
        protected System.Web.UI.HtmlControls.HtmlTable Table3;
        protected System.Web.UI.UpdatePanel udpSurchargesData;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblCargosExtra;
        protected System.Web.UI.WebControls.Button btnNuevoCargo;
        protected System.Web.UI.WebControls.Button btnAddService;
        protected System.Web.UI.WebControls.Button btnAddServiceOrder;
        protected System.Web.UI.UpdatePanel udpShipmentDataGrid;
        protected System.Web.UI.HtmlControls.HtmlTable tblSurcharges;
        protected System.Web.UI.WebControls.DataGrid grdServices;
        protected System.Web.UI.WebControls.DataGrid grdCargosExtra;
        protected System.Web.UI.HtmlControls.HtmlTable Table1;
        protected System.Web.UI.UpdatePanel udpInsurances;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnAddInsurance;
        protected System.Web.UI.WebControls.Button btnRefreshInsurances;
        protected System.Web.UI.HtmlControls.HtmlTable tblInsurances;
        protected System.Web.UI.WebControls.GridView grdInsurances;
        protected System.Web.UI.WebControls.TextBox txtDatosEmbarque;
        protected System.Web.UI.WebControls.CheckBox cheActivo;
        protected System.Web.UI.UpdatePanel udpShipmentDataTotals;
        protected System.Web.UI.WebControls.TextBox txtTotalPrepaid;
        protected System.Web.UI.WebControls.TextBox txtTotalCollect;
        protected System.Web.UI.WebControls.Label lblMoneda;
        protected System.Web.UI.HtmlControls.HtmlTableRow tblMostrarOcultarTodo;
        protected System.Web.UI.UpdatePanel udpButtons2;
        protected System.Web.UI.WebControls.Button btnAplicar;
        protected System.Web.UI.WebControls.Button btnCloseSend;
        protected System.Web.UI.WebControls.Button btnRecepción;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnRegresarAFactura;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnCartaInstrucciones;
        protected System.Web.UI.WebControls.Button ButtonCancelBL;
        protected System.Web.UI.WebControls.Button btnEEI;
        protected System.Web.UI.WebControls.Button btnIssues;
        protected System.Web.UI.UpdatePanel udpValidationSummary;
        protected System.Web.UI.WebControls.ValidationSummary valError2;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdCeldaDer;
        protected DrameTec.Window.Dialog dlgMissingDestinationRoutes;
        protected DrameTec.Window.Dialog dlgForumCreate;
        protected System.Web.UI.UpdatePanel updCriticalForumCreate;
        protected System.Web.UI.WebControls.DropDownList ddlCausa;
        protected System.Web.UI.WebControls.CompareValidator cmvCausa;
        protected System.Web.UI.WebControls.DropDownList DropDownCauseFactor;
        protected System.Web.UI.WebControls.CompareValidator CmvCauseFactor;
        protected System.Web.UI.UpdatePanel UpdForumCreate;
        protected System.Web.UI.WebControls.CheckBox chkForumCreate;
        protected System.Web.UI.WebControls.TextBox txtObservations;
        protected System.Web.UI.WebControls.Button btnAddForums;
        protected System.Web.UI.WebControls.Label lblMessageCritical;
        #endregion

        #region "Propiedades - Despliegue del Formulario"
        protected bool createFromInvoice { get { return (Request.QueryString["IdFactura"] != null && Request.QueryString["IdUbicacionEmb"] != null); } }
        #endregion

        #region "Propiedades - Tipo Transporte, Tipo de Servicio y Referencias Llamadas Soporte"

        /// <summary>
        /// Gets or sets the type of the transport that is used to manage the transport document.
        /// </summary>
        /// <value>The type of the transport.</value>
        protected int IdTransportType {
            get {
                Object result = ViewState["IdTransportType"];
                if (result == null) result = int.Parse(Request.QueryString["IdTipoTransporte"] ?? "-1");
                int value = (int)result;
                int idCargoRelease;
                if (int.TryParse(Request.QueryString["IdCargoRelease"], out idCargoRelease))
                {
                    SupplyTrack.BLL.CargoReleaseBLL oCargoReleaseBLL = new SupplyTrack.BLL.CargoReleaseBLL(getLoginInfo());
                    SupplyTrack.Objects.CargoRelease oCargoRelease = oCargoReleaseBLL.Select(idCargoRelease);
                    if (oCargoRelease != null && oCargoRelease.IdTransportType > 0) ViewState["IdTransportType"] = value = oCargoRelease.IdTransportType;
                }
                return (value > 0) ? value : -1;
            }
            set { ViewState["IdTransportType"] = (value > 0) ? value : -1; }
        }
        /// <summary>
        /// Gets or sets a value indicating whether this instance is linked to cargo release.
        /// </summary>
        /// <value><c>true</c> if this instance is linked to cargo release; otherwise, <c>false</c>.</value>
        protected bool RelatedToCargoRelease { get { return (bool)(ViewState["RelatedToCargoRelease"] ?? false); } set { ViewState["RelatedToCargoRelease"] = value; } }
        /// <summary>
        /// Gets or sets a value indicating whether [enable logistic route authorizathion].
        /// </summary>
        /// <value><c>true</c> if [enable logistic route authorizathion]; otherwise, <c>false</c>.</value>
        protected bool EnableLogisticRouteAuthorizathion {
            get {
                bool result = MELTEMEX.SupplyTrack.Clases.clsDocumentoTransporte.IsPackingListTipoPago(ApplicationSettings.ConnectionString,
                    int.Parse(txtIdDocumento.Value), "P");
                return (Session["Tipo"].ToString() == "C") ? result : false;
            }
        }
        /// <summary>
        /// Gets the default payment type.
        /// </summary>
        protected String DefaultPaymentType
        {
            //Based in the default Payment Type in the USERS Roles            
            get
            { 
                string res = "-1";
                bool prepaidUser= new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("1094");
                bool collectUser = new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("1095");

                if (prepaidUser && !collectUser) { res = "C"; }
                if (!prepaidUser && collectUser) { res = "P"; }

                return res;
            }            
        }

        /// <summary>
        /// Gets a value indicating whether the BlNumber controls should be disabled.
        /// </summary>
        /// <value><c>true</c> if the BlNumber controls should be disabled; otherwise, <c>false</c>.</value>
        protected bool BLReadOnly {
            get { 
                return (ViewState["BLReadOnly"] ?? "").ToString() == bool.TrueString; 
            }
            set { ViewState["BLReadOnly"] = value; }
        }
        #endregion

        #endregion

    }
}
