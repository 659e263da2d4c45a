/*
 * Code-behind for a transport document screen that manages equipment, packing-list lines, extra
 * charges and shipper, receiver and final locations. Page_Load sets the thread culture from the
 * session and loads localized strings on every request. On the first render only, it localizes
 * labels and grid headers, hides controls, seeds three location tables in ViewState, loads
 * catalogs, and may load a document or lock the form read-only. Every request then dispatches
 * named custom postbacks through ComandosConfirmados and registers the client-side helper
 * functions. Validation exceptions raised during load are shown through the custError validator.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Globalization;
using System.Resources;
using System.Reflection;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Formas
{
    public partial class PackingList : SupplyTrackPage
    {
        /// <summary>
        /// Runs on every request, including postbacks, so culture, the resource manager, command
        /// dispatch and client script are rebuilt each time; only the block under the IsPostBack
        /// check is limited to the first render.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            
            // Only SupplyTrackValidationException is caught here; any other exception, such as a
            // parse failure on a query-string value, leaves this method unhandled.
            try
            {
                // Session["culture"] must be set before this page runs: ToString on a missing
                // entry throws NullReferenceException, which the catch below does not handle.
                // CurrentCulture drives number and date formatting; CurrentUICulture on the next
                // line drives which resource set LocRM.GetString reads.
                System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(Session["culture"].ToString());
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(Session["culture"].ToString());
                // The resource manager is recreated on each request from the base name held in the
                // AppStrings app setting; it must exist before any GetString call below.
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
                // One-time setup for the initial GET; on postbacks the control texts, visibility
                // and grid contents set here are carried by ViewState instead of being set again.
                if (!IsPostBack)
                {
                    Restricciones();
                    // Defaults the departure time fields to the server's current hour and minute,
                    // each passed as text through FormatoHoraMinuto before display.
                    txtHoraS.Value = FormatoHoraMinuto(DateTime.Now.Hour.ToString());
                    txtMinutoS.Value = FormatoHoraMinuto(DateTime.Now.Minute.ToString());

                    // Seeds the update flag in ViewState as false; it is not read anywhere in this
                    // method.
                    ViewState["hdnUpdate"] = false;

                    //Mensajes de advertencia
                    txtConectando.Value = LocRM.GetString("ConectandoEspere");
                    // Registers a form onsubmit statement that calls the client function Mensaje
                    // with the localized "processing" text, giving feedback while the postback
                    // runs.
                    Page.ClientScript.RegisterOnSubmitStatement(Page.GetType(), "onsubmit", "Mensaje('" + LocRM.GetString("ProcesandoEspere") + "...');");
                    valHora1.ToolTip = LocRM.GetString("regIncorrecto");
                    valMinuto1.ToolTip = LocRM.GetString("regIncorrecto");
                    comFechaSalida.ToolTip = LocRM.GetString("regIncorrecto");

                    btnSiguienteDG.Text = LocRM.GetString("Continuar") + ">>";
                    lblFiltrarPor.InnerText = LocRM.GetString("Filtrar");
                    lblGuia1.Text = LocRM.GetString("Guia") + " 1:";
                    lblGuia2.Text = LocRM.GetString("Guia") + " 2:";
                    lblGuia3.Text = LocRM.GetString("Guia") + " 3:";
                    btnSiguienteDI.Text = LocRM.GetString("Continuar") + ">>";
                    btnRuta.Value = LocRM.GetString("BuscarRuta") + "...";
                    btnSiguienteRT.Text = LocRM.GetString("Continuar") + ">>";
                    btnStatusRuta.Text = LocRM.GetString("LogisticRouteAccept");
                    // Items are addressed by position, so the dropdown's markup must define at
                    // least three items; index 0 keeps a fixed placeholder text and indexes 1 and
                    // 2 get localized payment types.
                    cmbTipoPago.Items[0].Text = "(------)";
                    cmbTipoPago.Items[1].Text = LocRM.GetString("PorCobrar");
                    cmbTipoPago.Items[2].Text = LocRM.GetString("Prepagado");
                    btnEliminarEquipo.Value = LocRM.GetString("EliminarEquipo");
                    btnTabulador.Value = LocRM.GetString("AsignarTabulador") + "...";
                    btnNuevoEquipo.Text = LocRM.GetString("Nuevo");
                    btnAgregarEquipo.Text = LocRM.GetString("Agregar");
                    lnkLigarFactura.Text = LocRM.GetString("VerFacturas");
                    btnLigarFactura.Text = LocRM.GetString("Ligar");
                    lblMensajePackingList.Text = LocRM.GetString("SeleccioneEquipo");
                    btnEmpaques.Value = LocRM.GetString("DetallesEmpaques");
                    btnSiguientePL.Text = LocRM.GetString("Continuar") + ">>";
                    lblCargosExtra.InnerText = LocRM.GetString("CargosExtra");
                    btnNuevoCargo.Text = LocRM.GetString("Nuevo");
                    cheActivo.Text = LocRM.GetString("Activo");
                    btnAplicar.Text = LocRM.GetString("Aplicar");
                    lblTipoDocumento.InnerText = LocRM.GetString("TipoTransporte");
                    ckbSameLocation.Text = LocRM.GetString("SameAsFinalReceiver");
                    rbtnEmbarcar.Text = LocRM.GetString("Embarcar");
                    rbtnRecibir.Text = LocRM.GetString("Recibir");
                    lblNumeroSerie.Text = LocRM.GetString("NumeroSerie");
                    lblEntidadFederativa.Text = LocRM.GetString("EntidadFederativa");
                    lblBultos.Text = LocRM.GetString("Bultos");
                    btnRecepción.Text = LocRM.GetString("Recibir");
                    btnLinkToCargoRelease.Text = LocRM.GetString("LinkToCargoRelease");
                    btnEliminarEquipos.Text = LocRM.GetString("DeleteEquipment");
                    btnEliminarPL.Text = LocRM.GetString("Eliminar");
                    btnRegresarAFactura.Value = LocRM.GetString("RegresarAFactura");

                    // Grid columns are addressed by index, so adding, removing or reordering a
                    // column in the markup shifts every header below and can attach a caption to
                    // the wrong column.
                    grdEquipos.Columns[0].HeaderText = LocRM.GetString("Seleccionar");
                    grdEquipos.Columns[4].HeaderText = LocRM.GetString("Equipo");
                    grdEquipos.Columns[3].HeaderText = LocRM.GetString("NoEquipo");
                    grdEquipos.Columns[6].HeaderText = LocRM.GetString("ImporteEstimadoUSD");
                    grdEquipos.Columns[7].HeaderText = LocRM.GetString("TotalImporte");
                    grdEquipos.Columns[8].HeaderText = LocRM.GetString("Moneda");
                    grdEquipos.Columns[9].HeaderText = LocRM.GetString("TotalImporteUSD");
                    grdEquipos.Columns[20].HeaderText = LocRM.GetString("Eliminar");
                    grdEquipos.Columns[12].HeaderText = LocRM.GetString("ImporteEstimado");
                    grdEquipos.Columns[13].HeaderText = LocRM.GetString("Diferencia");
                    
                    grdDetalleFactura.Columns[1].HeaderText = LocRM.GetString("Orden");
                    grdDetalleFactura.Columns[2].HeaderText = LocRM.GetString("Parte");
                    grdDetalleFactura.Columns[3].HeaderText = LocRM.GetString("CantidadFacturada");
                    grdDetalleFactura.Columns[4].HeaderText = LocRM.GetString("UMC");
                    grdDetalleFactura.Columns[5].HeaderText = LocRM.GetString("CantidadEmbarcada");
                    grdDetalleFactura.Columns[6].HeaderText = LocRM.GetString("CantidadPorEmbarcar");
                    grdDetalleFactura.Columns[7].HeaderText = LocRM.GetString("Embarcar");
                    grdDetalleFactura.Columns[8].HeaderText = LocRM.GetString("Empaque");
                    grdDetalleFactura.Columns[9].HeaderText = LocRM.GetString("CantXEmpaque");
                    grdDetalleFactura.Columns[10].HeaderText = LocRM.GetString("Empaques");
                    grdDetalleFactura.Columns[17].HeaderText = LocRM.GetString("PesoNeto");
                    grdDetalleFactura.Columns[18].HeaderText = LocRM.GetString("PesoBruto");
                    grdDetalleFactura.Columns[20].HeaderText = LocRM.GetString("UnitWeight") + " (kg)";

                    grdPackingList.Columns[1].HeaderText = LocRM.GetString("EntregarEn");
                    grdPackingList.Columns[2].HeaderText = LocRM.GetString("Equipo");
                    grdPackingList.Columns[3].HeaderText = LocRM.GetString("CargoRelease");
                    grdPackingList.Columns[4].HeaderText = LocRM.GetString("Proveedor");
                    grdPackingList.Columns[5].HeaderText = LocRM.GetString("Orden");
                    grdPackingList.Columns[6].HeaderText = LocRM.GetString("Factura");
                    grdPackingList.Columns[7].HeaderText = LocRM.GetString("Parte");
                    grdPackingList.Columns[8].HeaderText = LocRM.GetString("Imagen");
                    grdPackingList.Columns[9].HeaderText = LocRM.GetString("Cant");
                    grdPackingList.Columns[10].HeaderText = LocRM.GetString("UMC");
                    grdPackingList.Columns[14].HeaderText = LocRM.GetString("Importe");
                    grdPackingList.Columns[15].HeaderText = LocRM.GetString("Moneda");
                    grdPackingList.Columns[16].HeaderText = LocRM.GetString("PesoNeto") + " (kg)";
                    grdPackingList.Columns[19].HeaderText = LocRM.GetString("SerialNumbers");
                    grdPackingList.Columns[22].HeaderText = LocRM.GetString("Eliminar");
                    
                    // The three location grids share one header layout whose first ten positions
                    // follow the display columns created in GenerarTabla, from NumeroEntidad
                    // through Pais.
                    grdEmbarcadores.Columns[0].HeaderText = LocRM.GetString("Numero");
                    grdEmbarcadores.Columns[1].HeaderText = LocRM.GetString("Tipo");
                    grdEmbarcadores.Columns[2].HeaderText = LocRM.GetString("RazonSocial");
                    grdEmbarcadores.Columns[3].HeaderText = LocRM.GetString("Ubicacion");
                    grdEmbarcadores.Columns[4].HeaderText = LocRM.GetString("Descripcion");
                    grdEmbarcadores.Columns[5].HeaderText = LocRM.GetString("Domicilio");
                    grdEmbarcadores.Columns[6].HeaderText = LocRM.GetString("CP");
                    grdEmbarcadores.Columns[7].HeaderText = LocRM.GetString("Ciudad");
                    grdEmbarcadores.Columns[8].HeaderText = LocRM.GetString("Estado");
                    grdEmbarcadores.Columns[9].HeaderText = LocRM.GetString("Pais");

                    grdReceptores.Columns[0].HeaderText = LocRM.GetString("Numero");
                    grdReceptores.Columns[1].HeaderText = LocRM.GetString("Tipo");
                    grdReceptores.Columns[2].HeaderText = LocRM.GetString("RazonSocial");
                    grdReceptores.Columns[3].HeaderText = LocRM.GetString("Ubicacion");
                    grdReceptores.Columns[4].HeaderText = LocRM.GetString("Descripcion");
                    grdReceptores.Columns[5].HeaderText = LocRM.GetString("Domicilio");
                    grdReceptores.Columns[6].HeaderText = LocRM.GetString("CP");
                    grdReceptores.Columns[7].HeaderText = LocRM.GetString("Ciudad");
                    grdReceptores.Columns[8].HeaderText = LocRM.GetString("Estado");
                    grdReceptores.Columns[9].HeaderText = LocRM.GetString("Pais");

                    grdUbicacionFinal.Columns[0].HeaderText = LocRM.GetString("Numero");
                    grdUbicacionFinal.Columns[1].HeaderText = LocRM.GetString("Tipo");
                    grdUbicacionFinal.Columns[2].HeaderText = LocRM.GetString("RazonSocial");
                    grdUbicacionFinal.Columns[3].HeaderText = LocRM.GetString("Ubicacion");
                    grdUbicacionFinal.Columns[4].HeaderText = LocRM.GetString("Descripcion");
                    grdUbicacionFinal.Columns[5].HeaderText = LocRM.GetString("Domicilio");
                    grdUbicacionFinal.Columns[6].HeaderText = LocRM.GetString("CP");
                    grdUbicacionFinal.Columns[7].HeaderText = LocRM.GetString("Ciudad");
                    grdUbicacionFinal.Columns[8].HeaderText = LocRM.GetString("Estado");
                    grdUbicacionFinal.Columns[9].HeaderText = LocRM.GetString("Pais");

                    //ocultar
                    EncabezadoGrid.Visible = false;
                    // These sections and buttons start hidden on first render; nothing in this
                    // method shows them again.
                    EncabezadoGrid2.Visible = false;
                    btnEliminarEquipo.Visible = false;
                    btnEmpaques.Visible = false;
                    btnImprimir.Visible = false;
                    trLigarFactura0.Visible = false;
                    trPatentes.Visible = false;
                    btnCartaInstrucciones.Visible = false;
                    trContacto1.Visible = false;
                    trContacto2.Visible = false;
                    btnEliminarPL.Visible = false;

                    // Each location list gets its own empty table kept in ViewState, so rows
                    // picked on earlier postbacks survive round trips; ComandosConfirmados reads,
                    // extends and stores these tables again.
                    ViewState.Add("tblEmbarcadores", GenerarTabla());
                    ViewState.Add("tblReceptores", GenerarTabla());
                    ViewState.Add("tblUbicacionFinal", GenerarTabla());

                    //Usuarios y Areas de trabajo
                    AreasTrabajo();
                    DesplegarCatalogos();
                    DesplegarSegunTransporte();
                    // Depends on lblGuia1 having been set above; Remove drops its last character,
                    // the trailing colon. For example, if "Guia" resolves to "Guia", "Guia 1:"
                    // becomes "Guia 1", giving the caption "<DtInformativos text> - Guia 1".
                    lblDtInformativos.Text = LocRM.GetString("DtInformativos") + " - " + lblGuia1.Text.Remove(lblGuia1.Text.Length - 1);

                    if (Request.QueryString["IdDocumentoTransporte"] != null)
                    {
                        // With a document id in the query string, the existing document is loaded.
                        // The SCM invoice button is then shown only when that document is not
                        // linked to an SCM invoice and the user has role "1000". The id is parsed
                        // with int.Parse, so a non-numeric value throws FormatException.
                        ConsultarDocumento();

                        //Valida si el BL se encuentra relacionado con una SCM Invoice
                        btnCreateSCMInvoice.Visible = !MELTEMEX.SupplyTrack.Clases.clsDocumentoTransporte.IsTransportDocumentRelatedToSCMInvoice(ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdDocumentoTransporte"].ToString())) 
                            && new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1000");
                    }
                    // Popup mode is turned on only when Menu equals "0"; any other value, or no
                    // Menu parameter, leaves the page in its normal layout.
                    if (Request.QueryString["Menu"] != null)
                        if (Request.QueryString["Menu"] == "0")
                            pageContent.PopupMode = true;
                    //Mostrar en modo consulta //Si es nueva solicitud no se considera esta combinacion , // si viene de factura no se considera esta combinacion , si viene de cargo release no se considera esta combinacion
                    if (Request.QueryString["Desactivar"] != null)
                    {
                        // Read-only mode applies whenever Desactivar is present, whatever its
                        // value. Web server controls are turned off through Enabled and HTML
                        // server controls through Disabled, which renders the disabled attribute.
                        cheActivo.Enabled = false;
                        btnAgregarEquipo.Enabled = false;
                        btnAplicar.Enabled = false;
                        btnEnviarNotificacion.Visible = false;
                        btnCarrier.Disabled = true;
                        btnCartaInstrucciones.Disabled = true;
                        btnEliminarEquipo.Disabled = true;
                        btnEmpaques.Disabled = true;
                        btnFechaS.Disabled = true;
                        btnImagen.Disabled = true;
                        btnLigarFactura.Enabled = false;
                        btnNotificar2.Disabled = true;
                        btnNotificar_1.Disabled = true;
                        btnNuevoCargo.Enabled = false;
                        btnNuevoEquipo.Enabled = false;
                        btnRecepción.Enabled = false;
                        btnRuta.Disabled = true;
                        btnTabulador.Disabled = true;
                        btnTransportista.Disabled = true;
                        btnUbicacionEmb.Disabled = true;
                        btnUbicacionFinal.Disabled = true;
                        btnUbicacionRec.Disabled = true;
                        btnValUbicacionEmb.Enabled = false;
                        btnValUbicacionFinal.Enabled = false;
                        btnValUbicacionRec.Enabled = false;
                        txtFechaS.Disabled = true;
                        txtUbicacionEmb.Disabled = true;
                        txtUbicacionRec.Disabled = true;
                        //Hidden
                        txtAccion.Disabled = true;
                        txtBultos.Enabled = false;
                        txtConectando.Disabled = true;
                        txtDatosEmbarque.Enabled = false;
                        txtEntidadFederativa.Enabled = false;
                        txtFechaRTA.Disabled = true;
                        txtFechaS.Disabled = true;
                        txtGuia1.Enabled = false;
                        txtGuia2.Enabled = false;
                        txtGuia3.Enabled = false;
                        txtHoraS.Disabled = true;
                        txtImporteDeclaradoEquipo.Enabled = false;
                        txtImporteDeclaradoUSDEquipo.Enabled = false;
                        txtLugarEntrega.Enabled = false;
                        txtLugarRecepcion.Enabled = false;
                        txtMinutoS.Disabled = true;
                        txtNotificar1.Enabled = false;
                        txtNotificar2.Enabled = false;
                        txtNuevo.Disabled = true;
                        txtNumeroEquipo.Enabled = false;
                        txtNumeroSerie.Enabled = false;
                        txtNumOriginal.Enabled = false;
                        txtPerfil.Disabled = true;
                        txtPreembarcadoPor.Enabled = false;
                        txtTipoTransporte.Disabled = true;
                        txtTotalCollect.Enabled = false;
                        txtTotalImporteEquipo.Enabled = false;
                        txtTotalImporteUSDEquipo.Enabled = false;
                        txtTotalPrepaid.Enabled = false;
                        txtUbicacionEmb.Disabled = true;
                        txtUbicacionFinal.Disabled = true;
                        txtUbicacionPagina.Disabled = true;
                        txtUbicacionRec.Disabled = true;
                        //Combos
                        cmbAduanasExportacion.Enabled = false;
                        cmbContactoEmisor.Enabled = false;
                        cmbEquipos.Enabled = false;
                        cmbFacturas.Enabled = false;
                        cmbMonedas.Enabled = false;
                        cmbPatentesImportacion.Enabled = false;
                        cmbPatentesExportacion.Enabled = false;
                        cmbProveedoresTransporte.Enabled = false;
                        cmbTipoPago.Enabled = false;
                        cmbTiposCarga.Enabled = false;
                        cmbTiposCarga.Enabled = false;
                        cmbTiposServicios.Enabled = false;
                        cmbUbicacionesEntrega.Enabled = false;
                        cmbUbicacionOrigen.Enabled = false;
                        //Grid
                        btnNuevo.Enabled = false;
                        // Hides column 13 of the shipper and receiver grids and column 16 of the
                        // packing-list grid in read-only mode; these indexes depend on the markup
                        // column order.
                        grdEmbarcadores.Columns[13].Visible = false;
                        grdReceptores.Columns[13].Visible = false;
                        grdPackingList.Columns[16].Visible = false;
                    }
                }
                // Runs after the first-render setup, so on the initial GET the ViewState location
                // tables already exist. A GET carries no event target, so no command case matches
                // then.
                RefrescarEntidades();
                ComandosConfirmados();
                string script = string.Empty;

                // Builds the client helpers Tip, Ubicaciones, Tabulador and BotonEliminarEquipo,
                // inserting localized messages into the script text. It is registered on every
                // request under the key "Funciones", which keeps the block from being emitted
                // twice in one response.
                script = "<script language=javascript>function Tip(){";
                script += "if (document.getElementById('divOcultar').innerText=='+')";
                script += "{document.getElementById('lblTip').innerHTML=\"<font color='#7a96ab' size='1'><marquee>" + LocRM.GetString("MostrarTodo") + "</marquee></font>\";}";
                script += "else";
                script += "{document.getElementById('lblTip').innerHTML=\"<font color='#7a96ab' size='1'><marquee>" + LocRM.GetString("Resumen") + "</marquee></font>\";}";
                script += "}function Ubicaciones(Entidad, Ubicacion, CtlRetorno){";
                script += "cEntidad=document.getElementById(Entidad);";
                // Ubicaciones stops with an alert while the entity selector still holds "-1". It
                // adds the IdUbicacion parameter only when a location is selected, then opens
                // Ubicaciones.aspx naming the control that receives the choice.
                script += "if (cEntidad.value==\"-1\")";
                script += "{alert(\"" + LocRM.GetString("SeleccionaEntidad") + "\");return;}";
                script += "parAlternativo=\"\";cUbicaciones=document.getElementById(Ubicacion);";
                script += "if (cUbicaciones.value!=\"-1\")";
                script += "{parAlternativo=\"&IdUbicacion=\" + cUbicaciones.value;}";
                script += "cEntidad=document.getElementById(Entidad);";
                script += "var w =window.open(\"Ubicaciones.aspx?Nueva=0&IdEntidad=\" + cEntidad.value + \"&CtlRetorno=\" + CtlRetorno + parAlternativo ,null,\"width=860,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes\");}";
                script += "function Tabulador(){";
                // Tabulador requires a non-empty route label and a packing-list id before it opens
                // ConsultarTabuladores.aspx. That page receives the selected equipment, route,
                // load type, service and transport provider, plus the control names to write the
                // chosen rate into and to trigger the refresh.
                script += "if (document.getElementById('lblDatosRuta').innerText==\"\"){alert(\"" + LocRM.GetString("NoSeRegistroRuta") + "\");return;}";
                script += "if (document.getElementById('txtIdPackingList').value=='')";
                script += "{alert(\"" + LocRM.GetString("SEleccionaEquipo_") + "\");return;}";
                script += "cEquipos=document.getElementById(\"cmbEquipos\");";
                script += "cTiposCarga=document.getElementById(\"cmbTiposCarga\");";
                script += "cTiposServicios=document.getElementById(\"cmbTiposServicios\");";
                script += "cProveedoresTransporte=document.getElementById(\"cmbProveedoresTransporte\");";
                script += "var w =window.open(\"ConsultarTabuladores.aspx?IdEquipo=\" + cEquipos.value +  \"&IdRuta=\" + document.getElementById('txtIdRuta').value + \"&IdTipoCarga=\" + cTiposCarga.value + \"&IdServicio=\" + cTiposServicios.value + \"&IdProveedorTransporte=\" + cProveedoresTransporte.value +\"&CtlRetorno=txtIdTabuladorNuevo&ctrlUpdate=btnUpdate\",null,\"width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes\");}";
                script += "function BotonEliminarEquipo(){";
                // After the user confirms, the page posts back with event target
                // EliminarPackingList, which ComandosConfirmados routes to EliminarPackingList on
                // the server.
                script += "Respuesta=confirm('" + LocRM.GetString("AdvertenciaEliminarPL") + "');";
                script += "if (Respuesta==true)__doPostBack('EliminarPackingList','');}";
                script += "</script>";
                ClientScript.RegisterStartupScript(this.GetType(), "Funciones", script);

                // Checked on every request because these controls are not part of the first-render
                // setup. A document opened from an invoice hides the cargo-release link and locks
                // the same-location checkbox; one opened from a cargo release only locks the
                // checkbox.
                if (Request.QueryString["IdFactura"] != null)
                {
                    btnLinkToCargoRelease.Visible = false;
                    ckbSameLocation.Enabled = false;
                }
                if (Request.QueryString["IdCargoRelease"] != null)
                {
                    ckbSameLocation.Enabled = false;
                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                // Converts the validation message to display text and marks the custom validator
                // invalid, so the page renders the error instead of failing.
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }
        /// <summary>
        /// Builds an empty location table with twelve columns: ten display strings that feed the
        /// location grids, plus the integer keys IdEntidad and IdUbicacion. Each call returns a new
        /// table, so the three location lists never share rows. The integer IdUbicacion column lets
        /// the "IdUbicacion=n" filters in ComandosConfirmados compare numerically.
        /// </summary>
        private System.Data.DataTable GenerarTabla()
        {
            return new System.Data.DataTable("Ubicaciones")
            {
                Columns = {
                    new DataColumn("NumeroEntidad", typeof(string)),
                    new DataColumn("TipoEntidad", typeof(string)),
                    new DataColumn("RazonSocial", typeof(string)),
                    new DataColumn("NumeroUbicacion", typeof(string)),
                    new DataColumn("Descripcion", typeof(string)),
                    new DataColumn("Domicilio", typeof(string)),
                    new DataColumn("CP", typeof(string)),
                    new DataColumn("Ciudad", typeof(string)),
                    new DataColumn("Estado", typeof(string)),
                    new DataColumn("Pais", typeof(string)),
                    new DataColumn("IdEntidad", typeof(int)),
                    new DataColumn("IdUbicacion", typeof(int))
                }
            };
        }
        /// <summary>
        /// Routes custom postbacks by the event target and argument values that Page exposes
        /// through postEventSourceID and postEventArgumentID. Script-driven postbacks such as
        /// __doPostBack('EliminarPackingList','') land here. A target that matches no case,
        /// including a normal button click, does nothing.
        /// </summary>
        private void ComandosConfirmados()
        {
            int idUbicacion;
            switch (Request.Params[postEventSourceID])
            {
                case "EliminarDetallePackingList":
                    // The argument must be an integer id; a non-numeric value makes int.Parse
                    // throw FormatException, which Page_Load does not catch.
                    EliminarDetallePackingList(int.Parse(Request.Params[postEventArgumentID]));
                    break;

                case "Eliminar_DetallePackingList":
                    // This variant passes the raw argument text with a false flag instead of
                    // parsing an integer id.
                    Eliminar_DetallePackingList(Request.Params[postEventArgumentID], false);
                    break;

                case "EliminarPackingList":
                    EliminarPackingList();
                    break;

                case "EliminarCargoExtra":
                    EliminarCargoExtra(int.Parse(Request.Params[postEventArgumentID]));
                    break;

                case "ConsultarPackingList":
                    ConsultarPackingList();
                    break;

                #region Ubicaciones /////////////////////////////////////////////////////////////////////////
                case "DesplegarUbicacionEmb":
                    // An empty argument is ignored. The id is used only after UbicacionValida
                    // accepts it for type "E", the shipper side.
                    if (Request.Params[postEventArgumentID].ToString().Trim() != string.Empty)
                    {
                        idUbicacion = int.Parse(Request.Params[postEventArgumentID].ToString().Trim());
                        if (UbicacionValida("E", idUbicacion.ToString()))
                        {
                            System.Data.DataTable ubicaciones = MELTEMEX.SupplyTrack.Clases.clsUbicacion.ConsultarUbicacionXId(ApplicationSettings.ConnectionString, idUbicacion, Session["culture"].ToString()).Tables[0];
                            if (ubicaciones.Rows.Count > 0)
                            {
                                System.Data.DataTable embarcadores = (System.Data.DataTable)ViewState["tblEmbarcadores"];
                                // When the grid shows no rows, the stored table is cleared before
                                // use, so rows left in ViewState from an earlier state are not
                                // shown again.
                                if (grdEmbarcadores.Items.Count == 0)
                                    embarcadores.Clear();
                                //Para asegurarnos de que sea un registro unico
                                DataRow[] coincidencias = embarcadores.Select("IdUbicacion=" + idUbicacion.ToString());
                                // Skips locations already in the list. For example, picking
                                // location 57 twice: the second Select returns one match, no row
                                // is added, and the grid rebinds with the single existing row.
                                if (coincidencias.Length < 1)
                                {
                                    DataRow row = embarcadores.NewRow();
                                    row["NumeroEntidad"] = ubicaciones.Rows[0]["NumeroEntidad"];
                                    row["RazonSocial"] = ubicaciones.Rows[0]["RazonSocial"];
                                    row["NumeroUbicacion"] = ubicaciones.Rows[0]["NumeroUbicacion"];
                                    row["Descripcion"] = ubicaciones.Rows[0]["Descripcion"];
                                    row["Domicilio"] = ubicaciones.Rows[0]["Domicilio"];
                                    row["CP"] = ubicaciones.Rows[0]["CP"];
                                    row["Ciudad"] = ubicaciones.Rows[0]["Ciudad"];
                                    row["Estado"] = ubicaciones.Rows[0]["Estado"];
                                    // The display column Pais takes the country name from the
                                    // lookup's NombrePais field; the other fields copy across
                                    // under the same names.
                                    row["Pais"] = ubicaciones.Rows[0]["NombrePais"];
                                    row["IdEntidad"] = ubicaciones.Rows[0]["IdEntidad"];
                                    row["IdUbicacion"] = ubicaciones.Rows[0]["IdUbicacion"];
                                    row["TipoEntidad"] = ubicaciones.Rows[0]["TipoEntidad"];
                                    embarcadores.Rows.Add(row);
                                }
                                // The table is stored in ViewState again before binding, so the
                                // next postback restores the updated list.
                                ViewState["tblEmbarcadores"] = embarcadores;
                                grdEmbarcadores.DataSource = embarcadores;
                                grdEmbarcadores.DataBind();
                                // Once the shipper list changes, the origin dropdown, the summary
                                // information and the route script are refreshed to match it.
                                grdEmbarcadores.Visible = embarcadores.Rows.Count > 0;
                                ActualizarComboUbicacionOrigen();
                                ActualizaInformacion();
                                ActualizaScriptRuta();                                
                            }

                            // The contact selector is filled only while the patents row is
                            // visible. The entity id is read as an integer from cell 11 of the
                            // first shipper row, so that cell must hold a numeric id.
                            if (grdEmbarcadores.Items.Count > 0 && trPatentes.Visible)
                            {
                                int IdEntidad;
                                //Se obtiene el contacto de la ubicacion origen
                                if (grdEmbarcadores.Items.Count > 0)
                                {
                                    System.Data.DataTable datos;
                                    IdEntidad = int.Parse(grdEmbarcadores.Items[0].Cells[11].Text.Trim());
                                    datos = MELTEMEX.SupplyTrack.Clases.clsAcceso.ConsultarContactoyAdministradoresUbicacion(ApplicationSettings.ConnectionString, IdEntidad).Tables[0];
                                    LlenarCombo(cmbContactoEmisor, datos, "Login", "Login", true);
                                }

                            }
                        }
                    }
                    break;

                case "DesplegarUbicacionRec":
                    if (Request.Params[postEventArgumentID].ToString().Trim() != string.Empty)
                    {
                        idUbicacion = int.Parse(Request.Params[postEventArgumentID].ToString().Trim());
                        // Same flow as the shipper case, but validated as type "R" and stored in
                        // the receivers table, with the same clearing and duplicate check.
                        if (UbicacionValida("R", idUbicacion.ToString()))
                        {
                            System.Data.DataTable ubicaciones = MELTEMEX.SupplyTrack.Clases.clsUbicacion.ConsultarUbicacionXId(ApplicationSettings.ConnectionString, idUbicacion, Session["culture"].ToString()).Tables[0];
                            if (ubicaciones.Rows.Count > 0)
                            {
                                System.Data.DataTable receptores = (System.Data.DataTable)ViewState["tblReceptores"];
                                if (grdReceptores.Items.Count == 0)
                                    receptores.Clear();
                                //Para asegurarnos de que sea un registro unico
                                DataRow[] coincidencias = receptores.Select("IdUbicacion=" + idUbicacion.ToString());
                                if (coincidencias.Length < 1)
                                {
                                    DataRow row = receptores.NewRow();
                                    row["NumeroEntidad"] = ubicaciones.Rows[0]["NumeroEntidad"];
                                    row["RazonSocial"] = ubicaciones.Rows[0]["RazonSocial"];
                                    row["NumeroUbicacion"] = ubicaciones.Rows[0]["NumeroUbicacion"];
                                    row["Descripcion"] = ubicaciones.Rows[0]["Descripcion"];
                                    row["Domicilio"] = ubicaciones.Rows[0]["Domicilio"];
                                    row["CP"] = ubicaciones.Rows[0]["CP"];
                                    row["Ciudad"] = ubicaciones.Rows[0]["Ciudad"];
                                    row["Estado"] = ubicaciones.Rows[0]["Estado"];
                                    row["Pais"] = ubicaciones.Rows[0]["NombrePais"];
                                    row["IdEntidad"] = ubicaciones.Rows[0]["IdEntidad"];
                                    row["IdUbicacion"] = ubicaciones.Rows[0]["IdUbicacion"];
                                    row["TipoEntidad"] = ubicaciones.Rows[0]["TipoEntidad"];
                                    receptores.Rows.Add(row);
                                }
                                ViewState["tblReceptores"] = receptores;
                                grdReceptores.DataSource = receptores;
                                grdReceptores.DataBind();
                                grdReceptores.Visible = receptores.Rows.Count > 0;

                                // With receivers listed and the patents row visible, the import
                                // patents are loaded for the country of the first receiver, read
                                // from cell 10, and its contacts from the entity id in cell 11.
                                if (grdReceptores.Items.Count > 0 && trPatentes.Visible)
                                {
                                    int IdPais;
                                    int IdEntidad;
                                    //Se obtienen las patentes del Pais de los receptores
                                    if (grdReceptores.Items.Count > 0)
                                    {
                                        System.Data.DataTable datos;
                                        IdPais = MELTEMEX.SupplyTrack.Clases.clsEntidad.ConsultarPaisdEntidad(ApplicationSettings.ConnectionString, int.Parse(grdReceptores.Items[0].Cells[10].Text.Trim()));
                                        datos = MELTEMEX.SupplyTrack.Clases.clsEntidad.ConsultarPatentesXPais(ApplicationSettings.ConnectionString, IdPais).Tables[0];
                                        LlenarCombo(cmbPatentesImportacion, datos, "Nombre", "IdPatente", true);
                                        IdEntidad = int.Parse(grdReceptores.Items[0].Cells[11].Text.Trim());
                                        datos = MELTEMEX.SupplyTrack.Clases.clsAcceso.ConsultarContactoyAdministradoresUbicacion(ApplicationSettings.ConnectionString, IdEntidad).Tables[0];
                                        LlenarCombo(cmbContactoReceptor, datos, "Login", "Login", true);
                                    }
                                }
                                ActualizaInformacion();
                            }
                        }
                    }
                    break;

                case "DesplegarUbicacionFinal":
                    if (Request.Params[postEventArgumentID].ToString().Trim() != string.Empty)
                    {
                        idUbicacion = int.Parse(Request.Params[postEventArgumentID].ToString().Trim());
                        // The final location is validated as type "R", the same type used for
                        // receivers.
                        if (UbicacionValida("R", idUbicacion.ToString()))
                        {
                            System.Data.DataTable ubicaciones = MELTEMEX.SupplyTrack.Clases.clsUbicacion.ConsultarUbicacionXId(ApplicationSettings.ConnectionString, idUbicacion, Session["culture"].ToString()).Tables[0];
                            if (ubicaciones.Rows.Count > 0)
                            {
                                System.Data.DataTable finales = (System.Data.DataTable)ViewState["tblUbicacionFinal"];
                                //Se considera que solamente se retornara un registro unico
                                DataRow row;
                                // The final location is a single entry. If one row exists it is
                                // overwritten, and a row is added only when the table is empty.
                                // For example, with location 12 stored, choosing 30 rewrites that
                                // row and the count stays 1.
                                if (finales.Rows.Count == 1)
                                    row = finales.Rows[0];
                                else
                                    row = finales.NewRow();
                                row["NumeroEntidad"] = ubicaciones.Rows[0]["NumeroEntidad"];
                                row["RazonSocial"] = ubicaciones.Rows[0]["RazonSocial"];
                                row["NumeroUbicacion"] = ubicaciones.Rows[0]["NumeroUbicacion"];
                                row["Descripcion"] = ubicaciones.Rows[0]["Descripcion"];
                                row["Domicilio"] = ubicaciones.Rows[0]["Domicilio"];
                                row["CP"] = ubicaciones.Rows[0]["CP"];
                                row["Ciudad"] = ubicaciones.Rows[0]["Ciudad"];
                                row["Estado"] = ubicaciones.Rows[0]["Estado"];
                                row["Pais"] = ubicaciones.Rows[0]["NombrePais"];
                                row["IdEntidad"] = ubicaciones.Rows[0]["IdEntidad"];
                                row["IdUbicacion"] = ubicaciones.Rows[0]["IdUbicacion"];
                                row["TipoEntidad"] = ubicaciones.Rows[0]["TipoEntidad"];
                                if (finales.Rows.Count == 0)
                                    finales.Rows.Add(row);

                                // Unlike the other two grids, this grid's Visible property is not
                                // changed here.
                                grdUbicacionFinal.DataSource = finales;
                                grdUbicacionFinal.DataBind();
                                //Se obtienen la Patente Aduanal                                                          
                                if (grdUbicacionFinal.Items.Count > 0 && trPatentes.Visible)
                                {
                                    int IdEntidad;
                                    System.Data.DataTable datos;
                                    // Export patents come from the entity id in cell 10 of the
                                    // final-location row and are loaded only while the patents row
                                    // is visible.
                                    IdEntidad = int.Parse(grdUbicacionFinal.Items[0].Cells[10].Text.Trim());
                                    datos = MELTEMEX.SupplyTrack.Clases.clsEntidad.ConsultarPatentesXEntidad(ApplicationSettings.ConnectionString, IdEntidad, true, Session["culture"].ToString()).Tables[0];

                                    LlenarCombo(cmbPatentesExportacion, datos, "Nombre", "IdPatente", true);
                                }
                                ViewState["tblUbicacionFinal"] = finales;
                                // The route button is shown once a final location exists, and the
                                // route script is refreshed to use it.
                                btnRuta.Visible = true;
                                ActualizaScriptRuta();

                            }
                        }
                    }
                    break;
                #endregion //////////////////////////////////////////////////////////////////////////////////

                case "Reload":
                    // Reload re-queries the equipment for the document id held in txtIdDocumento,
                    // which must parse as an integer, and then the extra charges.
                    ConsultarEquipos(int.Parse(txtIdDocumento.Value));
                    ConsultarCargosExtra();
                    break;
            }
        }

        /// <summary>
        /// Handlers are attached before base.OnInit so they are in place before the page's later
        /// stages raise the button click events.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// Attaches the click handlers for these seven buttons; each handler runs only when its
        /// button causes the postback.
        /// </summary>
        private void InitializeComponent()
        {
            btnStatusRuta.Click += new EventHandler(btnStatusRuta_Click);
            btnSiguienteDG.Click += new EventHandler(btnSiguienteDG_Click);
            btnSiguienteDI.Click += new EventHandler(btnSiguienteDI_Click);
            btnSiguienteRT.Click += new EventHandler(btnSiguienteRT_Click);
            btnSiguientePL.Click += new EventHandler(btnSiguientePL_Click);
            btnNuevo.Click += new EventHandler(btnNuevo_Click);
            btnConsultar.Click += new EventHandler(btnConsultar_Click);
        }
    }
}
