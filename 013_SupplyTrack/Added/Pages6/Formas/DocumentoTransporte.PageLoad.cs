// Written for the build: DocumentoTransporte.Page_Load. The transport-document page's code-behind is spread over eleven
// fragments (src/Formas, src/SupplyTrack/Formas/DocumentoTransporte.*, src/WEB/formas, src/ERV, src/nueva,
// src/SupplyTrack.WebSite/Trans, src/MELTEMEX_WEB, src/WebSupplyTraker) and none holds its Page_Load, so the page opened
// with no culture's strings (LocRM, which every handler reads: the first location typed ended in a
// NullReferenceException), no location tables in ViewState (tblEmbarcadores, tblReceptores, tblUbicacionFinal, which the
// location handlers read and extend), no transport type and no lists. ConsultarDocumentoTransporte (the menu's search,
// right 784) opens it as DocumentoTransporte.aspx?IdTipoTransporte=N for a new document and
// ?IdDocumentoTransporte=N&IdTipoTransporte=N for a stored one (its markup is a plain page, as PackingList's: the code
// finds its controls by their own ids, e.g. FindControl("btnRefreshRoute"), and the popups write back into them). It
// does what the fragments expect of the first load, as the packing-list page (PackingList.Page_Load, "the copy of this
// page") does it, with this page's own methods:
// - every request: the culture and LocRM; the transport type's name in Session["TTransporte"]; a route picked in ConsultarRutasLogisticas (which posts its id back as the
//   argument of btnRefreshRoute, the controlClientId ActualizaScriptRuta opens it with; opened with CtlRetorno alone it
//   writes it into txtIdRutaNueva) is shown and taken (DesplegarDatosRuta, which moves it to txtIdRuta);
// - first load: the rights (Restricciones); the empty location tables (GenerarTabla); the transport type's logo and
//   guide names (ConsultarAtributosTipoDocumento) and lists (PantallaEdicionDT: services, cargo types, currencies,
//   equipments; the BL currency; the Add forums causes and cause factors of module DT: loadCauses, loadCauseFactor, as
//   Pag_AddRelease's first load fills its own); the carriers' filter; for a new document only the general data section open
//   (the next sections open as btnSiguienteDG/DI/RT go on) and the user's default location (DesplegarUbicacionDefault);
//   for a stored one its shippers, receivers and final location, carrier, guides, dates, route, equipments, packing list,
//   invoices, extra charges, insurances and summary (clsDocumentoTransporte.Consultar, as PackingList.ConsultarDocumento reads it).
using System;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Resources;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.Tools;

namespace SupplyTrack.Formas
{
    public partial class DocumentoTransporte
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(Session["culture"].ToString());
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(Session["culture"].ToString());
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
                // the transport type's name (AIR, SEA), which searchCarrier3 and its popups read and nothing else sets
                Session["TTransporte"] = (new SupplyTrack.BLL.CatalogoBLL(getLoginInfo()).Select(IdTransportType) ?? new SupplyTrack.Objects.Catalogo()).Name;

                if (IsPostBack)
                {
                    if (Request.Params[postEventSourceID] == btnRefreshRoute.UniqueID && !string.IsNullOrEmpty(Request.Params[postEventArgumentID]))
                        txtIdRutaNueva.Value = Request.Params[postEventArgumentID].Trim();
                    if (txtIdRutaNueva.Value.Trim() != string.Empty)
                    {
                        txtUbicacionPagina.Value = "RT";
                        DesplegarDatosRuta(lblDatosRuta, int.Parse(txtIdRutaNueva.Value));
                    }
                    return;
                }

                Restricciones();
                ViewState["hdnUpdate"] = false;
                txtConectando.Value = LocRM.GetString("ConectandoEspere");

                ViewState["tblEmbarcadores"] = GenerarTabla();
                ViewState["tblReceptores"] = GenerarTabla();
                ViewState["tblUbicacionFinal"] = GenerarTabla();

