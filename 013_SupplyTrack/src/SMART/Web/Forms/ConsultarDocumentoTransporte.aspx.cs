namespace SupplyTrack.Formas
{
    using AjaxControlToolkit;
    using CrystalDecisions.CrystalReports.Engine;
    using MELTEMEX.SupplyTrack.Clases;
    using Microsoft.Reporting.WebForms;
    using Microsoft.SqlServer.Server;
    using Newtonsoft.Json;
    using DrameTec.Calendar2;
    using SupplyTrack.BLL;
    using SupplyTrack.Exceptions;
    using SupplyTrack.Objects;
    using SupplyTrack.Tools;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data;
    using System.Data.SqlClient;
    using System.Net.Mail;
    using System.Net.Security;
    using System.Resources;
    using System.Text;
    using System.Threading;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    /// <summary>
    /// Summary description for ConsultarDocumentoTransporte.
    /// </summary>
    public class ConsultarDocumentoTransporte : SupplyTrackPage
    {
        protected HtmlForm CDocumentoTransporte;

        #region Constructores

        public ConsultarDocumentoTransporte() { }
        #endregion

        #region Controles
        /// <summary>
        /// ASP.NET assigns these protected fields to the server controls with matching IDs in the
        /// page markup, so a field whose ID is renamed on one side only stays null and fails at
        /// first use.
        /// </summary>
        protected System.Web.UI.ScriptManager ScriptManager1;
        protected HtmlTableCell tdCeldaIzq;
        protected System.Web.UI.HtmlControls.HtmlGenericControl trOpciones;
        protected Label lblTitulo;
        protected HtmlInputButton ButtonNuevo;
        protected HtmlInputButton ButtonNuevoPlantilla;
        protected HtmlInputButton ButtonConsultar;
        protected HtmlTableRow trNuevo;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnNuevo3;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnConsultar3;
        protected System.Web.UI.WebControls.DropDownList cmbTiposDocumentoN;
        protected System.Web.UI.WebControls.CompareValidator cmvDocumentType;
        protected System.Web.UI.WebControls.Button btnLinkCargoRelease;
        protected System.Web.UI.WebControls.Button lnkCreate;
        protected System.Web.UI.HtmlControls.HtmlTableRow trConsultar1;
        protected System.Web.UI.WebControls.Label lblDocumentoTransporte;
        protected UpdatePanel udpMenu;
        protected HtmlInputButton btnNuevo2;
        protected HtmlInputButton btnNuevoPlantilla2;
        protected HtmlInputButton btnSearch2;
        protected Button btnNueva;
        protected System.Web.UI.HtmlControls.HtmlTableRow trConsultar;
        protected UpdatePanel udpGrid;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblExplicacion;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divTipoBusqueda;
        protected System.Web.UI.WebControls.RadioButton radCampos;
        protected System.Web.UI.WebControls.RadioButton radGuia;
        protected System.Web.UI.WebControls.RadioButton radMaster;
        protected System.Web.UI.HtmlControls.HtmlTableRow trConsultaGuia;
        protected System.Web.UI.HtmlControls.HtmlTableCell ConsultaGuia1;
        protected System.Web.UI.HtmlControls.HtmlTableCell ConsultaGuia2;
        protected System.Web.UI.HtmlControls.HtmlInputText txtNumeroGuia;
        protected System.Web.UI.HtmlControls.HtmlTableRow trConsultaMaster;
        protected System.Web.UI.HtmlControls.HtmlTableCell ConsultaMaster1;
        protected System.Web.UI.HtmlControls.HtmlTableCell ConsultaMaster2;
        protected System.Web.UI.HtmlControls.HtmlInputText txtNumeroMaster;
        protected System.Web.UI.HtmlControls.HtmlTableRow Consulta1;
        protected System.Web.UI.WebControls.DropDownList cmbTiposTransporte;
        protected System.Web.UI.WebControls.DropDownList cmbTiposOperacion;
        protected System.Web.UI.HtmlControls.HtmlTableRow Consulta3;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblTipoEntidadE;
        protected System.Web.UI.WebControls.RadioButtonList radTiposEntidadesE;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtDesplegarEntidadE;
        /// <summary>
        /// Holds the numeric entity id used as the supplier or client filter; Buscar sets it to
        /// "-1" when no entity number is typed, and Consultar passes it through int.Parse, so it
        /// must hold an integer by the time a field search runs.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtIdProveedorCliente;
        protected System.Web.UI.HtmlControls.HtmlInputText txtEntidad;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnEntidades;
        protected System.Web.UI.WebControls.DropDownList cmbProveedoresTrans;
        protected System.Web.UI.HtmlControls.HtmlTableRow Consulta4;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblParte;
        protected System.Web.UI.WebControls.TextBox txtParte;
        protected System.Web.UI.WebControls.Label lblFactura;
        protected System.Web.UI.WebControls.TextBox txtFactura;
        protected System.Web.UI.HtmlControls.HtmlTableRow Consulta11;
        protected System.Web.UI.WebControls.TextBox txtSerieInvoice;
        protected System.Web.UI.WebControls.TextBox txtInvoiceDate;
        protected DrameTec.Calendar2.Calendar calInvoiceDate;
        protected AjaxControlToolkit.MaskedEditExtender meeInvoiceDate;
        protected AjaxControlToolkit.MaskedEditValidator mevInvoiceDate;
        protected System.Web.UI.HtmlControls.HtmlTableRow Consulta5;
        protected System.Web.UI.WebControls.DropDownList cmbEquipos;
        protected System.Web.UI.WebControls.Label lblEstatus;
        protected System.Web.UI.WebControls.DropDownList cmbEstatus;
        protected System.Web.UI.HtmlControls.HtmlTableRow Consulta6;
        protected System.Web.UI.HtmlControls.HtmlInputText txtOrigen;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnOrigen;
        protected System.Web.UI.HtmlControls.HtmlInputText txtDestino;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnDestino;
        protected System.Web.UI.HtmlControls.HtmlTableRow Consulta7;
        protected System.Web.UI.HtmlControls.HtmlInputText txtOrden;
        protected System.Web.UI.WebControls.TextBox txtReleaseNumber;
        protected System.Web.UI.HtmlControls.HtmlTableRow ConsultaReleaseReference;
        protected System.Web.UI.WebControls.TextBox txtReleaseReference;
        protected System.Web.UI.HtmlControls.HtmlTableRow Consulta9;
        protected System.Web.UI.WebControls.TextBox txtFecSalidaIni;
        protected DrameTec.Calendar2.Calendar CalendarFecSalidaIni;
        protected AjaxControlToolkit.MaskedEditExtender MaskedEditExtender1;
        protected AjaxControlToolkit.MaskedEditValidator MaskedEditValidator1;
        protected System.Web.UI.WebControls.TextBox txtFecSalidaFin;
        protected DrameTec.Calendar2.Calendar cldFecSalidaFin;
        protected AjaxControlToolkit.MaskedEditExtender meeDate;
        protected AjaxControlToolkit.MaskedEditValidator mevDate;
        protected System.Web.UI.HtmlControls.HtmlTableRow Consulta10;
        protected System.Web.UI.WebControls.TextBox txtFecETAIni;
        protected DrameTec.Calendar2.Calendar CalendarFecETAIni;
        protected AjaxControlToolkit.MaskedEditExtender MaskedEditExtender2;
        protected AjaxControlToolkit.MaskedEditValidator MaskedEditValidator2;
        protected System.Web.UI.WebControls.TextBox txtFecETAFin;
        protected DrameTec.Calendar2.Calendar CalendarFecETAFin;
        protected AjaxControlToolkit.MaskedEditExtender MaskedEditExtender3;
        protected AjaxControlToolkit.MaskedEditValidator MaskedEditValidator3;
        protected System.Web.UI.HtmlControls.HtmlTableRow Consulta8;
        protected System.Web.UI.WebControls.CheckBox cheActivo;
        protected System.Web.UI.WebControls.CheckBox cheArribanHoy;
        /// <summary>
        /// Filled on the client by the OrigenesDestinos popup (its ctlDestino argument names this
        /// field); btnNueva_Click resets it to "-1", and Consultar parses it as an integer port id.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtIdOrigen;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtIdDestino;
        protected Button btnBuscar;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divGrdDT;
        protected Label lblMensaje;
        protected DataGrid grdDocumentos;
        protected CustomValidator custError;
        /// <summary>
        /// Work-area selector that round-trips through the form post: AreasTrabajo sets it from the
        /// Opcion query value, NuevoPlantilla sets it to "3", and Buscar, Cargar and
        /// grdDocumentos_ItemDataBound all branch on it.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtAreaVisible;
        /// <summary>
        /// Search mode that round-trips through the form post: "G" guide, "M" master or "C" fields;
        /// btnBuscar_Click writes it from the radio buttons and the ConsultaX methods write it when
        /// they switch rows.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtTipoConsulta;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtConectando;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtProcesando;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdCeldaDer;
        protected ValidationSummary valError;
        protected HtmlTable Table3;
        protected HtmlInputButton btnNuevo;
        protected HtmlInputButton btnConsultar;
        protected System.Web.UI.WebControls.DropDownList cmbCarriers;
        protected HtmlInputButton btnNuevoPlantilla;
        #endregion

        /// <summary>
        /// Rebuilt on every Page_Load; the grid, button and combo handlers run later in the page
        /// lifecycle and call GetString on it, so they depend on Page_Load having run first.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;
        /// <summary>
        /// The getter prefers ViewState, falls back to the query string and finally to an empty
        /// string, so it never returns null. Example: on the first request with ?IdCargoRelease=42
        /// it returns "42"; after the CargoRelease postback stores "7" through the setter, it
        /// returns "7" even though the query string still holds 42.
        /// </summary>
        protected string IdCargoRelease
        {
            get
            {
                object obj = (object)this.ViewState["IdCargoRelease"];
                if (obj == null)
                {
                    obj = Request.QueryString["IdCargoRelease"];
                    if (obj == null) obj = "";
                }
                return (obj).ToString();
            }
            set
            {
                this.ViewState["IdCargoRelease"] = value;
            }
        }

        #region Eventos
        /// <summary>
        /// Handles every request; the first-request block sets up labels, catalogs and redirects,
        /// while the steps after it (entity postback, fixed entity for some user types, Empaquetar
        /// mode, cargo-release link) also run on each postback.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Only SupplyTrackValidationException is caught here, so any other exception,
            // including the one Response.Redirect raises to end the request, passes out of this
            // method.
            try
            {
               
                // CreateSpecificCulture turns a neutral name into a specific culture, so the
                // ToShortDateString defaults and the Convert.ToDateTime calls in Consultar read
                // and write dates in the user's own format.
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture(((String)Session["culture"]));
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(((String)Session["culture"]));

                //inicializamos la variable cons los recursos de idioma...
                LocRM = new System.Resources.ResourceManager
                         (ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

                txtConectando.Value = LocRM.GetString("ConectandoEspere");
                //limpipanos errores....
                custError.ErrorMessage = lblMensaje.Text = string.Empty;

                // Runs only on the first GET; Restricciones goes first so that a user without read
                // permission is redirected before any catalog is queried.
                if (!IsPostBack)
                {
                    //Realizamos las Restricciones
                    this.Restricciones();

                    lblTitulo.Text = LocRM.GetString("ShipmentEntryAndTracking");
                    lnkCreate.Text = LocRM.GetString("Continuar");
                    btnLinkCargoRelease.Text = LocRM.GetString("LinkToCargoRelease");
                    txtConectando.Value = LocRM.GetString("ConectandoEspere");
                    txtProcesando.Value = LocRM.GetString("ProcesandoEspere");

                    lblDocumentoTransporte.Text = LocRM.GetString("ShipmentEntryAndTracking");

                    lblExplicacion.InnerText = LocRM.GetString("ExplicacionNuevoDPlantilla");
                    //Direcciona el control de Origenes al Origenes.aspx
                    this.btnOrigen.Attributes.Add("onclick", "OrigenesDestinos('Puerto=' + txtOrigen.value + '&amp;TipoTransporte=' + cmbTiposTransporte.value + '&amp;ctlDestino=txtIdOrigen&amp;ctlNombreCompleto=txtOrigen');");
                    this.btnDestino.Attributes.Add("onclick", "OrigenesDestinos('Puerto=' + txtDestino.value + '&amp;TipoTransporte=' + cmbTiposTransporte.value + '&amp;ctlDestino=txtIdDestino&amp;ctlNombreCompleto=txtDestino');");

                    cheActivo.Text = LocRM.GetString("Activo");
                    cheArribanHoy.Text = LocRM.GetString("ArribanHoy");
                    btnBuscar.Text = LocRM.GetString("Buscar");
                    lblParte.InnerText = LocRM.GetString("Parte") + ":";
                    lblFactura.Text = "  " + LocRM.GetString("Factura") + ":";
                    lblEstatus.Text = LocRM.GetString("Estatus") + ":";

                    // Header texts are set by column position, so these indexes are tied to the
                    // column order in the grid markup; later code uses the same positions (17 for
                    // the document id, 15 and 16 for equipment, 18 for the select link, 19 for
                    // actions).
                    grdDocumentos.Columns[0].HeaderText = LocRM.GetString("Transporte");
                    grdDocumentos.Columns[1].HeaderText = LocRM.GetString("Guia");
                    grdDocumentos.Columns[2].HeaderText = LocRM.GetString("Embarcador");
                    grdDocumentos.Columns[3].HeaderText = LocRM.GetString("Operacion");
                    grdDocumentos.Columns[4].HeaderText = LocRM.GetString("Fecha");
                    grdDocumentos.Columns[5].HeaderText = LocRM.GetString("Transportista");
                    grdDocumentos.Columns[6].HeaderText = LocRM.GetString("Carrier");
                    grdDocumentos.Columns[7].HeaderText = LocRM.GetString("Origen");
                    grdDocumentos.Columns[8].HeaderText = LocRM.GetString("Destino");
                    grdDocumentos.Columns[9].HeaderText = LocRM.GetString("ETA");
                    grdDocumentos.Columns[10].HeaderText = LocRM.GetString("RTA");
                    grdDocumentos.Columns[11].HeaderText = LocRM.GetString("UbicacionDestino");
                    grdDocumentos.Columns[12].HeaderText = LocRM.GetString("Receptor");
                    grdDocumentos.Columns[13].HeaderText = LocRM.GetString("TotalCollect");
                    grdDocumentos.Columns[14].HeaderText = LocRM.GetString("TotalPrepaid");
                    grdDocumentos.Columns[18].HeaderText = LocRM.GetString("SeleccionarPlantilla");
                    grdDocumentos.Columns[20].HeaderText = Resources.SupplyTrack.BLMasterNumber.ToString();

                    //desplegar al inicio las areas de trabajo...
                    AreasTrabajo();

                    ////cargamos los catálogos..
                    DesplegarCatalogos();
                    ////desplegamos los tipos de entidades...(Proveedor, Cliente, Compania, Transportista)
                    DesplegarTiposEntidades();
                    ////cargamos los Items del radioL
                    radTiposEntidadesE.SelectedValue = "P";
                    // This works only because DesplegarTiposEntidades has already added the "P"
                    // item; selecting a value that is not in the list would throw.
                    lblTipoEntidadE.InnerText = radTiposEntidadesE.SelectedItem.Text;
                    // Defaults the upper departure date to today, so a field search run without
                    // other changes is bounded to departures up to the current day once Consultar
                    // turns this into yyyyMMdd.
                    txtFecSalidaFin.Text = DateTime.Now.ToShortDateString();

                    //inicializar datos de la pantalla.....
                    if (Request.QueryString["IdFactura"] != null)
                    {
                        // When the page is opened for an invoice, the cargo-release link is hidden
                        // so the invoice context is the only one passed on to document creation.
                        this.btnLinkCargoRelease.Visible = false;

                        // Loads the invoice lines; the loop below reads them to find a part with a
                        // default route.
                        IList<FacturaDetalle> list = new List<FacturaDetalle>();
                        FacturaDetalleBLL mgr1 = new FacturaDetalleBLL(getLoginInfo());
                        list = mgr1.Select(new FacturaDetalleFinder()
                        {
                            IdFactura = Convert.ToInt32(Request.QueryString["IdFactura"])
                        });

                        //se asume que la factura es para un solo parte el cual sera nuestra referencia de la consulta...
                        PartsInfoBLL parMgr = new PartsInfoBLL(getLoginInfo());
                        PartsInfo partInfo = null;
                        // Walks the lines in order: a part with no PartsInfo for the company stops
                        // the loop, a part without a default route is skipped, and the first part
                        // with one selects that route's transport type and calls lnkCreate_Click,
                        // which redirects. Example: lines A (no route) and B (route with transport
                        // type 2) select "2" and go to DocumentoTransporte.aspx?IdTipoTransporte=2
                        // plus the current query string.
                        foreach (FacturaDetalle facturaDetalle in list)
                        {
                            partInfo = parMgr.GetPartInfo(facturaDetalle.IdParte, Convert.ToInt32(Session["IdCompania"]));
                            if (partInfo == null) break;
                            else if (partInfo.IdDefaultRoute.HasValue)
                            {
                                RutaLogisticaBLL rutaMgr = new RutaLogisticaBLL(getLoginInfo());
                                RutaLogistica ruta = rutaMgr.Select(partInfo.IdDefaultRoute.Value);
                                this.cmbTiposDocumentoN.SelectedValue = ruta.IdTipoTransporte.ToString();
                                //ponemos aqui el llamado de continuar...
                                lnkCreate_Click(sender, e);
                                break;
                            }
                        }
                    }
                    //Inicializar ViewState's
                    this.ViewState.Add("Orden", string.Empty);
                    this.ViewState.Add("dsDocumentos", null);

                    //Verificar si se tienen datos default que buscar
                    if (Request.QueryString["Tipo"] != null) this.ConsultaPorDefault();

                    //Verificar si vienen de CargoRelease..
                    if (Request.QueryString["IdCargoRelease"] != null)
                    {
                        // Prefills entity and carrier from the cargo release and runs the search
                        // immediately, then hides the link button because a cargo release is
                        // already chosen.
                        ConsultaCargoRelease();
                        this.btnLinkCargoRelease.Visible = false;
                    }

                    // Shows the release-reference row for the field search only when the company
                    // setting allows it; see ReleaseReferenceConfig.
                    this.ReleaseReferenceConfig(true);
                }



                // The entity popup opened by btnEntidades_ServerClick posts back with event target
                // "ConsultarEntidad1" and the chosen entity id as event argument; the id is stored
                // and then translated to its entity number for display.
                if (Request.Params[this.postEventSourceID] == "ConsultarEntidad1")
                {
                    txtIdProveedorCliente.Value = Request.Params[this.postEventArgumentID].ToString();
                    ConsultarEntidad();
                }
                // For these session user types the entity filter is pinned to the logged-in entity
                // on every request, including postbacks, by hiding the picker and disabling the
                // text box; Session["Tipo"] must be set, since ToString on null throws.
                if (Session["Tipo"].ToString() == "P" || Session["Tipo"].ToString() == "L" || Session["Tipo"].ToString() == "2")
                {
                    this.btnEntidades.Visible = false;

                    txtIdProveedorCliente.Value = Session["IdEntidad"].ToString().Trim();
                    ConsultarEntidad();
                    txtEntidad.Disabled = true;
                }

                // Empaquetar mode forces the status filter to "1", the value DesplegarCatalogos
                // gives to the in-transit item, locks the combo, and shows grid column 19; this
                // repeats on every request so the lock survives postbacks.
                if (Request.QueryString["Empaquetar"] != null)
                {
                    this.cmbEstatus.SelectedValue = "1";
                    this.cmbEstatus.Enabled = false;
                    this.grdDocumentos.Columns[19].Visible = true; //Mostrar el columna de acciones
                }
                // QueryString lookups ignore case, so this matches the same IdCargoRelease key
                // checked earlier.
                if (Request.QueryString["idCargoRelease"] != null) this.btnLinkCargoRelease.Visible = false;
                // The returned false stops the button's own postback, so the click only opens the
                // cargo-release search window, and the server handler btnLinkCargoRelease_Click is
                // not reached through it.
                btnLinkCargoRelease.Attributes.Add("onclick", "javascript:my_window=window.open('../web/forms/Pag_SearchCargoRelease.aspx?MasterType=pop&Status=F',null,'width=900,height=500,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');my_window.focus();return false;");

                // The cargo-release window posts back with event target "CargoRelease" and the
                // chosen id as argument; keeping it in ViewState lets lnkCreate_Click add it to
                // the creation URL on a later request.
                if (Request.Params[this.postEventSourceID] == "CargoRelease")
                {
                    //load the CargoRelease to the master
                    IdCargoRelease = Request.Params[this.postEventArgumentID];
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                // The validation failure is shown through the custom validator, and
                // VerificarSesion then sends the user to login if the company id has left the
                // session.
                this.custError.IsValid = false;
                this.custError.ErrorMessage = ex.Message;
                this.VerificarSesion();
            }
        }

        #region DataGrids
        private void grdDocumentos_PreRender(object sender, System.EventArgs e)
        {
            try
            {
                // The formatting script is registered on the grid's UpdatePanel so that it also
                // runs after partial postbacks, and only when at least one row was rendered.
                if (grdDocumentos.Items.Count > 0) ScriptManager.RegisterStartupScript(this.udpGrid, this.GetType(), "header", "Formato();", true);
            }
            catch (SupplyTrackValidationException ex)
            {
                this.custError.IsValid = false;
                this.custError.ErrorMessage = ex.Message;
            }
        }
        #endregion
        protected void cmbTiposDocumentoN_SelectedIndexChanged(object sender, System.EventArgs e) { }
        /// <summary>
        /// The hidden mode is set from the radio buttons before Buscar, which reads it, and Cargar
        /// runs afterwards so that the rows and grid container match the area and mode of the
        /// search just made.
        /// </summary>
        protected void btnBuscar_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (this.radGuia.Checked) this.txtTipoConsulta.Value = "G";
                if (this.radMaster.Checked) this.txtTipoConsulta.Value = "M";
                if (this.radCampos.Checked) this.txtTipoConsulta.Value = "C";
                Buscar();
                Cargar();
            }
            catch (SupplyTrackValidationException ex) 
            {
                this.custError.IsValid = false;

                this.custError.ErrorMessage = ex.Message;
                this.VerificarSesion();
            }
        }

        /// <summary>
        /// Puts every filter back to its first-load default (upper departure date today, active
        /// checked, port ids "-1", combos on their "-1" item) and hides the grid; new DateTime(0)
        /// is the calendars' empty date.
        /// </summary>
        protected void btnNueva_Click(object sender, System.EventArgs e)
        {
            try
            {
                //reiniciamos todos los valores de las ventanas...
                txtFecETAFin.Text = string.Empty;
                txtFecETAIni.Text = string.Empty;
                txtFecSalidaFin.Text = DateTime.Now.ToShortDateString();
                txtFecSalidaIni.Text = string.Empty;
                txtEntidad.Value = string.Empty;
                CalendarFecSalidaIni.SelectedDate = new DateTime(0);
                cldFecSalidaFin.SelectedDate = new DateTime(0);
                CalendarFecETAIni.SelectedDate = new DateTime(0);
                CalendarFecETAFin.SelectedDate = new DateTime(0);
                txtIdProveedorCliente.Value = string.Empty;
                grdDocumentos.CurrentPageIndex = 0;
                txtDestino.Value = string.Empty;
                cheArribanHoy.Checked = false;
                txtIdDestino.Value = "-1";
                txtIdOrigen.Value = "-1";
                txtNumeroGuia.Value = string.Empty;
                txtOrigen.Value = string.Empty;
                txtParte.Text = string.Empty;
                txtFactura.Text = string.Empty;
                // Set directly rather than through BuscarEnCombo because cmbEquipos holds a "-1"
                // item both after DesplegarCatalogos and after LlenarCombo refills it.
                cmbEquipos.SelectedValue = "-1";
                cmbEstatus.SelectedValue = "-1";
                BuscarEnCombo(this.cmbProveedoresTrans, "-1");
                BuscarEnCombo(this.cmbTiposTransporte, "-1");
                grdDocumentos.Visible = false;
                this.BuscarEnCombo(this.cmbTiposOperacion, "-1"); //localizamos los items del demas catalogos y por default seleccionamos el primero
                this.cheActivo.Checked = true;
                txtNumeroMaster.Value = string.Empty;
                txtSerieInvoice.Text = string.Empty;
               
                calInvoiceDate.SelectedDate = new DateTime(0);
                txtInvoiceDate.Text = string.Empty;
               

                //Nuevos campos.............
                txtOrden.Value = string.Empty;
                txtReleaseNumber.Text = string.Empty;
                txtReleaseReference.Text = string.Empty;

                // Runs the client Consultar() after the postback; the script key is the current
                // time as text, which differs between registrations made at different moments.
                ScriptManager.RegisterStartupScript(this, typeof(Page), DateTime.Now.ToString(), "Consultar();", true);
            }
            catch (SupplyTrackValidationException ex)
            {
                this.custError.IsValid = false;
                this.custError.ErrorMessage = ex.Message;
            }

        }
        private void cmbProveedores_SelectedIndexChanged(object sender, System.EventArgs e)
        { }

        /// <summary>
        /// Rebinds the requested page from the DataSet saved by Buscar, applying the sort kept in
        /// ViewState["Orden"] so the order survives page changes; with no saved DataSet, the cast
        /// yields null and reading Tables throws.
        /// </summary>
        private void grdDocumentos_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
            try
            {
                grdDocumentos.CurrentPageIndex = e.NewPageIndex;
                DataView myDataView = new DataView(((DataSet)this.ViewState["dsDocumentos"]).Tables[0]);
                myDataView.Sort = this.ViewState["Orden"].ToString();
                grdDocumentos.DataSource = myDataView;
                grdDocumentos.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                this.custError.IsValid = false;
                this.custError.ErrorMessage = ex.Message;
            }
        }
        /// <summary>
        /// Stores the sort expression so grdDocumentos_PageIndexChanged reuses it; the current page
        /// index is kept, so the sorted rows are shown from the same page position.
        /// </summary>
        private void grdDocumentos_SortCommand(object source, System.Web.UI.WebControls.DataGridSortCommandEventArgs e)
        {
            try
            {
                DataView myDataView = new DataView(((DataSet)this.ViewState["dsDocumentos"]).Tables[0]);
                myDataView.Sort = e.SortExpression;
                this.ViewState["Orden"] = e.SortExpression;
                grdDocumentos.DataSource = myDataView;
                grdDocumentos.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                this.custError.IsValid = false;
                this.custError.ErrorMessage = ex.Message;
            }
        }

        protected void cmbTiposTransporte_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Loads the equipment catalog for the chosen transport type; when the placeholder
                // "-1" is selected, -1 is passed as the type. LlenarCombo then adds and selects a
                // "-1" item, which drops any earlier equipment choice.
                DataTable tblEquipos = clsCatalogos.Consultar(ApplicationSettings.ConnectionString, int.Parse(cmbTiposTransporte.SelectedValue), 13, true, Session["culture"].ToString()).Tables[0];
                this.LlenarCombo(cmbEquipos, tblEquipos, "Nombre", "IdCatalogo", true);
            }
            catch (SupplyTrackValidationException ex)
            {
                this.custError.IsValid = false;
                this.custError.ErrorMessage = ex.Message;
            }
        }
        protected void radTiposEntidadesE_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                lblTipoEntidadE.InnerText = radTiposEntidadesE.SelectedItem.Text;
            }
            catch (SupplyTrackValidationException ex)
            {
                this.custError.IsValid = false;
                this.custError.ErrorMessage = ex.Message;
            }
        
               
        }
        /// <summary>
        /// Adjusts each data row as it is bound; header, footer and pager items fall through the
        /// switch untouched.
        /// </summary>
        private void grdDocumentos_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
        {
            try
            {
                switch (e.Item.ItemType)
                {
                    case ListItemType.Item:
                    case ListItemType.AlternatingItem:
                        DataTable tblEquipos;
                        // In area "3" each row costs one database call: the document id in cell 17
                        // must parse as an integer, and only the first equipment row's Equipo and
                        // UMC are shown in cells 15 and 16.
                        if (txtAreaVisible.Value.Trim() == "3")
                        {
                            tblEquipos = clsDocumentoTransporte.ConsultarEquiposXDocumento(ApplicationSettings.ConnectionString, int.Parse(e.Item.Cells[17].Text.Trim())).Tables[0]; //17, IdDocumentoTransporte
                            if (tblEquipos.Rows.Count > 0)
                            {
                                e.Item.Cells[15].Text = tblEquipos.Rows[0]["Equipo"].ToString().Trim();
                                e.Item.Cells[16].Text = tblEquipos.Rows[0]["UMC"].ToString().Trim();
                            }
                        }

                        //Agregar un control HyperLink a la celda, no sé por qué no jala la propiedad Text
                        HyperLink hlkSeleccionar = (HyperLink)e.Item.Cells[18].Controls[0];
                        HyperLink lnkGuiaCell = (HyperLink)e.Item.Cells[1].Controls[0];
                        // LocRM is available here because data binding happens after Page_Load has
                        // rebuilt it on the same request.
                        hlkSeleccionar.Text = LocRM.GetString("Seleccionar");

                        // Appends the invoice or cargo-release id with "&" to the links in cells 1
                        // and 18, so the document opened from the grid keeps the context this page
                        // was opened with.
                        if (Request.QueryString["IdFactura"] != null)
                        {
                            hlkSeleccionar.NavigateUrl = hlkSeleccionar.NavigateUrl + "&IdFactura=" + Request.QueryString["IdFactura"].ToString();
                            lnkGuiaCell.NavigateUrl = lnkGuiaCell.NavigateUrl + "&IdFactura=" + Request.QueryString["IdFactura"].ToString();
                        }
                        if (Request.QueryString["IdCargoRelease"] != null)
                        {
                            hlkSeleccionar.NavigateUrl = hlkSeleccionar.NavigateUrl + "&IdCargoRelease=" + Request.QueryString["IdCargoRelease"].ToString();
                            lnkGuiaCell.NavigateUrl = lnkGuiaCell.NavigateUrl + "&IdCargoRelease=" + Request.QueryString["IdCargoRelease"].ToString();
                        }
                        break;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                this.custError.IsValid = false;
                this.custError.ErrorMessage = ex.Message;
                this.VerificarSesion();
            }
        }
        /// <summary>
        /// Opens the entity search popup for the selected entity type, prefiltered by any typed
        /// number, with CE=1 added for session types "T" and "A". Example: type "P", typed "ABC",
        /// session "T" gives Entidades.aspx?...&amp;Tipo=P&amp;NumeroEntidad=ABC&amp;CE=1; the
        /// popup answers through the "ConsultarEntidad1" postback handled in Page_Load.
        /// </summary>
        protected void btnEntidades_ServerClick(object sender, System.EventArgs e)
        {
            try
            {
                string scriptOpen = string.Empty;

                //verificar si se ha especificado alguna entidad para facilitar la busqueda en la pantalla de entidades...
                if (!txtEntidad.Value.Equals(string.Empty)) scriptOpen = "&NumeroEntidad=" + txtEntidad.Value;
                if (Session["Tipo"].ToString() == "T" || Session["Tipo"].ToString() == "A") scriptOpen += "&CE=1";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "me", "var w =window.open('Entidades.aspx?Funcion=ConsultarEntidad1&OcultarCampos=Si&CtlRetorno=&Tipo=" + radTiposEntidadesE.SelectedValue + scriptOpen + "',null,'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');", true);
            }
            catch (SupplyTrackValidationException ex)
            {
                this.custError.IsValid = false;
                this.custError.ErrorMessage = ex.Message;
                this.VerificarSesion();
            }
        }

        protected void grdDocumentos_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Response.Redirect ends the request by raising an exception that is not a
                // SupplyTrackValidationException, so the catch below does not intercept the
                // redirect.
                Response.Redirect("Empaquetar.aspx");
            }
            catch (SupplyTrackValidationException ex)
            {
                this.custError.IsValid = false;
                this.custError.ErrorMessage = ex.Message;
                this.VerificarSesion();
            }
        }
        protected void btnLinkCargoRelease_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Does nothing while the placeholder "-1" is selected; otherwise it builds the editor URL
        /// from the transport type, appends the whole current query string when an invoice is
        /// present, and appends IdCargoRelease when one is known. Example: type 2 on ?IdFactura=5
        /// gives DocumentoTransporte.aspx?IdTipoTransporte=2&amp;IdFactura=5.
        /// </summary>
        protected void lnkCreate_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (!cmbTiposDocumentoN.SelectedValue.Equals("-1"))
                {
                    string pagina = "DocumentoTransporte.aspx?IdTipoTransporte=" + this.cmbTiposDocumentoN.SelectedValue;
                    if (Request.QueryString["IdFactura"] != null) pagina += "&" + Request.QueryString.ToString();
                    if (IdCargoRelease != string.Empty) pagina += "&IdCargoRelease=" + IdCargoRelease.ToString();
                    Response.Redirect(pagina);
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                this.custError.IsValid = false;
                this.custError.ErrorMessage = ex.Message;
            }
        }
        #endregion

        #region Metodos
        /// <summary>
        /// Looks up the entity by the id in txtIdProveedorCliente and shows its number; the id must
        /// parse as an integer and the lookup must return a row, since Rows[0] on an empty table
        /// throws an IndexOutOfRangeException that the catch does not handle.
        /// </summary>
        private void ConsultarEntidad()
        {
            try
            {
                DataTable tblEntidades = clsEntidad.Consultar(ApplicationSettings.ConnectionString, int.Parse(txtIdProveedorCliente.Value), Session["culture"].ToString()).Tables[0];
                txtEntidad.Value = tblEntidades.Rows[0]["NumeroEntidad"].ToString();
            }
            catch (SupplyTrackValidationException ex)
            {
                this.custError.IsValid = false;
                this.custError.ErrorMessage = ex.Message;
                this.VerificarSesion();
            }

        }
        private void ConsultaCargoRelease()
        {
            // Table 0 of this DataSet supplies the cargo release's entity type, id and number, and
            // table 3 its carrier; each is applied only when that table has rows.
            DataSet ds = clsDocumentoTransporte.ConsultarDatosBLCargoRelease(ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdCargoRelease"]));
            if (ds.Tables[0].Rows.Count > 0)
            {
                radTiposEntidadesE.SelectedValue = ds.Tables[0].Rows[0]["TipoEntidad"].ToString();
                txtIdProveedorCliente.Value = ds.Tables[0].Rows[0]["IdEntidad"].ToString();
                txtEntidad.Value = ds.Tables[0].Rows[0]["NumeroEntidad"].ToString();
            }
            if (ds.Tables[3].Rows.Count > 0) this.cmbProveedoresTrans.SelectedValue = ds.Tables[3].Rows[0]["IdTransportista"].ToString();
            // Filters on status "1" and turns off sorting before searching; the page size of 100
            // stays only when Buscar does not override it, which it does for area "2" (10) and
            // area "3" (100).
            BuscarEnCombo(cmbEstatus, "1");
            grdDocumentos.PageSize = 100;
            grdDocumentos.AllowSorting = false;
            Buscar();
        }
        /// <summary>
        /// Default search for links that carry Tipo, IdProveedor and IdCliente: Tipo "Venta"
        /// switches the entity type to "C", and the operation type is then chosen by comparing the
        /// IdPais of the two entities.
        /// </summary>
        private void ConsultaPorDefault()
        {
            //Transportista
            if (Request.QueryString["IdTransportista"] != null) BuscarEnCombo(this.cmbProveedoresTrans, Request.QueryString["IdTransportista"].ToString().Trim());
            BuscarEnCombo(cmbEstatus, "1");
            //Tipo Operacion
            if (Request.QueryString["Tipo"].ToString().Trim() == "Venta")
            {
                radTiposEntidadesE.SelectedValue = "C";
            }
            txtIdProveedorCliente.Value = Request.QueryString["IdProveedor"].ToString().Trim();

            //Buscar la entidad para desplegar su numeroentidad
            ConsultarEntidad();
            
            // Both lookups read Rows[0], so each id must exist as an entity, otherwise the lookup
            // throws before the search runs.
            string paisProvider1 = clsEntidad.Consultar(ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdProveedor"].ToString().Trim()), Session["culture"].ToString()).Tables[0].Rows[0]["IdPais"].ToString();
            string paisProvider2 = clsEntidad.Consultar(ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdCliente"].ToString().Trim()), Session["culture"].ToString()).Tables[0].Rows[0]["IdPais"].ToString();
            // Supplier side: different countries select "1" (the Importacion item) and the same
            // country selects "3" (CompraNacional); company side: "2" (Exportacion) or "4"
            // (VentaNacional). Example: Tipo=Venta with both entities in the same country selects
            // "4".
            if (radTiposEntidadesE.SelectedValue == "P")
            {
                if (paisProvider1 != paisProvider2) BuscarEnCombo(this.cmbTiposOperacion, "1");
                else BuscarEnCombo(this.cmbTiposOperacion, "3");
            }
            if (radTiposEntidadesE.SelectedValue == "C")
            {
                if (paisProvider1 != paisProvider2) BuscarEnCombo(this.cmbTiposOperacion, "2");
                else BuscarEnCombo(this.cmbTiposOperacion, "4");
            }

            //Hacer la busqueda....
            grdDocumentos.PageSize = 100;
            grdDocumentos.AllowSorting = false;
            Buscar();
        }

        private void ConsultarEntidades(DropDownList Combo, RadioButtonList RadioL)
        {
            if (Session["Tipo"].ToString() == "P")
            {
                Combo.Items.Clear();
                Combo.Items.Add(Session["Entidad"].ToString());
                Combo.Items[0].Value = Session["IdEntidad"].ToString();
                Combo.SelectedIndex = 0;
            }
            else
            {
                DataTable tblEntidades = clsEntidad.Consultar(ApplicationSettings.ConnectionString, RadioL.SelectedValue, int.Parse(Session["IdCompania"].ToString()), true).Tables[0];
                LlenarCombo(Combo, tblEntidades, "RazonSocial", "IdEntidad", true);
            }
            lblTipoEntidadE.InnerText = radTiposEntidadesE.SelectedItem.Text;
        }
        ///<summary>
        ///Cargar los catálogos de tipos de entidad dependiendo del tipo de usuario. 
        ///</summary>
        private void DesplegarTiposEntidades()
        {
            // "P" is added first so it sits at index 0 and Page_Load can preselect it; supplier
            // sessions stop after it, and all other sessions get the six entity types.
            AgregarItemRadL(radTiposEntidadesE, LocRM.GetString("Proveedor"), "P");
            if (Session["Tipo"].ToString() == "P") return;
            AgregarItemRadL(radTiposEntidadesE, LocRM.GetString("Compania"), "C");
            AgregarItemRadL(radTiposEntidadesE, LocRM.GetString("Transportista"), "T");
            AgregarItemRadL(radTiposEntidadesE, LocRM.GetString("Cliente"), "L");
            AgregarItemRadL(radTiposEntidadesE, LocRM.GetString("AgenteAduanal"), "A");
            AgregarItemRadL(radTiposEntidadesE, LocRM.GetString("Almacen"), "M");
        }

        private void AgregarItemRadL(RadioButtonList RadL, string Texto, string Valor)
        {
            // Items.Add(string) creates an item whose value equals its text, so the value is
            // overwritten on the item just appended.
            RadL.Items.Add(Texto);
            RadL.Items[RadL.Items.Count - 1].Value = Valor;
        }

        private void AreasTrabajo()
        {
            // Opcion "Nuevo" selects area "1" and any other Opcion selects area "2", with "Error"
            // also showing the not-found message; without Opcion the hidden field keeps its markup
            // value.
            if (Request.QueryString["Opcion"] != null)
            {
                if (Request.QueryString["Opcion"].ToString() == "Nuevo") this.txtAreaVisible.Value = "1";
                else
                {
                    this.txtAreaVisible.Value = "2";
                    if (Request.QueryString["Opcion"].ToString() == "Error") lblMensaje.Text = LocRM.GetString("DocumentoNoExiste");
                }
            }
        }

        private void DesplegarCatalogos()
        {
            // Fixed lists whose "-1" first item means all; Consultar sends the selected value as
            // an integer filter, and BuscarEnCombo relies on that "-1" item being present.
            AgregarItem(cmbEstatus, "(" + LocRM.GetString("Todos") + ")", "-1", true);
            AgregarItem(cmbEstatus, LocRM.GetString("EnTransito"), "1", false);
            AgregarItem(cmbEstatus, LocRM.GetString("Recibidos"), "2", false);

            AgregarItem(cmbTiposOperacion, "(" + LocRM.GetString("Todas") + ")", "-1", true);
            AgregarItem(cmbTiposOperacion, LocRM.GetString("Importacion"), "1", false);
            AgregarItem(cmbTiposOperacion, LocRM.GetString("Exportacion"), "2", false);
            AgregarItem(cmbTiposOperacion, LocRM.GetString("CompraNacional"), "3", false);
            AgregarItem(cmbTiposOperacion, LocRM.GetString("VentaNacional"), "4", false);
            AgregarItem(cmbTiposOperacion, LocRM.GetString("CambioUbicacion"), "5", false);

            // One call returns the lookup tables for this screen: table 0 fills both
            // transport-type combos, and table 2 fills the carrier combo for users who are not
            // carriers.
            DataSet ds = clsDocumentoTransporte.PantallaConsultaDT(ApplicationSettings.ConnectionString, Convert.ToInt32(Session["IdCompania"]), Convert.ToInt32(Session["IdEntidad"]), Session["culture"].ToString());
            DataTable tblCTransportes = ds.Tables[0];
            LlenarCombo(cmbTiposDocumentoN, tblCTransportes, "Nombre", "IdCatalogo", true);
            LlenarCombo(cmbTiposTransporte, tblCTransportes, "Nombre", "IdCatalogo", true);

            //Proveedores
            if (Session["Tipo"].ToString() == "T")
            {
                // A carrier session sees only its own entity, so that user cannot search other
                // carriers' documents through this combo.
                cmbProveedoresTrans.Items.Add(Session["Entidad"].ToString()); //NombreCompania
                cmbProveedoresTrans.Items[0].Value = Session["IdEntidad"].ToString();
                cmbProveedoresTrans.SelectedIndex = 0;
            }
            else
            {
                tblCTransportes = ds.Tables[2];
                LlenarCombo(cmbProveedoresTrans, tblCTransportes, "RazonSocial", "IdTransportista", true);
            }

            // Equipment stays empty until a transport type is chosen;
            // cmbTiposTransporte_SelectedIndexChanged refills it.
            AgregarItem(cmbEquipos, "(---)", "-1", true);

            //Transportistas
            tblCTransportes = ds.Tables[3];
        }

        private void AgregarItem(DropDownList Combo, string Texto, string Valor, bool Seleccionar)
        {
            // Same pattern as AgregarItemRadL: the value is set on the last item, and the item is
            // selected when asked.
            Combo.Items.Add(Texto);
            Combo.Items[Combo.Items.Count - 1].Value = Valor;
            if (Seleccionar) Combo.SelectedValue = Valor;
        }

        private void Buscar()
        {
            //si vienen de la página de busqueda activar los radio button para desplegar por omisión los documentos de transporte...
            if (txtTipoConsulta.Value.Equals("G"))
            {
                // Restores the radio buttons from the hidden mode, so a search started from the
                // query-string flows shows the matching mode.
                radGuia.Checked = true;
            }
            if (txtTipoConsulta.Value.Equals("M"))
            {
                radMaster.Checked = true;
            }
            //activar las columnas dependiendo del area.
            if (txtAreaVisible.Value == "2")
            {
                // Area "2" shows the guide, date, ETA, RTA and collect/prepaid columns with 10
                // rows per page; area "3" shows the equipment columns and the select link instead,
                // with 100 rows per page; other areas leave columns and page size as they are.
                grdDocumentos.Columns[1].Visible = true;
                grdDocumentos.Columns[4].Visible = true;
                grdDocumentos.Columns[9].Visible = true;
                grdDocumentos.Columns[10].Visible = true;
                grdDocumentos.Columns[13].Visible = true;
                grdDocumentos.Columns[14].Visible = true;
                grdDocumentos.Columns[15].Visible = false;
                grdDocumentos.Columns[16].Visible = false;
                grdDocumentos.Columns[18].Visible = false;

                grdDocumentos.PageSize = 10;
            }
            if (txtAreaVisible.Value == "3")
            {
                grdDocumentos.Columns[1].Visible = false;
                grdDocumentos.Columns[4].Visible = false;
                grdDocumentos.Columns[9].Visible = false;
                grdDocumentos.Columns[10].Visible = false;
                grdDocumentos.Columns[13].Visible = false;
                grdDocumentos.Columns[14].Visible = false;
                grdDocumentos.Columns[15].Visible = true;
                grdDocumentos.Columns[16].Visible = true;
                grdDocumentos.Columns[18].Visible = true;

                grdDocumentos.PageSize = 100;
            }

            //Obtener idproveedor
            if (!txtEntidad.Value.ToString().Equals(string.Empty))
            {
                // IsCapturist is set when the user holds the role tied to the chosen entity type;
                // type "C" never sets it, and the flag is passed to the entity lookup below.
                bool IsCapturist = false;
                switch (radTiposEntidadesE.SelectedValue)
                {
                    case "A":
                        if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("986")) IsCapturist = true;
                        break;
                    case "P":
                        if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("983")) IsCapturist = true;
                        break;
                    case "C":
                        break;
                    case "T":
                        if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("985")) IsCapturist = true;
                        break;
                    case "L":
                        if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("982")) IsCapturist = true;
                        break;

                }
                // Carrier sessions are identified by their company id, all other sessions by their
                // entity id, both parsed from the session as integers.
                int nIdEntidadLogeado = int.Parse(Session["Tipo"].ToString() == "T" ? Session["IdCompania"].ToString() : Session["IdEntidad"].ToString());
                DataTable tblEntidad = clsEntidad.Consultar(ApplicationSettings.ConnectionString, txtEntidad.Value.Trim(), "", "", radTiposEntidadesE.SelectedValue,
                    int.Parse(Session["IdCompania"].ToString()), true, "", Session["culture"].ToString(), IsCapturist, nIdEntidadLogeado, false, true, true, true).Tables[0];

                // An unknown entity number stops the search with an error, leaving the grid and
                // the saved DataSet as they were.
                if (tblEntidad.Rows.Count == 0)
                {
                    this.custError.ErrorMessage = LocRM.GetString("EntidadNoExiste");
                    this.custError.IsValid = false;
                    return;
                }
                // When several entities match the typed number, the first returned row's IDENTIDAD
                // is used as the filter.
                this.txtIdProveedorCliente.Value = tblEntidad.Rows[0]["IDENTIDAD"].ToString();
            }
            else this.txtIdProveedorCliente.Value = "-1";

            string errorMessage = LocRM.GetString("FaltaParametroConsulta");
            // Guide mode with an empty number reports the missing parameter and hides the grid
            // without querying.
            if (radGuia.Checked && txtNumeroGuia.Value.Trim().Equals(string.Empty))
            {
                this.custError.IsValid = false;
                this.custError.ErrorMessage = errorMessage;
                grdDocumentos.Visible = false;
            }
            else
            {
                // New results always start at the first page, whatever page the previous search
                // was on.
                grdDocumentos.CurrentPageIndex = 0;

                DataSet ds = Consultar();
                // Consultar must return at least three tables, and they are named here so the
                // relations and GetChildView can refer to them; the relations are created without
                // constraints, so shipper or receiver rows with no matching document do not throw.
                ds.Tables[0].TableName = "DocumentosTransporte";
                ds.Tables[1].TableName = "Embarcadores";
                ds.Tables[2].TableName = "Receptores";
                ds.Relations.Add(new DataRelation("EmbarcadoresXDocumentoTransporte",
                   ds.Tables["DocumentosTransporte"].Columns["IdDocumentoTransporte"],
                   ds.Tables["Embarcadores"].Columns["IdDocumentoTransporte"], false));
                ds.Relations.Add(new DataRelation("ReceptoresXDocumentoTransporte",
                  ds.Tables["DocumentosTransporte"].Columns["IdDocumentoTransporte"],
                  ds.Tables["Receptores"].Columns["IdDocumentoTransporte"], false));
                DataTable tblDocumentosTransporte = ds.Tables["DocumentosTransporte"];
                //Existe algo que mostrar...
                if (tblDocumentosTransporte.Rows.Count > 0)
                {
                    // More than 100 documents hides the grid and asks the user to refine the
                    // search without saving the DataSet, so later paging or sorting still uses the
                    // previous result. Example: 101 rows hides the grid, 100 rows binds and
                    // reports 100.
                    if (tblDocumentosTransporte.Rows.Count > 100)
                    {
                        grdDocumentos.Visible = false;
                        lblMensaje.Text = LocRM.GetString("AfinarBusqueda");
                    }
                    else
                    {
                        grdDocumentos.Visible = true;
                        // Saving the DataSet in ViewState lets paging and sorting rebind without
                        // querying the database again, at the cost of sending it in every page
                        // response.
                        this.ViewState["dsDocumentos"] = ds;
                        grdDocumentos.DataSource = ds.Tables["DocumentosTransporte"];
                        grdDocumentos.DataBind();
                        lblMensaje.Text = LocRM.GetString("RegistrosEncontrados") + ": " + tblDocumentosTransporte.Rows.Count.ToString();
                    }
                }
                else
                {
                    grdDocumentos.Visible = false;
                    lblMensaje.Text = LocRM.GetString("BusquedaNula");
                }
            }
        }
        /// <summary>
        /// Builds the query for the current mode; date filters are parsed in the thread culture set
        /// by Page_Load and sent as yyyyMMdd strings, with an empty string for a blank box.
        /// Example: 5 March of some year becomes that year followed by 0305.
        /// </summary>
        private DataSet Consultar()
        {
            DataSet ds;
            DateTime date;
            string strFecSalidaIni = string.Empty;
            string strFecSalidaFin = string.Empty;
            string strFecETAIni = string.Empty;
            string strFecETAFin = string.Empty;
            string invoiceSerie = this.txtSerieInvoice.Text.Trim();
            DateTime? invoiceDate = null;
            // The invoice date is parsed without trimming and stays null when the box is empty, so
            // no invoice-date filter is sent.
            if (this.txtInvoiceDate.Text != string.Empty) invoiceDate = DateTime.Parse(this.txtInvoiceDate.Text);
            if (!txtFecSalidaIni.Text.Trim().Equals(string.Empty))
            {
                date = Convert.ToDateTime(txtFecSalidaIni.Text.Trim());
                strFecSalidaIni = date.ToString("yyyyMMdd");
            }
            if (!txtFecSalidaFin.Text.Trim().Equals(string.Empty))
            {
                date = Convert.ToDateTime(txtFecSalidaFin.Text.Trim());
                strFecSalidaFin = date.ToString("yyyyMMdd");
            }
            if (!txtFecETAIni.Text.Trim().Equals(string.Empty))
            {
                date = Convert.ToDateTime(txtFecETAIni.Text.Trim());
                strFecETAIni = date.ToString("yyyyMMdd");
            }
            if (!txtFecETAFin.Text.Trim().Equals(string.Empty))
            {
                date = Convert.ToDateTime(txtFecETAFin.Text.Trim());
                strFecETAFin = date.ToString("yyyyMMdd");
            }

            // Carrier and supplier sessions are limited to their own documents by passing their
            // entity id; every other user passes -1 for both.
            int nIdProveedorUsuario = -1;
            int nIdTransportistaUsuario = -1;
            if (this.Session["Tipo"].ToString() == "T")
            {
                //caso transportista..
                nIdTransportistaUsuario = int.Parse(Session["IdEntidad"].ToString());
            }
            else if (this.Session["Tipo"].ToString() == "P")
            {
                //caso Proveedor..
                nIdProveedorUsuario = int.Parse(Session["IdEntidad"].ToString());
            }
            // Guide and master searches use only the number plus the user limits; field searches
            // send every filter, and area "3" goes to ConsultarPlantillas, which takes the same
            // filters except the final flag, invoice serie and date, and release reference. Each
            // combo and hidden id is parsed with int.Parse, which the "-1" placeholders satisfy.
            if (radGuia.Checked)
                ds = clsDocumentoTransporte.Consultar(ApplicationSettings.ConnectionString,
                                    txtNumeroGuia.Value.Trim(), Session["culture"].ToString(), int.Parse(Session["IdCompania"].ToString()), nIdTransportistaUsuario, nIdProveedorUsuario);
            else if (radMaster.Checked)
            {
                ds = clsDocumentoTransporte.ConsultarMaster(ApplicationSettings.ConnectionString,
                    txtNumeroMaster.Value.Trim(), Session["culture"].ToString(), int.Parse(Session["IdCompania"].ToString()), nIdTransportistaUsuario, nIdProveedorUsuario);
            }
            else
            {
                //caso que mostramos plantillas...
                if(txtAreaVisible.Value.Trim() != "3")
                    ds = clsDocumentoTransporte.Consultar(ApplicationSettings.ConnectionString, int.Parse(cmbTiposTransporte.SelectedValue),
                        int.Parse(txtIdProveedorCliente.Value),
                        -1, int.Parse(cmbProveedoresTrans.SelectedValue), int.Parse(txtIdOrigen.Value), int.Parse(txtIdDestino.Value),
                        txtParte.Text.Trim(), cheArribanHoy.Checked, int.Parse(cmbEstatus.SelectedValue), Session["culture"].ToString(),
                        int.Parse(cmbEquipos.SelectedValue), int.Parse(cmbTiposOperacion.SelectedValue), txtFactura.Text.Trim(),
                        cheActivo.Checked, -1, int.Parse(Session["IdCompania"].ToString()), txtOrden.Value.Trim(), txtReleaseNumber.Text.Trim(),
                        strFecSalidaIni, strFecSalidaFin, strFecETAIni, strFecETAFin, false, invoiceSerie, invoiceDate, txtReleaseReference.Text.Trim());
                else ds = clsDocumentoTransporte.ConsultarPlantillas(ApplicationSettings.ConnectionString, int.Parse(cmbTiposTransporte.SelectedValue),
                        int.Parse(txtIdProveedorCliente.Value),
                        -1, int.Parse(cmbProveedoresTrans.SelectedValue), int.Parse(txtIdOrigen.Value), int.Parse(txtIdDestino.Value),
                        txtParte.Text.Trim(), cheArribanHoy.Checked, int.Parse(cmbEstatus.SelectedValue), Session["culture"].ToString(),
                        int.Parse(cmbEquipos.SelectedValue), int.Parse(cmbTiposOperacion.SelectedValue), txtFactura.Text.Trim(),
                        cheActivo.Checked, -1, int.Parse(Session["IdCompania"].ToString()), txtOrden.Value.Trim(), txtReleaseNumber.Text.Trim(),
                        strFecSalidaIni, strFecSalidaFin, strFecETAIni, strFecETAFin);
            }
            return ds;
        }
        private void LlenarCombo(DropDownList Combo, DataTable tblTabla, string strTexto, string strValor, bool AgregarItem)
        {
            // Binds the table to the combo; with AgregarItem a "-1" item is appended after the
            // data and selected. Example: 3 rows give 4 items with "(------)" selected, and 0 rows
            // give a single "No registros" item.
            Combo.DataTextField = strTexto;
            Combo.DataValueField = strValor;
            Combo.DataSource = tblTabla;
            Combo.DataBind();
            if (AgregarItem)
            {
                //Se valída si la tabla no tiene registros, en ese caso se despliega "No registros"
                string strMensaje = "(------)";
                if (tblTabla.Rows.Count == 0) strMensaje = "(" + LocRM.GetString("NoRegistros") + ")";
                Combo.Items.Add(strMensaje);
                Combo.Items[Combo.Items.Count - 1].Value = "-1";
                Combo.SelectedValue = "-1";
            }
        }

        //Busca el valor especificado en el combo, y lo selecciona
        public void BuscarEnCombo(DropDownList Combo, string Valor)
        {
            // Resets to "-1" first, which needs a "-1" item whenever the combo has more than one
            // item, then selects the first item whose value matches; when none matches, "-1" stays
            // selected. Example: cmbTiposOperacion with "3" selects index 3, after "-1", "1" and
            // "2".
            if (Combo.Items.Count > 1) Combo.SelectedValue = "-1";
            for (int i = 0; i <= Combo.Items.Count - 1; i++)
            {
                if (Combo.Items[i].Value == Valor)
                {
                    Combo.SelectedIndex = i;
                    return;
                }
            }
        }
        private void VerificarSesion()
        {
            // Called from the catch blocks so that a validation failure caused by an expired
            // session ends on the login page.
            if (Session["IdCompania"] == null) Response.Redirect("../Login.aspx?Evento=SesionExpirada");
        }
        private void Restricciones()
        {
            //Verificar si tiene permiso de leer pagina...
            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("784")) Response.Redirect("noacceso.aspx");
            //Verificar si tiene permisos para Nuevo
            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("803"))
            {
                this.ButtonNuevo.Disabled = true;
                this.ButtonNuevo.Visible = false;
                ButtonNuevoPlantilla.Disabled = true;
                ButtonNuevoPlantilla.Visible = false;
                this.cmbTiposDocumentoN.Enabled = false;
                this.cmbTiposDocumentoN.Visible = false;

                this.btnNuevo2.Visible = false;
                this.btnNuevoPlantilla2.Visible = false;
            }
            //Verificar si tiene permisos para Consulta
            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("804")) this.btnBuscar.Enabled = false;
            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1085")) btnLinkCargoRelease.Enabled = false;
        }

        /// <summary>
        /// Obtiene la vista hija de una relacion en un data grid
        /// </summary>
        /// <param name="dataItem">Propiedad del data sourec</param>
        /// <param name="relation">Nombre de la relacion</param>
        /// <returns></returns>
        protected DataView GetChildView(object dataItem, string relation)
        {

            //Se obtine la fila
            DataRowView view1 = (DataRowView)dataItem;

            //Se valida que no sea nula
            if (view1 != null)
            {
                //Regresa la tabla que corresponde a la relacion
                return view1.CreateChildView(relation);
            }

            // A null dataItem gives a null view; otherwise the DataRowView returns its child rows
            // for the relation name, which has to be one of the relations Buscar adds,
            // "EmbarcadoresXDocumentoTransporte" or "ReceptoresXDocumentoTransporte".
            return null;
        }

        #region Web Form Designer generated code
        /// <summary>
        /// Attaches the private grid handlers before base.OnInit so they are in place before the
        /// rest of the page lifecycle runs.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grdDocumentos.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.grdDocumentos_PageIndexChanged);
            this.grdDocumentos.SortCommand += new System.Web.UI.WebControls.DataGridSortCommandEventHandler(this.grdDocumentos_SortCommand);
            this.grdDocumentos.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.grdDocumentos_ItemDataBound);
            this.grdDocumentos.PreRender += new System.EventHandler(this.grdDocumentos_PreRender);
        }
        #endregion
        #endregion
        #region Cargar y canclear área.
        private void Cargar()
        {
            // Separate ifs rather than else-ifs, but the areas exclude one another; only area "0"
            // goes back to the option row.
            if (txtAreaVisible.Value == "0") Cancelar();
            if (txtAreaVisible.Value == "1")
            {
                trNuevo.Visible = true;
                trConsultar.Visible = false;
                trConsultar1.Visible = false;
                trOpciones.Visible = false;
            }
            if (txtAreaVisible.Value == "2")
            {
                trNuevo.Visible = false;
                trConsultar.Visible = true;
                trConsultar1.Visible = true;
                trOpciones.Visible = false;
                lblExplicacion.Visible = false;

                // The ConsultaX methods hide divGrdDT, so it is shown again after them; reversing
                // the order would hide the results that Buscar just bound.
                if (txtTipoConsulta.Value == "C") ConsultaXCampos();
                else if (txtTipoConsulta.Value == "M") ConsultaXMaster();
                else ConsultaXGuia();
                divGrdDT.Visible = true;
            }
            if (txtAreaVisible.Value == "3")
            {
                trNuevo.Visible = false;
                trConsultar.Visible = true;
                trConsultar1.Visible = true;
                trOpciones.Visible = false;
                lblExplicacion.Visible = true;
                // In area "3" the field mode goes through NuevoPlantilla, which also hides the
                // search-type choice and the part, invoice and status filters.
                if (txtTipoConsulta.Value == "C") NuevoPlantilla(); else ConsultaXGuia();
                divGrdDT.Visible = true;
            }
        }
        private void Cancelar()
        {
            trNuevo.Visible = false;
            trConsultar.Visible = false;
            trConsultar1.Visible = false;
            trOpciones.Visible = true;
        }
        /// <summary>
        /// Field mode clears both number boxes, shows every filter row, hides the guide and master
        /// rows and the grid container, and allows the release-reference row.
        /// </summary>
        private void ConsultaXCampos()
        {
            radGuia.Checked = false;
            radCampos.Checked = true;
            radMaster.Checked = false;
            txtNumeroGuia.Value = "";
            txtNumeroMaster.Value = "";
            Consulta1.Visible = true;
            Consulta3.Visible = true;
            Consulta4.Visible = true;
            Consulta5.Visible = true;
            Consulta6.Visible = true;
            Consulta7.Visible = true;
            Consulta8.Visible = true;
            Consulta9.Visible = true;
            Consulta10.Visible = true;
            Consulta11.Visible = true;
            trConsultaGuia.Visible = false;
            trConsultaMaster.Visible = false;
            txtTipoConsulta.Value = "C";
            divGrdDT.Visible = false;
            ReleaseReferenceConfig(true);
        }
        /// <summary>
        /// Master mode clears the guide number, hides every filter row except the master row, and
        /// hides the release-reference row.
        /// </summary>
        private void ConsultaXMaster()
        {
            radCampos.Checked = false;
            radGuia.Checked = false;
            radMaster.Checked = true;
            txtNumeroGuia.Value = "";
            Consulta1.Visible = false;
            Consulta3.Visible = false;
            Consulta4.Visible = false;
            Consulta5.Visible = false;
            Consulta6.Visible = false;
            Consulta7.Visible = false;
            Consulta8.Visible = false;
            Consulta9.Visible = false;
            Consulta10.Visible = false;
            Consulta11.Visible = false;
            trConsultaGuia.Visible = false;
            trConsultaMaster.Visible = true;
            txtTipoConsulta.Value = "M";
            divGrdDT.Visible = false;
            ReleaseReferenceConfig(false);
        }

        /// <summary>
        /// Guide mode clears the master number, hides every filter row except the guide row, and
        /// hides the release-reference row.
        /// </summary>
        private void ConsultaXGuia()
        {
            radGuia.Checked = true;
            radCampos.Checked = false;
            radMaster.Checked = false;
            txtNumeroMaster.Value = "";
            Consulta1.Visible = false;
            Consulta3.Visible = false;
            Consulta4.Visible = false;
            Consulta5.Visible = false;
            Consulta6.Visible = false;
            Consulta7.Visible = false;
            Consulta8.Visible = false;
            Consulta9.Visible = false;
            Consulta10.Visible = false;
            Consulta11.Visible = false;
            trConsultaGuia.Visible = true;
            trConsultaMaster.Visible = false;
            txtTipoConsulta.Value = "G";
            divGrdDT.Visible = false;
            ReleaseReferenceConfig(false);
        }
        public void ReleaseReferenceConfig(bool Show)
        {
            // When the company setting is off, the row is hidden whatever Show says; when it is
            // on, Show decides.
            if (!new SettingsBLL(getLoginInfo()).SelectColumnValueFromSettinsByColumnNameBool("AllowInvoiceDetailsNotLinkedToReleaseEvent").BoolResult)
            {
                ConsultaReleaseReference.Visible = false;
            }
            else
            {
                ConsultaReleaseReference.Visible = Show;
            }
        }
        /// <summary>
        /// Forces area "3" and hides the search-type choice and the part, invoice and status
        /// filters before switching to field mode; ConsultaXCampos hides divGrdDT, which Cargar
        /// then shows again.
        /// </summary>
        private void NuevoPlantilla()
        {
            trOpciones.Visible = false;
            trNuevo.Visible = false;
            trConsultar.Visible = true;
            trConsultar1.Visible = true;
            txtAreaVisible.Value = "3";
            divTipoBusqueda.Visible = false;
            lblExplicacion.Visible = true;
            lblParte.Visible = false;
            lblFactura.Visible = false;
            lblEstatus.Visible = false;
            txtParte.Visible = false;
            txtFactura.Visible = false;
            cmbEstatus.Visible = false;
            ConsultaXCampos();
        }

        /// <summary>
        /// These overloads have the event-handler signature, so a control's event can run the
        /// matching parameterless mode switch directly.
        /// </summary>
        protected void ConsultaXCampos(object sender, System.EventArgs e)
        {
            ConsultaXCampos();
        }
        protected void ConsultaXGuia(object sender, System.EventArgs e)
        {
            ConsultaXGuia();
        }
        protected void ConsultaXMaster(object sender, System.EventArgs e)
        {
            ConsultaXMaster();
        }
        #endregion
    }
}
