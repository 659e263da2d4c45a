/*
 * Runs a web page that searches, creates, shows and edits customs value declarations grouped by a
 * date period, and builds an Excel annex report for a period. A mode string kept in view state
 * (buscarMV, nuevaMV, consultarMV or generarAnexo) decides through Modo which panels and buttons
 * appear. Creating a declaration runs in a fixed order. Filter changes load suppliers and patents.
 * btnBuscarInformacion then loads pedimentos, supplier, importer, invoices and totals into view
 * state. Accepting writes one period header and one declaration per pedimento, with its invoices
 * and totals, and reopens the result in view mode. The static report members build the annex data
 * and parameters from the dictionary that GetFieldValues fills.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
// application defined
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.Controls;
using SupplyTrack.Tools;

namespace SupplyTrack.WEB.Reports
{
    /// <summary>
    /// Page class for the period declarations. It overrides the ReportPage hooks ClearFields and
    /// GetFieldValues. Its static report members use only the dictionary passed in and the current
    /// login, never page controls, so they work without a live page instance.
    /// </summary>
    public class Pag_ManifestacionValorXPeriodo : ReportPage
    {
        //Variables Locales        
        string strConexion = ApplicationSettings.ConnectionString;
        /// <summary>
        /// Resource manager that BuscarEnCombo reads for the text shown when a value cannot be
        /// found in a drop-down list.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;

        /// <summary>
        /// Scratch view of the country catalogue, sorted by name just before it is bound to
        /// cboPais; it keeps nothing between requests.
        /// </summary>
        DataView dv;

        /// <summary>
        /// The protected control fields below are wired by ID to the controls declared in the page
        /// markup, and their values survive postbacks through the controls' own view state, not
        /// through these fields.
        /// </summary>
        protected ScriptManager ScriptManager1;
        protected Label lblTitle;
        protected Button btnPrint;
        protected Button btnSearch;
        protected Button btnNew;
        protected Button btnClean;
        /// <summary>
        /// Value "0" is the search and create branch and "1" is the annex branch. Modo sets it, and
        /// its change handler redirects on it.
        /// </summary>
        protected RadioButtonList rblOpcion;
        protected UpdatePanel udpFiltros;
        /// <summary>
        /// Period filter for the declaration. The search handlers copy the paired calendar's
        /// selection into this text box before the text is parsed, so the text box is the value
        /// actually used.
        /// </summary>
        protected TextBox txtFechaInicial;
        protected DrameTec.Calendar2.Calendar cldtxtFechaInicial;
        protected AjaxControlToolkit.MaskedEditExtender msktxtFechaInicial;
        protected AjaxControlToolkit.MaskedEditValidator vldtxtFechaInicial;
        protected RequiredFieldValidator RequiredFieldValidator5;
        protected TextBox txtFechaFinal;
        protected DrameTec.Calendar2.Calendar cldtxtFechaFinal;
        protected AjaxControlToolkit.MaskedEditExtender msktxtFechaFinal;
        protected AjaxControlToolkit.MaskedEditValidator vldtxtFechaFinal;
        protected RequiredFieldValidator RequiredFieldValidator6;
        protected Label lblRegimen;
        protected DropDownList ddlRegimen;
        protected RequiredFieldValidator RFVddlRegimen;
        protected Label lblProveedor;
        protected DropDownList ddlProveedor;
        protected RequiredFieldValidator RFVddlProveedor;
        protected Label lblNumeroPedimento;
        protected TextBox txtNumeroPedimento;
        protected Label lblNumeroFactura;
        protected TextBox txtNumeroFactura;
        protected Label lblPatente;
        protected DropDownList ddlPatente;
        protected Button btnBuscar;
        protected Button btnBuscarInformacion;
        /// <summary>
        /// Report control shown only in generarAnexo mode; Modo hides its btnClear and rblFormats
        /// children there.
        /// </summary>
        protected SupplyTrack.WEB.Controls.AbstractReport AbstractReport1;
        /// <summary>
        /// The controls ending in Anexo form a second, separate filter set. They feed only
        /// BuscarProveedores and GetFieldValues for the annex report.
        /// </summary>
        protected TextBox txtFechaInicialAnexo;
        protected DrameTec.Calendar2.Calendar cldtxtFechaInicialAnexo;
        protected AjaxControlToolkit.MaskedEditExtender msktxtFechaInicialAnexo;
        protected AjaxControlToolkit.MaskedEditValidator vldtxtFechaInicialAnexo;
        protected RequiredFieldValidator RequiredFieldValidator4;
        protected TextBox txtFechaFinalAnexo;
        protected DrameTec.Calendar2.Calendar cldtxtFechaFinalAnexo;
        protected AjaxControlToolkit.MaskedEditExtender msktxtFechaFinalAnexo;
        protected AjaxControlToolkit.MaskedEditValidator vldtxtFechaFinalAnexo;
        protected RequiredFieldValidator RequiredFieldValidator3;
        protected Label Label1;
        protected DropDownList ddlRegimenAnexo;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected Label Label2;
        protected DropDownList ddlProveedorAnexo;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected Label lblPatenteAnexo;
        protected DropDownList ddlPatenteAnexo;
        /// <summary>
        /// Container of the declaration form sections. It is hidden while searching and shown once
        /// data is loaded for a new declaration or a saved one is opened.
        /// </summary>
        protected UpdatePanel UdpSecciones;
        protected HtmlGenericControl divSecciones;
        protected HtmlTable tblInformacionGeneral;
        protected Label lblGeneralInformation;
        protected HtmlGenericControl divInformacionGeneral;
        protected Label lblA;
        /// <summary>
        /// Supplier grid, bound either to table 1 of the period query for a new declaration or to
        /// SelectProveedorValorByPeriodo for a saved one.
        /// </summary>
        protected Obout.Grid.Grid grdProveedor;
        protected Obout.Grid.GridTemplate IdManifestacionValor;
        protected Obout.Grid.GridTemplate IdProveedor;
        protected Obout.Grid.GridTemplate ProveedorIdCiudad;
        protected Obout.Grid.GridTemplate ProveedorIdEstado;
        protected Obout.Grid.GridTemplate ProveedorIdPais;
        protected Label lblVinculacion;
        protected Label lblExisteVinculacionImportadorVendedor;
        /// <summary>
        /// CheckBoxList used as a yes/no pair: item 0 means yes and item 1 means no. The other
        /// two-item lists in the form follow the same order, and each item maps to its own boolean,
        /// so both may be unchecked.
        /// </summary>
        protected CheckBoxList rblSiNo1;
        protected Label lblInfluyoValorTransaccion;
        protected CheckBoxList rblSiNo2;
        protected HtmlTableRow c1;
        protected Label lblC;
        protected Label lblDatosImportador;
        protected HtmlTableRow c2;
        protected Label lblNombreDenominacionSocial;
        protected TextBox txtNombreDenominacionSocial;
        protected HtmlTableRow c3;
        protected Label lblNombreImportador;
        protected TextBox txtNombreImportador;
        protected Label lblApellidoPaternoImportador;
        protected TextBox txtApellidoPaternoImportador;
        protected HtmlTableRow c4;
        protected Label lblApellidoMaternoImportador;
        protected TextBox txtApellidoMaternoImportador;
        protected Label lblRFCImportador;
        protected TextBox txtRFCImportador;
        protected HtmlTableRow c5;
        protected Label lblDir;
        protected Label lblDireccionImportador;
        protected TextBox txtDireccionImportador;
        protected Label lblNumExtImp;
        protected TextBox txtNumExtImp;
        protected Label lblNumIntExp;
        protected TextBox txtNumIntImp;
        protected Label lblColoniaImportador;
        protected TextBox txtColoniaImportador;
        protected HtmlTableRow c6;
        protected Label lblCPImportador;
        protected TextBox txtCPImportador;
        protected Label lblPais;
        protected DropDownList cboPais;
        protected HtmlTableRow c7;
        protected Label lblMunicipioDelegacionImportador;
        protected UpdatePanel updCities;
        protected DropDownList cboCiudad;
        protected Label lblEntidadFederativaImportador;
        protected UpdatePanel updStates;
        protected DropDownList cboEstado;
        protected HtmlTableRow c8;
        protected Label lblTelefonoImportador;
        protected TextBox txtTelefonoImportador;
        protected Label lblCorreoImportador;
        protected TextBox txtCorreoImportador;
        protected HtmlTableRow d1;
        protected Label lblAgenteApoderadoAduanal;
        protected HtmlTableRow d2;
        protected Label lbNombreAgenteAduanal;
        protected TextBox txtNombreAgenteAduanal;
        protected Label lblApellidoPaternoAA;
        protected TextBox txtApellidoPaternoAA;
        protected Label lblApellidoMaternoAA;
        protected TextBox txtApellidoMaternoAA;
        protected Label lblPatenteAgenteAduanal;
        protected TextBox txtPatenteAgenteAduanal;
        protected HtmlTableRow e1;
        protected Label lblDatosFactura;
        protected HtmlTableRow e2;
        protected Button btnVerFactura;
        protected Label lblMetodoValoracion;
        /// <summary>
        /// Two items, one method (index 0) or more than one method (index 1), saved as the separate
        /// flags UnMetodoValoracion and MasDeUnMetodoValoracion.
        /// </summary>
        protected CheckBoxList rblMetodoValoracion;
        /// <summary>
        /// When this first method box is checked on a saved declaration,
        /// SelectManifestacionXPeriodo disables btnVerTotales.
        /// </summary>
        protected CheckBox cblMetodoValoracionAplicado1;
        protected TextBox txtMetodoValoracionAplicado1;
        protected CheckBox cblMetodoValoracionAplicado2;
        protected TextBox txtMetodoValoracionAplicado2;
        protected CheckBox cblMetodoValoracionAplicado3;
        protected TextBox txtMetodoValoracionAplicado3;
        protected CheckBox cblMetodoValoracionAplicado4;
        protected TextBox txtMetodoValoracionAplicado4;
        protected CheckBox cblMetodoValoracionAplicado5;
        protected TextBox txtMetodoValoracionAplicado5;
        protected CheckBox cblMetodoValoracionAplicado6;
        protected TextBox txtMetodoValoracionAplicado6;
        protected Label lblAnexos;
        protected UpdatePanel udpAnexaDocumentacion;
        /// <summary>
        /// Enables txtNumeroHojasAnexas. Unchecking it also empties that box.
        /// </summary>
        protected CheckBox chkAnexaDocumentacion;
        protected Label lblNumeroHojasAnexas;
        protected TextBox txtNumeroHojasAnexas;
        protected HtmlTable tblValorTransaccionMercancias;
        protected Label lblValorTransaccionMercancias;
        protected HtmlGenericControl divValorTransaccionMercancias;
        protected HtmlTableRow ValorTransaccionMercancias1;
        protected Label lblPrecioPagado;
        protected HtmlTableRow ValorTransaccionMercancias2;
        protected Button btnVerTotales;
        protected Label lblInformacionArt66;
        /// <summary>
        /// Four independent items mapped by index 0 to 3 to PrecioPrevistoFactura,
        /// PrecioOtrosDocumentos, ExistenConceptosArt66 and ConceptosArticulo66FacturaComercial.
        /// Reordering the items in the markup would swap the saved flags.
        /// </summary>
        protected CheckBoxList cblInformacionArt66;
        protected Label lblAnexarDocManifestacionValor;
        protected Label lblNumerarAnexos;
        protected Label lblConceptosPrevistosArt66;
        protected TextBox txtNumerarAnexosYRelacionarlos1Art66;
        protected TextBox txtConceptosPrevistosArticulo66_1;
        protected TextBox txtNumerarAnexosYRelacionarlos2Art66;
        protected TextBox txtConceptosPrevistosArticulo66_2;
        protected TextBox txtNumerarAnexosYRelacionarlos3Art66;
        protected TextBox txtConceptosPrevistosArticulo66_3;
        protected CheckBox chkNoAnexarDocumentacionArt66;
        protected Label lblNoAnexarDocumentacionArt66No;
        protected Label lblNoAnexarDocumentacionArt66Mercancia;
        protected Label lblNoAnexarDocumentacionArt66FacturaDocumentosComerciales;
        protected Label lblNoAnexarDocumentacionArt66ImporteMonedaFacturacion;
        protected Label lblNoAnexarDocumentacionArt66ConceptoCargo;
        protected TextBox txtNoAnexarDocumentacionArt66No1;
        protected TextBox txtNoAnexarDocumentacionArt66Mercancia1;
        protected TextBox txtNoAnexarDocumentacionArt66FacturaDocumentosComerciales1;
        protected TextBox txtNoAnexarDocumentacionArt66ImporteMonedaFacturacion1;
        protected TextBox txtNoAnexarDocumentacionArt66ConceptoCargo1;
        protected TextBox txtNoAnexarDocumentacionArt66No2;
        protected TextBox txtNoAnexarDocumentacionArt66Mercancia2;
        protected TextBox txtNoAnexarDocumentacionArt66FacturaDocumentosComerciales2;
        protected TextBox txtNoAnexarDocumentacionArt66ImporteMonedaFacturacion2;
        protected TextBox txtNoAnexarDocumentacionArt66ConceptoCargo2;
        protected TextBox txtNoAnexarDocumentacionArt66No3;
        protected TextBox txtNoAnexarDocumentacionArt66Mercancia3;
        protected TextBox txtNoAnexarDocumentacionArt66FacturaDocumentosComerciales3;
        protected TextBox txtNoAnexarDocumentacionArt66ImporteMonedaFacturacion3;
        protected TextBox txtNoAnexarDocumentacionArt66ConceptoCargo3;
        protected Label lblInformacionArt65;
        protected Label lblPrecioPagadoComprendeImporteConceptosArt65;
        protected CheckBoxList rblPrecioPagadoComprendeImporteConceptosArt65;
        protected Label lblAcompanarFacturasOtrosDocumentosManifestacionValor;
        protected CheckBoxList rblAcompanarFacturasOtrosDocumentosManifestacionValor;
        /// <summary>
        /// Enables the three numbered annex rows below it. Disabling them keeps their text, which
        /// is still read and saved by GetValuesForm.
        /// </summary>
        protected CheckBox chkSiAnexaDocumentacionArt65;
        protected Label lblSiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos;
        protected Label lblSiAnexaDocumentacionArt65ConceptosPrevistosArt65;
        protected TextBox txtSiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos1;
        protected TextBox txtSiAnexaDocumentacionArt65ConceptosPrevistosArt65_1;
        protected TextBox txtSiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos2;
        protected TextBox txtSiAnexaDocumentacionArt65ConceptosPrevistosArt65_2;
        protected TextBox txtSiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos3;
        protected TextBox txtSiAnexaDocumentacionArt65ConceptosPrevistosArt65_3;
        /// <summary>
        /// Enables the fifteen text boxes of the three "not annexed" rows below; as with the
        /// previous checkbox, their text is kept when disabled.
        /// </summary>
        protected CheckBox chkNoAnexaDocumentacionArt65;
        protected Label lblNoAnexaDocumentacionArt65No;
        protected Label lblNoAnexaDocumentacionArt65Mercancia;
        protected Label lblNoAnexaDocumentacionArt65Factura;
        protected Label lblNoAnexaDocumentacionArt65ImporteMoneda;
        protected Label lblNoAnexaDocumentacionArt65ConceptoCargo;
        protected TextBox txtNoAnexaDocumentacionArt65No1;
        protected TextBox txtNoAnexaDocumentacionArt65Mercancia1;
        protected TextBox txtNoAnexaDocumentacionArt65Factura1;
        protected TextBox txtNoAnexaDocumentacionArt65ImporteMoneda1;
        protected TextBox txtNoAnexaDocumentacionArt65ConceptoCargo1;
        protected TextBox txtNoAnexaDocumentacionArt65No2;
        protected TextBox txtNoAnexaDocumentacionArt65Mercancia2;
        protected TextBox txtNoAnexaDocumentacionArt65Factura2;
        protected TextBox txtNoAnexaDocumentacionArt65ImporteMoneda2;
        protected TextBox txtNoAnexaDocumentacionArt65ConceptoCargo2;
        protected TextBox txtNoAnexaDocumentacionArt65No3;
        protected TextBox txtNoAnexaDocumentacionArt65Mercancia3;
        protected TextBox txtNoAnexaDocumentacionArt65Factura3;
        protected TextBox txtNoAnexaDocumentacionArt65ImporteMoneda3;
        protected TextBox txtNoAnexaDocumentacionArt65ConceptoCargo3;
        protected HtmlTable tblOtrosMetodos;
        protected Label lblOtrosMetodos;
        protected HtmlGenericControl divOtrosMetodos;
        protected Label lblBaseGravableCompraventaExportacionTerritorioNacional;
        protected CheckBoxList rblBaseGravableCompraventaExportacionTerritorioNacional;
        protected Label lblArt67y71;
        protected Label lblNumerarAnexosYRelacionarlosArt67y71;
        protected Label lblMercanciasArt67y71;
        protected Label lblValorDeterminadoArt67y71;
        protected Label lblMetodoValorArt67y71;
        protected Label lblMotivoArt67y71;
        protected TextBox txtNumerarAnexosYRelacionarlosArt67y71;
        protected TextBox txtMercanciasArt67y71;
        protected TextBox txtValorDeterminadoArt67y71;
        protected TextBox txtMetodoValorArt67y71;
        protected TextBox txtMotivoArt67y71;
        protected Label lblDocumentosValorAduana;
        protected CheckBoxList rblDocumentosValorAduana;
        protected Label lblNoDesignadoDocumentoAnexado;
        protected Label lblMercanciaRelaciona;
        protected TextBox txtNoDesignadoDocumentoAnexado;
        protected TextBox txtMercanciaRelaciona;
        protected HtmlTable tblImportacionTemporal;
        protected Label lblImportacionTemporal;
        protected HtmlGenericControl divImportacionTemporal;
        protected Label lblValorDeterminadoProvisional;
        protected CheckBoxList rblValorDeterminadoProvisional;
        protected Label lblAnexaDocumentacionConstaValorMercancia;
        protected CheckBoxList rblAnexaDocumentacionConstaValorMercancia;
        protected Label lblTipoMercancia;
        protected Label lblValorProvisional;
        protected TextBox txtTipoMercancia1;
        protected TextBox txtValorProvisional1;
        protected TextBox txtTipoMercancia2;
        protected TextBox txtValorProvisional2;
        protected TextBox txtTipoMercancia3;
        protected TextBox txtValorProvisional3;
        protected HtmlTable tblPeriocidadManifestacion;
        protected Label lblPeriocidadManifestacion;
        protected HtmlGenericControl divPeriocidadManifestacion;
        protected Label lblPorOperacionPeriodo;
        protected CheckBoxList rblPorOperacionPeriodo;
        protected Label lblRepresentanteLegalRFC;
        protected TextBox txtRepresentanteLegalRFC;
        protected Label lblRepresentanteLegalFecha;
        protected TextBox txtFecha;
        /// <summary>
        /// Holds the legal representative date that GetValuesForm saves. txtFecha only displays it,
        /// so a typed date is stored only after calFecha_OnDateChanged or CargarManifestacionValor
        /// copies it here.
        /// </summary>
        protected HiddenField hdfRepresentanteLegalFecha;
        protected DrameTec.Calendar2.Calendar calFecha;
        protected AjaxControlToolkit.MaskedEditExtender meeFecha;
        protected TextBox txtRepresentanteLegalNombre;
        protected Label lblRepresentanteLegalNombre;
        protected Button btnAceptar;
        protected UpdatePanel UdpGrdManifestaciones;
        protected HtmlGenericControl divManifestaciones;
        /// <summary>
        /// Search results grid. Selecting a row opens that period declaration in consultarMV mode
        /// through GrdManifestaciones_Select.
        /// </summary>
        protected Obout.Grid.Grid GrdManifestaciones;
        /// <summary>
        /// Confirmation dialog for saving; btnAcceptValueManifest saves and btnCancelValueManifest
        /// only hides it again.
        /// </summary>
        protected DrameTec.Window.Dialog dlgConfirmChanges;
        protected Button btnCancelValueManifest;
        protected Button btnAcceptValueManifest;
        protected SupplyTrack.WEB.Sections.ModalProgress ModalProgress1;

        /// <summary>
        /// Current page mode, kept in view state so it survives postbacks after the first load has
        /// read it from the query string.
        /// </summary>
        public string Mode
        {
            // Falls back to "buscarMV" when nothing is stored yet, so a first visit without a Modo
            // query value opens the search screen.
            get { return this.ViewState["Modo"] != null ? (string)this.ViewState["Modo"] : "buscarMV"; }
            set { this.ViewState["Modo"] = value; }
        }

        /// <summary>
        /// Id of the saved period declaration. The getter reads it from the Id query string value
        /// and returns -1 when that value is absent.
        /// </summary>
        public int IdMvXPeriodo
        {
            // Convert.ToInt32 throws a FormatException if Id is present but not a number; -1 is
            // the "no saved declaration" value tested with > 0 elsewhere.
            get { return Request.QueryString["Id"] != null ? Convert.ToInt32(Request.QueryString["Id"]) : -1; }
            set { this.ViewState["Id"] = value; }
        }

        //Funciones
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on every request, postbacks included, so a user without the role is redirected
            // before any handler runs.
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            SecurityBLL security = new SecurityBLL(loginInfo);

            // The role code is passed as text to SecurityBLL.IsInRole; failing it sends the user
            // to the no-access page.
            if (!security.IsInRole("1795"))
            {
                Response.Redirect("~/Formas/noacceso.aspx");
            }
            // The setup below runs only on the first request. On postbacks the lists and grids
            // keep their bound state through view state.
            if (!Page.IsPostBack)
            {


                // An explicit Modo in the query string wins. Without one, Mode returns the stored
                // or default value, so Modo(Mode) always gets one of the known strings on a normal
                // visit.
                if (Request.QueryString["Modo"] != null) Mode = Request.QueryString["Modo"];
                Modo(Mode);

                // Every mode except the annex needs the declaration form lists. The annex mode
                // fills only its own Anexo filters.
                if (Mode != "generarAnexo")
                {
                    // Prepares both grids using the session culture. Session["culture"] must be
                    // set, because ToString on a missing entry throws.
                    SupplyTrack.Objects.Others.FillObjects.FillOboutGrid(grdProveedor, null, Session["culture"].ToString());
                    SupplyTrack.Objects.Others.FillObjects.FillOboutGrid(GrdManifestaciones, null, Session["culture"].ToString());
                    // Loads the country catalogue and sorts it by name before binding. The leading
                    // spaces in the sort text are accepted by DataView.Sort.
                    dv = clsCatalogos.ConsultaCatalogo(strConexion, int.MinValue, 1, true, Session["culture"].ToString()).Tables[0].DefaultView;
                    dv.Sort = " nombre asc ";
                    LlenarCombo(cboPais, dv, "Nombre", "IdCatalogo", true);
                    // cboPais starts on its "-1" placeholder, so LlenarComboEstado(-1, -1) empties
                    // the state and city lists. The next call also gets -1 from cboEstado and
                    // empties the cities again.
                    LlenarComboEstado(int.Parse(cboPais.SelectedValue), -1);
                    LlenarComboCiudad(int.Parse(cboEstado.SelectedValue), -1);

                    // A null view binds no rows, so the supplier list starts with only the
                    // "(------)" placeholder until BuscarProveedorPatente fills it for a period.
                    LlenarCombo(ddlProveedor, null, "", "", true);
                    LlenarCombo(ddlPatente, null, "Patente", "IdPatente", true);
                    CargarRegimen(ddlRegimen);

                    // Only consult mode with a positive Id loads a saved declaration. For example,
                    // ?Modo=consultarMV without Id gives IdMvXPeriodo -1, so the form stays empty.
                    if (Mode == "consultarMV" && IdMvXPeriodo > 0)
                    {
                        SelectManifestacionXPeriodo(IdMvXPeriodo);
                    }
                }
                else
                {
                    // Annex mode fills the regime list with importation regimes and leaves
                    // supplier and patent on their placeholders until BuscarProveedores runs.
                    CargarRegimen(ddlRegimenAnexo);
                    LlenarCombo(ddlProveedorAnexo, null, "", "", true);
                    LlenarCombo(ddlPatenteAnexo, null, "Patente", "IdPatente", true);
                }

                // The print button opens the print page in a new window with Tipo=MV, Id=-1 and
                // the current period declaration id. With no Id in the query string, -1 is sent as
                // the period id.
                btnPrint.Attributes.Add("onclick",
                  "javascript:my_window=window.open('../../Formas/ImpresionDocumentos.aspx?Tipo=MV&Id="
                  + -1 + "&IdManifestacionValorXPeriodo="+IdMvXPeriodo+"',null,'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');my_window.focus();");

            }
        }

        /// <summary>
        /// Handler for the declaration period filters. It asks the pedimento query in
        /// "getProveedoresPatentes" mode for the suppliers (table 0) and patents (table 1) found in
        /// the period and regime, and refills ddlProveedor and ddlPatente.
        /// </summary>
        protected void BuscarProveedorPatente(object sender, EventArgs e)
        {
            // Any filter change hides the loaded form sections, because data loaded earlier
            // belongs to the previous filters until btnBuscarInformacion runs again.
            divSecciones.Visible = false;

            string fechaInicial; 
            // An unselected calendar reports DateTime.MinValue, whose short date is year 0001 with
            // or without leading zeros depending on culture. Both spellings are skipped so an
            // empty calendar does not overwrite a typed date.
            fechaInicial = cldtxtFechaInicial.SelectedDate.ToShortDateString();
            if (fechaInicial != "01/01/0001" && fechaInicial != "1/1/0001")
                txtFechaInicial.Text = fechaInicial;
            
            string fechaFinal; 
            fechaFinal = cldtxtFechaFinal.SelectedDate.ToShortDateString();
            if (fechaFinal != "01/01/0001" && fechaFinal != "1/1/0001")
                txtFechaFinal.Text = fechaFinal;

            // Both dates are required; if either is empty, both dependent lists are reset to their
            // placeholder at the end.
            if (!String.IsNullOrEmpty(txtFechaInicial.Text) &&
                !String.IsNullOrEmpty(txtFechaFinal.Text))
            {
                // Convert.ToDateTime parses with the current culture and throws a FormatException
                // on text that is not a date.
                DateTime fechaInicio = Convert.ToDateTime(txtFechaInicial.Text);
                DateTime fechaFinal1 = Convert.ToDateTime(txtFechaFinal.Text);

                SqlParameter[] parms = new SqlParameter[10];
                // Only the first five parameter slots are filled and passed. The "@Modo" value
                // chooses which result the shared stored-procedure wrapper returns.
                parms[0] = new SqlParameter("@Modo", "getProveedoresPatentes");
                parms[1] = new SqlParameter("@IdCompany", LoginInfo.CurrentLoginInfo.IdCompany);
                parms[2] = new SqlParameter("@FechaInicial", fechaInicio);
                parms[3] = new SqlParameter("@FechaFinal", fechaFinal1);
                parms[4] = new SqlParameter("@IdRegimen", ddlRegimen.SelectedValue);

                DataSet ds = clsPrepedimento.ManifestacionValorXPeriodoPedimento(strConexion, parms);

                if (ds.Tables.Count > 0)
                {
                    // Suppliers are listed only when a real regime is chosen. With regime "-1" the
                    // supplier list is reset even if rows came back.
                    if (ddlRegimen.SelectedValue != "-1" && ds.Tables[0].Rows.Count > 0)
                    {
                        DataView dvProveedor1;
                        dvProveedor1 = ds.Tables[0].DefaultView;
                        LlenarCombo(ddlProveedor, dvProveedor1, "RazonSocial", "IdProveedor", true);
                    }
                    else
                    {
                        LimpiarCombo(ddlProveedor);
                    }
                    // Patents come from the second result table and are listed regardless of the
                    // regime choice.
                    if (ds.Tables[1].Rows.Count > 0)
                    {
                        DataView dvPatente;
                        dvPatente = ds.Tables[1].DefaultView;
                        LlenarCombo(ddlPatente, dvPatente, "Patente", "IdPatente", true);
                    }
                    else
                    {
                        LimpiarCombo(ddlPatente);
                    }
                        
                }
            }
            else
            {
                // Missing dates reset both lists, so a stale supplier or patent from an earlier
                // period cannot stay selected.
                LimpiarCombo(ddlProveedor);
                LimpiarCombo(ddlPatente);
            }
        }

        /// <summary>
        /// Annex counterpart of BuscarProveedorPatente. It reads the Anexo filters and also
        /// requires a regime before it queries suppliers and patents.
        /// </summary>
        protected void BuscarProveedores(object sender, EventArgs e)
        {
            string fechaInicial;
            // Same MinValue test as the other handlers, applied to the annex calendars.
            fechaInicial = cldtxtFechaInicialAnexo.SelectedDate.ToShortDateString();
            if (fechaInicial != "01/01/0001" && fechaInicial != "1/1/0001")
                txtFechaInicialAnexo.Text = fechaInicial;

            string fechaFinal;
            fechaFinal = cldtxtFechaFinalAnexo.SelectedDate.ToShortDateString();
            if (fechaFinal != "01/01/0001" && fechaFinal != "1/1/0001")
                txtFechaFinalAnexo.Text = fechaFinal;


            // The query runs only when both annex dates are present and a regime is chosen;
            // otherwise only the supplier list is reset.
            if (!String.IsNullOrEmpty(txtFechaInicialAnexo.Text) &&
                !String.IsNullOrEmpty(txtFechaFinalAnexo.Text) && ddlRegimenAnexo.SelectedValue != "-1")
            {
                DateTime fechaInicio = Convert.ToDateTime(txtFechaInicialAnexo.Text);
                DateTime fechaFinal1 = Convert.ToDateTime(txtFechaFinalAnexo.Text);

                SqlParameter[] parms = new SqlParameter[5];
                parms[0] = new SqlParameter("@Modo", "getProveedoresPatentes");
                parms[1] = new SqlParameter("@IdCompany", LoginInfo.CurrentLoginInfo.IdCompany);

                parms[2] = new SqlParameter("@FechaInicial", fechaInicio);
                parms[3] = new SqlParameter("@FechaFinal", fechaFinal1);
                parms[4] = new SqlParameter("@IdRegimen", ddlRegimenAnexo.SelectedValue);

                DataSet ds = clsPrepedimento.ManifestacionValorXPeriodoPedimento(strConexion, parms);

                // Both lists are refilled only when suppliers were found, and the patent list is
                // then bound from table 1. When no supplier is found, only the supplier list is
                // reset and the patent list keeps its earlier items.
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    DataView dvProveedor;
                    dvProveedor = ds.Tables[0].DefaultView;
                    LlenarCombo(ddlProveedorAnexo, dvProveedor, "RazonSocial", "IdProveedor", true);

                    DataView dvPatente;
                    dvPatente = ds.Tables[1].DefaultView;
                    LlenarCombo(ddlPatenteAnexo, dvPatente, "Patente", "IdPatente", true);
                }
                else
                {
                    LimpiarCombo(ddlProveedorAnexo);
                }
            }
            else
            {
                LimpiarCombo(ddlProveedorAnexo);
            }
        }

        /// <summary>
        /// Switching between the search and annex options reloads the page through a redirect. The
        /// new GET request starts the chosen mode with fresh controls instead of toggling panels in
        /// place.
        /// </summary>
        protected void rblOpcion_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (rblOpcion.SelectedValue == "1")
            {
                Response.Redirect("~/WEB/Reports/Pag_ManifestacionValorXPeriodo.aspx?Modo=generarAnexo");
            }
            else
            {
                Response.Redirect("~/WEB/Reports/Pag_ManifestacionValorXPeriodo.aspx?Modo=buscarMV");
            }
        }

        /// <summary>
        /// Empty server handler. Printing is done by the client-side onclick script set in
        /// Page_Load.
        /// </summary>
        protected void btnPrint_OnClick(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Returns to search mode with a fresh request.
        /// </summary>
        protected void btnSearch_OnClick(object sender, EventArgs e)
        {
            Response.Redirect("~/WEB/Reports/Pag_ManifestacionValorXPeriodo.aspx?Modo=buscarMV");
        }

        /// <summary>
        /// Starts a new declaration by reloading the page in nuevaMV mode.
        /// </summary>
        protected void btnNew_OnClick(object sender, EventArgs e)
        {
            Response.Redirect("~/WEB/Reports/Pag_ManifestacionValorXPeriodo.aspx?Modo=nuevaMV");
        }

        /// <summary>
        /// Runs the search over saved period declarations and binds the matches to
        /// GrdManifestaciones.
        /// </summary>
        protected void btnBuscar_OnClick(object sender, EventArgs e)
        {
            // The results panel is made visible here because Modo does not show it in search mode.
            UdpGrdManifestaciones.Visible = true;
            divManifestaciones.Visible = true;

            ManifestacionValorXPeriodoBLL bll = new ManifestacionValorXPeriodoBLL(LoginInfo.CurrentLoginInfo);
            ManifestacionValorXPeriodoFinder finder = new ManifestacionValorXPeriodoFinder();

            string fechaInicial;
            fechaInicial = cldtxtFechaInicialAnexo.SelectedDate.ToShortDateString();
            if (fechaInicial != "01/01/0001" && fechaInicial != "1/1/0001")
                txtFechaInicialAnexo.Text = fechaInicial;

            string fechaFinal;
            fechaFinal = cldtxtFechaFinalAnexo.SelectedDate.ToShortDateString();
            if (fechaFinal != "01/01/0001" && fechaFinal != "1/1/0001")
                txtFechaFinalAnexo.Text = fechaFinal;

            // The search uses the declaration date boxes. Both must hold parseable dates, because
            // Convert.ToDateTime throws on empty text.
            DateTime datetimeFechaInicial = Convert.ToDateTime(txtFechaInicial.Text);
            DateTime datetimeFechaFinal = Convert.ToDateTime(txtFechaFinal.Text);

            finder.IdCompany = LoginInfo.CurrentLoginInfo.IdCompany;
            finder.FechaInicial = datetimeFechaInicial;
            finder.FechaFinal = datetimeFechaFinal;
            // Lists left on their placeholder pass -1. For example, a search with no regime,
            // supplier or patent chosen sends -1 for all three ids.
            finder.IdRegimenXPeriodo = Convert.ToInt32(ddlRegimen.SelectedValue);
            finder.IdProveedorXPeriodo = Convert.ToInt32(ddlProveedor.SelectedValue);
            finder.NumeroPedimento = txtNumeroPedimento.Text;
            finder.NumeroFactura = txtNumeroFactura.Text;
            finder.IdPatente = Convert.ToInt32(ddlPatente.SelectedValue);

            // Empty pedimento and invoice boxes are sent as null instead of empty text.
            if (String.IsNullOrEmpty(finder.NumeroPedimento)) finder.NumeroPedimento = null;
            if (String.IsNullOrEmpty(finder.NumeroFactura)) finder.NumeroFactura = null;

            System.Collections.Generic.IList<ManifestacionValorXPeriodoFinder> coll;
            // Each result is a ManifestacionValorXPeriodoFinder row. The grid reads
            // IdManifestacionValorXPeriodo from it when a row is selected.
            coll = bll.BuscarManifestacionesXPeriodo(finder);

            GrdManifestaciones.DataSource = coll;
            GrdManifestaciones.DataBind();
        }

        protected void btnClean_OnClick(object sender, EventArgs e)
        {
            // In the search option the filters are cleared in place. In the annex option a
            // redirect to generarAnexo rebuilds all annex controls from scratch.
            if (rblOpcion.SelectedValue == "0")
                LimpiarCampos();
            else
                Response.Redirect("~/WEB/Reports/Pag_ManifestacionValorXPeriodo.aspx?Modo=generarAnexo");
        }
        
        /// <summary>
        /// Loads the data for a new declaration. It needs both dates, a regime and a supplier, and
        /// does nothing otherwise.
        /// </summary>
        protected void btnBuscarInformacion_OnClick(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(txtFechaInicial.Text) &&
                !String.IsNullOrEmpty(txtFechaFinal.Text) &&
                ddlRegimen.SelectedValue != "-1" && ddlProveedor.SelectedValue != "-1")
            {
                UdpSecciones.Visible = true;
                divSecciones.Visible = true;

                // Rebuilds the grid and the country, state and city lists so that the importer
                // location can be selected again from a clean state.
                SupplyTrack.Objects.Others.FillObjects.FillOboutGrid(grdProveedor, null, Session["culture"].ToString());
                dv = clsCatalogos.ConsultaCatalogo(strConexion, int.MinValue, 1, true, Session["culture"].ToString()).Tables[0].DefaultView;
                dv.Sort = " nombre asc ";
                LlenarCombo(cboPais, dv, "Nombre", "IdCatalogo", true);
                LlenarComboEstado(int.Parse(cboPais.SelectedValue), -1);
                LlenarComboCiudad(int.Parse(cboEstado.SelectedValue), -1);

                ManifestacionValor objManifestacionValor = new ManifestacionValor();

                // Filling the form from a new, empty ManifestacionValor resets every field to that
                // object's defaults before the queried data is applied.
                CargarManifestacionValor(objManifestacionValor);
                // Must run after the reset above, because it writes the supplier and importer data
                // into the same controls and stores the tables that btnAcceptValueManifest later
                // saves.
                GenerarManifestacionValor();

                DateTime fechaInicio = Convert.ToDateTime(txtFechaInicial.Text);
                DateTime fechaFinal = Convert.ToDateTime(txtFechaFinal.Text);

                // The invoice popup (Mode=1) gets the period as day/month/year text with two-digit
                // day and month, plus the regime, supplier and patent ids of the current filters.
                btnVerFactura.Attributes.Add("onclick", "javascript:var w =window.open('../forms/Pop_FacturasManifestacionValor.aspx?&fI="
                    + fechaInicio.ToString("dd/MM/yyyy") + "&fF=" + fechaFinal.ToString("dd/MM/yyyy") +
                    "&Regimen=" + ddlRegimen.SelectedValue + "&Proveedor=" + ddlProveedor.SelectedValue
                    + "&Patente=" + ddlPatente.SelectedValue + "&Mode=1 " + "',null,"
                    + "'width=1000,height=500,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes')");

                // Same popup with Mode=2, used for the totals. Both scripts are rebuilt on every
                // load so they always carry the current filters.
                btnVerTotales.Attributes.Add("onclick", "javascript:var w =window.open('../forms/Pop_FacturasManifestacionValor.aspx?&fI="
                    + fechaInicio.ToString("dd/MM/yyyy") + "&fF=" + fechaFinal.ToString("dd/MM/yyyy") +
                    "&Regimen=" + ddlRegimen.SelectedValue + "&Proveedor=" + ddlProveedor.SelectedValue
                    + "&Patente=" + ddlPatente.SelectedValue + "&Mode=2 " + "',null,"
                    + "'width=1000,height=500,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes')");
            }
        }

        /// <summary>
        /// Changing the country reloads its states and, through LlenarComboEstado, empties the city
        /// list.
        /// </summary>
        protected void cboPais_SelectedIndexChanged(object sender, EventArgs e)
        {
            LlenarComboEstado(int.Parse(cboPais.SelectedValue), -1);
        }

        /// <summary>
        /// Changing the state reloads its cities with nothing preselected; a "-1" state empties the
        /// list.
        /// </summary>
        protected void cboEstado_SelectedIndexChanged(object sender, EventArgs e)
        {
            LlenarComboCiudad(int.Parse(cboEstado.SelectedValue), -1);
        }

        /// <summary>
        /// Only checking the box allows a number of annexed pages; unchecking also erases the
        /// number so that a stale value is not saved.
        /// </summary>
        protected void chkAnexaDocumentacion_OnCheckedChanged(object sender, EventArgs e)
        {
            
            if (chkAnexaDocumentacion.Checked)
            {
                txtNumeroHojasAnexas.Enabled = true;

            }
            else
            {
                txtNumeroHojasAnexas.Enabled = false;
                txtNumeroHojasAnexas.Text = string.Empty;
            }
        }

        /// <summary>
        /// Toggles the three annex-number and concept rows together. Unlike chkAnexaDocumentacion,
        /// disabling leaves their text in place.
        /// </summary>
        protected void chkSiAnexaDocumentacionArt65_OnCheckedChanged(object sender, EventArgs e)
        {
            if (chkSiAnexaDocumentacionArt65.Checked)
            {
                txtSiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos1.Enabled = true;
                txtSiAnexaDocumentacionArt65ConceptosPrevistosArt65_1.Enabled = true;
                txtSiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos2.Enabled = true;
                txtSiAnexaDocumentacionArt65ConceptosPrevistosArt65_2.Enabled = true;
                txtSiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos3.Enabled = true;
                txtSiAnexaDocumentacionArt65ConceptosPrevistosArt65_3.Enabled = true;
            }
            else
            {
                txtSiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos1.Enabled = false;
                txtSiAnexaDocumentacionArt65ConceptosPrevistosArt65_1.Enabled = false;
                txtSiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos2.Enabled = false;
                txtSiAnexaDocumentacionArt65ConceptosPrevistosArt65_2.Enabled = false;
                txtSiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos3.Enabled = false;
                txtSiAnexaDocumentacionArt65ConceptosPrevistosArt65_3.Enabled = false;
            }
        }

        /// <summary>
        /// Toggles all fifteen boxes of the three "not annexed" rows (number, goods, invoice,
        /// amount and charge) together, keeping their text.
        /// </summary>
        protected void chkNoAnexaDocumentacionArt65_OnCheckedChanged(object sender, EventArgs e)
        {
            if (chkNoAnexaDocumentacionArt65.Checked)
            {
                txtNoAnexaDocumentacionArt65No1.Enabled = true;
                txtNoAnexaDocumentacionArt65Mercancia1.Enabled = true;
                txtNoAnexaDocumentacionArt65Factura1.Enabled = true;
                txtNoAnexaDocumentacionArt65ImporteMoneda1.Enabled = true;
                txtNoAnexaDocumentacionArt65ConceptoCargo1.Enabled = true;
                txtNoAnexaDocumentacionArt65No2.Enabled = true;
                txtNoAnexaDocumentacionArt65Mercancia2.Enabled = true;
                txtNoAnexaDocumentacionArt65Factura2.Enabled = true;
                txtNoAnexaDocumentacionArt65ImporteMoneda2.Enabled = true;
                txtNoAnexaDocumentacionArt65ConceptoCargo2.Enabled = true;
                txtNoAnexaDocumentacionArt65No3.Enabled = true;
                txtNoAnexaDocumentacionArt65Mercancia3.Enabled = true;
                txtNoAnexaDocumentacionArt65Factura3.Enabled = true;
                txtNoAnexaDocumentacionArt65ImporteMoneda3.Enabled = true;
                txtNoAnexaDocumentacionArt65ConceptoCargo3.Enabled = true;
            }
            else
            {
                txtNoAnexaDocumentacionArt65No1.Enabled = false;
                txtNoAnexaDocumentacionArt65Mercancia1.Enabled = false;
                txtNoAnexaDocumentacionArt65Factura1.Enabled = false;
                txtNoAnexaDocumentacionArt65ImporteMoneda1.Enabled = false;
                txtNoAnexaDocumentacionArt65ConceptoCargo1.Enabled = false;
                txtNoAnexaDocumentacionArt65No2.Enabled = false;
                txtNoAnexaDocumentacionArt65Mercancia2.Enabled = false;
                txtNoAnexaDocumentacionArt65Factura2.Enabled = false;
                txtNoAnexaDocumentacionArt65ImporteMoneda2.Enabled = false;
                txtNoAnexaDocumentacionArt65ConceptoCargo2.Enabled = false;
                txtNoAnexaDocumentacionArt65No3.Enabled = false;
                txtNoAnexaDocumentacionArt65Mercancia3.Enabled = false;
                txtNoAnexaDocumentacionArt65Factura3.Enabled = false;
                txtNoAnexaDocumentacionArt65ImporteMoneda3.Enabled = false;
                txtNoAnexaDocumentacionArt65ConceptoCargo3.Enabled = false;
            }
        }

        /// <summary>
        /// Copies the chosen legal representative date into the hidden field as dd/MM/yyyy text,
        /// because GetValuesForm reads only the hidden field.
        /// </summary>
        protected void calFecha_OnDateChanged(object sender, EventArgs e)
        {
            // An empty text box leaves the hidden field unchanged; text that is not a date makes
            // Convert.ToDateTime throw.
            if (!String.IsNullOrEmpty(txtFecha.Text))
            {
                hdfRepresentanteLegalFecha.Value = Convert.ToDateTime(txtFecha.Text).ToString("dd/MM/yyyy");
            }
        }

        /// <summary>
        /// The plain accept button and the dialog's accept button share one save path.
        /// </summary>
        protected void btnAceptar_OnClick(object sender, EventArgs e)
        {
            btnAcceptValueManifest_OnClick(sender, e);
        }

        /// <summary>
        /// Saves the declaration. Without an Id in the query string it inserts a new period header
        /// and one declaration per loaded pedimento. With an Id it updates the declaration data of
        /// an existing header.
        /// </summary>
        protected void btnAcceptValueManifest_OnClick(object sender, EventArgs e)
        {
            // The query string, not view state, tells insert from update, so a saved declaration
            // reopened with ?Id= is always updated.
            if (Request.QueryString["Id"] == null)
            {
                // Inserting requires the pedimento table stored by GenerarManifestacionValor.
                // Without a prior btnBuscarInformacion, nothing is written and no message is
                // shown.
                if (ViewState["grdPedimentos"] != null)
                {
                    ManifestacionValorXPeriodoBLL manifBLL = new ManifestacionValorXPeriodoBLL(LoginInfo.CurrentLoginInfo);
                    ManifestacionValorXPeriodo objManifestacionValor = new ManifestacionValorXPeriodo();
                    // -1 marks "not inserted". Only a positive id returned by the insert lets the
                    // detail rows be written.
                    int Id = -1;

                    objManifestacionValor.FechaInicial = Convert.ToDateTime(txtFechaInicial.Text);
                    objManifestacionValor.FechaFinal = Convert.ToDateTime(txtFechaFinal.Text);
                    objManifestacionValor.IdRegimenXPeriodo = Convert.ToInt32(ddlRegimen.SelectedValue);
                    objManifestacionValor.IdProveedorXPeriodo = Convert.ToInt32(ddlProveedor.SelectedValue);
                    objManifestacionValor.IdCompany = Convert.ToInt32(LoginInfo.CurrentLoginInfo.IdCompany);
                    objManifestacionValor.IdPatente = Convert.ToInt32(ddlPatente.SelectedValue);

                    // The header keeps the period, regime, supplier, company and patent. Its new
                    // id links every declaration row written below.
                    Id = manifBLL.InsertarManifestacionValorXPeriodo(objManifestacionValor);

                    if (Id > 0)
                    {
                        // Table of the pedimentos found for the period; each row needs
                        // IdPrepedimento and IdProveedor.
                        DataTable dtPedimentos = (DataTable)ViewState["grdPedimentos"];
                        ManifestacionValor objManifestacionValorData = new ManifestacionValor();

                        ManifestacionValorBLL bll = new ManifestacionValorBLL(LoginInfo.CurrentLoginInfo);

                        // The form values are read once and shared by every declaration of the
                        // period. Only the per-pedimento fields are overwritten in the loop.
                        objManifestacionValorData = GetValuesForm();
                        objManifestacionValorData.IdManifestacionValorXPeriodo = Id;

                        // Supplier data comes from the first row of the supplier table; any
                        // further rows are not used. Without that table these supplier fields keep
                        // their defaults.
                        if (ViewState["grdProveedor"] != null)
                        {
                            DataTable dtProveedor = (DataTable)ViewState["grdProveedor"];

                            objManifestacionValorData.ProveedorRazonSocial = dtProveedor.Rows[0]["ProveedorRazonSocial"].ToString();
                            objManifestacionValorData.ProveedorCalle = dtProveedor.Rows[0]["ProveedorCalle"].ToString();
                            objManifestacionValorData.ProveedorNumInt = dtProveedor.Rows[0]["ProveedorNumInt"].ToString();
                            objManifestacionValorData.ProveedorNumExt = dtProveedor.Rows[0]["ProveedorNumExt"].ToString();
                            // Convert.ToInt32 throws on DBNull, so the city, state and country ids
                            // must be present in that first supplier row.
                            objManifestacionValorData.ProveedorIdCiudad = Convert.ToInt32(dtProveedor.Rows[0]["ProveedorIdCiudad"]);
                            objManifestacionValorData.ProveedorCP = dtProveedor.Rows[0]["ProveedorCP"].ToString();
                            objManifestacionValorData.ProveedorIdEstado = Convert.ToInt32(dtProveedor.Rows[0]["ProveedorIdEstado"]);
                            objManifestacionValorData.ProveedorIdPais = Convert.ToInt32(dtProveedor.Rows[0]["ProveedorIdPais"]);
                            objManifestacionValorData.ProveedorTelefono = dtProveedor.Rows[0]["ProveedorTelefono"].ToString();
                            objManifestacionValorData.ProveedorEmail = dtProveedor.Rows[0]["ProveedorEmail"].ToString();

                        }

                        // One declaration per pedimento row. The same object is reused, so any
                        // field not reset in the loop carries over from the previous iteration.
                        for (int i = 0; i < dtPedimentos.Rows.Count; i++)
                        {
                            // The regime comes from the filter, while the supplier comes from each
                            // pedimento row, so rows of a period may carry different supplier ids.
                            objManifestacionValorData.IdRegimen = Convert.ToInt32(ddlRegimen.SelectedValue);
                            objManifestacionValorData.IdPrepedimento = Convert.ToInt32(dtPedimentos.Rows[i]["IdPrepedimento"]);

                            objManifestacionValorData.IdCompany = LoginInfo.CurrentLoginInfo.IdCompany;
                            objManifestacionValorData.IdProveedor = Convert.ToInt32(dtPedimentos.Rows[i]["IdProveedor"]);

                            PedimentoBLL pedimentoBLL = new PedimentoBLL(LoginInfo.CurrentLoginInfo);
                            Pedimento objPrepedimento = new Pedimento();
                            // Each pedimento is loaded again to take its full number, payment date
                            // and reference; the review stamp uses the current login and server
                            // time.
                            objPrepedimento = pedimentoBLL.Select(Convert.ToInt32(dtPedimentos.Rows[i]["IdPrepedimento"]));



                            objManifestacionValorData.Pedimento = objPrepedimento.NumeroCompleto;
                            objManifestacionValorData.FechaPedimento = objPrepedimento.FechaPago;
                            objManifestacionValorData.Trafico = objPrepedimento.Referencia;
                            objManifestacionValorData.ReviewedBy = LoginInfo.CurrentLoginInfo.Login;
                            objManifestacionValorData.ReviewedDate = System.DateTime.Now;

                            // -1 marks "not inserted"; the invoice and total rows below are
                            // written only for a positive id.
                            int IdManifestacionValor = -1;
                            IdManifestacionValor = bll.InsertarManifestacionValorByPeriodo(objManifestacionValorData);

                            // Invoices are saved only when the invoice table was stored by
                            // GenerarManifestacionValor.
                            if (IdManifestacionValor > 0 && ViewState["dtFacturas"] != null)
                            {
                                DataTable dtFacturas = (DataTable)ViewState["dtFacturas"];

                                // Field<Int32> requires IdPrepedimento to be typed Int32 in the
                                // table. For example, invoice rows with ids 10, 10 and 11 give two
                                // rows for pedimento 10.
                                IEnumerable<DataRow> facturasPedimento = dtFacturas.AsEnumerable().Where(row => row.Field<Int32>("IdPrepedimento") == objManifestacionValorData.IdPrepedimento);
                                // CopyToDataTable throws on an empty sequence, so a pedimento with
                                // no invoices gets an empty clone of the table's schema instead
                                // and the insert loop is skipped.
                                dtFacturas = facturasPedimento.Any() ? facturasPedimento.CopyToDataTable() : dtFacturas.Clone();

                                if (dtFacturas.Rows.Count > 0)
                                {
                                    ManifestacionValorFacturas objFacturas = new ManifestacionValorFacturas();

                                    objFacturas.IdManifestacionValor = IdManifestacionValor;
                                    objFacturas.IdProveedor = Convert.ToInt32(dtPedimentos.Rows[i]["IdProveedor"]);

                                    // The same invoice object is reused; each pass overwrites id,
                                    // number and date, then inserts, so every row is written once.
                                    for (int j = 0; j < dtFacturas.Rows.Count; j++)
                                    {
                                        objFacturas.IdFactura = Convert.ToInt32(dtFacturas.Rows[j]["IdFactura"]);
                                        objFacturas.NumeroFactura = dtFacturas.Rows[j]["NumeroFactura"].ToString();
                                        objFacturas.FechaFactura = Convert.ToDateTime(dtFacturas.Rows[j]["FechaFactura"]);

                                        bll.InsertarManifestacionValorFacturas(objFacturas);
                                    }
                                }
                            }

                            // Totals follow the same pattern as invoices, keyed by IdPrepedimento
                            // and skipped when the totals table is not stored.
                            if (IdManifestacionValor > 0 && ViewState["dtTotalXPedimento"] != null)
                            {
                                DataTable dtTotalXPedimento = (DataTable)ViewState["dtTotalXPedimento"];

                                IEnumerable<DataRow> totalesPedimento = dtTotalXPedimento.AsEnumerable().Where(row => row.Field<Int32>("IdPrepedimento") == objManifestacionValorData.IdPrepedimento);
                                // Same empty-sequence guard as for invoices. A pedimento with no
                                // totals produces no insert.
                                dtTotalXPedimento = totalesPedimento.Any() ? totalesPedimento.CopyToDataTable() : dtTotalXPedimento.Clone();

                                if (dtTotalXPedimento.Rows.Count > 0)
                                {
                                    ManifestacionValorTotal objTotal = new ManifestacionValorTotal();

                                    objTotal.IdManifestacionValor = IdManifestacionValor;
                                    objTotal.IdProveedor = Convert.ToInt32(dtPedimentos.Rows[i]["IdProveedor"]);

                                    // One insert per total row, which allows several totals for
                                    // one pedimento, each with its own currency id and amount in
                                    // words.
                                    for (int k = 0; k < dtTotalXPedimento.Rows.Count; k++)
                                    {
                                        objTotal.Total = Convert.ToDecimal(dtTotalXPedimento.Rows[k]["Total"]);
                                        objTotal.TotalLetra = dtTotalXPedimento.Rows[k]["TotalLetra"].ToString();
                                        objTotal.IdMoneda = Convert.ToInt32(dtTotalXPedimento.Rows[k]["IdMoneda"]);

                                        bll.InsertarManifestacionValorTotal(objTotal);
                                    }
                                }
                            }
                        }

                        // After saving, the page reloads in view mode for the new header.
                        // Response.Redirect ends the current response, so nothing after it runs.
                        if (Id > 0) Response.Redirect("~/WEB/Reports/Pag_ManifestacionValorXPeriodo.aspx?Modo=consultarMV&Id=" + Id);
                    }
                }
            }
            else
            { 
                // Update path: the period header is looked up first, and only an existing one lets
                // the form values be written.
                ManifestacionValor objManifestacionValor = new ManifestacionValor();
                ManifestacionValorBLL bll = new ManifestacionValorBLL(LoginInfo.CurrentLoginInfo);

                ManifestacionValorXPeriodoBLL periodoBLL = new ManifestacionValorXPeriodoBLL(LoginInfo.CurrentLoginInfo);
                ManifestacionValorXPeriodoFinder finder = new ManifestacionValorXPeriodoFinder();

                finder.IdCompany = LoginInfo.CurrentLoginInfo.IdCompany;
                finder.IdManifestacionValorXPeriodo = Convert.ToInt32(Request.QueryString["Id"]);

                // A null result means no header with that id for this company, and the update is
                // skipped without a message.
                finder = periodoBLL.SelectManifestacionById(finder);

                if (finder != null)
                {
                    // Only the declaration fields are updated; the header, invoices and totals
                    // saved when the declaration was created stay as they are.
                    objManifestacionValor = GetValuesForm();
                    objManifestacionValor.IdManifestacionValorXPeriodo = Convert.ToInt32(Request.QueryString["Id"]);
                    bll.UpdateManifestacionValorByPeriodo(objManifestacionValor);
                }
            }

        }

        /// <summary>
        /// Only hides the confirmation dialog; no data is changed.
        /// </summary>
        protected void btnCancelValueManifest_OnClick(object sender, EventArgs e)
        {
            dlgConfirmChanges.VisibleOnLoad = false;
        }

        /// <summary>
        /// Opens the selected search result. The first record of the selection gives the
        /// IdManifestacionValorXPeriodo passed to view mode.
        /// </summary>
        protected void GrdManifestaciones_Select(object sender, Obout.Grid.GridRecordEventArgs e)
        {
            try
            {
                Hashtable rowValues = (Hashtable)e.RecordsCollection[0];
                Response.Redirect("~/WEB/Reports/Pag_ManifestacionValorXPeriodo.aspx?Modo=consultarMV&Id=" + rowValues["IdManifestacionValorXPeriodo"].ToString());
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                throw ex;
            }
        }

        #region Reporte

        /// <summary>
        /// The page needs no clearing step for the report framework, since btnClean rebuilds the
        /// annex filters by redirect.
        /// </summary>
        public override void ClearFields()
        {
        }

        /// <summary>
        /// Collects the annex filters for the report. Both annex date boxes must hold parseable
        /// dates, because Convert.ToDateTime throws on empty text.
        /// </summary>
        public override Dictionary<string, object> GetFieldValues(SupplyTrack.Tools.ReportFormat format)
        {
            // Ids are passed as the raw selected values, so an unchosen supplier or patent goes to
            // the query as "-1". The display texts feed the report parameters.
            return new Dictionary<string, object>
			{
                { "FechaInicial", Convert.ToDateTime(txtFechaInicialAnexo.Text) },
                { "FechaFinal", Convert.ToDateTime(txtFechaFinalAnexo.Text) },
                { "IdRegimen", ddlRegimenAnexo.SelectedValue},
				{ "Regimen", ddlRegimenAnexo.SelectedItem.Text},
                { "IdProveedor", ddlProveedorAnexo.SelectedValue},
                { "Proveedor", ddlProveedorAnexo.SelectedItem.Text},
                { "IdPatente", ddlPatenteAnexo.SelectedValue},
                { "Patente", ddlPatenteAnexo.SelectedItem.Text}
            };
        }

        /// <summary>
        /// Fixed title string for the annex report.
        /// </summary>
        public static string GetReportTitle()
        {
            return "anexo";
        }

        /// <summary>
        /// Application-relative path of the report definition used for the annex.
        /// </summary>
        public static string GetReportVirtualPath()
        {
            return "~/WEB/Reports/ManifestacionValorAnexo.rdlc"; 
        }

        /// <summary>
        /// Excel is the only format offered, which matches Modo hiding the format selector in annex
        /// mode.
        /// </summary>
        public static ReportFormat[] GetAvailableFormats()
        {
            return new ReportFormat[]
				{
					 ReportFormat.Excel
				};
        }

        /// <summary>
        /// Excel is also the default format.
        /// </summary>
        public static ReportFormat GetDefaultFormat()
        {
            return ReportFormat.Excel;
        }

        /// <summary>
        /// Runs the annex query for the current company and the filter values stored by
        /// GetFieldValues. It throws when the query returns nothing.
        /// </summary>
        public static DataSet GenerateDataSource(Dictionary<string, object> fields)
        {
            string connectionString
        						= ApplicationSettings.ConnectionString;

            // The dictionary must contain every key read here. These keys are the ones
            // GetFieldValues fills, so both must change together.
            SqlParameter[] parameters = new SqlParameter[]{new SqlParameter("@IdCompany", LoginInfo.CurrentLoginInfo.IdCompany),
                                                           new SqlParameter("@FechaInicial", fields["FechaInicial"]),
                                                           new SqlParameter("@FechaFinal", fields["FechaFinal"]),
                                                           new SqlParameter("@IdRegimen", fields["IdRegimen"]),
                                                           new SqlParameter("@IdProveedor", fields["IdProveedor"]),
                                                           new SqlParameter("@IdPatente", fields["IdPatente"])};

            DataSet ds = clsPrepedimento.GetManifestacionValorAnexo(connectionString, parameters);

            // An empty result raises an exception with the localized "no information" message
            // instead of producing an empty report.
            if (DataSetHelper.IsEmpty(ds))
            {
                throw new Exception(Resources.SupplyTrack.NoInformationToCreateTheReport);
            }
            else
            {
                // Renames each table by position, for example three tables become DataSet1,
                // DataSet2 and DataSet3, so they are addressed by fixed names whatever names the
                // query gave them.
                int i = 0;
                foreach (DataTable dt in ds.Tables)
                {
                    ds.Tables[i].TableName = "DataSet" + (i + 1);
                    ds.Tables[i].Namespace = "DataSet" + (i + 1);
                    i++;
                }
            }

            return ds;
        }

        /// <summary>
        /// Builds the report parameters: the company name from the current login, the period,
        /// regime and supplier texts from the fields, and localized captions for the column labels.
        /// </summary>
        public static Dictionary<string, object> GenerateParameters(Dictionary<string, object> fields)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            EntidadBLL blll = new EntidadBLL(LoginInfo.CurrentLoginInfo);

            // The company name is looked up for the logged-in company id, not taken from the
            // filters.
            string Compania = blll.selectNombreEntidadByIdEntidad(LoginInfo.CurrentLoginInfo.IdCompany);

            parameters.Add("Compania", Compania);
            parameters.Add("FechaInicial", fields["FechaInicial"]);
            parameters.Add("FechaFinal", fields["FechaFinal"]);
            parameters.Add("Regimen", fields["Regimen"]);
            parameters.Add("Proveedor", fields["Proveedor"]);

            // Caption parameters take the current UI culture's resource strings, so the report
            // labels follow the user's language.
            parameters.Add("lblFechaInicial", Resources.SupplyTrack.StartDate);
            parameters.Add("lblFechaFinal", Resources.SupplyTrack.EndDate);
            parameters.Add("lblProveedor", Resources.SupplyTrack.Supplier);
            parameters.Add("lblPedimento_Number", Resources.SupplyTrack.Pedimento_Number);
            parameters.Add("lblInvoiceNumber", Resources.SupplyTrack.InvoiceNumber);
            parameters.Add("lblInvoiceDate", Resources.SupplyTrack.InvoiceDate);

            return parameters;
        }
        #endregion

        //Funciones Locales
        public void Modo(string modo)
        {
            // Mode is stored first so later postbacks keep this screen. An unknown string changes
            // no controls, because the switch has no default branch.
            Mode = modo;
            switch (modo)
            {
                // Search screen. The regime and supplier validators are off and the mandatory
                // style is removed, so any filter may stay on "-1".
                case "buscarMV":
                    udpFiltros.Visible = true;
                    AbstractReport1.Visible = false;
                    lblTitle.Text = Resources.SupplyTrack.SearchVMXP;
                    btnPrint.Visible = false;
                    btnSearch.Visible = false;
                    btnNew.Visible = true;
                    ddlRegimen.CssClass = "";
                    RFVddlRegimen.Enabled = false;
                    ddlProveedor.CssClass = "";
                    RFVddlProveedor.Enabled = false;
                    lblNumeroPedimento.Visible = true;
                    txtNumeroPedimento.Visible = true;
                    lblNumeroFactura.Visible = true;
                    txtNumeroFactura.Visible = true;
                    lblPatente.Visible = true;
                    ddlPatente.Visible = true;
                    btnBuscar.Visible = true;
                    btnBuscarInformacion.Visible = false;
                    UdpSecciones.Visible = false;
                    rblOpcion.SelectedValue = "0";
                    break;
                // New-declaration screen. Regime and supplier become mandatory, the pedimento and
                // invoice filters are hidden, and btnBuscarInformacion replaces btnBuscar.
                case "nuevaMV":
                    udpFiltros.Visible = true;
                    AbstractReport1.Visible = false;
                    lblTitle.Text = Resources.SupplyTrack.NewSearchVMXP;
                    btnPrint.Visible = false;
                    btnSearch.Visible = true;
                    btnNew.Visible = false;
                    ddlRegimen.CssClass = "CampoObligatorio";
                    RFVddlRegimen.Enabled = true;
                    ddlProveedor.CssClass = "CampoObligatorio";
                    RFVddlProveedor.Enabled = true;
                    lblNumeroPedimento.Visible = false;
                    txtNumeroPedimento.Visible = false;
                    lblNumeroFactura.Visible = false;
                    txtNumeroFactura.Visible = false;
                    lblPatente.Visible = true;
                    ddlPatente.Visible = true;
                    btnBuscar.Visible = false;
                    btnBuscarInformacion.Visible = true;
                    UdpSecciones.Visible = true;
                    rblOpcion.SelectedValue = "0";
                    UdpGrdManifestaciones.Visible = false;
                    break;
                // View-and-edit screen for a saved declaration. The period, regime and supplier
                // are locked because they belong to the saved header, and the form sections are
                // shown for editing.
                case "consultarMV":
                    udpFiltros.Visible = true;
                    AbstractReport1.Visible = false;
                    lblTitle.Text = Resources.SupplyTrack.VMXP;
                    btnPrint.Visible = true;
                    btnSearch.Visible = true;
                    btnNew.Visible = true;
                    ddlRegimen.CssClass = "CampoObligatorio";
                    RFVddlRegimen.Enabled = true;
                    ddlProveedor.CssClass = "CampoObligatorio";
                    RFVddlProveedor.Enabled = true;
                    btnBuscar.Visible = false;
                    btnBuscarInformacion.Visible = false;
                    UdpSecciones.Visible = true;
                    rblOpcion.SelectedValue = "0";
                    UdpGrdManifestaciones.Visible = false;
                    lblNumeroPedimento.Visible = false;
                    txtNumeroPedimento.Visible = false;
                    lblNumeroFactura.Visible = false;
                    txtNumeroFactura.Visible = false;
                    txtNumeroPedimento.Visible = false;
                    lblPatente.Visible = false;
                    ddlPatente.Visible = false;
                    UdpSecciones.Visible = true;
                    divSecciones.Visible = true;
                    txtFechaInicial.Enabled = false;
                    txtFechaFinal.Enabled = false;
                    cldtxtFechaInicial.Enabled = false;
                    cldtxtFechaFinal.Enabled = false;
                    ddlRegimen.Enabled = false;
                    ddlProveedor.Enabled = false;
                    btnClean.Visible = false;
                    break;
                // Annex screen. The declaration filters and form are hidden, and only the report
                // control with its annex filters is shown.
                case "generarAnexo":
                    udpFiltros.Visible = false;
                    AbstractReport1.Visible = true;
                    lblTitle.Text = Resources.SupplyTrack.generateAnexx;
                    btnPrint.Visible = false;
                    btnSearch.Visible = false;
                    btnNew.Visible = false;
                    // FindControl returns null if the report control has no child with these IDs,
                    // which would make these lines throw.
                    AbstractReport1.FindControl("btnClear").Visible = false;
                    AbstractReport1.FindControl("rblFormats").Visible = false;
                    UdpSecciones.Visible = false;
                    rblOpcion.SelectedValue = "1";
                    UdpGrdManifestaciones.Visible = false;
                    break;
            }
        }

        
        /// <summary>
        /// Resets the search filters in place. The dependent supplier and patent lists go back to
        /// the placeholder only, since they are reloaded from the period.
        /// </summary>
        public void LimpiarCampos()
        {
            txtFechaInicial.Text = string.Empty;
            txtFechaFinal.Text = string.Empty;
            // new DateTime(0) equals DateTime.MinValue, which is the year-0001 date that the
            // handlers treat as "no calendar selection".
            cldtxtFechaInicial.SelectedDate = new DateTime(0);
            cldtxtFechaFinal.SelectedDate = new DateTime(0);
            ddlRegimen.SelectedValue = "-1";
            LimpiarCombo(ddlProveedor);
            LimpiarCombo(ddlPatente);
            txtNumeroPedimento.Text = string.Empty;
            txtNumeroFactura.Text = string.Empty;
        }

        /// <summary>
        /// Leaves exactly one item, the "(------)" placeholder with value "-1", the value every
        /// handler treats as "nothing chosen".
        /// </summary>
        private void LimpiarCombo(DropDownList cbo)
        {
            cbo.Items.Clear();
            cbo.Items.Insert(0, new ListItem("(------)", "-1"));
        }

        /// <summary>
        /// Fills the state list for a country and selects IdEstado. It always empties the city list
        /// first, so a city never remains from another state.
        /// </summary>
        private void LlenarComboEstado(int IdPais, int IdEstado)
        {
            LimpiarCombo(cboCiudad);
            // A "-1" country empties the states as well, leaving both dependent lists on their
            // placeholder.
            if (IdPais == -1)
            {
                LimpiarCombo(cboEstado);
            }
            else
            {
                DataView dvEstado = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, IdPais, 23, true, Session["culture"].ToString()).Tables[0].DefaultView;
                dvEstado.Sort = " Nombre asc ";
                LlenarCombo(cboEstado, dvEstado, "Nombre", "IdCatalogo", true);
                // Setting SelectedValue to a value missing from the list throws in ASP.NET.
                // Passing -1 selects the placeholder, which is always present.
                cboEstado.SelectedValue = IdEstado.ToString();
                // Cities are loaded for IdEstado with nothing preselected. Callers that need a
                // city call LlenarComboCiudad again with it.
                LlenarComboCiudad(IdEstado, -1);
            }
        }


        /// <summary>
        /// Binds a view with the given text and value columns and, when AgregarItem is true, puts
        /// the "(------)" / "-1" placeholder at index 0. This leaves the placeholder selected
        /// unless a selection is set afterwards.
        /// </summary>
        void LlenarCombo(DropDownList cbo, DataView dv, string strTexto, string strValor, Boolean AgregarItem)
        {
            cbo.DataTextField = strTexto; // Se guarda el Nombre
            cbo.DataValueField = strValor; // Se guarda el ID  
            cbo.DataSource = dv;
            cbo.DataBind();
            if (AgregarItem)
            {
                ListItem li = new ListItem("(------)", "-1");
                cbo.Items.Insert(0, li);
            }
        }

        /// <summary>
        /// Fills the city list for a state and, when IdCiudad is given, tries to select it.
        /// </summary>
        private void LlenarComboCiudad(int IdEstado, int IdCiudad)
        {
            // A "-1" state gives a list with only the placeholder.
            if (IdEstado == -1)
            {
                LimpiarCombo(cboCiudad);
            }
            else
            {
                DataView dv = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, IdEstado, 10, true, Session["culture"].ToString()).Tables[0].DefaultView;
                dv.Sort = " Nombre asc ";
                LlenarCombo(cboCiudad, dv, "Nombre", "IdCatalogo", true);
                // -1 means no city to select. For 0 or a positive id, BuscarEnCombo searches the
                // list.
                if (IdCiudad > -1)
                {
                    BuscarEnCombo(cboCiudad, IdCiudad.ToString());

                    // Still on "-1" after the id search means the city id is not among the loaded
                    // cities. A second search then uses whatever SelectNameFromCatalogo returns
                    // for that id.
                    if (cboCiudad.SelectedValue == "-1")
                    {
                        CatalogoBLL catalogoBLL = new CatalogoBLL(new LoginInfo());
                        Catalogo objCatalogo = new Catalogo();
                        objCatalogo.IdCatalog = IdCiudad;

                        BuscarEnCombo(cboCiudad, catalogoBLL.SelectNameFromCatalogo(objCatalogo));
                    }
                }
            }
        }

        /// <summary>
        /// Selects the item whose value equals Valor; Valor must be numeric text, because
        /// Convert.ToInt32 parses it.
        /// </summary>
        public void BuscarEnCombo(DropDownList Combo, string Valor)
        {
            Boolean Encontrado = false;

            // Values of 0 or below are not searched. For example, "-1" goes straight to the
            // not-found branch.
            if (Convert.ToInt32(Valor) > 0)
            {
                // Linear scan that stops at the first item with an equal value string, so "07"
                // would not match an item with value "7".
                for (int i = 0; i <= Combo.Items.Count - 1; i++)
                {
                    if (Combo.Items[i].Value == Valor)
                    {
                        Combo.SelectedIndex = i;
                        Encontrado = true;
                        break;
                    }
                }
            }

            // On no match the current selection keeps its value, but its visible text becomes the
            // localized RegistroDesactivado text in parentheses. On a fresh list this is the
            // placeholder. The combo must hold at least one item, or SelectedItem is null.
            if (!Encontrado) Combo.SelectedItem.Text = "(" + LocRM.GetString("RegistroDesactivado") + ")";
        }

        /// <summary>
        /// Fills a list with the importation regimes, showing StringVar1 and storing IdCatalogo,
        /// with a "(---)" / "-1" placeholder selected.
        /// </summary>
        void CargarRegimen(DropDownList cbo)
        {
            CatalogoBLL bll = new CatalogoBLL(LoginInfo.CurrentLoginInfo);

            IList<Catalogo> objICItems = bll.GetRegimenbyOperationType((int)OperationType.Importation);

            // ListControl.DataBind throws when a previously set selected value is missing from the
            // new items, so the old items and selection are cleared before rebinding.
            cbo.Items.Clear();
            cbo.SelectedIndex = -1;
            cbo.SelectedValue = null;
            cbo.ClearSelection();

            cbo.DataSource = objICItems;
            cbo.DataTextField = "StringVar1";
            cbo.DataValueField = "IdCatalogo";
            cbo.DataBind();

            // Inserting a string sets both text and value to "(---)", so the value is changed to
            // "-1" afterwards to match the "nothing chosen" test.
            cbo.Items.Insert(0, "(---)");
            cbo.Items[0].Value = "-1";
            cbo.SelectedValue = "-1";
        }

        /// <summary>
        /// Copies a ManifestacionValor into the form controls. It is the reverse of GetValuesForm
        /// and maps the same controls to the same properties, so a field added to one needs the
        /// same change in the other.
        /// </summary>
        private void CargarManifestacionValor(ManifestacionValor objManifestacionValor)
        {
            txtNombreDenominacionSocial.Text = objManifestacionValor.ImportadorRazonSocial;
            txtRFCImportador.Text = objManifestacionValor.ImportadorRFC;
            txtNombreImportador.Text = objManifestacionValor.ImportadorNombre;
            txtApellidoPaternoImportador.Text = objManifestacionValor.ImportadorApPat;
            txtApellidoMaternoImportador.Text = objManifestacionValor.ImportadorApMat;
            txtDireccionImportador.Text = objManifestacionValor.ImportadorCalle;
            txtNumExtImp.Text = objManifestacionValor.ImportadorNumExt;
            txtNumIntImp.Text = objManifestacionValor.ImportadorNumInt;
            txtColoniaImportador.Text = objManifestacionValor.ImportadorColonia;
            txtCPImportador.Text = objManifestacionValor.ImportadorCP;
            txtCorreoImportador.Text = objManifestacionValor.ImportadorEmail;
            txtTelefonoImportador.Text = objManifestacionValor.ImportadorTelefono;

            // The location lists are set only for a positive country id. Otherwise they keep
            // whatever was loaded before.
            if (objManifestacionValor.ImportadorIdPais > 0)
            {
                cboPais.SelectedValue = objManifestacionValor.ImportadorIdPais.ToString();
                // The state call loads cities with no selection; the city call right after reloads
                // them and selects the stored city.
                LlenarComboEstado(objManifestacionValor.ImportadorIdPais, objManifestacionValor.ImportadorIdEstado);
                LlenarComboCiudad(objManifestacionValor.ImportadorIdEstado, objManifestacionValor.ImportadorIdCiudad);
            }

            // Vinculación is one stored flag, so the "no" item is always the inverse of "yes". The
            // influence question below uses two separate flags instead.
            rblSiNo1.Items[0].Selected = objManifestacionValor.VinculacionImportadorVendedor;
            rblSiNo1.Items[1].Selected = !objManifestacionValor.VinculacionImportadorVendedor;

            rblSiNo2.Items[0].Selected = objManifestacionValor.InfluyoValorTransaccion;

            rblSiNo2.Items[1].Selected = objManifestacionValor.NoInfluyoValorTransaccion;

            txtNombreAgenteAduanal.Text = objManifestacionValor.AgenteAduanalNombre;
            txtApellidoPaternoAA.Text = objManifestacionValor.AgenteAduanalApPat;
            txtApellidoMaternoAA.Text = objManifestacionValor.AgenteAduanalApMat;

            string[] numeroPatente;

            // With a real patent chosen, the number is the first space-separated token of its
            // text. For example, "1234 Some Name" gives "1234".
            if (ddlPatente.SelectedValue != "-1")
            {
                numeroPatente = ddlPatente.SelectedItem.ToString().Split(' ');
                txtPatenteAgenteAduanal.Text = numeroPatente[0];
            }

            // For a saved declaration the stored patent number replaces the one taken from the
            // filter list.
            if (IdMvXPeriodo > 0)
                txtPatenteAgenteAduanal.Text = objManifestacionValor.AgenteAduanalNumero;

            rblMetodoValoracion.Items[0].Selected = objManifestacionValor.UnMetodoValoracion;
            rblMetodoValoracion.Items[1].Selected = objManifestacionValor.MasDeUnMetodoValoracion;

            cblMetodoValoracionAplicado1.Checked = objManifestacionValor.MetodoValoracionAplicado1;
            txtMetodoValoracionAplicado1.Text = objManifestacionValor.Descripcion1;

            cblMetodoValoracionAplicado2.Checked = objManifestacionValor.MetodoValoracionAplicado2;
            txtMetodoValoracionAplicado2.Text = objManifestacionValor.Descripcion2;

            cblMetodoValoracionAplicado3.Checked = objManifestacionValor.MetodoValoracionAplicado3;
            txtMetodoValoracionAplicado3.Text = objManifestacionValor.Descripcion3;

            cblMetodoValoracionAplicado4.Checked = objManifestacionValor.MetodoValoracionAplicado4;
            txtMetodoValoracionAplicado4.Text = objManifestacionValor.Descripcion4;

            cblMetodoValoracionAplicado5.Checked = objManifestacionValor.MetodoValoracionAplicado5;
            txtMetodoValoracionAplicado5.Text = objManifestacionValor.Descripcion5;

            cblMetodoValoracionAplicado6.Checked = objManifestacionValor.MetodoValoracionAplicado6;
            txtMetodoValoracionAplicado6.Text = objManifestacionValor.Descripcion6;

            chkAnexaDocumentacion.Checked = objManifestacionValor.AnexaDocumentacion;
            txtNumeroHojasAnexas.Text = objManifestacionValor.NumeroHojasAnexas;

            // The page-count box is only enabled here, never disabled, so it keeps whatever
            // enabled state the markup or earlier handlers gave it when the flag is false.
            if (chkAnexaDocumentacion.Checked)
            {
                txtNumeroHojasAnexas.Enabled = true;
            }

            // Indexes 0 to 3 must match the item order of cblInformacionArt66, which GetValuesForm
            // relies on too.
            cblInformacionArt66.Items[0].Selected = objManifestacionValor.PrecioPrevistoFactura;

            cblInformacionArt66.Items[1].Selected = objManifestacionValor.PrecioOtrosDocumentos;

            cblInformacionArt66.Items[2].Selected = objManifestacionValor.ExistenConceptosArt66;

            cblInformacionArt66.Items[3].Selected = objManifestacionValor.ConceptosArticulo66FacturaComercial;

            txtNumerarAnexosYRelacionarlos1Art66.Text = objManifestacionValor.NumerarAnexosYRelacionarlos1Art66;

            txtConceptosPrevistosArticulo66_1.Text = objManifestacionValor.ConceptosPrevistosArticulo66_1;

            txtNumerarAnexosYRelacionarlos2Art66.Text = objManifestacionValor.NumerarAnexosYRelacionarlos2Art66;

            txtConceptosPrevistosArticulo66_2.Text = objManifestacionValor.ConceptosPrevistosArticulo66_2;

            txtNumerarAnexosYRelacionarlos3Art66.Text = objManifestacionValor.NumerarAnexosYRelacionarlos3Art66;

            txtConceptosPrevistosArticulo66_3.Text = objManifestacionValor.ConceptosPrevistosArticulo66_3;

            chkNoAnexarDocumentacionArt66.Checked = objManifestacionValor.NoAnexarDocumentacionArt66;

            txtNoAnexarDocumentacionArt66No1.Text = objManifestacionValor.NoAnexarDocumentacionArt66No1;

            txtNoAnexarDocumentacionArt66Mercancia1.Text = objManifestacionValor.NoAnexarDocumentacionArt66Mercancia1;

            txtNoAnexarDocumentacionArt66FacturaDocumentosComerciales1.Text = objManifestacionValor.NoAnexarDocumentacionArt66FacturaDocumentosComerciales1;

            txtNoAnexarDocumentacionArt66ImporteMonedaFacturacion1.Text = objManifestacionValor.NoAnexarDocumentacionArt66ImporteMonedaFacturacion1;

            txtNoAnexarDocumentacionArt66ConceptoCargo1.Text = objManifestacionValor.NoAnexarDocumentacionArt66ConceptoCargo1;

            txtNoAnexarDocumentacionArt66No2.Text = objManifestacionValor.NoAnexarDocumentacionArt66No2;

            txtNoAnexarDocumentacionArt66Mercancia2.Text = objManifestacionValor.NoAnexarDocumentacionArt66Mercancia2;

            txtNoAnexarDocumentacionArt66FacturaDocumentosComerciales2.Text = objManifestacionValor.NoAnexarDocumentacionArt66FacturaDocumentosComerciales2;

            txtNoAnexarDocumentacionArt66ImporteMonedaFacturacion2.Text = objManifestacionValor.NoAnexarDocumentacionArt66ImporteMonedaFacturacion2;

            txtNoAnexarDocumentacionArt66ConceptoCargo2.Text = objManifestacionValor.NoAnexarDocumentacionArt66ConceptoCargo2;

            txtNoAnexarDocumentacionArt66No3.Text = objManifestacionValor.NoAnexarDocumentacionArt66No3;

            txtNoAnexarDocumentacionArt66Mercancia3.Text = objManifestacionValor.NoAnexarDocumentacionArt66Mercancia3;

            txtNoAnexarDocumentacionArt66FacturaDocumentosComerciales3.Text = objManifestacionValor.NoAnexarDocumentacionArt66FacturaDocumentosComerciales3;

            txtNoAnexarDocumentacionArt66ImporteMonedaFacturacion3.Text = objManifestacionValor.NoAnexarDocumentacionArt66ImporteMonedaFacturacion3;

            txtNoAnexarDocumentacionArt66ConceptoCargo3.Text = objManifestacionValor.NoAnexarDocumentacionArt66ConceptoCargo3;

            rblPrecioPagadoComprendeImporteConceptosArt65.Items[0].Selected = objManifestacionValor.PrecioPagadoComprendeImporteConceptosArt65;
            rblPrecioPagadoComprendeImporteConceptosArt65.Items[1].Selected = objManifestacionValor.NoPrecioPagadoComprendeImporteConceptosArt65;

            rblAcompanarFacturasOtrosDocumentosManifestacionValor.Items[0].Selected = objManifestacionValor.AcompanarFacturasOtrosDocumentosManifestacionValor;
            rblAcompanarFacturasOtrosDocumentosManifestacionValor.Items[1].Selected = objManifestacionValor.NoAcompanarFacturasOtrosDocumentosManifestacionValor;

            chkSiAnexaDocumentacionArt65.Checked = objManifestacionValor.SiAnexaDocumentacionArt65;

            txtSiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos1.Text = objManifestacionValor.SiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos1;

            txtSiAnexaDocumentacionArt65ConceptosPrevistosArt65_1.Text = objManifestacionValor.SiAnexaDocumentacionArt65ConceptosPrevistosArt65_1;

            txtSiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos2.Text = objManifestacionValor.SiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos2;

            txtSiAnexaDocumentacionArt65ConceptosPrevistosArt65_2.Text = objManifestacionValor.SiAnexaDocumentacionArt65ConceptosPrevistosArt65_2;

            txtSiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos3.Text = objManifestacionValor.SiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos3;

            txtSiAnexaDocumentacionArt65ConceptosPrevistosArt65_3.Text = objManifestacionValor.SiAnexaDocumentacionArt65ConceptosPrevistosArt65_3;

            // Like the page-count box, the annex rows are enabled when the flag is set and left as
            // they are otherwise.
            if (chkSiAnexaDocumentacionArt65.Checked)
            {
                txtSiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos1.Enabled = true;
                txtSiAnexaDocumentacionArt65ConceptosPrevistosArt65_1.Enabled = true;
                txtSiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos2.Enabled = true;
                txtSiAnexaDocumentacionArt65ConceptosPrevistosArt65_2.Enabled = true;
                txtSiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos3.Enabled = true;
                txtSiAnexaDocumentacionArt65ConceptosPrevistosArt65_3.Enabled = true;
            }

            chkNoAnexaDocumentacionArt65.Checked = objManifestacionValor.NoAnexaDocumentacionArt65;

            txtNoAnexaDocumentacionArt65No1.Text = objManifestacionValor.NoAnexaDocumentacionArt65No1;

            txtNoAnexaDocumentacionArt65Mercancia1.Text = objManifestacionValor.NoAnexaDocumentacionArt65Mercancia1;

            txtNoAnexaDocumentacionArt65Factura1.Text = objManifestacionValor.NoAnexaDocumentacionArt65Factura1;

            txtNoAnexaDocumentacionArt65ImporteMoneda1.Text = objManifestacionValor.NoAnexaDocumentacionArt65ImporteMoneda1;

            txtNoAnexaDocumentacionArt65ConceptoCargo1.Text = objManifestacionValor.NoAnexaDocumentacionArt65ConceptoCargo1;

            txtNoAnexaDocumentacionArt65No2.Text = objManifestacionValor.NoAnexaDocumentacionArt65No2;

            txtNoAnexaDocumentacionArt65Mercancia2.Text = objManifestacionValor.NoAnexaDocumentacionArt65Mercancia2;

            txtNoAnexaDocumentacionArt65Factura2.Text = objManifestacionValor.NoAnexaDocumentacionArt65Factura2;

            txtNoAnexaDocumentacionArt65ImporteMoneda2.Text = objManifestacionValor.NoAnexaDocumentacionArt65ImporteMoneda2;

            txtNoAnexaDocumentacionArt65ConceptoCargo2.Text = objManifestacionValor.NoAnexaDocumentacionArt65ConceptoCargo2;

            txtNoAnexaDocumentacionArt65No3.Text = objManifestacionValor.NoAnexaDocumentacionArt65No3;

            txtNoAnexaDocumentacionArt65Mercancia3.Text = objManifestacionValor.NoAnexaDocumentacionArt65Mercancia3;

            txtNoAnexaDocumentacionArt65Factura3.Text = objManifestacionValor.NoAnexaDocumentacionArt65Factura3;

            txtNoAnexaDocumentacionArt65ImporteMoneda3.Text = objManifestacionValor.NoAnexaDocumentacionArt65ImporteMoneda3;

            txtNoAnexaDocumentacionArt65ConceptoCargo3.Text = objManifestacionValor.NoAnexaDocumentacionArt65ConceptoCargo3;

            // Same one-way enabling for the fifteen "not annexed" Article 65 boxes.
            if (chkNoAnexaDocumentacionArt65.Checked)
            {
                txtNoAnexaDocumentacionArt65No1.Enabled = true;
                txtNoAnexaDocumentacionArt65Mercancia1.Enabled = true;
                txtNoAnexaDocumentacionArt65Factura1.Enabled = true;
                txtNoAnexaDocumentacionArt65ImporteMoneda1.Enabled = true;
                txtNoAnexaDocumentacionArt65ConceptoCargo1.Enabled = true;
                txtNoAnexaDocumentacionArt65No2.Enabled = true;
                txtNoAnexaDocumentacionArt65Mercancia2.Enabled = true;
                txtNoAnexaDocumentacionArt65Factura2.Enabled = true;
                txtNoAnexaDocumentacionArt65ImporteMoneda2.Enabled = true;
                txtNoAnexaDocumentacionArt65ConceptoCargo2.Enabled = true;
                txtNoAnexaDocumentacionArt65No3.Enabled = true;
                txtNoAnexaDocumentacionArt65Mercancia3.Enabled = true;
                txtNoAnexaDocumentacionArt65Factura3.Enabled = true;
                txtNoAnexaDocumentacionArt65ImporteMoneda3.Enabled = true;
                txtNoAnexaDocumentacionArt65ConceptoCargo3.Enabled = true;
            }

            rblBaseGravableCompraventaExportacionTerritorioNacional.Items[0].Selected = objManifestacionValor.BaseGravableCompraventaExportacionTerritorioNacional;
            rblBaseGravableCompraventaExportacionTerritorioNacional.Items[1].Selected = objManifestacionValor.NoBaseGravableCompraventaExportacionTerritorioNacional;

            txtNumerarAnexosYRelacionarlosArt67y71.Text = objManifestacionValor.NumerarAnexosYRelacionarlosArt67y71;

            txtMotivoArt67y71.Text = objManifestacionValor.MotivoArt67y71;

            rblDocumentosValorAduana.Items[0].Selected = objManifestacionValor.DocumentosValorAduana;
            rblDocumentosValorAduana.Items[1].Selected = objManifestacionValor.NoDocumentosValorAduana;

            txtNoDesignadoDocumentoAnexado.Text = objManifestacionValor.NoDesignadoDocumentoAnexado;

            txtMercanciasArt67y71.Text = objManifestacionValor.MercanciasArt67y71;

            txtValorDeterminadoArt67y71.Text = objManifestacionValor.ValorDeterminadoArt67y71;

            txtMetodoValorArt67y71.Text = objManifestacionValor.MetodoValorArt67y71;


            txtMercanciaRelaciona.Text = objManifestacionValor.MercanciaRelaciona;

            rblValorDeterminadoProvisional.Items[0].Selected = objManifestacionValor.ValorDeterminadoProvisional;
            rblValorDeterminadoProvisional.Items[1].Selected = objManifestacionValor.NoValorDeterminadoProvisional;

            rblAnexaDocumentacionConstaValorMercancia.Items[0].Selected = objManifestacionValor.AnexaDocumentacionConstaValorMercancia;
            rblAnexaDocumentacionConstaValorMercancia.Items[1].Selected = objManifestacionValor.NoAnexaDocumentacionConstaValorMercancia;

            txtTipoMercancia1.Text = objManifestacionValor.TipoMercancia1;

            txtValorProvisional1.Text = objManifestacionValor.ValorProvisional1;

            txtTipoMercancia2.Text = objManifestacionValor.TipoMercancia2;

            txtValorProvisional2.Text = objManifestacionValor.ValorProvisional2;

            txtTipoMercancia3.Text = objManifestacionValor.TipoMercancia3;
            
            txtValorProvisional3.Text = objManifestacionValor.ValorProvisional3;

            rblPorOperacionPeriodo.Items[0].Selected = objManifestacionValor.PorOperacion;
            rblPorOperacionPeriodo.Items[1].Selected = objManifestacionValor.PorPeriodoSeisMeses;

            txtRepresentanteLegalRFC.Text = objManifestacionValor.RepresentanteLegalRFC;

            DateTime dtArgument;

            // RepresentanteLegalFecha appears to be a nullable DateTime, so ToString gives "" when
            // it is empty. Only a real date fills the display box and the hidden field.
            if (!String.IsNullOrEmpty(objManifestacionValor.RepresentanteLegalFecha.ToString()) && DateTime.TryParse(objManifestacionValor.RepresentanteLegalFecha.ToString(), out dtArgument))
            {
                txtFecha.Text = dtArgument.ToString("dd/MM/yyyy");
                // The hidden field gets the default ToString form of the date, which GetValuesForm
                // parses back with DateTime.TryParse.
                hdfRepresentanteLegalFecha.Value = dtArgument.ToString();
            }

            txtRepresentanteLegalNombre.Text = objManifestacionValor.RepresentanteLegalNombre;
        }

        private void CargarPlantilla()
        {

        }

        

        /// <summary>
        /// Runs the period query for the current filters and spreads its five tables across the
        /// form and view state: pedimentos (0), supplier (1), importer (2), invoices (3) and totals
        /// per pedimento (4).
        /// </summary>
        private void GenerarManifestacionValor()
        {
            string fechaInicial;
            fechaInicial = cldtxtFechaInicialAnexo.SelectedDate.ToShortDateString();
            if (fechaInicial != "01/01/0001" && fechaInicial != "1/1/0001")
                txtFechaInicialAnexo.Text = fechaInicial;

            string fechaFinal;
            fechaFinal = cldtxtFechaFinalAnexo.SelectedDate.ToShortDateString();
            if (fechaFinal != "01/01/0001" && fechaFinal != "1/1/0001")
                txtFechaFinalAnexo.Text = fechaFinal;

            // The query uses the declaration date boxes, which btnBuscarInformacion has already
            // checked are not empty.
            DateTime datetimeFechaInicial = Convert.ToDateTime(txtFechaInicial.Text);
            DateTime datetimeFechaFinal = Convert.ToDateTime(txtFechaFinal.Text);

            // Regime, supplier and patent are sent as their selected value strings; an unchosen
            // patent goes as "-1".
            SqlParameter[] parms = new SqlParameter[6];
            parms[0] = new SqlParameter("@IdCompany", LoginInfo.CurrentLoginInfo.IdCompany);
            parms[1] = new SqlParameter("@FechaInicial", datetimeFechaInicial);
            parms[2] = new SqlParameter("@FechaFinal", datetimeFechaFinal);
            parms[3] = new SqlParameter("@IdRegimen", ddlRegimen.SelectedValue);
            parms[4] = new SqlParameter("@IdProveedor", ddlProveedor.SelectedValue);
            parms[5] = new SqlParameter("@IdPatente", ddlPatente.SelectedValue);

            DataSet ds = clsPrepedimento.ConsultarManifestacionValorXPeriodo(ApplicationSettings.ConnectionString, parms);
            
            string strConnection = ApplicationSettings.ConnectionString;

            // The code reads tables 0 to 4 directly, so the query must return at least five tables
            // or the indexing throws.
            if (ds != null && ds.Tables != null)
            {
                DataTable dtPedimentos = ds.Tables[0];

                // Each view state key is written only when its table has rows. An empty table
                // leaves any value stored under that key by an earlier call in place.
                if (dtPedimentos.Rows.Count > 0)
    			    ViewState["grdPedimentos"] = dtPedimentos;

                DataTable dtProveedor = ds.Tables[1];

                // The supplier table is both bound to the grid and kept in view state, because the
                // save path reads its first row on a later postback.
                if (dtProveedor.Rows.Count > 0)
                {
                    ViewState["grdProveedor"] = dtProveedor;

                    grdProveedor.DataSource = dtProveedor;
                    grdProveedor.DataBind();
                }
		            

                DataTable dtImportador = ds.Tables[2];

                // Importer data fills the form from the first row only. The Vinculación pair is
                // cleared first so the user must answer it for this period.
                if (dtImportador.Rows.Count > 0)
                {
                    ViewState["grdImportador"] = dtImportador;

                    rblSiNo1.Items[0].Selected = false;
                    rblSiNo1.Items[1].Selected = false;
                
                    txtNombreDenominacionSocial.Text = dtImportador.Rows[0]["Importador_RazonSocial"].ToString();
                    txtRFCImportador.Text = dtImportador.Rows[0]["Importador_RFC"].ToString();

                    txtDireccionImportador.Text = dtImportador.Rows[0]["ImportadorCalle"].ToString();
                    txtNumExtImp.Text = dtImportador.Rows[0]["ImportadorNumExt"].ToString();
                    txtNumIntImp.Text = dtImportador.Rows[0]["ImportadorNumInt"].ToString();
                    txtColoniaImportador.Text = dtImportador.Rows[0]["ImportadorColonia"].ToString();
                    txtCPImportador.Text = dtImportador.Rows[0]["Importador_CodigoPostal"].ToString();

                    int idPais;
                    idPais = Convert.ToInt32(dtImportador.Rows[0]["ImportadorIdPais"].ToString());

                    // Rebuilds the country list sorted by name. The state and city calls below
                    // receive the importer's ids directly, so they do not depend on what cboPais
                    // ends up selecting.
                    DataView dvPais = clsCatalogos.ConsultaCatalogo(strConnection, idPais, 1, true, Session["culture"].ToString()).Tables[0].DefaultView;
                    dvPais.Sort = " nombre asc ";
                    cboPais.SelectedValue = idPais.ToString();
                    LlenarCombo(cboPais, dvPais, "Nombre", "IdCatalogo", true);

                    int idEstado;
                    idEstado = Convert.ToInt32(dtImportador.Rows[0]["Importador_IdEstado"].ToString());
                    // Loads the states and selects the importer's state. Convert.ToInt32 throws if
                    // the id column is empty.
                    LlenarComboEstado(idPais, idEstado);

                    int idCiudad;
                    idCiudad = Convert.ToInt32(dtImportador.Rows[0]["Importador_IdCiudad"].ToString());
                    // Reloads the cities and selects the importer's city, using BuscarEnCombo's
                    // fallback when the id is not in the list.
                    LlenarComboCiudad(idEstado, idCiudad);

                    txtTelefonoImportador.Text = dtImportador.Rows[0]["Importador_Telefono"].ToString();
                    txtCorreoImportador.Text = dtImportador.Rows[0]["Importador_Email"].ToString();
                }

                // Invoices are stored whole. The save path later filters them per pedimento by
                // IdPrepedimento.
                DataTable dtFacturas = ds.Tables[3];

                if (dtFacturas.Rows.Count > 0)
                {
                    if (dtFacturas != null)
                    {
                        ViewState["dtFacturas"] = dtFacturas;
                    }
                }

                // Totals are also stored whole and filtered per pedimento when saving.
                DataTable dtTotalXPedimento = ds.Tables[4];

                if (dtTotalXPedimento.Rows.Count > 0)
                {
                    ViewState["dtTotalXPedimento"] = dtTotalXPedimento;
                }
            }
        }

        /// <summary>
        /// Reads every form control into a new ManifestacionValor. This object is the payload for
        /// both the insert and the update paths.
        /// </summary>
        private ManifestacionValor GetValuesForm()
        {
            ManifestacionValor objManifestacionValor = new ManifestacionValor();

            // Only the "yes" item is read for Vinculación, so an answer of "no" and no answer both
            // save false.
            objManifestacionValor.VinculacionImportadorVendedor = rblSiNo1.Items[0].Selected;
            objManifestacionValor.InfluyoValorTransaccion = rblSiNo2.Items[0].Selected;
            objManifestacionValor.NoInfluyoValorTransaccion = rblSiNo2.Items[1].Selected;

            objManifestacionValor.ImportadorRazonSocial = txtNombreDenominacionSocial.Text;
            objManifestacionValor.ImportadorRFC = txtRFCImportador.Text;
            objManifestacionValor.ImportadorNombre = txtNombreImportador.Text;
            objManifestacionValor.ImportadorApPat = txtApellidoPaternoImportador.Text;
            objManifestacionValor.ImportadorApMat = txtApellidoMaternoImportador.Text;
            objManifestacionValor.ImportadorCalle = txtDireccionImportador.Text;
            objManifestacionValor.ImportadorNumExt = txtNumExtImp.Text;
            objManifestacionValor.ImportadorNumInt = txtNumIntImp.Text;
            objManifestacionValor.ImportadorColonia = txtColoniaImportador.Text;
            objManifestacionValor.ImportadorCP = txtCPImportador.Text;

            // List values that are not numbers become -1. The "-1" placeholder already parses to
            // -1, so both cases store the same "no location" value.
            int ciudad;
            if (!Int32.TryParse(cboCiudad.SelectedValue, out ciudad)) ciudad = -1;
            objManifestacionValor.ImportadorIdCiudad = ciudad;

            int estado;
            if (!Int32.TryParse(cboEstado.SelectedValue, out estado)) estado = -1;
            objManifestacionValor.ImportadorIdEstado = estado;

            int pais;
            if (!Int32.TryParse(cboPais.SelectedValue, out pais)) pais = -1;
            objManifestacionValor.ImportadorIdPais = pais;

            objManifestacionValor.ImportadorTelefono = txtTelefonoImportador.Text;
            objManifestacionValor.ImportadorEmail = txtCorreoImportador.Text;

            objManifestacionValor.AgenteAduanalNombre = txtNombreAgenteAduanal.Text;
            objManifestacionValor.AgenteAduanalApPat = txtApellidoPaternoAA.Text;
            objManifestacionValor.AgenteAduanalApMat = txtApellidoMaternoAA.Text;
            // The patent number is taken from the text box, which CargarManifestacionValor fills
            // from the filter or the saved record and the user may edit.
            objManifestacionValor.AgenteAduanalNumero = txtPatenteAgenteAduanal.Text;

            objManifestacionValor.UnMetodoValoracion = rblMetodoValoracion.Items[0].Selected;
            objManifestacionValor.MasDeUnMetodoValoracion = rblMetodoValoracion.Items[1].Selected;

            objManifestacionValor.MetodoValoracionAplicado1 = cblMetodoValoracionAplicado1.Checked;
            objManifestacionValor.Descripcion1 = txtMetodoValoracionAplicado1.Text;

            objManifestacionValor.MetodoValoracionAplicado2 = cblMetodoValoracionAplicado2.Checked;
            objManifestacionValor.Descripcion2 = txtMetodoValoracionAplicado2.Text;

            objManifestacionValor.MetodoValoracionAplicado3 = cblMetodoValoracionAplicado3.Checked;
            objManifestacionValor.Descripcion3 = txtMetodoValoracionAplicado3.Text;

            objManifestacionValor.MetodoValoracionAplicado4 = cblMetodoValoracionAplicado4.Checked;
            objManifestacionValor.Descripcion4 = txtMetodoValoracionAplicado4.Text;

            objManifestacionValor.MetodoValoracionAplicado5 = cblMetodoValoracionAplicado5.Checked;
            objManifestacionValor.Descripcion5 = txtMetodoValoracionAplicado5.Text;

            objManifestacionValor.MetodoValoracionAplicado6 = cblMetodoValoracionAplicado6.Checked;
            objManifestacionValor.Descripcion6 = txtMetodoValoracionAplicado6.Text;

            objManifestacionValor.AnexaDocumentacion = chkAnexaDocumentacion.Checked;
            objManifestacionValor.NumeroHojasAnexas = txtNumeroHojasAnexas.Text;

            objManifestacionValor.PrecioPrevistoFactura = cblInformacionArt66.Items[0].Selected;
            objManifestacionValor.PrecioOtrosDocumentos = cblInformacionArt66.Items[1].Selected;
            objManifestacionValor.ExistenConceptosArt66 = cblInformacionArt66.Items[2].Selected;
            objManifestacionValor.ConceptosArticulo66FacturaComercial = cblInformacionArt66.Items[3].Selected;

            objManifestacionValor.NumerarAnexosYRelacionarlos1Art66 = txtNumerarAnexosYRelacionarlos1Art66.Text;
            objManifestacionValor.ConceptosPrevistosArticulo66_1 = txtConceptosPrevistosArticulo66_1.Text;
            objManifestacionValor.NumerarAnexosYRelacionarlos2Art66 = txtNumerarAnexosYRelacionarlos2Art66.Text;
            objManifestacionValor.ConceptosPrevistosArticulo66_2 = txtConceptosPrevistosArticulo66_2.Text;
            objManifestacionValor.NumerarAnexosYRelacionarlos3Art66 = txtNumerarAnexosYRelacionarlos3Art66.Text;
            objManifestacionValor.ConceptosPrevistosArticulo66_3 = txtConceptosPrevistosArticulo66_3.Text;

            objManifestacionValor.NoAnexarDocumentacionArt66 = chkNoAnexarDocumentacionArt66.Checked;

            objManifestacionValor.NoAnexarDocumentacionArt66No1 = txtNoAnexarDocumentacionArt66No1.Text;
            objManifestacionValor.NoAnexarDocumentacionArt66Mercancia1 = txtNoAnexarDocumentacionArt66Mercancia1.Text;
            objManifestacionValor.NoAnexarDocumentacionArt66FacturaDocumentosComerciales1 = txtNoAnexarDocumentacionArt66FacturaDocumentosComerciales1.Text;
            objManifestacionValor.NoAnexarDocumentacionArt66ImporteMonedaFacturacion1 = txtNoAnexarDocumentacionArt66ImporteMonedaFacturacion1.Text;
            objManifestacionValor.NoAnexarDocumentacionArt66ConceptoCargo1 = txtNoAnexarDocumentacionArt66ConceptoCargo1.Text;

            objManifestacionValor.NoAnexarDocumentacionArt66No2 = txtNoAnexarDocumentacionArt66No2.Text;
            objManifestacionValor.NoAnexarDocumentacionArt66Mercancia2 = txtNoAnexarDocumentacionArt66Mercancia2.Text;
            objManifestacionValor.NoAnexarDocumentacionArt66FacturaDocumentosComerciales2 = txtNoAnexarDocumentacionArt66FacturaDocumentosComerciales2.Text;
            objManifestacionValor.NoAnexarDocumentacionArt66ImporteMonedaFacturacion2 = txtNoAnexarDocumentacionArt66ImporteMonedaFacturacion2.Text;
            objManifestacionValor.NoAnexarDocumentacionArt66ConceptoCargo2 = txtNoAnexarDocumentacionArt66ConceptoCargo2.Text;

            objManifestacionValor.NoAnexarDocumentacionArt66No3 = txtNoAnexarDocumentacionArt66No3.Text;
            objManifestacionValor.NoAnexarDocumentacionArt66Mercancia3 = txtNoAnexarDocumentacionArt66Mercancia3.Text;
            objManifestacionValor.NoAnexarDocumentacionArt66FacturaDocumentosComerciales3 = txtNoAnexarDocumentacionArt66FacturaDocumentosComerciales3.Text;
            objManifestacionValor.NoAnexarDocumentacionArt66ImporteMonedaFacturacion3 = txtNoAnexarDocumentacionArt66ImporteMonedaFacturacion3.Text;
            objManifestacionValor.NoAnexarDocumentacionArt66ConceptoCargo3 = txtNoAnexarDocumentacionArt66ConceptoCargo3.Text;

            objManifestacionValor.PrecioPagadoComprendeImporteConceptosArt65 = rblPrecioPagadoComprendeImporteConceptosArt65.Items[0].Selected;
            objManifestacionValor.NoPrecioPagadoComprendeImporteConceptosArt65 = rblPrecioPagadoComprendeImporteConceptosArt65.Items[1].Selected;
            objManifestacionValor.AcompanarFacturasOtrosDocumentosManifestacionValor = rblAcompanarFacturasOtrosDocumentosManifestacionValor.Items[0].Selected;
            objManifestacionValor.NoAcompanarFacturasOtrosDocumentosManifestacionValor = rblAcompanarFacturasOtrosDocumentosManifestacionValor.Items[1].Selected;

            objManifestacionValor.SiAnexaDocumentacionArt65 = chkSiAnexaDocumentacionArt65.Checked;
            objManifestacionValor.SiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos1 = txtSiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos1.Text;
            objManifestacionValor.SiAnexaDocumentacionArt65ConceptosPrevistosArt65_1 = txtSiAnexaDocumentacionArt65ConceptosPrevistosArt65_1.Text;
            objManifestacionValor.SiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos2 = txtSiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos2.Text;
            objManifestacionValor.SiAnexaDocumentacionArt65ConceptosPrevistosArt65_2 = txtSiAnexaDocumentacionArt65ConceptosPrevistosArt65_2.Text;
            objManifestacionValor.SiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos3 = txtSiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos3.Text;
            objManifestacionValor.SiAnexaDocumentacionArt65ConceptosPrevistosArt65_3 = txtSiAnexaDocumentacionArt65ConceptosPrevistosArt65_3.Text;

            objManifestacionValor.NoAnexaDocumentacionArt65 = chkNoAnexaDocumentacionArt65.Checked;
            objManifestacionValor.NoAnexaDocumentacionArt65No1 = txtNoAnexaDocumentacionArt65No1.Text;
            objManifestacionValor.NoAnexaDocumentacionArt65Mercancia1 = txtNoAnexaDocumentacionArt65Mercancia1.Text;
            objManifestacionValor.NoAnexaDocumentacionArt65Factura1 = txtNoAnexaDocumentacionArt65Factura1.Text;
            objManifestacionValor.NoAnexaDocumentacionArt65ImporteMoneda1 = txtNoAnexaDocumentacionArt65ImporteMoneda1.Text;
            objManifestacionValor.NoAnexaDocumentacionArt65ConceptoCargo1 = txtNoAnexaDocumentacionArt65ConceptoCargo1.Text;

            objManifestacionValor.NoAnexaDocumentacionArt65No2 = txtNoAnexaDocumentacionArt65No2.Text;
            objManifestacionValor.NoAnexaDocumentacionArt65Mercancia2 = txtNoAnexaDocumentacionArt65Mercancia2.Text;
            objManifestacionValor.NoAnexaDocumentacionArt65Factura2 = txtNoAnexaDocumentacionArt65Factura2.Text;
            objManifestacionValor.NoAnexaDocumentacionArt65ImporteMoneda2 = txtNoAnexaDocumentacionArt65ImporteMoneda2.Text;
            objManifestacionValor.NoAnexaDocumentacionArt65ConceptoCargo2 = txtNoAnexaDocumentacionArt65ConceptoCargo2.Text;

            objManifestacionValor.NoAnexaDocumentacionArt65No3 = txtNoAnexaDocumentacionArt65No3.Text;
            objManifestacionValor.NoAnexaDocumentacionArt65Mercancia3 = txtNoAnexaDocumentacionArt65Mercancia3.Text;
            objManifestacionValor.NoAnexaDocumentacionArt65Factura3 = txtNoAnexaDocumentacionArt65Factura3.Text;
            objManifestacionValor.NoAnexaDocumentacionArt65ImporteMoneda3 = txtNoAnexaDocumentacionArt65ImporteMoneda3.Text;
            objManifestacionValor.NoAnexaDocumentacionArt65ConceptoCargo3 = txtNoAnexaDocumentacionArt65ConceptoCargo3.Text;

            objManifestacionValor.BaseGravableCompraventaExportacionTerritorioNacional = rblBaseGravableCompraventaExportacionTerritorioNacional.Items[0].Selected;
            objManifestacionValor.NoBaseGravableCompraventaExportacionTerritorioNacional = rblBaseGravableCompraventaExportacionTerritorioNacional.Items[1].Selected;

            objManifestacionValor.NumerarAnexosYRelacionarlosArt67y71 = txtNumerarAnexosYRelacionarlosArt67y71.Text;
            objManifestacionValor.MotivoArt67y71 = txtMotivoArt67y71.Text;
            objManifestacionValor.MercanciasArt67y71 = txtMercanciasArt67y71.Text;
            objManifestacionValor.ValorDeterminadoArt67y71 = txtValorDeterminadoArt67y71.Text;
            objManifestacionValor.MetodoValorArt67y71 = txtMetodoValorArt67y71.Text;

            objManifestacionValor.DocumentosValorAduana = rblDocumentosValorAduana.Items[0].Selected;
            objManifestacionValor.NoDocumentosValorAduana = rblDocumentosValorAduana.Items[1].Selected;
            
            objManifestacionValor.NoDesignadoDocumentoAnexado = txtNoDesignadoDocumentoAnexado.Text;
            objManifestacionValor.MercanciaRelaciona = txtMercanciaRelaciona.Text;

            objManifestacionValor.ValorDeterminadoProvisional = rblValorDeterminadoProvisional.Items[0].Selected;
            objManifestacionValor.NoValorDeterminadoProvisional = rblValorDeterminadoProvisional.Items[1].Selected;

            objManifestacionValor.AnexaDocumentacionConstaValorMercancia = rblAnexaDocumentacionConstaValorMercancia.Items[0].Selected;
            objManifestacionValor.NoAnexaDocumentacionConstaValorMercancia = rblAnexaDocumentacionConstaValorMercancia.Items[1].Selected;
            objManifestacionValor.TipoMercancia1 = txtTipoMercancia1.Text;
            objManifestacionValor.ValorProvisional1 = txtValorProvisional1.Text;
            objManifestacionValor.TipoMercancia2 = txtTipoMercancia2.Text;
            objManifestacionValor.ValorProvisional2 = txtValorProvisional2.Text;
            objManifestacionValor.TipoMercancia3 = txtTipoMercancia3.Text;
            objManifestacionValor.ValorProvisional3 = txtValorProvisional3.Text;

            objManifestacionValor.PorOperacion = rblPorOperacionPeriodo.Items[0].Selected;
            objManifestacionValor.PorPeriodoSeisMeses = rblPorOperacionPeriodo.Items[1].Selected;
            objManifestacionValor.RepresentanteLegalRFC = txtRepresentanteLegalRFC.Text;
            DateTime dtArgument;
            dtArgument = new DateTime();

            // The date comes only from the hidden field. For example, an empty field fails
            // TryParse, becomes DateTime.MinValue and is stored as null.
            if (!DateTime.TryParse(hdfRepresentanteLegalFecha.Value.ToString(), out dtArgument))
            {
                dtArgument = DateTime.MinValue;
            }

            // DateTime.MinValue is the "no date" value here, so it is never saved as a real date.
            objManifestacionValor.RepresentanteLegalFecha = dtArgument != DateTime.MinValue ? (DateTime?)dtArgument : null;
            objManifestacionValor.RepresentanteLegalNombre = txtRepresentanteLegalNombre.Text;

            return objManifestacionValor;
        }

        /// <summary>
        /// Loads a saved period declaration into view mode. It fills the locked filters from the
        /// header, points the popups at the saved id and fills the form from the first declaration
        /// row.
        /// </summary>
        private void SelectManifestacionXPeriodo(int IdManifestacionXPeriodo)
        {
            ManifestacionValorXPeriodoBLL bll = new ManifestacionValorXPeriodoBLL(LoginInfo.CurrentLoginInfo);
            ManifestacionValorXPeriodoFinder finder = new ManifestacionValorXPeriodoFinder();

            finder.IdCompany = LoginInfo.CurrentLoginInfo.IdCompany;
            finder.IdManifestacionValorXPeriodo = IdManifestacionXPeriodo;

            // A null result, meaning no header with this id for the current company, leaves the
            // page empty in view mode.
            finder = bll.SelectManifestacionById(finder);

            if (finder != null)
            {
                // For a saved declaration the popups get the period declaration id (IdMV) instead
                // of the filter values, with Mode=1 for invoices and Mode=2 for totals.
                btnVerFactura.Attributes.Add("onclick", "javascript:var w =window.open('../forms/Pop_FacturasManifestacionValor.aspx?&IdMV="
                    + IdManifestacionXPeriodo + "&Mode=1 " + "',null,"
                    + "'width=1000,height=500,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes')");
                btnVerTotales.Attributes.Add("onclick", "javascript:var w =window.open('../forms/Pop_FacturasManifestacionValor.aspx?&IdMV="
                    + IdManifestacionXPeriodo + "&Mode=2 " + "',null,"
                    + "'width=1000,height=500,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes')");

                // The supplier list holds only its placeholder on first load, so the saved
                // supplier is inserted at the top to make it selectable.
                ListItem itemProvedor = new ListItem(finder.ProveedorRazonSocial, finder.IdProveedorXPeriodo.ToString());
                ddlProveedor.Items.Insert(0, itemProvedor);
                // The dates are shown with the full default DateTime text, and these boxes are
                // locked in view mode.
                txtFechaInicial.Text = finder.FechaInicial.ToString();
                txtFechaFinal.Text = finder.FechaFinal.ToString();
                // The saved regime must exist among the importation regimes that CargarRegimen
                // loaded, or setting SelectedValue throws.
                ddlRegimen.SelectedValue = finder.IdRegimenXPeriodo.ToString();
                ddlProveedor.SelectedValue = finder.IdProveedorXPeriodo.ToString();

                ManifestacionValorBLL bllManifestaciones = new ManifestacionValorBLL(LoginInfo.CurrentLoginInfo);
                IList<ManifestacionValor> obj;
                // All declarations saved under this header, one per pedimento. They share the form
                // values, so the first row is enough to fill the form.
                obj = bllManifestaciones.SelectManifestacionesValorByPeriodo(IdManifestacionXPeriodo);
                if(obj.Count > 0)
                {
                    IList<ManifestacionValor> objProveedor;
                    objProveedor = bllManifestaciones.SelectProveedorValorByPeriodo(IdManifestacionXPeriodo);
                    grdProveedor.DataSource = objProveedor;
                    grdProveedor.DataBind();
                    // This runs after the supplier grid is bound, so the form shows the values
                    // saved with the declarations; with no rows the form keeps its defaults.
                    CargarManifestacionValor(obj[0]);

                }
                // After the form is filled, a checked first valuation method disables the totals
                // popup; otherwise it stays available.
                if (cblMetodoValoracionAplicado1.Checked)
                {
                    btnVerTotales.Enabled = false;
                }
                else
                    btnVerTotales.Enabled = true;

            }
        }

    }
}