                // the transport type: its logo, name and guide names
                txtTipoTransporte.Value = IdTransportType.ToString();
                DataTable atributos = clsDocumentoTransporte.ConsultarAtributosTipoDocumento(ApplicationSettings.ConnectionString, IdTransportType, Session["culture"].ToString()).Tables[0];
                if (atributos.Rows.Count > 0)
                {
                    lblLogoTipoTransporte.InnerHtml = atributos.Rows[0]["Imagen"].ToString();
                    lblTipoDocumento.InnerHtml = atributos.Rows[0]["TipoTransporte"].ToString();
                    if (atributos.Rows[0]["Guia1"].ToString() != string.Empty) lblGuia1.Text = atributos.Rows[0]["Guia1"].ToString() + ":";
                    if (atributos.Rows[0]["Guia2"].ToString() != string.Empty) lblGuia2.Text = atributos.Rows[0]["Guia2"].ToString() + ":";
                    if (atributos.Rows[0]["Guia3"].ToString() != string.Empty) lblGuia3.Text = atributos.Rows[0]["Guia3"].ToString() + ":";
                }

                // the lists of the transport type
                DataSet catalogos = clsDocumentoTransporte.PantallaEdicionDT(ApplicationSettings.ConnectionString, Convert.ToInt32(Session["IdCompania"]), Convert.ToInt32(Session["IdEntidad"]), User.Identity.Name, Session["culture"].ToString(), IdTransportType);
                LlenarCombo(cmbTiposServicios, catalogos.Tables[2], "Nombre", "IdCatalogo", true);
                LlenarCombo(cmbTiposCarga, catalogos.Tables[3], "TipoCarga", "IdCatalogo", true);
                LlenarCombo(cmbMonedas, catalogos.Tables[4], "Nombre", "IdCatalogo", true);
                LlenarCombo(cmbEquipos, catalogos.Tables[5], "Nombre", "IdCatalogo", true);
                LlenarCombo(ddlBLCurrency, clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, 2, string.Empty, true, Session["culture"].ToString()).Tables[0], "stringVar2", "IdCatalogo", true);
                loadCauses();
                loadCauseFactor();
                txtPerfil.Value = Session["Tipo"].ToString();
                trEmbarcarRecibir.Visible = false;
                if (catalogos.Tables[0].Rows.Count > 0)
                {
                    txtPerfil.Value = "ADMUBIC";
                    trEmbarcarRecibir.Visible = Request.QueryString["IdDocumentoTransporte"] == null;
                }
                if (radFiltrarPor.Items.Count == 0)
                {
                    AgregarItemRadL(radFiltrarPor, LocRM.GetString("TransportistasEmbarcador"), "1");
                    AgregarItemRadL(radFiltrarPor, LocRM.GetString("TransportistasReceptor"), "2");
                    AgregarItemRadL(radFiltrarPor, LocRM.GetString("TransportistasAmbos"), "3");
                    AgregarItemRadL(radFiltrarPor, LocRM.GetString("TransportistasCompania"), "4");
                }
                radFiltrarPor.SelectedValue = "4";

                if (Request.QueryString["Menu"] == "0")
                    pageContent.PopupMode = true;

                if (Request.QueryString["IdDocumentoTransporte"] == null)
                {
                    txtDesplegarDivGeneral.Value = "1";
                    txtDesplegarDG.Value = "1";
                    EncabezadoDI.Visible = false;
                    EncabezadoRT.Visible = false;
                    EncabezadoPL.Visible = false;
                    DesplegarUbicacionDefault();
                    // the totals Aplicar reads, as CalcularTotales gives them for a document with no equipment or charges yet
                    txtTotalCollect.Text = txtTotalPrepaid.Text = 0.ToString("F4");
                }
                else
                {
                    ConsultarDocumento(int.Parse(Request.QueryString["IdDocumentoTransporte"]));
                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>A stored document, as PackingList.ConsultarDocumento reads it (clsDocumentoTransporte.Consultar: the
        /// document, its shippers, receivers and final location).</summary>
        private void ConsultarDocumento(int idDocumento)
        {
            txtIdDocumento.Value = idDocumento.ToString();
            txtDesplegarResumen.Value = "1";
            btnSiguienteDG.Visible = false;
            btnSiguienteDI.Visible = false;
            btnSiguienteRT.Visible = false;
            btnSiguientePL.Visible = false;

            DataSet dts = clsDocumentoTransporte.Consultar(ApplicationSettings.ConnectionString, idDocumento, Session["culture"].ToString());
            DataTable registro = dts.Tables[0];
            if (registro.Rows.Count == 0)
                return;

            txtIdTipoOperacion.Value = registro.Rows[0]["TipoOperacion"].ToString().Trim();
            if (txtIdTipoOperacion.Value == "2" && (lblTipoDocumento.InnerText.Trim().ToUpper() == "TERRESTRE" || lblTipoDocumento.InnerText.Trim().ToUpper() == "TRUCK"))
                VisualizarCamposIE(true);
            ViewState["tblEmbarcadores"] = dts.Tables[1];
            grdEmbarcadores.DataSource = dts.Tables[1];
            grdEmbarcadores.DataBind();
            ActualizarComboUbicacionOrigen();
            ViewState["tblReceptores"] = dts.Tables[2];
            grdReceptores.DataSource = dts.Tables[2];
            grdReceptores.DataBind();
            ViewState["tblUbicacionFinal"] = dts.Tables[3];
            grdUbicacionFinal.DataSource = dts.Tables[3];
            grdUbicacionFinal.DataBind();

            DesplegarTransportistas();
            BuscarEnCombo(cmbProveedoresTransporte, registro.Rows[0]["IdTransportista"].ToString());
            txtPreembarcadoPor.Text = registro.Rows[0]["Preembarcador"].ToString();
            txtLugarEntrega.Text = registro.Rows[0]["LugarEntrega"].ToString();
            txtLugarRecepcion.Text = registro.Rows[0]["LugarRecepcion"].ToString();
            txtNotificar1.Text = registro.Rows[0]["Notificar1"].ToString();
            txtNotificar2.Text = registro.Rows[0]["Notificar2"].ToString();
            txtNumOriginal.Text = registro.Rows[0]["NumeroOriginal"].ToString();
            txtDatosEmbarque.Text = registro.Rows[0]["DatosEmbarque"].ToString();
            txtMaster.Text = registro.Rows[0]["BLMasterNumber"].ToString();
            txtGuia1.Text = registro.Rows[0]["Guia1"].ToString();
            txtGuia2.Text = registro.Rows[0]["Guia2"].ToString();
            txtGuia3.Text = registro.Rows[0]["Guia3"].ToString();
            lblGuias.InnerHtml = string.Empty;
            if (txtGuia1.Text != string.Empty) lblGuias.InnerHtml += "<font color='#000000'>" + lblGuia1.Text + "</font> " + Server.HtmlEncode(txtGuia1.Text);
            if (txtGuia2.Text != string.Empty) lblGuias.InnerHtml += " <font color='#000000'>" + lblGuia2.Text + "</font> " + Server.HtmlEncode(txtGuia2.Text);
            if (txtGuia3.Text != string.Empty) lblGuias.InnerHtml += " <font color='#000000'>" + lblGuia3.Text + "</font> " + Server.HtmlEncode(txtGuia3.Text);

            if (registro.Rows[0]["FechaSalida"].ToString() != string.Empty)
                tzShipmentDate.CompanyDateTime = Convert.ToDateTime(registro.Rows[0]["FechaSalida"]);
            if (registro.Rows[0]["FechaETA"].ToString() != string.Empty)
                tzETA.CompanyDateTime = Convert.ToDateTime(registro.Rows[0]["FechaETA"]);
            if (registro.Rows[0]["FechaRTA"].ToString() != string.Empty)
                txtFechaRTA.Value = Convert.ToDateTime(registro.Rows[0]["FechaRTA"]).ToString();
            cheActivo.Checked = registro.Rows[0]["Activo"].ToString().Trim() != "False";
            if (registro.Rows[0]["IdMoneda"].ToString().Trim() != string.Empty)
                BuscarEnCombo(ddlBLCurrency, registro.Rows[0]["IdMoneda"].ToString().Trim());

            ActualizaScriptRuta();
            btnRuta.Value = LocRM.GetString("BuscarRuta") + "...";
            string idRuta = registro.Rows[0]["IdRutaLogistica"].ToString();
            if (idRuta != string.Empty && idRuta != "0" && idRuta != "-1")
            {
                txtIdRutaNueva.Value = idRuta;
                DesplegarDatosRuta(lblDatosRuta, int.Parse(idRuta));
            }
            else
            {
                txtIdRuta.Value = idRuta;
            }

            ConsultarEquipos(idDocumento);
            ConsultarPackingList();
            ConsultarFacturas();
            ConsultarCargosExtra();
            LoadInsurances();
            CalcularTotales();
            InicializarPestañas();
            btnImprimir.Visible = true;
            btnImprimir.Attributes.Add("onclick", "window.open('ImpresionDocumentos.aspx?Tipo=DT&Id=" + txtIdDocumento.Value + "','DocumentoTransporte','location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");
        }
    }
}
