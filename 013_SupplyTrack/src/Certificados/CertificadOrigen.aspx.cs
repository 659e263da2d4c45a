#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.Resources;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml;
using Obout.Grid;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;


#endregion

namespace SupplyTrack.Formas
{
    /// <summary>
    /// Summary description for Certificado.
    /// </summary>
    public partial class CertificadOrigen : SupplyTrackPage
    {
        #region Fields

        protected ResourceManager LocRM;

        #endregion

        #region Properties

        /// <summary>
        /// Checks if the current Origin Certificate it's a Export or an Import Certificate
        /// </summary>
        protected bool IsCOExport
        {
            get
            {
                int idCO = Request.QueryString["IdCertificadoOrigen"] != null ? int.Parse(Request.QueryString["IdCertificadoOrigen"].ToString()) : !string.IsNullOrWhiteSpace(txtIdCertificadoOrigen.Value) ? int.Parse(txtIdCertificadoOrigen.Value) : -1;
                if (idCO > -1)
                {
                    OriginCertificateBLL oCertificado = new OriginCertificateBLL(SupplyTrackPage.getLoginInfo());
                    OriginCertificate objCertificado = oCertificado.Select(idCO);
                    return objCertificado.TipoCertificado.Equals("Exp", StringComparison.OrdinalIgnoreCase);
                }
                return false;
            }
        }
        
        #endregion

        #region Events

        /// <summary>
        /// Page_Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            try
            {

                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);

                // Instantiates the Language Resource Manager with the current culture.
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

                #region ActiveDate

                // The signature date is not editable.
                txtFechaFirma.Enabled = false;

                #endregion

                #region Document type design: certificate or affidavit

                if (ViewState["IsCertificate"] != null)
                {
                    if (ViewState["IsCertificate"].ToString() == "false")
                    {
                        setFormAccordingTypeDocument(false);
                    }
                }
                else
                {
                    h1TypeOfDocument.InnerHtml = LocRM.GetString("CertificateOfOriginManager");
                    ViewState.Add("IsCertificate", "true");
                    if (Page.Header != null) { Page.Header.Title = LocRM.GetString("CertificateOfOriginManager"); }
                }

                //Checks if the Origin Certificate is exportation or importation
                if (Request.QueryString["IdCertificadoOrigen"] != null)
                {
                    int idCO = int.Parse(Request.QueryString["IdCertificadoOrigen"]);
                    OriginCertificateBLL oCertificado = new OriginCertificateBLL(new LoginInfo());
                    OriginCertificate objCertificado = new OriginCertificate();

                    if (idCO > -1)
                    {
                        objCertificado = oCertificado.Select(idCO);
                        rbtnTipoCertif.SelectedValue = objCertificado.TipoCertificado;
                    }
                }

                #endregion

                #region History

                /**
                 * Si se selecciono un histórico mostramos el CO ó AO en el que fue generado
                 */
                if (ViewState["IdOriginCertificate"] != null) FillPageWithHistorical(int.Parse(ViewState["IdOriginCertificate"].ToString()));

                #endregion
                else if (!IsPostBack)
                {
                    #region "Load History Grid"
                    List<OriginCertificate> listaHistorial = new List<OriginCertificate>();
                    FillOboutGrid(grdHistory, listaHistorial, Session["Culture"].ToString());
                    #endregion

                    ViewState.Add("UserSignature", "-1");
                    Restricciones();
                    btnCerrar.Visible = false;
                    lblExpandableContainer.Text = LocRM.GetString("Historial");

                    #region Inicializa textos
                    //AO-CO
                    divDetalleCertificado.Visible = false;
                    grdCertificadOrigen.Visible = false;

                    //Importación/Exportación
                    rbtnTipoCertif.Items[0].Text = LocRM.GetString("Exportacion");
                    rbtnTipoCertif.Items[1].Text = LocRM.GetString("Importacion");
                    rbtnTipoCertifShow.Items[0].Text = LocRM.GetString("Exportacion");
                    rbtnTipoCertifShow.Items[1].Text = LocRM.GetString("Importacion");

                    //Vigencia
    				lblFechaInicial.Text = LocRM.GetString("FechaInicial") + ":";
                    lblFechaFinal.Text = LocRM.GetString("FechaFinal") + ":";                    
                    reqFechaIni.ErrorMessage = LocRM.GetString("reqRequerido");
                    reqFechaIni.ToolTip = LocRM.GetString("reqRequerido1");
                    reqFechaFin.ErrorMessage = LocRM.GetString("reqRequerido");
                    reqFechaFin.ToolTip = LocRM.GetString("reqRequerido1");

                    //Referencia
                    reqReferencia.ErrorMessage = LocRM.GetString("reqRequerido");
                    reqReferencia.ToolTip = LocRM.GetString("reqRequerido1");

                    //Datos del Representante Legal
                    reqCantHojas.ErrorMessage = LocRM.GetString("reqRequerido");
                    reqCantHojas.ToolTip = LocRM.GetString("reqRequerido1");           
                    reqCargo.ErrorMessage = LocRM.GetString("reqRequerido");
                    reqCargo.ToolTip = LocRM.GetString("reqRequerido1");
                    reqEmpresa.ErrorMessage = LocRM.GetString("reqRequerido");
                    reqEmpresa.ToolTip = LocRM.GetString("reqRequerido1");
                    reqRepresLegal.ErrorMessage = LocRM.GetString("reqRequerido");
                    reqRepresLegal.ToolTip = LocRM.GetString("reqRequerido1");

                    //Customer / Supplier
                    compExportador.ErrorMessage = LocRM.GetString("reqRequerido");
                    compExportador.ToolTip = LocRM.GetString("reqRequerido1");
                    compImportador.ErrorMessage = LocRM.GetString("reqRequerido");
                    compImportador.ToolTip = LocRM.GetString("reqRequerido1");
                    compHojas.ErrorMessage = LocRM.GetString("regIncorrecto");
                    compHojas.ToolTip = LocRM.GetString("regIncorrecto");
                    custProductores.ErrorMessage = LocRM.GetString("reqRequerido");
                    custImportadores.ErrorMessage = LocRM.GetString("reqRequerido");
                    FinalDateValidator.ErrorMessage = LocRM.GetString("regIncorrecto");
                    FinalDateValidator.ToolTip = LocRM.GetString("regIncorrecto");                    
                    custProductores.ToolTip = LocRM.GetString("reqRequerido1");
                    custImportadores.ToolTip = LocRM.GetString("reqRequerido1");

                    //Botones
                    btnAplicar.Text = LocRM.GetString("Aplicar");
                    btnDetalle.Text = LocRM.GetString("Detalles");
                    btnNuevoDetalle.Text = LocRM.GetString("Nuevo");
                    btnEliminarDetalle.Text = LocRM.GetString("Eliminar");
                    btnVerTodos.Text = LocRM.GetString("VerTodos");
                    btnCerrarDetalle.Text = LocRM.GetString("Cerrar");

                    btnImprimir.Visible = false;
                    btnSendNotification.Visible = false;
                    btnImagen.Visible = false;
                    lblImagen.Visible = false;
                    lblImagen.Text = LocRM.GetString("Imagen") + ":";

                    //Datos de los grids
                    grdCertificadOrigen.Columns[0].HeaderText = LocRM.GetString("Seleccionar");
                    grdCertificadOrigen.Columns[3].HeaderText = LocRM.GetString("Tipo");
                    grdCertificadOrigen.Columns[4].HeaderText = LocRM.GetString("Referencia");
                    grdCertificadOrigen.Columns[6].HeaderText = LocRM.GetString("Exportador");
                    grdCertificadOrigen.Columns[7].HeaderText = LocRM.GetString("PaisOperacion");
                    grdCertificadOrigen.Columns[8].HeaderText = LocRM.GetString("Importador");
                    grdCertificadOrigen.Columns[9].HeaderText = LocRM.GetString("PaisImportacion");
                    grdCertificadOrigen.Columns[10].HeaderText = LocRM.GetString("Tratado");
                    grdCertificadOrigen.Columns[11].HeaderText = LocRM.GetString("FechaInicial");
                    grdCertificadOrigen.Columns[12].HeaderText = LocRM.GetString("FechaFinal");
                                        
                    grdHistory.Columns[1].HeaderText = LocRM.GetString("FechaInicial");
                    grdHistory.Columns[2].HeaderText = LocRM.GetString("FechaFinal");
                    grdHistory.Columns[3].HeaderText = LocRM.GetString("FechaFirma");
                    grdHistory.Columns[4].HeaderText = LocRM.GetString("FechaHistorial");

                    this.ViewState.Add("Orden", string.Empty);
                    this.ViewState.Add("tblCertificadOrigen", null);

                    //Datos de los grids Detalles
                    lblDetalleCertificado.Text = LocRM.GetString("DetalleCertificado");
                    grdDetalleCertificado.Columns[0].Visible = false;
                    grdDetalleCertificado.Columns[1].HeaderText = LocRM.GetString("Factura");
                    grdDetalleCertificado.Columns[2].HeaderText = LocRM.GetString("PartePlanta");
                    grdDetalleCertificado.Columns[3].HeaderText = LocRM.GetString("ParteProv");
                    grdDetalleCertificado.Columns[4].HeaderText = LocRM.GetString("Descripcion");
                    grdDetalleCertificado.Columns[5].HeaderText = LocRM.GetString("Cant");
                    grdDetalleCertificado.Columns[6].HeaderText = LocRM.GetString("UMC");
                    grdDetalleCertificado.Columns[7].HeaderText = LocRM.GetString("Fraccion");
                    grdDetalleCertificado.Columns[8].HeaderText = LocRM.GetString("CriterioPreferen");
                    grdDetalleCertificado.Columns[9].HeaderText = LocRM.GetString("Productor");
                    grdDetalleCertificado.Columns[10].HeaderText = LocRM.GetString("MetodoCosteo");
                    grdDetalleCertificado.Columns[11].HeaderText = LocRM.GetString("PaisOrigen");
                    grdDetalleCertificado.Columns[12].HeaderText = LocRM.GetString("OtrasInstancias");
                    grdDetalleCertificado.Columns[13].HeaderText = LocRM.GetString("OtrosPaisesOrigen");
                    grdDetalleCertificado.Columns[14].HeaderText = Resources.SupplyTrack.ProducerCompanyName;
                    grdDetalleCertificado.Columns[16].HeaderText = LocRM.GetString("Eliminar");

                    SecurityBLL security = new SecurityBLL(SupplyTrackPage.getLoginInfo());
                    grdDetalleCertificado.Columns[15].Visible = (security.IsInRole("1514") && IsCOExport);

                    this.ViewState.Add("OrdenDetalle", string.Empty);
                    this.ViewState.Add("tblDetalleCertificado", null);

                    if (Session["Tipo"].ToString() != "C")
                    {
                        rbtnTipoCertifShow.Visible = true;
                        rbtnTipoCertif.Visible = false;
                        rbtnTipoCertif.Enabled = false;
                        if (Session["Tipo"].ToString() == "P" || Session["Tipo"].ToString() == "2")
                        {
                            rbtnTipoCertif.SelectedValue = "Imp";
                            rbtnTipoCertifShow.SelectedValue = "Exp";
                        }
                        else if (Session["Tipo"].ToString() == "L")
                        {
                            rbtnTipoCertif.SelectedValue = "Exp";
                            rbtnTipoCertifShow.SelectedValue = "Imp";
                        }
                    }

                    if (Request.QueryString["TO"] != null)
                    {
                        if (Request.QueryString["TO"] == "1")
                            rbtnTipoCertif.SelectedValue = "Imp";
                        else
                            rbtnTipoCertif.SelectedValue = "Exp";

                        rbtnTipoCertif.Enabled = false;
                    }
                    #endregion

                    FillTransportType();

                    if ( rbtnTipoCertif.SelectedValue == "Imp")
                        SeleccionaImportacion();
                    else
                        SeleccionaExportacion();

                    string connection = ApplicationSettings.ConnectionString;;
                    string culture = Session["culture"].ToString();
                    chkFechasVigencia();
                
                    #region "QueryString"

                    #region Cierra la ventana de los AO ó CO
                    if (Request.QueryString["CtlRetorno"] != null)
                    {
                        Encabezado.Visible = false;
                        btnCerrar.Visible = true;
                        btnPaisImportacion.Visible = false;
                        btnPaisOperacion.Visible = false;
                        btnExportador.Visible = false;
                        ClientScript.RegisterStartupScript(this.GetType(), "resize", "<script>javascript:window.resizeTo(800,600);window.moveTo(50,50);</script>");
                    }
                    #endregion

                    #region Selecciona mediante la referencia al DO seleccionado
                    if (Request.QueryString["Referencia"] != null)
                    {
                        txtReferencia.Value = Request.QueryString["Referencia"].ToString();
                        Buscar();
                        if (grdCertificadOrigen.Items.Count == 0)
                        {
                            chkVigencia.Checked = false;
                            Buscar();
                            if (grdCertificadOrigen.Items.Count == 0)
                            {
                                rbtnTipoCertif.SelectedValue = "Exp";
                                Buscar();
                            }
                        }
                        if (grdCertificadOrigen.Items.Count > 0)
                        {
                            grdCertificadOrigen.SelectedIndex = 0;
                            SeleccionarCertificado();
                            Detalle();
                        }
                    }
                    #endregion

                    btnCerrar.Attributes.Add("onclick", "window.close();");

                    #region Despliega el Certificado Seleccionado
                    if (Request.QueryString["IdCertificadoOrigen"] != null)
                    {
                        DesplegarDatosCertificado(int.Parse(Request.QueryString["IdCertificadoOrigen"]));
                    }
                    #endregion

                    if (Request.QueryString["ActCO"] != null && Request.QueryString["ActCO"] == "1")
                    {
                        btnCerrar.Attributes.Add("onclick", "window.opener.__doPostBack('ActualizarInfoCO','');window.close();");
                    }

                    if (Request.QueryString["Menu"] != null && Request.QueryString["Menu"] == "0")
                    {
                        Encabezado.Visible = false;
                        btnCerrar.Visible = true;
                    }

                    if (Request.QueryString["newDocumentType"] != null)
                    {
                        if (Request.QueryString["newDocumentType"] == "aff")
                        {
                            setFormAccordingTypeDocument(false);
                        }
                    }

                    txtEnumCertificadoOrigen.Value = Brimelor.Shared.Enums.DocumentGeneralType.EnumCertificadoOrigen.ToString();

                    #endregion
                }

                updateBtnAndTextSign();

                #region "Event called from transfer product"
                if (Request.Params[postEventSourceID] == "CargarDetalleCO")
                {
                    if (Request.Params[postEventArgumentID] != "")
                    {
                        ViewState["IdOriginCertificate"] = Request.Params[postEventArgumentID];
                        Response.Redirect("CertificadOrigen.aspx?IdCertificadoOrigen=" + Request.Params[postEventArgumentID]);
                    }
                    ConsultaGridDetalle();
                }
                #endregion

                #region "Event Called from DropDownlist of Client or Provider"
                string Connection = ApplicationSettings.ConnectionString;
                DataView catalogo;
                switch (Request.Params[postEventSourceID])
                {
                    case "1":
                        catalogo = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(Connection, Int32.MinValue, 1, true, Session["culture"].ToString()).Tables[0].DefaultView;
                        catalogo.Sort = " nombre asc ";
                        switch (txtCatalogo.Value)
                        {
                            case "O":
                                {
                                    string strPais = cmbPaisOperacion.SelectedValue;
                                    LlenarCombo(cmbPaisOperacion, catalogo.Table, "Nombre", "IdCatalogo", true);
                                    if (cmbPaisOperacion.Items.FindByValue(Request.Params[postEventArgumentID]) != null)
                                        cmbPaisOperacion.SelectedValue = Request.Params[postEventArgumentID];
                                    if (cmbPaisOperacion.SelectedValue != strPais)
                                    {
                                        LlenacmbExportador();
                                        DesplegarDatosEntidad("E", -1);
                                        LlenarcmbTratados();
                                    }
                                    break;
                                }
                            case "I":
                                {
                                    string strPais = cmbPaisImportacion.SelectedValue;
                                    LlenarCombo(cmbPaisImportacion, catalogo.Table, "Nombre", "IdCatalogo", true);
                                    if (cmbPaisImportacion.Items.FindByValue(Request.Params[postEventArgumentID]) != null)
                                        cmbPaisImportacion.SelectedValue = Request.Params[postEventArgumentID];
                                    if (cmbPaisImportacion.SelectedValue != strPais)
                                    {
                                        LlenacmbImportador();
                                        DesplegarDatosEntidad("I", -1);
                                        LlenarcmbTratados();
                                    }
                                    break;
                                }


                        }
                        break;
                    case "P":
                        switch (txtCatalogo.Value)
                        {
                            case "E":
                                LlenacmbExportador();
                                if (cmbExportador.Items.FindByValue(Request.Params[postEventArgumentID]) != null)
                                    cmbExportador.SelectedValue = Request.Params[postEventArgumentID];
                                RazonSocialExpor();
                                break;
                            case "P":
                                if (Request.Params[postEventArgumentID] != null)
                                {
                                    //Construye el Argumento
                                    string Argumento = string.Empty;
                                    Argumento = Request.Params[postEventArgumentID].ToString();

                                    foreach (ListItem item in this.ChkListProducers.Items)
                                    {
                                        if (item.Selected)
                                        {
                                            if (Argumento != string.Empty)
                                                 Argumento += ",";

                                             Argumento += item.Value;
                                        }
                                    } 

                                    //Llena Productores
                                    LlenaProductores(int.Parse(cmbExportador.SelectedValue));
                               
                                    //Descompone el Argumento
                                    string[] aArgumento = Argumento.Split(',');
                                    foreach (string IdProductor in aArgumento)
                                    {
                                        ListItem item = this.ChkListProducers.Items.FindByValue(IdProductor);
                                        if (item != null)
                                        {
                                            item.Selected = true;
                                        }
                                    }

                                }
                                break;
                        }
                        break;
                    case "L":
                        LlenacmbImportador();
                        if (cmbImportador.Items.FindByValue(Request.Params[postEventArgumentID]) != null)
                            cmbImportador.SelectedValue = Request.Params[postEventArgumentID];
                        RazonSocialImpor();
                        break;
                    case "ShowPartsXPart":
                        if (ViewState["IdOriginCertificateLog"] == null)
                        {

                            string winFeatures = "'width=900,height=300,top=250,left=50,location=no,menubar=no,status=no," +
                "toolbar=no,scrollbars=yes,resizable=yes'";
                            string numParcial = string.Empty;
                            string factura = string.Empty;
                            int idCliente = int.MinValue;
                            int idProveedor = int.MinValue;
                            int gridCtrls = grdDetalleCertificado.Controls[0].Controls.Count;
                            DataGridItem gridItem = (DataGridItem)grdDetalleCertificado.Controls[0].Controls[gridCtrls - 1];
                            if (Request.Params[postEventArgumentID] != null)
                            {
                                if (Request.Params[postEventArgumentID] == "Part")
                                {
                                    numParcial = ((TextBox)gridItem.FindControl("txtNumParte")).Text;
                                }
                                else if (Request.Params[postEventArgumentID] == "Invoice")
                                {
                                    factura = ((TextBox)gridItem.FindControl("txtFactura")).Text;
                                }
                            }
                            idCliente = int.Parse(cmbExportador.SelectedValue.ToString());

                            string importadores = string.Empty;
                            if (rbtnTipoCertif.SelectedValue == "Exp")
                            {
                                foreach (ListItem item in chkImportadores.Items)
                                {
                                    if (item.Selected)
                                    {
                                        importadores += item.Value.ToString() + ',';
                                    }
                                }
                            }
                            else
                            {
                                importadores += cmbImportador.SelectedValue;
                            }
                            string openWindow = "window.open('ConsultaPorParteFacturas.aspx?IdExportador='+'" + idCliente.ToString() + "'+'&IdImportador='+'" + importadores + "'+'&Vigencia='+'" + txtCertificadoVigencia.Value + "'+'&IdTratado='+'" + cmbTratados.Text + "'+'&IdCertificado='+'" + txtIdCertificadoOrigen.Value + "'+'&Parte='+'" + numParcial + "'+'&Factura='+'" + factura + "','buscapartes'," + winFeatures + ");";
                            ScriptManager.RegisterStartupScript(this, this.GetType(), "ValidateSN", openWindow, true);
                        }
                        break;
                }
                #endregion

                #region "DisableALLWhenHistory"
                if (ViewState["IdOriginCertificate"] != null)
                {
                    DisableAll();
                }
                else
                {
                    lblHistorial.Visible = false;
                }

                if (ViewState["IdOriginCertificateLog"] != null)
                {
                    mevInitialDate.Enabled = false;
                    mevFinalDate.Enabled = false;
                }                
                #endregion
            }
            catch (SupplyTrackValidationException exceptionGenericSupplyTrackValidationException)
            {
                cusError.IsValid = false;
                cusError.ErrorMessage = exceptionGenericSupplyTrackValidationException.Message;
            }

            #region "QueryString PedimentoModulado"
            if (Request.QueryString["IdPrepedimento"] != null)
            {
                PedimentoBLL pedimentoBLL = new PedimentoBLL(SupplyTrackPage.getLoginInfo());
                int idPedimento = int.Parse(Request.QueryString["IdPrepedimento"]);

                if (idPedimento > 0)
                {
                    if (pedimentoBLL.IsPedimentoModulado(idPedimento))
                        PedimentoModulado();

                    Pedimento pedimento = new Pedimento();
                    pedimento = pedimentoBLL.Select(idPedimento);
                    if (pedimento.Consolidated == true && pedimento.Estatus == 'C' && pedimento.Cerrado == true)
                    {
                        PedimentoModulado();
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Fills the ddl with the realted transport mode data
        /// </summary>
        private void FillTransportType()
        {
            DataTable dtTransportType = MELTEMEX.SupplyTrack.Clases.clsCatalogos.Consultar(ApplicationSettings.ConnectionString, 3, "", "", "", "", true).Tables[0];
            if (Session["culture"].ToString().Substring(0, 2) ==  "en")
                LlenarCombo(cmbTransportType, dtTransportType, "Name", "IdCatalogo", true);
            else
                LlenarCombo(cmbTransportType, dtTransportType, "Nombre", "IdCatalogo", true);
        }



        /// <summary>
        /// Fills the document information according to the historical record selected
        /// </summary>
        /// <param name="idCertificadoOrigenSeleccionado"></param>
        private void FillPageWithHistorical(int idCertificadoOrigenSeleccionado)
        {
            #region "Load History Grid"
            List<OriginCertificate> listaHistorial = new List<OriginCertificate>();
            FillOboutGrid(grdHistory, listaHistorial, Session["Culture"].ToString());
            #endregion

            ViewState.Add("UserSignature", "-1");
            Restricciones();
            btnCerrar.Visible = false;
            btnCerrar.Disabled = true;
            lblExpandableContainer.Text = LocRM.GetString("Historial");
            lblExpandableContainer.Enabled = true;

            #region Inicializa textos
            //AO-CO
            divDetalleCertificado.Visible = false;
            divDetalleCertificado.Disabled = true;
            grdCertificadOrigen.Visible = false;
            grdCertificadOrigen.Enabled = false;             
            btnSign.Enabled = false;

            //Importación/Exportación
            rbtnTipoCertif.Items[0].Text = LocRM.GetString("Exportacion");
            rbtnTipoCertif.Items[1].Text = LocRM.GetString("Importacion");
            ChkListProducers.Enabled = false;

            //Vigencia
            lblFechaInicial.Text = LocRM.GetString("FechaInicial") + ":";
            lblFechaFinal.Text = LocRM.GetString("FechaFinal") + ":";
            reqFechaIni.ErrorMessage = LocRM.GetString("reqRequerido");
            reqFechaIni.ToolTip = LocRM.GetString("reqRequerido1");
            reqFechaFin.ErrorMessage = LocRM.GetString("reqRequerido");
            reqFechaFin.ToolTip = LocRM.GetString("reqRequerido1");

            //Referencia
            reqReferencia.ErrorMessage = LocRM.GetString("reqRequerido");
            reqReferencia.ToolTip = LocRM.GetString("reqRequerido1");

            //Datos del Representante Legal
            reqCantHojas.ErrorMessage = LocRM.GetString("reqRequerido");
            reqCantHojas.ToolTip = LocRM.GetString("reqRequerido1");
            reqCargo.ErrorMessage = LocRM.GetString("reqRequerido");
            reqCargo.ToolTip = LocRM.GetString("reqRequerido1");
            reqEmpresa.ErrorMessage = LocRM.GetString("reqRequerido");
            reqEmpresa.ToolTip = LocRM.GetString("reqRequerido1");
            reqRepresLegal.ErrorMessage = LocRM.GetString("reqRequerido");
            reqRepresLegal.ToolTip = LocRM.GetString("reqRequerido1");

            //Customer / Supplier
            compExportador.ErrorMessage = LocRM.GetString("reqRequerido");
            compExportador.ToolTip = LocRM.GetString("reqRequerido1");
            compImportador.ErrorMessage = LocRM.GetString("reqRequerido");
            compImportador.ToolTip = LocRM.GetString("reqRequerido1");
            compHojas.ErrorMessage = LocRM.GetString("regIncorrecto");
            compHojas.ToolTip = LocRM.GetString("regIncorrecto");
            custProductores.ErrorMessage = LocRM.GetString("reqRequerido");
            custProductores.ToolTip = LocRM.GetString("reqRequerido1");
            custImportadores.ErrorMessage = LocRM.GetString("reqRequerido");
            custImportadores.ToolTip = LocRM.GetString("reqRequerido1");

            // Buttons
            btnAplicar.Text = LocRM.GetString("Aplicar");
            btnAplicar.Enabled = false;
            btnDetalle.Text = LocRM.GetString("Detalles");
            btnAplicar.Enabled = false;
            btnNuevoDetalle.Text = LocRM.GetString("Nuevo");
            btnNuevoDetalle.Enabled = false;
            btnEliminarDetalle.Text = LocRM.GetString("Eliminar");
            btnEliminarDetalle.Enabled = false;
            btnVerTodos.Text = LocRM.GetString("VerTodos");
            btnVerTodos.Enabled = false;
            btnCerrarDetalle.Text = LocRM.GetString("Cerrar");
            btnCerrarDetalle.Enabled = false;

            btnImprimir.Visible = false;
            btnImprimir.Disabled = true;
            btnSendNotification.Visible = false;
            btnSendNotification.Enabled = false;
            btnImagen.Visible = false;
            btnImagen.Disabled = true;
            lblImagen.Visible = false;
            lblImagen.Enabled = false;
            lblImagen.Text = LocRM.GetString("Imagen") + ":";

            //Datos de los grids
            grdCertificadOrigen.Enabled = false;
            grdCertificadOrigen.Columns[0].HeaderText = LocRM.GetString("Seleccionar");
            grdCertificadOrigen.Columns[3].HeaderText = LocRM.GetString("Tipo");
            grdCertificadOrigen.Columns[4].HeaderText = LocRM.GetString("Referencia");
            grdCertificadOrigen.Columns[6].HeaderText = LocRM.GetString("Exportador");
            grdCertificadOrigen.Columns[7].HeaderText = LocRM.GetString("PaisOperacion");
            grdCertificadOrigen.Columns[8].HeaderText = LocRM.GetString("Importador");
            grdCertificadOrigen.Columns[9].HeaderText = LocRM.GetString("PaisImportacion");
            grdCertificadOrigen.Columns[10].HeaderText = LocRM.GetString("Tratado");
            grdCertificadOrigen.Columns[11].HeaderText = LocRM.GetString("FechaInicial");
            grdCertificadOrigen.Columns[12].HeaderText = LocRM.GetString("FechaFinal");

            grdHistory.Columns[1].HeaderText = LocRM.GetString("FechaInicial");
            grdHistory.Columns[2].HeaderText = LocRM.GetString("FechaFinal");
            grdHistory.Columns[3].HeaderText = LocRM.GetString("FechaFirma");
            grdHistory.Columns[4].HeaderText = LocRM.GetString("FechaHistorial");

            this.ViewState.Add("Orden", string.Empty);
            this.ViewState.Add("tblCertificadOrigen", null);

            //Datos de los grids Detalles
            grdDetalleCertificado.Columns[0].Visible = false;
            grdDetalleCertificado.Columns[1].HeaderText = LocRM.GetString("Factura");
            grdDetalleCertificado.Columns[2].HeaderText = LocRM.GetString("PartePlanta");
            grdDetalleCertificado.Columns[3].HeaderText = LocRM.GetString("ParteProv");
            grdDetalleCertificado.Columns[4].HeaderText = LocRM.GetString("Descripcion");
            grdDetalleCertificado.Columns[5].HeaderText = LocRM.GetString("Cant");
            grdDetalleCertificado.Columns[6].HeaderText = LocRM.GetString("UMC");
            grdDetalleCertificado.Columns[7].HeaderText = LocRM.GetString("Fraccion");
            grdDetalleCertificado.Columns[8].HeaderText = LocRM.GetString("CriterioPreferen");
            grdDetalleCertificado.Columns[9].HeaderText = LocRM.GetString("Productor");
            grdDetalleCertificado.Columns[10].HeaderText = LocRM.GetString("MetodoCosteo");
            grdDetalleCertificado.Columns[11].HeaderText = LocRM.GetString("PaisOrigen");
            grdDetalleCertificado.Columns[12].HeaderText = LocRM.GetString("OtrasInstancias");
            grdDetalleCertificado.Columns[13].HeaderText = LocRM.GetString("OtrosPaisesOrigen");
            grdDetalleCertificado.Columns[14].HeaderText = Resources.SupplyTrack.ProducerCompanyName;
            grdDetalleCertificado.Columns[15].HeaderText = LocRM.GetString("Eliminar");

            this.ViewState.Add("OrdenDetalle", string.Empty);
            this.ViewState.Add("tblDetalleCertificado", null);

            if (Session["Tipo"].ToString() != "C")
            {
                rbtnTipoCertifShow.Visible = true;
                rbtnTipoCertif.Visible = false;
                rbtnTipoCertif.Enabled = false;
                if (Session["Tipo"].ToString() == "P" || Session["Tipo"].ToString() == "2")
                {
                    rbtnTipoCertif.SelectedValue = "Imp";
                    rbtnTipoCertifShow.SelectedValue = "Exp";
                }
                else if (Session["Tipo"].ToString() == "L")
                {
                    rbtnTipoCertif.SelectedValue = "Exp";
                    rbtnTipoCertifShow.SelectedValue = "Imp";
                }
            }

            if (Request.QueryString["TO"] != null)
            {
                if (Request.QueryString["TO"] == "1")
                    rbtnTipoCertif.SelectedValue = "Imp";
                else
                    rbtnTipoCertif.SelectedValue = "Exp";

                rbtnTipoCertif.Enabled = false;
            }

            #endregion

            #region "Combos"
            if (rbtnTipoCertif.SelectedValue == "Imp")
                SeleccionaImportacion();
            else
                SeleccionaExportacion();
            #endregion

            string connection = ApplicationSettings.ConnectionString; ;
            string culture = Session["culture"].ToString();
            chkFechasVigencia();



            #region "QueryString"

            #region Cierra la ventana de los AO ó CO
            if (Request.QueryString["CtlRetorno"] != null)
            {
                Encabezado.Visible = false;
                btnCerrar.Visible = true;
                btnPaisImportacion.Visible = false;
                btnPaisOperacion.Visible = false;
                btnExportador.Visible = false;
                ClientScript.RegisterStartupScript(this.GetType(), "resize", "<script>javascript:window.resizeTo(800,600);window.moveTo(50,50);</script>");
            }
            #endregion

            #region Selecciona mediante la referencia al DO seleccionado
            if (Request.QueryString["Referencia"] != null)
            {
                txtReferencia.Value = Request.QueryString["Referencia"].ToString();
                Buscar();
                if (grdCertificadOrigen.Items.Count == 0)
                {
                    chkVigencia.Checked = false;
                    Buscar();
                    if (grdCertificadOrigen.Items.Count == 0)
                    {
                        rbtnTipoCertif.SelectedValue = "Exp";
                        Buscar();
                    }
                }
                if (grdCertificadOrigen.Items.Count > 0)
                {
                    grdCertificadOrigen.SelectedIndex = 0;
                    SeleccionarCertificado();
                    Detalle();
                }
            }
            #endregion

            btnCerrar.Attributes.Add("onclick", "window.close();");

            #region Despliega el Certificado Seleccionado
            if (Request.QueryString["IdCertificadoOrigen"] != null)
            {
                DesplegarDatosCertificado(idCertificadoOrigenSeleccionado);
            }
            #endregion

            if (Request.QueryString["ActCO"] != null && Request.QueryString["ActCO"] == "1")
            {
                btnCerrar.Attributes.Add("onclick", "window.opener.__doPostBack('ActualizarInfoCO','');window.close();");
            }

            if (Request.QueryString["Menu"] != null && Request.QueryString["Menu"] == "0")
            {
                Encabezado.Visible = false;
                btnCerrar.Visible = true;
            }

            #endregion

            #region "Event Called from DropDownlist of Client or Provider"
            if (Request.Params[postEventSourceID] == "CargarDetalleCO")

                ConsultaGridDetalle();
            string Connection = ApplicationSettings.ConnectionString;
            DataView catalogo;
            switch (Request.Params[postEventSourceID])
            {
                case "1":


                    catalogo = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(Connection, Int32.MinValue, 1, true, Session["culture"].ToString()).Tables[0].DefaultView;

                    catalogo.Sort = " nombre asc ";
                    switch (txtCatalogo.Value)
                    {
                        case "O":
                            {
                                string strPais = cmbPaisOperacion.SelectedValue;
                                LlenarCombo(cmbPaisOperacion, catalogo.Table, "Nombre", "IdCatalogo", true);
                                if (cmbPaisOperacion.Items.FindByValue(Request.Params[postEventArgumentID]) != null)
                                    cmbPaisOperacion.SelectedValue = Request.Params[postEventArgumentID];
                                if (cmbPaisOperacion.SelectedValue != strPais)
                                {
                                    LlenacmbExportador();
                                    DesplegarDatosEntidad("E", -1);
                                    LlenarcmbTratados();
                                }
                                break;
                            }
                        case "I":
                            {
                                string strPais = cmbPaisImportacion.SelectedValue;
                                LlenarCombo(cmbPaisImportacion, catalogo.Table, "Nombre", "IdCatalogo", true);
                                if (cmbPaisImportacion.Items.FindByValue(Request.Params[postEventArgumentID]) != null)
                                    cmbPaisImportacion.SelectedValue = Request.Params[postEventArgumentID];
                                if (cmbPaisImportacion.SelectedValue != strPais)
                                {
                                    LlenacmbImportador();
                                    DesplegarDatosEntidad("I", -1);
                                    LlenarcmbTratados();
                                }
                                break;
                            }


                    }
                    break;
                case "P":
                    switch (txtCatalogo.Value)
                    {
                        case "E":
                            LlenacmbExportador();
                            if (cmbExportador.Items.FindByValue(Request.Params[postEventArgumentID]) != null)
                                cmbExportador.SelectedValue = Request.Params[postEventArgumentID];
                            RazonSocialExpor();
                            break;
                        case "P":
                            LlenaProductores(int.Parse(cmbExportador.SelectedValue.ToString()));
                            break;

                    }
                    break;
                case "L":
                    LlenacmbImportador();
                    if (cmbImportador.Items.FindByValue(Request.Params[postEventArgumentID]) != null)
                        cmbImportador.SelectedValue = Request.Params[postEventArgumentID];
                    RazonSocialImpor();

                    break;

            }

            #endregion

            #region "Firma Certificado"
            if (!IsSigned())
            {
                btnSign.Visible = true;

            }
            else
                btnSign.Visible = false;
            #endregion

            #region Despliega información detalle

            LoginInfo objLoginInfo = new LoginInfo();
            OriginCertificateDetailBLL oDetalle = new OriginCertificateDetailBLL(objLoginInfo);
            OriginCertificateDetail objDetalle = new OriginCertificateDetail();
            objDetalle.Culture = Session["Culture"].ToString();
            objDetalle.Idioma = Session["Culture"].ToString().Remove(2);
            objDetalle.IdCertificadoOrigen = idCertificadoOrigenSeleccionado;
            grdDetalleCertificado.DataSource = oDetalle.SelectDetails(objDetalle);
            grdDetalleCertificado.DataBind();


            #endregion



            #region " In order to disable page when version History"
            DisableAll();
            #endregion
        }


        private void DisableAll()
        {
            lblHistorial.Visible = true;
            cldFinalDate.Enabled = false;
            cldInitialDate.Enabled = false;
            txtNumHojas.Enabled = false;
            txtFax.Enabled = false;
            txtTelefono.Enabled = false;
            txtEmpresa.Enabled = false;
            txtObserv.Disabled = true;
            txtCargo.Enabled = false;
            txtRepresLegal.Enabled = false;
            cmbTratados.Enabled = false;
            cmbExportador.Enabled = false;
            cmbPaisOperacion.Enabled = false;
            btnExportador.Disabled = true;
            btnPaisOperacion.Disabled = true;
            txtFechaFin.Enabled = false;
            txtFechaIni.Enabled = false;
            txtReferencia.Disabled = true;
            rbtnTipoCertif.Enabled = false;
            chkActivo.Enabled = false;
            chkVigencia.Enabled = false;
            cmbPaisImportacion.Enabled = false;
            cmbImportador.Enabled = false;
            btnProductores.Disabled = true;
            btnAplicar.Enabled = false;
            btnEliminarDetalle.Enabled = false;
            btnObserv.Disabled = true;
        }

        protected void grdHistory_Select(Object sender, GridRecordEventArgs e)
        {
            try
            {
                Hashtable record = (Hashtable)e.RecordsCollection[0];
                int idCertificadoOrigenSeleccionado = int.Parse(record["IdCertificadoOrigen"].ToString());
                this.ViewState.Add("IdOriginCertificate", idCertificadoOrigenSeleccionado.ToString());

                if (int.Parse(record["IdCOValid"].ToString()) == 0)
                {
                    this.ViewState.Remove("IdOriginCertificate");
                    Response.Redirect(Request.Url.AbsoluteUri);
                }
                else
                {
                    this.ViewState.Add("IdOriginCertificateLog", idCertificadoOrigenSeleccionado);
                }
            }
            catch (SupplyTrackValidationException exceptionGenericSupplyTrackValidationException)
            {
                throw exceptionGenericSupplyTrackValidationException;
            }
        }
        public static void FillOboutGrid(Obout.Grid.Grid grid, object source, string culture)
        {
            grid.AutoGenerateColumns = false;
            grid.FolderLocalization = "../Web/Resources/GridStyle/Localization";
            grid.FolderStyle = "../Web/Resources/GridStyle";
            grid.Language = culture.Substring(0, 2);
            grid.DataSource = source;
            grid.DataBind();
        }
        private bool IsSigned()
        {
            DataTable dt = ConsultarCertificadOrigen();
            string userSignature = string.Empty;
            try
            {
                userSignature = dt.Rows[0].ItemArray[26].ToString();
                if (userSignature == string.Empty || userSignature == "-1")
                {
                    return false;
                }
                else
                {
                    ViewState["UserSignature"] = userSignature;
                    return true;
                }
            }
            catch
            {
                userSignature = string.Empty;
                return false;//No has detail or Detail doesn't has signature.
            }
        }

        protected void btnNuevo_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (ViewState["IsCertificate"].ToString() == "true")
                {
                    Response.Redirect("CertificadOrigen.aspx?newDocumentType=cer");
                }
                else
                {
                    Response.Redirect("CertificadOrigen.aspx?newDocumentType=aff");
                }

                btnDetalle.Visible = false;
                divDetalleCertificado.Visible = false;
                grdCertificadOrigen.Visible = false;
                lblMensajes2.Text = string.Empty;
                txtIdCertificadoOrigen.Value = string.Empty;
                chkFechasVigencia();

                //Hide Sign Certificate Button
                btnSign.Visible = false;


                if (rbtnTipoCertif.SelectedValue.Equals("Exp"))
                {
                    btnPaisOperacion.Visible = false;
                    btnExportador.Visible = false;
                    btnPaisImportacion.Visible = true;
                    btnImportador.Visible = true;
                    txtIdCertificadoOrigen.Value = string.Empty;

                    LimpiarCampos();
                    SeleccionaExportacion();
                }
                else
                {
                    btnPaisOperacion.Visible = true;
                    btnExportador.Visible = true;
                    btnPaisImportacion.Visible = false;
                    btnImportador.Visible = false;
                    txtIdCertificadoOrigen.Value = string.Empty;

                    LimpiarCampos();

                    SeleccionaImportacion();
                }

                cmbPaisOperacion.Enabled = true;
                cmbExportador.Enabled = true;
                btnPaisOperacion.Disabled = false;
                btnExportador.Disabled = false;
                btnDetalle.Visible = false;
                grdCertificadOrigen.Visible = false;
                lblMensajes2.Text = string.Empty;
                btnImprimir.Visible = false;
                btnImagen.Visible = false;
                lblImagen.Visible = false;             
            }
            catch (SupplyTrackValidationException exceptionGenericSupplyTrackValidationException)
            {
                cusError.ErrorMessage = exceptionGenericSupplyTrackValidationException.Message;
                cusError.IsValid = false;
            }
        }

        protected void btnBuscar_Click(object sender, System.EventArgs e)
        {
            try
            {
                Response.Redirect("ConsultarCertificadoOrigen.aspx", true);
            }
            catch (SupplyTrackValidationException exceptionGenericSupplyTrackValidationException)
            {
                cusError.ErrorMessage = exceptionGenericSupplyTrackValidationException.Message;
                cusError.IsValid = false;
            }
        }

        protected void btnAplicar_Click(object sender, System.EventArgs e)
        {
            try
            {
                bool displayMessage = false;
                int idOriginCertificateLog = int.MinValue;
                OriginCertificateBLL oCertificado = new OriginCertificateBLL(new LoginInfo());
                OriginCertificateFinder objCertificadoFinder = new OriginCertificateFinder();
                OriginCertificate objCertificadoOriginValues = new OriginCertificate();

                int idCO = int.MinValue;
                bool isCertificate = true;
                isCertificate = (ViewState["IsCertificate"].ToString() == "true") ? true : false;

                #region "Importadores y Productores"
                valError.Enabled = false;
                if (!Page.IsValid) return;

                string Importadores = string.Empty;
                if (rbtnTipoCertif.SelectedValue == "Exp")
                {
                    foreach (ListItem item in chkImportadores.Items)
                    {
                        if (item.Selected)
                        {
                            Importadores += item.Value.ToString() + ',';
                        }
                    }
                }
                else
                {
                    Importadores += cmbImportador.SelectedValue;
                }

                //Validación para productores mediante el Checkbox 
                string productores = string.Empty;
                foreach (ListItem item in ChkListProducers.Items)
                {
                    if (item.Selected)
                    {
                        productores += item.Value.ToString() + ',';
                    }
                }

                if (chkSameAsSupplier.Checked)
                {
                    productores += cmbExportador.SelectedValue.ToString() + ',';
                }

                if (productores == string.Empty && !chkSameAsSupplier.Checked)
                {
                    custProductores.IsValid = false;
                    return;

                }
                #endregion

                if (Importadores == string.Empty)
                {
                    custImportadores.IsValid = false;
                    return;
                }

                if (txtIdCertificadoOrigen.Value != string.Empty) idCO = int.Parse(txtIdCertificadoOrigen.Value);
                if (idCO > -1)
                {
                    objCertificadoOriginValues = oCertificado.Select(idCO);
                    if (objCertificadoOriginValues.LoginSignature != null)
                    {
                        idOriginCertificateLog = oCertificado.InsertOriginCertificateBackup(objCertificadoOriginValues);
                        objCertificadoFinder.IdCertificadoOrigen = idCO;
                        objCertificadoFinder.IdCertificadoOrigenLog = idOriginCertificateLog;
                        oCertificado.InsertOriginCertificateDetailsBackup(objCertificadoFinder);
                        objCertificadoFinder = new OriginCertificateFinder();
                        objCertificadoFinder.IdCertificadoOrigenNew = idCO;
                        objCertificadoFinder.IdCertificadoOrigen = idOriginCertificateLog;
                        oCertificado.UpdatePtrsHistoryCertificate(objCertificadoFinder);
                        oCertificado.UpdateWithNullSignature(idCO);
                    }
                    if (idOriginCertificateLog > -1)
                    {
                        MELTEMEX.SupplyTrack.Clases.clsCertificadOrigen.AplicarProductoresXCertificadoOrigen(ApplicationSettings.ConnectionString, idOriginCertificateLog, productores);
                        MELTEMEX.SupplyTrack.Clases.clsCertificadOrigen.AplicarImportadoresXCertificadoOrigen(ApplicationSettings.ConnectionString, idOriginCertificateLog, Importadores);
                    } 

                }

                #region "Datos para Apply OriginCertificate"
                int idCompania = System.Convert.ToInt32(Session["IdCompania"]);
                int idpaisoperacion = int.Parse(cmbPaisOperacion.SelectedValue);
                int idpaisImportacion = int.Parse(cmbPaisImportacion.SelectedValue);
                int idExportador = int.Parse(cmbExportador.SelectedValue);
                int transportType = int.Parse(cmbTransportType.SelectedValue);
                int idTratado = int.Parse(cmbTratados.SelectedValue);
                
                int cantHojas = 0;
                if (txtNumHojas.Text != "") cantHojas = int.Parse(txtNumHojas.Text);
                string observaciones = txtObserv.Value;
                string tipoCertificado = rbtnTipoCertif.SelectedValue;
                string referencia = txtReferencia.Value;

                string fechaIni = string.Empty;
                if (txtFechaIni.Text != string.Empty) fechaIni = Convert.ToDateTime(txtFechaIni.Text).ToString("yyyyMMdd");

                string fechaFin = string.Empty;
                if (txtFechaFin.Text != string.Empty) fechaFin = Convert.ToDateTime(txtFechaFin.Text).ToString("yyyyMMdd");

                if (chkVigencia.Checked)
                {
                    if (int.Parse(fechaFin) < int.Parse(fechaIni))
                    {
                        FinalDateValidator.IsValid = false;
                        return;
                    }
                }

                string representanteLegal = txtRepresLegal.Text;
                string representanteEmpresa = txtEmpresa.Text;
                string representanteCargo = txtCargo.Text;
                string representanteTelefono = txtTelefono.Text;
                string representanteFax = txtFax.Text;

                string fechaFirma = null;
                if (txtFechaFirma.Text != string.Empty) fechaFirma = Convert.ToDateTime(txtFechaFirma.Text).ToString("yyyyMMdd"); else fechaFirma = null;

                string culture = Session["culture"].ToString();
                bool vigencia = true;
                if (!chkVigencia.Checked) vigencia = false;
                bool activo = true;
                if (!chkActivo.Checked) activo = false;
                string accion = "Generar";
                string Connection = ApplicationSettings.ConnectionString;
                #endregion

                ViewState.Remove("UserSignature");
                txtFechaFirma.Text = string.Empty;
                btnSign.Enabled = true;
                btnSign.Visible = true;


                #region "Sobreescribí cambios en el CO"
                if (idCO < 0)
                {
                    displayMessage = true;
                }
                else
                {
                    if (checkChanges(idCO))
                    {
                        displayMessage = true;
                    }
                    else
                    {
                        string warning = "alert('" + LocRM.GetString("NoChangesToApply") + "');";
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "Warning", warning, true);
                    }
                }

                #endregion

                #region Aplica Certificado con Datos
                if (displayMessage)
                {
                    txtIdCertificadoOrigen.Value = MELTEMEX.SupplyTrack.Clases.clsCertificadOrigen.Aplicar(Connection, idCompania, idCO
                        , tipoCertificado, referencia, vigencia, fechaIni, fechaFin, idpaisoperacion, idpaisImportacion, idExportador
                        , idTratado, representanteLegal, representanteEmpresa, representanteCargo, representanteTelefono
                        , representanteFax, "", cantHojas, activo, observaciones, culture, isCertificate, transportType).ToString();

                    MELTEMEX.SupplyTrack.Clases.clsCertificadOrigen.AplicarImportadoresXCertificadoOrigen(ApplicationSettings.ConnectionString, int.Parse(txtIdCertificadoOrigen.Value),Importadores);

                    if (idCO > 0) EnviarNotificacion("Modificar", int.Parse(txtIdCertificadoOrigen.Value));
                    else EnviarNotificacion("Generar", int.Parse(txtIdCertificadoOrigen.Value));
                }
                idCO = int.Parse(txtIdCertificadoOrigen.Value);
                #endregion

                MELTEMEX.SupplyTrack.Clases.clsCertificadOrigen.AplicarProductoresXCertificadoOrigen(ApplicationSettings.ConnectionString, idCO, productores);

                #region "Datos para Update control"
                if (grdCertificadOrigen.SelectedIndex == -1)
                {
                    grdCertificadOrigen.DataSource = ConsultarCertificadOrigen();
                    grdCertificadOrigen.DataBind();
                }
                else
                {
                    grdCertificadOrigen.SelectedItem.Cells[1].Text = Convert.ToInt32(Session["IdCompania"]).ToString();
                    grdCertificadOrigen.SelectedItem.Cells[2].Text = txtIdCertificadoOrigen.Value;
                    grdCertificadOrigen.SelectedItem.Cells[3].Text = rbtnTipoCertif.SelectedValue;
                    grdCertificadOrigen.SelectedItem.Cells[4].Text = txtReferencia.Value;
                    if (chkVigencia.Checked)
                        grdCertificadOrigen.SelectedItem.Cells[5].Text = "True";
                    else
                        grdCertificadOrigen.SelectedItem.Cells[5].Text = "False";

                    grdCertificadOrigen.SelectedItem.Cells[6].Text = cmbExportador.SelectedItem.Text;
                    grdCertificadOrigen.SelectedItem.Cells[7].Text = cmbPaisOperacion.SelectedItem.Text;
                    grdCertificadOrigen.SelectedItem.Cells[8].Text = cmbImportador.SelectedItem.Text;
                    grdCertificadOrigen.SelectedItem.Cells[9].Text = cmbPaisImportacion.SelectedItem.Text;
                    grdCertificadOrigen.SelectedItem.Cells[10].Text = cmbTratados.SelectedItem.Text;
                    grdCertificadOrigen.SelectedItem.Cells[11].Text = txtFechaIni.Text;
                    grdCertificadOrigen.SelectedItem.Cells[12].Text = txtFechaFin.Text;
                    grdCertificadOrigen.SelectedItem.Cells[13].Text = cmbPaisOperacion.SelectedValue;
                    grdCertificadOrigen.SelectedItem.Cells[14].Text = cmbPaisImportacion.SelectedValue;
                    grdCertificadOrigen.SelectedItem.Cells[16].Text = cmbExportador.SelectedValue;
                    grdCertificadOrigen.SelectedItem.Cells[17].Text = cmbImportador.SelectedValue;
                    grdCertificadOrigen.SelectedItem.Cells[19].Text = cmbTratados.SelectedValue;
                    grdCertificadOrigen.SelectedItem.Cells[20].Text = txtRepresLegal.Text;
                    grdCertificadOrigen.SelectedItem.Cells[21].Text = txtEmpresa.Text;
                    grdCertificadOrigen.SelectedItem.Cells[22].Text = txtCargo.Text;
                    grdCertificadOrigen.SelectedItem.Cells[23].Text = txtTelefono.Text;
                    grdCertificadOrigen.SelectedItem.Cells[24].Text = txtFax.Text;
                    grdCertificadOrigen.SelectedItem.Cells[25].Text = txtFechaFirma.Text;
                    grdCertificadOrigen.SelectedItem.Cells[26].Text = txtNumHojas.Text;
                    if (chkActivo.Checked)
                        grdCertificadOrigen.SelectedItem.Cells[27].Text = "True";
                    else
                        grdCertificadOrigen.SelectedItem.Cells[27].Text = "False";
                    grdCertificadOrigen.SelectedItem.Cells[28].Text = txtObserv.Value;
                    accion = "Modificar";
                }
                #endregion

                #region "Controla la impresión del CO y IC"

                if (cmbTratados.SelectedItem.Text == LocRM.GetString("NotApplicable"))
                    btnImprimir.Visible = false;
                else
                {
                    btnImprimir.Visible = true;
                    if (idCO > -1)
                    {
                        if (objCertificadoOriginValues.LoginSignature != null)
                        {
                            if (ViewState["IsCertificate"].ToString() == "false")
                            {
                                btnImprimir.Attributes.Add("onclick", "window.open('ImpresionDocumentos.aspx?Tipo=AO&Id=" + txtExportador.Value + "','AO','location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");
                            }
                            else
                            {
                                btnImprimir.Attributes.Add("onclick", "window.open('ImpresionDocumentos.aspx?Tipo=CO&Id=" + txtIdCertificadoOrigen.Value + "','CO','location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");
                            }
                        }
                        else
                        {
                            btnImprimir.Attributes.Add("onclick", "alert('" + LocRM.GetString("DOCantBePrintedHasNoSign") + "');");
                        }
                    }
                    btnImagen.Visible = true;
                    lblImagen.Visible = true;                
                }

                #endregion

                Detalle();
                if (!chkActivo.Checked) accion = "Cancelar";

                #region "Redireccion en caso de Sobreescribir"
                if (displayMessage)
                {
                    Response.Redirect("CertificadOrigen.aspx?IdCertificadoOrigen=" + idCO.ToString());
                }
                #endregion
            }
            catch (SupplyTrackValidationException exceptionGenericSupplyTrackValidationException)
            {
                cusError.ErrorMessage = exceptionGenericSupplyTrackValidationException.Message;
                cusError.IsValid = false;
            }
        }

        protected void rbtnTipoCertif_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (rbtnTipoCertif.SelectedValue.Equals("Exp"))
                {
                    btnPaisOperacion.Visible = false;
                    btnExportador.Visible = false;
                    btnPaisImportacion.Visible = true;
                    btnImportador.Visible = true;
                    txtIdCertificadoOrigen.Value = string.Empty;

                    SeleccionaExportacion();

                    this.hdnExport.Value = this.cmbExportador.SelectedValue.ToString();
                }
                else
                {
                    btnPaisOperacion.Visible = true;
                    btnExportador.Visible = true;
                    btnPaisImportacion.Visible = false;
                    btnImportador.Visible = false;
                    txtIdCertificadoOrigen.Value = string.Empty;

                    SeleccionaImportacion();
                }
                btnDetalle.Visible = false;
                divDetalleCertificado.Visible = false;
                grdCertificadOrigen.Visible = false;
                lblMensajes2.Text = string.Empty;
            }
            catch (SupplyTrackValidationException objSupplyTrackValidationException)
            {
                cusError.ErrorMessage = objSupplyTrackValidationException.Message;
                cusError.IsValid = false;
            }
        }
        protected void chkVigencia_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                chkFechasVigencia();
            }
            catch (SupplyTrackValidationException exceptionGenericSupplyTrackValidationException)
            {
                cusError.ErrorMessage = exceptionGenericSupplyTrackValidationException.Message;
                cusError.IsValid = false;
            }
        }

        protected void cmbPaisOperacion_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (rbtnTipoCertif.SelectedValue.Equals("Imp"))
                {
                    LlenacmbExportador();
                    DesplegarDatosEntidad("E", -1);
                    LlenarcmbTratados();
                    LlenaProductores(int.Parse(cmbExportador.SelectedValue));
                    RazonSocialExpor();
                }
            }
            catch (SupplyTrackValidationException exceptionGenericSupplyTrackValidationException)
            {
                cusError.ErrorMessage = exceptionGenericSupplyTrackValidationException.Message;
                cusError.IsValid = false;
            }
        }
        private void LlenaProductores(int idExportador)
        {
            EntidadBLL oEntidad = new EntidadBLL(SupplyTrackPage.getLoginInfo());
            EntidadFinder oEntidadFinder = new EntidadFinder();
            IList<Entidad> Productores = new List<Entidad>();
            oEntidadFinder.IdEntidadP = idExportador;
            Productores = oEntidad.SelectChildsProducer(oEntidadFinder);
            ChkListProducers.Items.Clear();
            foreach (Entidad ProductorEntidad in Productores)
            {
                ChkListProducers.Items.Add(new ListItem(ProductorEntidad.RazonSocial, ProductorEntidad.IdEntidad.ToString()));
            }
        }

        protected void cmbPaisImportacion_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (rbtnTipoCertif.SelectedValue.Equals("Exp"))
                {
                    DesplegarDatosEntidad("I", -1);
                    LlenarcmbTratados();

                    LlenacmbImportador();
                }
                else
                {
                    DesplegarDatosEntidad("I", -1);
                    LlenarcmbTratados();
                    LlenaProductores(int.Parse(cmbExportador.SelectedValue));
                    RazonSocialImpor();

                }

            }
            catch (SupplyTrackValidationException exceptionGenericSupplyTrackValidationException)
            {
                cusError.ErrorMessage = exceptionGenericSupplyTrackValidationException.Message;
                cusError.IsValid = false;
            }
        }

        protected void cmbExportador_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                RazonSocialExpor();
                LlenaProductores(int.Parse(cmbExportador.SelectedValue.ToString()));
	            hdnExport.Value = this.cmbExportador.SelectedValue.ToString();
            }
            catch (SupplyTrackValidationException exceptionGenericSupplyTrackValidationException)
            {
                cusError.ErrorMessage = exceptionGenericSupplyTrackValidationException.Message;
                cusError.IsValid = false;
            }
        }

        protected void cmbImportador_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                RazonSocialImpor();

            }
            catch (SupplyTrackValidationException exceptionGenericSupplyTrackValidationException)
            {
                cusError.ErrorMessage = exceptionGenericSupplyTrackValidationException.Message;
                cusError.IsValid = false;
            }
        }

        private void grdCertificadOrigen_SortCommand(object source, System.Web.UI.WebControls.DataGridSortCommandEventArgs e)
        {
            try
            {
                if (e.SortExpression != this.ViewState["Orden"].ToString()) LimpiarCampos();
                DataView dv = new DataView((DataTable)this.ViewState["tblCertificadOrigen"]);

                grdCertificadOrigen.SelectedIndex = -1;
                txtIdCertificadoOrigen.Value = string.Empty;
                dv.Sort = e.SortExpression;
                this.ViewState["Orden"] = e.SortExpression;
                grdCertificadOrigen.DataSource = dv;
                grdCertificadOrigen.DataBind();
            }
            catch (SupplyTrackValidationException exceptionGenericSupplyTrackValidationException)
            {
                cusError.ErrorMessage = exceptionGenericSupplyTrackValidationException.Message;
                cusError.IsValid = false;
            }
        }

        protected void grdCertificadOrigen_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                SeleccionarCertificado();
            }
            catch (SupplyTrackValidationException exceptionGenericSupplyTrackValidationException)
            {
                cusError.ErrorMessage = exceptionGenericSupplyTrackValidationException.Message;
                cusError.IsValid = false;
            }
        }

        #region Componente generado por Visual Studio

        private void grdCertificadOrigen_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
            try
            {
                LimpiarCampos();
                grdCertificadOrigen.CurrentPageIndex = e.NewPageIndex;
                DataView dv = new DataView((DataTable)this.ViewState["tblCertificadOrigen"]);
                dv.Sort = this.ViewState["Orden"].ToString();
                grdCertificadOrigen.DataSource = dv;
                grdCertificadOrigen.DataBind();
            }
            catch (SupplyTrackValidationException exceptionGenericSupplyTrackValidationException)
            {
                cusError.ErrorMessage = exceptionGenericSupplyTrackValidationException.Message;
                cusError.IsValid = false;
            }
        }
        #endregion

        protected void btnDetalle_Click(object sender, System.EventArgs e)
        {
            try
            {
                Detalle();
            }
            catch (SupplyTrackValidationException exceptionGenericSupplyTrackValidationException)
            {
                cusError.ErrorMessage = exceptionGenericSupplyTrackValidationException.Message;
                cusError.IsValid = false;
            }
        }

        private void grdDetalleCertificado_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            try
            {
                OriginCertificateDetail objOriginCertificateDetail;
                OriginCertificateDetailBLL oOCertificadoDetalle = new OriginCertificateDetailBLL(new LoginInfo());
                OriginCertificateDetail objOCertificadoDetalle = new OriginCertificateDetail();

                if (e.Item.ItemType == ListItemType.Footer)
                {

                    TextBox txtFactura = ((TextBox)e.Item.Cells[1].FindControl("txtFactura"));
                    TextBox txtParte = ((TextBox)e.Item.Cells[2].FindControl("txtNumParte"));

                    if (chkVigencia.Checked)
                    {
                        txtFactura.Visible = false;
                        ((HtmlInputButton)e.Item.Cells[1].FindControl("btnFactura")).Visible = false;
                    }
                    else
                    {
                        txtFactura.Visible = true;
                        ((HtmlInputButton)e.Item.Cells[1].FindControl("btnFactura")).Visible = true;
                    }

                    if (Request.QueryString["Factura"] != null)
						txtFactura.Text = Request.QueryString["Factura"];
					if(Request.QueryString["Parte"] != null)
						txtParte.Text = Request.QueryString["Parte"];

                    if (grdDetalleCertificado.Items.Count == 0 || IsSigned())
                        btnSign.Visible = false;
                    else
                        btnSign.Visible = true;
                }
                else
                    if (e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.Item)
                    {
                        objOriginCertificateDetail = (OriginCertificateDetail)e.Item.DataItem;

                        Control DataControl = e.Item.FindControl("grdLstOtrosPaises");
                        if (DataControl != null && DataControl is DataGrid)
                        {
                            DataGrid lstOtrosPaises = (DataGrid)DataControl;
                            objOCertificadoDetalle.IdCertificadoOrigenDetalle = objOriginCertificateDetail.IdCertificadoOrigenDetalle;
                            objOCertificadoDetalle.Idioma = Session["Culture"].ToString().Remove(2);

                            lstOtrosPaises.DataSource = oOCertificadoDetalle.SelectNamesOtherCountry(objOCertificadoDetalle);
                            lstOtrosPaises.DataBind();
                        }                        

                        if (objOriginCertificateDetail.TraceValueCurrency > 0 && objOriginCertificateDetail.TraceValue > 0)
                        {
                            CatalogoBLL catalogoBLL = new CatalogoBLL(SupplyTrackPage.getLoginInfo());
                            Catalogo catalogo = catalogoBLL.Select(objOriginCertificateDetail.TraceValueCurrency);

                            Label lblTraceValue = (Label)e.Item.Cells[15].FindControl("lblTraceValue");
                            if (lblTraceValue != null)
                            {
                                lblTraceValue.Text = objOriginCertificateDetail.TraceValue.ToString("0.0000") + " " + catalogo.StringVar2;
                            }
                        }

                    }
            }
            catch (SupplyTrackValidationException exceptionGenericSupplyTrackValidationException)
            {
                cusError.ErrorMessage = exceptionGenericSupplyTrackValidationException.Message;
                cusError.IsValid = false;
            }
        }

        protected void btnCerrarDetalle_Click(object sender, System.EventArgs e)
        {
            try
            {

                lblMensajes2.Text = string.Empty;
                lblMensajes2.Visible = true;
                lblDetalleCertificado.Text = LocRM.GetString("DetalleCertificadOrigen");
            }
            catch (SupplyTrackValidationException exceptionGenericSupplyTrackValidationException)
            {
                cusError.ErrorMessage = exceptionGenericSupplyTrackValidationException.Message;
                cusError.IsValid = false;
            }
        }

        private void chkVigencia_ServerChange(object sender, System.EventArgs e)
        {
            try
            {
                chkFechasVigencia();
            }
            catch (SupplyTrackValidationException exceptionGenericSupplyTrackValidationException)
            {
                cusError.ErrorMessage = exceptionGenericSupplyTrackValidationException.Message;
                cusError.IsValid = false;
            }
        }
        private void cmbExportador_ServerChange(object sender, System.EventArgs e)
        {
            try
            {
                RazonSocialExpor();
            }
            catch (SupplyTrackValidationException exceptionGenericSupplyTrackValidationException)
            {
                cusError.ErrorMessage = exceptionGenericSupplyTrackValidationException.Message;
                cusError.IsValid = false;
            }
        }

        protected void btnEliminarDetalle_Click(object sender, System.EventArgs e)
        {
            try
            {
                string ids = string.Empty;
                string condition = string.Empty;
                OriginCertificateBLL certificadoBLL = new OriginCertificateBLL(new LoginInfo());
                OriginCertificateFinder certificadoFinder = new OriginCertificateFinder();
                OriginCertificate certificado = new OriginCertificate();
                List<int> idsDeleteRows = new List<int>();
                int idCO = int.MinValue;
                string productores = string.Empty;

                if (ViewState["IdOriginCertificateLog"] == null)
                {
                    certificadoFinder.IdCertificadoOrigen = int.Parse(Request.QueryString["IdCertificadoOrigen"]);

                    foreach (DataGridItem dataGridItem in grdDetalleCertificado.Items)
                    {
                        if (((CheckBox)dataGridItem.Cells[13].FindControl("chkEliminar")).Checked)
                        {
                            idsDeleteRows.Add(int.Parse(dataGridItem.Cells[0].Text));
                        }
                    }
                    if (idsDeleteRows.Count > 0)
                    {
                        certificadoFinder = new OriginCertificateFinder();
                        certificadoFinder.IdCertificadoOrigen = idCO > -1 ? idCO : int.Parse(Request.QueryString["IdCertificadoOrigen"]);

                        foreach (int idDeleteRow in idsDeleteRows)
                        {
                            ids = ids + idDeleteRow.ToString() + ",";
                        }

                        condition = ids;

                        if (condition.EndsWith(","))
                            condition = condition.Remove(condition.Length - 1);

                        if (condition != string.Empty)
                            condition = " IdDetalleCertificadoOrigen not in (" + condition + ")";
                        int temporalIdCO = int.Parse(Request.QueryString["IdCertificadoOrigen"]);
                        if (temporalIdCO > -1)
                        {
                            certificado = certificadoBLL.Select(temporalIdCO);
                            if (certificado.LoginSignature != null)
                            {
                                certificadoFinder = new OriginCertificateFinder();
                                certificadoBLL.UpdateWithNullSignature(temporalIdCO);
                                idCO = certificadoBLL.InsertOriginCertificateBackup(certificado);
                                certificadoFinder.IdCertificadoOrigen = temporalIdCO;
	                            certificadoFinder.IdCertificadoOrigenLog = idCO;
	                            certificadoFinder.Condition = condition;
                                certificadoBLL.InsertOriginCertificateDetailsBackup(certificadoFinder);
                                //aplicar el id del nuevo
                                certificadoFinder = new OriginCertificateFinder();
                                certificadoFinder.IdCertificadoOrigenNew = idCO;
                                certificadoFinder.IdCertificadoOrigen = temporalIdCO;
                                certificadoBLL.UpdatePtrsHistoryCertificate(certificadoFinder);


                            }
                            else
                                MELTEMEX.SupplyTrack.Clases.clsCertificadOrigen.CertificadOrigenEliminarDetalle(ApplicationSettings.ConnectionString, ids);
                        }
                        if (idCO > 0)
                        {
                            //Obtiene los productores seleccionados
                            foreach (ListItem item in this.ChkListProducers.Items)
                            {
                                if (item.Selected)
                                {
                                    productores += item.Value.ToString() + ',';
                                }
                            }

                            if (chkSameAsSupplier.Checked)
                            {
                                productores += cmbExportador.SelectedValue.ToString() + ',';
                            }

                            string importadores = string.Empty;
                            if (rbtnTipoCertif.SelectedValue == "Exp")
                            {
                                foreach (ListItem item in this.chkImportadores.Items)
                                {
                                    if (item.Selected)
                                    {
                                        importadores += item.Value.ToString() + ',';
                                    }
                                }
                            }
                            else
                            {
                                importadores += cmbImportador.SelectedValue;
                            }

                            MELTEMEX.SupplyTrack.Clases.clsCertificadOrigen.AplicarProductoresXCertificadoOrigen(ApplicationSettings.ConnectionString, idCO, productores);
                            MELTEMEX.SupplyTrack.Clases.clsCertificadOrigen.AplicarImportadoresXCertificadoOrigen(ApplicationSettings.ConnectionString, idCO, importadores);

                            ViewState["IdOriginCertificate"] = idCO;
                            Response.Redirect("CertificadOrigen.aspx?IdCertificadoOrigen=" + idCO);

                        }


                        ConsultaGridDetalle();
                    }

                    updateBtnAndTextSign();
                }
            }
            catch (SupplyTrackValidationException exceptionGenericSupplyTrackValidationException)
            {
                cusError.ErrorMessage = exceptionGenericSupplyTrackValidationException.Message;
                cusError.IsValid = false;
            }
        }

        private void grdCertificadOrigen_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            try
            {
                if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem ||
                    e.Item.ItemType == ListItemType.SelectedItem)
                {
                    if (LocRM != null) ((LinkButton)e.Item.Cells[0].Controls[0]).Text = LocRM.GetString("Seleccionar");
                }
            }
            catch (SupplyTrackValidationException exceptionGenericSupplyTrackValidationException)
            {
                cusError.ErrorMessage = exceptionGenericSupplyTrackValidationException.Message;
                cusError.IsValid = false;
            }
        }

        protected void btnSendNotification_Click(object sender, System.EventArgs e)
        {
            try
            {
                int idCO;
                if (txtIdCertificadoOrigen.Value != string.Empty && int.TryParse(txtIdCertificadoOrigen.Value, out idCO)) EnviarNotificacion("Generar", idCO);
            }
            catch (SupplyTrackValidationException exceptionGenericSupplyTrackValidationException)
            {
                cusError.ErrorMessage = exceptionGenericSupplyTrackValidationException.Message;
                cusError.IsValid = false;
            }
        }

        private void grdProductores_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            try
            {
                if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
                {
                    if (e.Item.Cells[1].Text == "Encabezado")
                    {
                        e.Item.Cells[0].Visible = false;
                        e.Item.Cells[2].Attributes.Add("align", "Left");
                        e.Item.Cells[2].Font.Bold = true;
                        e.Item.Cells[2].ColumnSpan = 3;
                    }


                }
            }
            catch (SupplyTrackValidationException exceptionGenericSupplyTrackValidationException)
            {
                cusError.ErrorMessage = exceptionGenericSupplyTrackValidationException.Message;
                cusError.IsValid = false;
            }
        }

        protected void btnProductores_ServerClick(object sender, EventArgs e)
        {

        }
        #endregion

        #region Funciones

        private void LlenarCombo(System.Web.UI.WebControls.DropDownList Combo, DataTable tblTabla, string strTexto,
                                 string strValor, bool AgregarItem)
        {
            Combo.Items.Clear();
            Combo.SelectedIndex = -1;
            Combo.SelectedValue = null;
            Combo.ClearSelection();
            Combo.DataSource = tblTabla;
            Combo.DataTextField = strTexto;
            Combo.DataValueField = strValor;
            Combo.DataBind();
            if (AgregarItem)
            {
                Combo.Items.Add("(---)");
                Combo.Items[Combo.Items.Count - 1].Value = "-1";
                Combo.SelectedValue = "-1";
            }
        }
        private void LlenarCombo(System.Web.UI.HtmlControls.HtmlSelect Combo, DataTable tblTabla, string strTexto,
                                 string strValor, bool AgregarItem)
        {
            Combo.DataTextField = strTexto;
            Combo.DataValueField = strValor;
            Combo.DataSource = tblTabla;
            Combo.DataBind();
            if (AgregarItem)
            {
                Combo.Items.Add("(---)");
                Combo.Items[Combo.Items.Count - 1].Value = "-1";
                Combo.Value = "-1";
            }
        }

        private void LimpiarCampos()
        {
            this.txtFechaIni.Text = string.Empty;
            this.txtFechaFin.Text = string.Empty;
            this.txtReferencia.Value = string.Empty;
            this.txtIdCertificadoOrigen.Value = string.Empty;
            this.txtRepresLegal.Text = string.Empty;
            this.txtEmpresa.Text = string.Empty;
            this.txtCargo.Text = string.Empty;
            this.txtTelefono.Text = string.Empty;
            this.txtObserv.Value = string.Empty;
            this.txtFax.Text = string.Empty;
            this.txtObserv.Value = string.Empty;
            this.txtNumHojas.Text = string.Empty;

            if (rbtnTipoCertif.SelectedValue == "Imp")
                DesplegarDatosEntidad("E", -1);
            DesplegarDatosEntidad("I", -1);
            this.chkActivo.Checked = true;
	

            this.ChkListProducers.Items.Clear();
            cmbPaisOperacion.Enabled = true;
            cmbExportador.Enabled = true;
            btnPaisOperacion.Disabled = false;
            btnExportador.Disabled = false;

            DataTable dtProductores = new DataTable();

            dtProductores.Columns.Add("IdEntidad");
            dtProductores.Columns.Add("Pais");
            dtProductores.Columns.Add("RazonSocial");
            dtProductores.Columns.Add("Seleccionado");
            
          
        }
        private DataTable ConsultarCertificadOrigen()
        {
            int idCompania = Convert.ToInt32(Session["IdCompania"]);
            int idCO = int.MinValue;
            int idPaisOperacion = int.MinValue;
            if (cmbPaisOperacion.SelectedValue != "-1") idPaisOperacion = int.Parse(cmbPaisOperacion.SelectedValue);
            int idPaisImportacion = int.MinValue;
            if (cmbPaisImportacion.SelectedValue != "-1") idPaisImportacion = int.Parse(cmbPaisImportacion.SelectedValue);
            int idExportador = int.MinValue;
            if (cmbExportador.SelectedValue != "-1") idExportador = int.Parse(cmbExportador.SelectedValue);
            int idImportador = int.MinValue;
            if (cmbImportador.SelectedValue != "-1") idImportador = int.Parse(cmbImportador.SelectedValue);
            int idTratado = int.MinValue;
            if (cmbTratados.SelectedValue != "-1") idTratado = int.Parse(cmbTratados.SelectedValue);

            int cantHojas = int.MinValue;
            if (!txtNumHojas.Text.Equals(string.Empty)) cantHojas = int.Parse(txtNumHojas.Text);


            string paginacion = ApplicationSettings.ConnectionString;
            string tipoCertificado = rbtnTipoCertif.SelectedValue;
            string referencia = txtReferencia.Value;
            string fechaIni = string.Empty;
            if (txtFechaIni.Text != string.Empty) fechaIni = Convert.ToDateTime(txtFechaIni.Text).ToString("yyyyMMdd");

            string fechaFin = string.Empty;
            if (txtFechaFin.Text != string.Empty) fechaFin = Convert.ToDateTime(txtFechaFin.Text).ToString("yyyyMMdd");
            string representanteLegal = txtRepresLegal.Text;
            string representanteEmpresa = txtEmpresa.Text;
            string representanteCargo = txtCargo.Text;
            string representanteTelefono = txtTelefono.Text;
            string representanteFax = txtFax.Text;
            string fechaFirma = string.Empty;
            if (txtFechaFirma.Text != string.Empty) fechaFirma = Convert.ToDateTime(txtFechaFirma.Text).ToString("yyyyMMdd");
            string culture = Session["culture"].ToString();
            bool vigencia = chkVigencia.Checked;
            bool activo = chkActivo.Checked;

            DataTable dtOriginCertificate = MELTEMEX.SupplyTrack.Clases.clsCertificadOrigen.Consultar(paginacion,
                                                                                                 idCompania, idCO,
                                                                                                 tipoCertificado,
                                                                                                 fechaIni, fechaFin,
                                                                                                 referencia,
                                                                                                 idExportador, idImportador,
                                                                                                 idTratado
                                                                                                 , culture
                                                                                                 , true, int.MinValue).Tables[
                0];

            ViewState["tblCertificadOrigen"] = dtOriginCertificate;

            #region Carga historio
            IList<OriginCertificate> historialDates = new List<OriginCertificate>();
            OriginCertificate c = new OriginCertificate();
            LoginInfo objLoginInfo = new LoginInfo();
            try
            {
                c.IdCertificadoOrigen = int.Parse(txtIdCertificadoOrigen.Value);
            }
            catch
            {
                c.IdCertificadoOrigen = -1;
            }
            c.IdCompania = int.Parse(Session["IdCompania"].ToString());
            OriginCertificateBLL oCO = new OriginCertificateBLL(objLoginInfo);
            historialDates = oCO.SelectOriginCertificateDates(c);

            List<OriginCertificate> lstHistori = new List<OriginCertificate>();            
            foreach (OriginCertificate o in historialDates)
            {
                lstHistori.Add(o);                 
            }
            if ( ViewState["IdOriginCertificate"] != null ) {
                OriginCertificate oRowCertificate = new OriginCertificate();
                OriginCertificateBLL certificadoBL = new OriginCertificateBLL(objLoginInfo);
                oRowCertificate = certificadoBL.Select(int.Parse(Request.QueryString["IdCertificadoOrigen"].ToString()));
                lstHistori.Insert(0, oRowCertificate);
            }
            FillOboutGrid(grdHistory, lstHistori, Session["Culture"].ToString());
            #endregion

            return dtOriginCertificate;
        }
        private void Buscar()
        {
            grdCertificadOrigen.CurrentPageIndex = 0;
            grdCertificadOrigen.SelectedIndex = -1;
            DataTable dt = ConsultarCertificadOrigen();
            if (dt.Rows.Count > 0)
            {
                if (dt.Rows.Count > 150)
                {
                    grdCertificadOrigen.Visible = false;
	                lblMensajes2.Text = LocRM.GetString("AfinarBusqueda");
                    return;
                }
                lblMensajes2.Text = LocRM.GetString("RegistrosEncontrados") + ": " + dt.Rows.Count.ToString();
                grdCertificadOrigen.Visible = true;
                grdCertificadOrigen.DataSource = dt;
                grdCertificadOrigen.DataBind();
            }
            else
            {
                grdCertificadOrigen.Visible = false;
                lblMensajes2.Text = LocRM.GetString("BusquedaNula");
            }

            btnDetalle.Visible = false;
            btnImprimir.Visible = false;
        }


        public void BuscarEnCombo(System.Web.UI.WebControls.DropDownList Combo, string Valor)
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
        public void BuscarEnCombo(System.Web.UI.HtmlControls.HtmlSelect Combo, string Valor)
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
        public void BuscarEnComboXTexto(System.Web.UI.WebControls.DropDownList Combo, string Texto)
        {
            Combo.SelectedValue = "-1";

            for (int i = 0; i <= Combo.Items.Count - 1; i++)
            {
                if (Combo.Items[i].Text == Texto)
                {
                    Combo.SelectedIndex = i;
                    return;
                }
            }

        }
        private void chkFechasVigencia()
        {
            trFechas.Visible = chkVigencia.Checked;
            txtCertificadoVigencia.Value = chkVigencia.Checked ? "1" : "0";
            reqFechaIni.Enabled = chkVigencia.Checked;
            reqFechaFin.Enabled = chkVigencia.Checked;

            grdDetalleCertificado.Columns[1].Visible = !chkVigencia.Checked;
            grdDetalleCertificado.Columns[5].Visible = !chkVigencia.Checked;
            grdDetalleCertificado.Columns[6].Visible = !chkVigencia.Checked;
        }

        private void LlenacmbExportador()
        {
            LoginInfo objLoginInfo = SupplyTrackPage.getLoginInfo();
            IList<Entidad> lstEntidades = new List<Entidad>();

            EntidadBLL oEntidad = new EntidadBLL(objLoginInfo);
            EntidadFinder objEntidad = new EntidadFinder();

            if (this.cmbPaisOperacion.SelectedValue.ToString() != "-1")
            {
                objEntidad.TipoEntidad = "P";
                objEntidad.Activo = 1;
                objEntidad.IdPais = int.Parse(this.cmbPaisOperacion.SelectedValue.ToString());
                if (Session["Tipo"].ToString() == "P")
                    objEntidad.IdEntidad = int.Parse(Session["IdEntidad"].ToString());
                else
                    objEntidad.IdCompania = int.Parse(Session["IdCompania"].ToString());

                lstEntidades = oEntidad.Select(objEntidad);
                cmbExportador.DataTextField = "RazonSocial";
                cmbExportador.DataValueField = "IdEntidad";
                cmbExportador.DataSource = lstEntidades;
                cmbExportador.DataBind();

                if (Session["Tipo"].ToString() != "P")
                {
                    cmbExportador.Items.Insert(0, "(---)");
                    cmbExportador.Items[0].Value = "-1";
                }

                //se ejecuta solo cuando se manda un idCertificadoOrigen por Request.QueryString
                if (Request.QueryString["IdCertificadoOrigen"] != null)
                {
                    OriginCertificateBLL oCertificado = new OriginCertificateBLL(objLoginInfo);
                    OriginCertificate objCertificado = new OriginCertificate();
                    objCertificado = oCertificado.Select(int.Parse(Request.QueryString["IdCertificadoOrigen"]));
                    cmbExportador.SelectedValue = objCertificado.IdExportador.ToString();
                }
                else
                {
                    if (Session["Tipo"].ToString() == "P")
                    {
                        cmbExportador.SelectedValue = Session["IdEntidad"].ToString();
                        cmbExportador_SelectedIndexChanged(null, new EventArgs());
                    }
                    else
                        cmbExportador.SelectedValue = "-1";
                }

            }
            else
            {
                cmbExportador.Items.Clear();
                cmbExportador.Items.Insert(0, "(---)");
                cmbExportador.Items[0].Value = "-1";
                cmbExportador.SelectedValue = "-1";
            }
        }
        private void LlenacmbImportador()
        {
            LoginInfo objLoginInfo = SupplyTrackPage.getLoginInfo();
            IList<Entidad> lstEntidades = new List<Entidad>();

            EntidadBLL oEntidad = new EntidadBLL(objLoginInfo);
            EntidadFinder objEntidad = new EntidadFinder();
            if (cmbPaisImportacion.SelectedValue.ToString() != "-1")
            {
                objEntidad.TipoEntidad = "L";
                objEntidad.IdCompania = int.Parse(Session["IdCompania"].ToString());
                objEntidad.Activo = 1;
                objEntidad.IdPais = int.Parse(cmbPaisImportacion.SelectedValue.ToString());

                lstEntidades = oEntidad.Select(objEntidad);
                this.chkImportadores.DataTextField = "RazonSocial";
                this.chkImportadores.DataValueField = "IdEntidad";
                this.chkImportadores.DataSource = lstEntidades;
                this.chkImportadores.DataBind();

                if (Request.QueryString["IdCertificadoOrigen"] != null)
                {
                    OriginCertificateBLL oCertificado = new OriginCertificateBLL(objLoginInfo);
                    OriginCertificate objCertificado = new OriginCertificate();
                    objCertificado = oCertificado.Select(int.Parse(Request.QueryString["IdCertificadoOrigen"]));
                }
                else
                {

                }
            }
            else
            {
                this.chkImportadores.Items.Clear();
            }
        }
        private void RazonSocialExpor()
        {

            if (!cmbExportador.SelectedValue.Equals("-1") && !cmbExportador.SelectedValue.Equals("")) DesplegarDatosEntidad("E", int.Parse(cmbExportador.SelectedValue));
            else DesplegarDatosEntidad("E", -1);
            this.txtExportador.Value = cmbExportador.SelectedValue;
        }
        private void RazonSocialImpor()
        {

            try
            {
                if (rbtnTipoCertif.SelectedValue == "Exp")
                {
                    OriginCertificateBLL oCertificado = new OriginCertificateBLL(new LoginInfo());
                    OriginCertificate objCertificado = new OriginCertificate();
                    if (this.txtIdCertificadoOrigen.Value != string.Empty) objCertificado.IdCertificadoOrigen = int.Parse(this.txtIdCertificadoOrigen.Value);

                    IList<OriginCertificate> Importadores = new List<OriginCertificate>();
                    Importadores = oCertificado.SelectImports(objCertificado);

                    foreach (OriginCertificate oImportador in Importadores)
                    {
                        foreach (ListItem item in this.chkImportadores.Items)
                        {
                            if (item.Text == oImportador.RazonSocial && item.Value.ToString() == oImportador.IdEntidad.ToString())
                            {
                                item.Selected = true;
                            
                            
                            }
                        }
                    }
                    
                }
                else
                {
                    if (!cmbImportador.SelectedValue.Equals("-1") && !cmbImportador.SelectedValue.Equals("")) DesplegarDatosEntidad("I", int.Parse(cmbImportador.SelectedValue));
                    else DesplegarDatosEntidad("I", -1);
                }
            }
            catch (SupplyTrackValidationException exceptionGenericSupplyTrackValidationException)
            {
                cusError.ErrorMessage = exceptionGenericSupplyTrackValidationException.Message;
                cusError.IsValid = false;
            }
        }
        private void LlenarcmbTratados()
        {
            this.cmbTratados.DataSource = null;
            this.cmbTratados.DataBind();

            TreatyBLL oTratado = new TreatyBLL(new LoginInfo());
            Treaty objTratado = new Treaty();

            if (rbtnTipoCertif.SelectedValue == "Imp")
                objTratado.IdPais = int.Parse(this.cmbPaisOperacion.SelectedValue);
            else
                objTratado.IdPais = int.Parse(this.cmbPaisImportacion.SelectedValue);

            cmbTratados.DataTextField = "NombreTratado";
            cmbTratados.DataValueField = "IdTratado";
            cmbTratados.DataSource = oTratado.SelectTreatyByCountry(objTratado);
            cmbTratados.DataBind();
            cmbTratados.Items.Insert(0, "(---)");
            cmbTratados.Items[0].Value = "-1";
        }
        private void SeleccionaExportacion()
        {
            tbImportadoresImportacion.Visible = false;
            tbImportadoresExportacion.Visible = true;
            DataTable tblCombo;
            string Conexion = ApplicationSettings.ConnectionString;

            if (Request.QueryString["IdCertificadoOrigen"] == null)
            {
                cmbImportador.Items.Clear();
                cmbImportador.Items.Insert(0, "(---)");
                cmbImportador.Items[0].Value = "-1";
            }

            tblCombo = MELTEMEX.SupplyTrack.Clases.clsEntidad.ConsultarDatosEntidad(Conexion, "C", Convert.ToInt32(Session["IdCompania"].ToString()), Convert.ToInt32(Session["IdCompania"].ToString())).Tables[0];
            LlenarCombo(cmbExportador, tblCombo, "RazonSocial", "IdEntidad", false);
            RazonSocialExpor();

            tblCombo = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(Conexion, Convert.ToInt32(tblCombo.Rows[0]["IdPais"]), 1, true, Session["culture"].ToString()).Tables[0];
            cmbPaisOperacion.DataSource = null;
            cmbPaisOperacion.DataBind();
            LlenarCombo(cmbPaisOperacion, tblCombo, "Nombre", "IdCatalogo", false);

            int idCliente = int.MinValue;
            if (Request.QueryString["PC"] != null)
            {
                if (!Request.QueryString["PC"].ToString().Equals(string.Empty)) idCliente = int.Parse(Request.QueryString["PC"]);
            }
            else
            {
                if (Session["Tipo"].ToString() == "L")
                {
                    idCliente = int.Parse(Session["IdEntidad"].ToString());
                    cmbPaisImportacion.Enabled = false;
                    cmbImportador.Enabled = false;

                }
            }
            if (idCliente != int.MinValue)
            {
                hdnExport.Value =  idCliente.ToString();
                int idPaisCliente = MELTEMEX.SupplyTrack.Clases.clsEntidad.ConsultarPaisdEntidad(Conexion, idCliente);
                tblCombo = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(Conexion, idPaisCliente, 1, true, Session["culture"].ToString()).Tables[0];
                this.LlenarCombo(cmbPaisImportacion, tblCombo, "Nombre", "IdCatalogo", false);
                cmbPaisImportacion.SelectedValue = idPaisCliente.ToString();

                tblCombo = MELTEMEX.SupplyTrack.Clases.clsEntidad.Consultar(Conexion, idCliente, Session["culture"].ToString()).Tables[0];
                cmbImportador.DataSource = tblCombo;
                cmbImportador.SelectedValue = idCliente.ToString();
                RazonSocialImpor();

                btnPaisImportacion.Visible = false;
                btnImportador.Visible = false;
            }
            else
            {
                LlenarImportador();
                btnPaisImportacion.Visible = true;
                btnImportador.Visible = true;
            }
            LlenarcmbTratados();
            grdDetalleCertificado.Columns[3].HeaderText = LocRM.GetString("ParteCliente");
            btnPaisOperacion.Visible = false;
            btnExportador.Visible = false;
            if (cmbExportador.SelectedValue.ToString() != string.Empty)
                LlenaProductores(int.Parse(cmbExportador.SelectedValue.ToString()));
            chkSameAsSupplier.Text = Resources.SupplyTrack.SameAsExporter;
        }
        private void SeleccionaImportacion()
        {
            tbImportadoresImportacion.Visible = true;
            tbImportadoresExportacion.Visible = false;
            DataTable tblCombo;
            string Conexion = ApplicationSettings.ConnectionString;
            string culture = Session["culture"].ToString();

            if (Request.QueryString["IdCertificadoOrigen"] == null)
            {
                cmbExportador.Items.Clear();
                cmbExportador.Items.Insert(0, "(---)");
                cmbExportador.Items[0].Value = "-1";
            }
            lblParticipant.Text = LocRM.GetString("Productor(es)");

            tblCombo = MELTEMEX.SupplyTrack.Clases.clsEntidad.ConsultarDatosEntidad(Conexion, "C", Convert.ToInt32(Session["IdCompania"].ToString()), Convert.ToInt32(Session["IdCompania"].ToString())).Tables[0];
            LlenarCombo(cmbImportador, tblCombo, "RazonSocial", "IdEntidad", false);
            RazonSocialImpor();

            tblCombo = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(Conexion, Convert.ToInt32(tblCombo.Rows[0]["IdPais"]), 1, true, Session["culture"].ToString()).Tables[0];
            LlenarCombo(cmbPaisImportacion, tblCombo, "Nombre", "IdCatalogo", false);

            int idProveedor = int.MinValue;
            if (Request.QueryString["PC"] != null)
            {
                if (Request.QueryString["PC"].Length > 0)
                    if (!int.TryParse(Request.QueryString["PC"].ToString(), out idProveedor))
                    {
                        idProveedor = int.MinValue;
                    }
            }
            else
            {
                if (Session["Tipo"].ToString() == "P" || Session["Tipo"].ToString() == "2")
                {
                    idProveedor = int.Parse(Session["IdEntidad"].ToString());
                    cmbPaisOperacion.Enabled = false;
                    cmbExportador.Enabled = false;
                }
            }
            if (idProveedor != int.MinValue)
            {
                hdnExport.Value = idProveedor.ToString();
                int idPaisProveedor = MELTEMEX.SupplyTrack.Clases.clsEntidad.ConsultarPaisdEntidad(Conexion, idProveedor);
                tblCombo = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(Conexion, idPaisProveedor, 1, true, Session["culture"].ToString()).Tables[0];
                LlenarCombo(cmbPaisOperacion, tblCombo, "Nombre", "IdCatalogo", false);
                cmbPaisOperacion.SelectedValue = idPaisProveedor.ToString();

                tblCombo = MELTEMEX.SupplyTrack.Clases.clsEntidad.Consultar(Conexion, idProveedor, culture).Tables[0];
                LlenacmbExportador();
                cmbExportador.SelectedValue = idProveedor.ToString();
                RazonSocialExpor();
                btnPaisOperacion.Visible = false;
                btnExportador.Visible = false;
            }
            else
            {
                LlenarExportador();
                btnPaisOperacion.Visible = true;
                btnExportador.Visible = true;
            }

            LlenarcmbTratados();
            btnPaisImportacion.Visible = false;
            btnImportador.Visible = false;
            grdDetalleCertificado.Columns[3].HeaderText = LocRM.GetString("ParteProv");
            if (cmbExportador.SelectedValue.ToString() != string.Empty)
                LlenaProductores(int.Parse(cmbExportador.SelectedValue.ToString()));
            chkSameAsSupplier.Text = Resources.SupplyTrack.SameAsExporter;
            
            
        }

        /// <summary>
        /// Funcion que llena el cmbImportador mediante la consulta basada en los filtros
        /// </summary>
        private void LlenarImportador()
        {
            DataTable tablaTmp = null;
            string conexion = ApplicationSettings.ConnectionString;
            if (rbtnTipoCertif.SelectedValue.Equals("Exp"))
            {
                tablaTmp = MELTEMEX.SupplyTrack.Clases.clsCatalogos
                    .ConsultaCatalogo(ApplicationSettings.ConnectionString,
                                      Int32.MinValue,//Lista de catalogos desde un principio,
                                      1, true, Session["culture"].ToString()).Tables[0];
                LlenarCombo(cmbPaisImportacion, tablaTmp, "Nombre", "IdCatalogo", true);
            }

            cmbPaisImportacion.DataSource = null;
            cmbPaisImportacion.DataBind();
            LlenarCombo(cmbPaisImportacion, tablaTmp, "Nombre", "IdCatalogo", true);

            DesplegarDatosEntidad("I", -1);
        }

        /// <summary>
        /// Funcion que llena el cmbExportador mediante la consulta basada en los filtros
        /// </summary>
        private void LlenarExportador()
        {
            DataTable tablaTmp;
            string conexion = ApplicationSettings.ConnectionString;

            tablaTmp = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString,
                                                                            Int32.MinValue, 1, true, Session["culture"].ToString()).Tables[0];
            cmbPaisOperacion.DataSource = null;
            cmbPaisOperacion.DataBind();
            LlenarCombo(cmbPaisOperacion, tablaTmp, "Nombre", "IdCatalogo", true);

            if (Request.QueryString["IdCertificadoOrigen"] == null)
            {
                cmbExportador.Items.Clear();
                cmbExportador.Items.Add("(---)");
                cmbExportador.Items[cmbExportador.Items.Count - 1].Value = "-1";
                cmbExportador.SelectedValue = "-1";
                txtExportador.Value = cmbExportador.SelectedValue;
            }

            DesplegarDatosEntidad("E", -1);
        }
        private void SeleccionarCertificado()
        {
            OriginCertificateBLL objCertificado = new OriginCertificateBLL(new LoginInfo());
            OriginCertificate ObjOCertificado = new OriginCertificate();
            int idCO = int.MinValue;
            if (!string.IsNullOrEmpty(this.txtIdCertificadoOrigen.Value)) idCO = int.Parse(this.txtIdCertificadoOrigen.Value);

            this.txtIdCertificadoOrigen.Value = grdCertificadOrigen.SelectedItem.Cells[2].Text;
            txtReferencia.Value = grdCertificadOrigen.SelectedItem.Cells[4].Text;
            rbtnTipoCertif.SelectedValue = grdCertificadOrigen.SelectedItem.Cells[3].Text;
            chkVigencia.Checked = grdCertificadOrigen.SelectedItem.Cells[5].Text == "True";
            chkFechasVigencia();

            if (grdCertificadOrigen.SelectedItem.Cells[11].Text != "&nbsp;") txtFechaIni.Text = grdCertificadOrigen.SelectedItem.Cells[11].Text;
            else txtFechaIni.Text = string.Empty;

            if (grdCertificadOrigen.SelectedItem.Cells[12].Text != "&nbsp;") txtFechaFin.Text = grdCertificadOrigen.SelectedItem.Cells[12].Text;
            else txtFechaFin.Text = string.Empty;

            BuscarEnCombo(cmbPaisOperacion, grdCertificadOrigen.SelectedItem.Cells[13].Text.Trim());
            if (rbtnTipoCertif.SelectedValue.Equals("Imp"))
            {
                LlenacmbExportador();
                BuscarEnCombo(cmbExportador, grdCertificadOrigen.SelectedItem.Cells[16].Text.Trim());
                RazonSocialExpor();
            }
            BuscarEnCombo(cmbPaisImportacion, grdCertificadOrigen.SelectedItem.Cells[14].Text.Trim());
            if (rbtnTipoCertif.SelectedValue.Equals("Exp"))
            {
                LlenacmbImportador();
                BuscarEnCombo(cmbImportador, grdCertificadOrigen.SelectedItem.Cells[17].Text.Trim());
                RazonSocialImpor();
            }

            LlenarcmbTratados();
            BuscarEnCombo(cmbTratados, grdCertificadOrigen.SelectedItem.Cells[19].Text.Trim());
            DataTable dtProductores = MELTEMEX.SupplyTrack.Clases.clsCertificadOrigen.ConsultarProductoresXCertificadoOrigen(ApplicationSettings.ConnectionString, int.Parse(Session["IdCompania"].ToString()), int.Parse(this.txtIdCertificadoOrigen.Value), Session["culture"].ToString()).Tables[0];
            EncabezadoProductores(dtProductores);
            chkActivo.Checked = grdCertificadOrigen.SelectedItem.Cells[27].Text == "True";
            if (grdCertificadOrigen.SelectedItem.Cells[20].Text != "&nbsp;") txtRepresLegal.Text = grdCertificadOrigen.SelectedItem.Cells[20].Text;
            else txtRepresLegal.Text = string.Empty;

            if (grdCertificadOrigen.SelectedItem.Cells[21].Text != "&nbsp;") txtEmpresa.Text = grdCertificadOrigen.SelectedItem.Cells[21].Text;
            else txtEmpresa.Text = string.Empty;

            if (grdCertificadOrigen.SelectedItem.Cells[22].Text != "&nbsp;") txtCargo.Text = grdCertificadOrigen.SelectedItem.Cells[22].Text;
            else txtCargo.Text = string.Empty;

            if (grdCertificadOrigen.SelectedItem.Cells[23].Text != "&nbsp;") txtTelefono.Text = grdCertificadOrigen.SelectedItem.Cells[23].Text;
            else txtTelefono.Text = string.Empty;

            if (grdCertificadOrigen.SelectedItem.Cells[24].Text != "&nbsp;") txtFax.Text = grdCertificadOrigen.SelectedItem.Cells[24].Text;
            else txtFax.Text = string.Empty;

            if (grdCertificadOrigen.SelectedItem.Cells[26].Text != "&nbsp;") txtNumHojas.Text = grdCertificadOrigen.SelectedItem.Cells[26].Text;
            else txtNumHojas.Text = string.Empty;

            if (grdCertificadOrigen.SelectedItem.Cells[28].Text != "&nbsp;") txtObserv.Value = grdCertificadOrigen.SelectedItem.Cells[28].Text;
            else txtObserv.Value = string.Empty;

            int existe = MELTEMEX.SupplyTrack.Clases.clsCertificadOrigen.ExisteDetalle(ApplicationSettings.ConnectionString, Convert.ToInt32(this.txtIdCertificadoOrigen.Value.ToString()));
            if (existe > 0)
            {
                cmbPaisOperacion.Enabled = false;
                cmbExportador.Enabled = false;
                btnPaisOperacion.Disabled = true;
                btnExportador.Disabled = true;
            }
            else
            {
                cmbPaisOperacion.Enabled = true;
                cmbExportador.Enabled = true;
                btnPaisOperacion.Disabled = false;
                btnExportador.Disabled = false;
            }

            btnImprimir.Visible = true;
            btnSendNotification.Visible = true;
            if (idCO > -1)
            {
                if (ObjOCertificado.LoginSignature != null)
                {
                    LoginInfo s = SupplyTrackPage.getLoginInfo();
                    if (s.Login.Trim() != ObjOCertificado.LoginSignature.Trim())
                        btnSendNotification.Visible = false;

                    if (ViewState["IsCertificate"].ToString() == "false")
                    {
                        btnImprimir.Attributes.Add("onclick", "window.open('ImpresionDocumentos.aspx?Tipo=AO&Id=" + txtExportador.Value + "','AO','location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");
                    }
                    else
                    {
                        btnImprimir.Attributes.Add("onclick", "window.open('ImpresionDocumentos.aspx?Tipo=CO&Id=" + txtIdCertificadoOrigen.Value + "','CO','location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");
                    }
                }
                else
                {
                    btnImprimir.Attributes.Add("onclick", "alert('" + LocRM.GetString("DOCantBePrintedHasNoSign") + "');");
                }
            }


        }
        private void DesplegarDatosEntidad(string tipo, int IdEntidad)
        {
            DataRow dr;
            if (IdEntidad < 1)
            {

                switch (tipo)
                {
                    case "E":
                        lblNumeroExportador.Text = String.Empty;
                        lblRazonSocialExportador.Text = String.Empty;
                        lblRFCExportador.Text = String.Empty;
                        lblDomicilioExportador.Text = String.Empty;
                        lblCiudadExportador.Text = String.Empty;
                        lblCPExportador.Text = String.Empty;
                        lblEstadoExportador.Text = String.Empty;
                        lblPaisExportador.Text = String.Empty;
                        break;
                    case "I":
                        lblNumeroImportador.Text = string.Empty;
                        lblRazonSocialImportador.Text = String.Empty;
                        lblRFCImportador.Text = String.Empty;
                        lblDomicilioImportador.Text = String.Empty;
                        lblCiudadImportador.Text = String.Empty;
                        lblCPImportador.Text = String.Empty;
                        lblEstadoImportador.Text = String.Empty;
                        lblPaisImportador.Text = String.Empty;
                        break;
                }

            }
            else
            {
                dr = MELTEMEX.SupplyTrack.Clases.clsEntidad.Consultar(ApplicationSettings.ConnectionString, IdEntidad, Session["culture"].ToString()).Tables[0].Rows[0];
                switch (tipo)
                {
                    case "E":
                        lblNumeroExportador.Text = dr["NumeroEntidad"].ToString();
                        lblRazonSocialExportador.Text = dr["RazonSocial"].ToString();
                        lblRFCExportador.Text = dr["RFC"].ToString();
                        lblDomicilioExportador.Text = dr["Dir1"].ToString();
                        lblCiudadExportador.Text = dr["Ciudad"].ToString();
                        lblCPExportador.Text = dr["CP"].ToString();
                        lblEstadoExportador.Text = dr["Estado"].ToString();
                        lblPaisExportador.Text = dr["Pais"].ToString();
                        break;
                    case "I":
                        lblNumeroImportador.Text = dr["NumeroEntidad"].ToString();
                        lblRazonSocialImportador.Text = dr["RazonSocial"].ToString();
                        lblRFCImportador.Text = dr["RFC"].ToString();
                        lblDomicilioImportador.Text = dr["Dir1"].ToString();
                        lblCiudadImportador.Text = dr["Ciudad"].ToString();
                        lblCPImportador.Text = dr["CP"].ToString();
                        lblEstadoImportador.Text = dr["Estado"].ToString();
                        lblPaisImportador.Text = dr["Pais"].ToString();
                        break;

                }
            }
        }

        private void Detalle()
        {
            lblMensajes2.Visible = false;
            grdCertificadOrigen.Visible = false;
            divDetalleCertificado.Visible = true;

            DataSet ds = MELTEMEX.SupplyTrack.Clases.clsCertificadOrigen.ConsultarCatalogosCO(ApplicationSettings.ConnectionString, Session["culture"].ToString(), int.Parse(cmbTratados.SelectedValue));
            grdDetalleCertificado.Columns[9].Visible = (ds.Tables[1].Rows.Count > 0);
            grdDetalleCertificado.Columns[10].Visible = (ds.Tables[2].Rows.Count > 0);
            grdDetalleCertificado.Columns[11].Visible = (ds.Tables[3].Rows.Count > 0);
            grdDetalleCertificado.Columns[12].Visible = (ds.Tables[4].Rows.Count > 0);
            grdDetalleCertificado.Columns[13].Visible = false;

            ConsultaGridDetalle();
        }

        private void ConsultaGridDetalle()
        {
            btnVerTodos.Visible = false;
            string Conexion = ApplicationSettings.ConnectionString;

            LoginInfo objLoginInfo = new LoginInfo();
            OriginCertificateDetailBLL oDetalle = new OriginCertificateDetailBLL(objLoginInfo);
            OriginCertificateDetail objDetalle = new OriginCertificateDetail();
            objDetalle.Culture = Session["Culture"].ToString();
            objDetalle.Idioma = Session["Culture"].ToString().Remove(2);

            if (this.ViewState["IdOriginCertificate"] != null)
            {
                objDetalle.IdCertificadoOrigen = Convert.ToInt32(this.ViewState["IdOriginCertificate"].ToString());
            }
            else
            {
                objDetalle.IdCertificadoOrigen = Convert.ToInt32(this.txtIdCertificadoOrigen.Value.ToString());
            }


            grdDetalleCertificado.DataSource = oDetalle.SelectDetails(objDetalle);
            grdDetalleCertificado.DataBind();
        }
        private string[] EnviarMail(int idCertificadoOrigen, string destinatarios, string idiomaNotificacion, bool confirmacionLectura, string accion)
        {
            DataSet dsDatosCO = MELTEMEX.SupplyTrack.Clases.clsNotificaciones.ConsultarDatosNotificacionCertificadoOrigen(ApplicationSettings.ConnectionString, idCertificadoOrigen, Page.User.Identity.Name, idiomaNotificacion);
            dsDatosCO.Tables[0].TableName = "CertificadoOrigen";
            dsDatosCO.Tables[1].TableName = "Productores";
            dsDatosCO.Relations.Add("ProductoresXCO", dsDatosCO.Tables["CertificadoOrigen"].Columns["IdCertificadoOrigen"], dsDatosCO.Tables["Productores"].Columns["IdCertificadoOrigen"]).Nested = true;
            dsDatosCO.Tables[0].TableName = "Table";
            dsDatosCO.EnforceConstraints = false;
            XmlDataDocument xDoc = new XmlDataDocument(dsDatosCO);
            XmlNode xDatosCompania = xDoc.SelectSingleNode("//Table");
            XmlElement xURLSitio = xDoc.CreateElement("URLSitio");
            xURLSitio.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
            xDatosCompania.AppendChild(xURLSitio);
            xURLSitio = xDoc.CreateElement("URLSitioEstilo");
            xURLSitio.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
            xDatosCompania.AppendChild(xURLSitio);
            xURLSitio = xDoc.CreateElement("AccionRealizada");
            xURLSitio.InnerText = accion;
            xDatosCompania.AppendChild(xURLSitio);

            DataTable dtFormatosHTML = MELTEMEX.SupplyTrack.Clases.clsCertificadOrigen.ConsultarIdiomasFormatosCO(ApplicationSettings.ConnectionString, idCertificadoOrigen, idiomaNotificacion).Tables[0];
            string culture = dtFormatosHTML.Rows[0]["Cultura"].ToString();
            if (dtFormatosHTML.Select("Cultura='" + idiomaNotificacion + "'").Length > 0) culture = idiomaNotificacion;

            DataSet dsImpresion = MELTEMEX.SupplyTrack.Clases.clsCertificadOrigen.ConsultarDatosImpresion(ApplicationSettings.ConnectionString, idCertificadoOrigen, culture, 6, 1, true);

            string[] ArchivosAdjuntar = new string[0];
            DataRow dr = dsDatosCO.Tables[0].Rows[0];

            string Asunto = LocRM.GetString("NotificacionCertificadoOrigen") + " " + dr["Referencia"].ToString();

            Settings company = getSettingsObject();
            Asunto = Asunto.Insert(0, (company != null ? company.PreSubjectText + " " : string.Empty));
            GeneralContentBLL GeneralBLL = new GeneralContentBLL(new LoginInfo { IdCompany = Convert.ToInt32(Session["IdCompania"].ToString()) });
            var Copias = GeneralBLL.GetNotificationsCopyByEmail(destinatarios);
            var Mensaje = GeneralBLL.EnviarNotificacion(dr["URG_Email"].ToString(), Copias,
                Asunto, xDoc, Server.MapPath("../Recursos/Plantillas/NotificacionCertificadoOrigen.xslt"), idiomaNotificacion,
                 ConfigurationSettings.AppSettings["SMTPServer"], confirmacionLectura, ArchivosAdjuntar, Convert.ToInt32(Session["IdCompania"].ToString()), Session["Login"].ToString(), ConfigurationSettings.AppSettings["DirSitio"]);

            if (GeneralBLL.MessageExeption != string.Empty)
            {
                if (GeneralBLL.CorreosExeption == string.Empty) lblMensajes2.Text = GeneralBLL.MessageExeption;
                else lblMensajes2.Text = GeneralBLL.MessageExeption + GeneralBLL.CorreosExeption;
            }

            return new string[] { dr["URG_Email"].ToString(), Asunto, Mensaje };

        }

        private Settings getSettingsObject()
        {
            SettingsBLL settingsB = new SettingsBLL(new LoginInfo());
            Settings settings = new Settings();
            IList<Settings> settingsList = new List<Settings>();
            settings.IdCompany = SupplyTrackPage.getLoginInfo().IdCompany;
            settingsList = settingsB.Select(settings);
            return settingsList.Count > 0 ? settingsList[0] : null;
        }

        /// <summary>
        /// La función restringe el acceso o disponibilidad de los controles según 
        /// los privilegios que se tenga.
        /// </summary>
        private void Restricciones()
        {
            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("837"))
                if (Request.QueryString["Menu"] != null && Request.QueryString["Menu"] == "0")
                    Response.Redirect("noacceso.aspx?OcultarMenu=1");
                else
                    Response.Redirect("noacceso.aspx");


            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("846"))
                this.btnAplicar.Enabled = false;


            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("847"))
                this.btnBuscar.Enabled = false;
        }

        private void DesplegarDatosCertificado(int idCertificadoOrigen)
        {
            try
            {
                LoginInfo objLoginInfo = new LoginInfo();
                OriginCertificateBLL oCertificado = new OriginCertificateBLL(objLoginInfo);
                OriginCertificateFinder objCertificadoFinder = new OriginCertificateFinder();
                OriginCertificate objCertificado = new OriginCertificate();
                objCertificado = oCertificado.Select(idCertificadoOrigen);

                DataSet dsInfo = MELTEMEX.SupplyTrack.Clases.clsCertificadOrigen.ConsultarCertificadoOrigenXId(ApplicationSettings.ConnectionString, idCertificadoOrigen, Session["culture"].ToString());

                OriginCertificateDetailBLL oDetalle = new OriginCertificateDetailBLL(objLoginInfo);
                OriginCertificateDetail objDetalle = new OriginCertificateDetail();
                objDetalle.Culture = Session["Culture"].ToString();
                objDetalle.Idioma = Session["Culture"].ToString().Remove(2);
                objDetalle.IdCertificadoOrigen = idCertificadoOrigen;

                this.grdCertificadOrigen.DataSource = dsInfo.Tables[0];
                this.grdCertificadOrigen.DataBind();
                this.grdCertificadOrigen.SelectedIndex = 0;

                setFormAccordingTypeDocument(objCertificado.IsCertificate);

                this.txtIdCertificadoOrigen.Value = objCertificado.IdCertificadoOrigen.ToString();
                this.rbtnTipoCertif.SelectedValue = objCertificado.TipoCertificado.ToString();
                this.txtReferencia.Value = objCertificado.Referencia.ToString();
                this.chkVigencia.Checked = (objCertificado.Vigencia.ToString() == bool.TrueString);
                chkFechasVigencia();


                this.txtFechaIni.Text = objCertificado.FechaIni != DateTime.MinValue ? objCertificado.FechaIni.ToString() : string.Empty;
                this.txtFechaFin.Text = objCertificado.FechaFin != DateTime.MinValue ? objCertificado.FechaFin.ToString() : string.Empty;

                //now it's save independently of the document type.
                if (objCertificado.IdTransportType > 0) cmbTransportType.SelectedValue = objCertificado.IdTransportType.ToString();
                
                #region "Llena el cmbTratados"
                switch (this.rbtnTipoCertif.SelectedValue)
                {
                    case "Imp":
                        {
                            SeleccionaImportacion();
                            this.BuscarEnCombo(cmbPaisOperacion, objCertificado.IdPaisOperacion.ToString());
                            LlenacmbExportador();
                            LlenaProductores(int.Parse(cmbExportador.SelectedValue.ToString()));
                            this.BuscarEnCombo(cmbPaisImportacion, objCertificado.IdPaisImportacion.ToString());
                            BuscarEnCombo(cmbExportador, objCertificado.IdExportador.ToString());
                            RazonSocialExpor();
                            btnPaisOperacion.Visible = true;
                            btnExportador.Visible = true;
                            btnPaisImportacion.Visible = false;
                            btnImportador.Visible = false;
                            setChkSameAsSupplierStatus();
                            break;
                        }
                    case "Exp":
                        {
                            cmbPaisImportacion.SelectedValue = objCertificado.IdPaisImportacion.ToString(); 
                            SeleccionaExportacion();
                            this.BuscarEnCombo(cmbPaisOperacion, objCertificado.IdPaisOperacion.ToString());
                            this.BuscarEnCombo(cmbPaisImportacion, objCertificado.IdPaisImportacion.ToString());
                            LlenaProductores(int.Parse(cmbExportador.SelectedValue.ToString()));

                            LlenacmbImportador();
                            BuscarEnCombo(cmbImportador, objCertificado.IdImportador.ToString());
                            RazonSocialImpor();
                            btnPaisOperacion.Visible = false;
                            btnExportador.Visible = false;
                            btnPaisImportacion.Visible = true;
                            btnImportador.Visible = true;
                            setChkSameAsSupplierStatus();
                            break;
                        }
                }
                hdnExport.Value = this.cmbExportador.SelectedValue.ToString();
                LlenarcmbTratados();
                BuscarEnCombo(cmbTratados, objCertificado.IdTratado.ToString());
                #endregion
                #region "Carga Productores"
                CargarProductores();
                #endregion
                this.txtRepresLegal.Text = objCertificado.RepresLegal.ToString();
                this.txtEmpresa.Text = objCertificado.RepresEmpresa.ToString();
                this.txtCargo.Text = objCertificado.RepresCargo.ToString();
                this.txtTelefono.Text = objCertificado.RepresTelefono.ToString();
                this.txtFax.Text = objCertificado.RepresFax.ToString();

                if (objCertificado.LoginSignature != null) this.txtFechaFirma.Text = objCertificado.FechaFirma.ToString();
                else this.txtFechaFirma.Text = "";

                this.txtNumHojas.Text = objCertificado.NumHojas.ToString();
                this.chkActivo.Checked = (objCertificado.Activo.ToString() == bool.TrueString);
                this.txtObserv.Value = (objCertificado.Observaciones != null?objCertificado.Observaciones.ToString():"");
                if (dsInfo.Tables[1].Rows.Count > 0)
                {
                    cmbPaisOperacion.Enabled = false;
                    cmbExportador.Enabled = false;
                    btnPaisOperacion.Disabled = true;
                    btnExportador.Disabled = true;
                }
                else
                {
                    cmbPaisOperacion.Enabled = true;
                    cmbExportador.Enabled = true;
                    btnPaisOperacion.Disabled = false;
                    btnExportador.Disabled = false;
                }

                //Se deshabilita siempre al cambiar versiones.
                cmbPaisOperacion.Enabled = false;
                cmbExportador.Enabled = false;
                btnPaisOperacion.Disabled = true;
                btnExportador.Disabled = true;

                grdDetalleCertificado.DataSource = oDetalle.SelectDetails(objDetalle);
                grdDetalleCertificado.DataBind();

                lblMensajes2.Visible = false;
                grdCertificadOrigen.Visible = false;
                divDetalleCertificado.Visible = true;
                btnVerTodos.Visible = false;

                //Control de la impresion en caso que se firme.
                btnImprimir.Visible = true;

                if (objCertificado.LoginSignature != null)
                {
                    if (ViewState["IsCertificate"].ToString() == "false")
                    {
                        btnImprimir.Attributes.Add("onclick", "window.open('ImpresionDocumentos.aspx?Tipo=AO&Id=" + txtExportador.Value + "','AO','location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");
                    }
                    else
                    {
                        btnImprimir.Attributes.Add("onclick", "window.open('ImpresionDocumentos.aspx?Tipo=CO&Id=" + txtIdCertificadoOrigen.Value + "','CO','location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");
                    }
                }
                else
                {
                    btnImprimir.Attributes.Add("onclick", "alert('" + LocRM.GetString("DOCantBePrintedHasNoSign") + "');");
                }

                btnImagen.Visible = true;
                lblImagen.Visible = true;
                btnSendNotification.Visible = true;
                LoginInfo s = SupplyTrackPage.getLoginInfo();
                if (!String.IsNullOrEmpty(objCertificado.LoginSignature))
                {
                    if (s.Login.Trim() != objCertificado.LoginSignature.Trim())
                        btnSendNotification.Visible = false;
                }
                else
                    btnSendNotification.Visible = false;

                DataSet ds = MELTEMEX.SupplyTrack.Clases.clsCertificadOrigen.ConsultarCatalogosCO(ApplicationSettings.ConnectionString, Session["culture"].ToString(), int.Parse(cmbTratados.SelectedValue));
                grdDetalleCertificado.Columns[9].Visible = (ds.Tables[1].Rows.Count > 0);
                grdDetalleCertificado.Columns[10].Visible = (ds.Tables[2].Rows.Count > 0);
                grdDetalleCertificado.Columns[11].Visible = (ds.Tables[3].Rows.Count > 0);
                grdDetalleCertificado.Columns[12].Visible = (ds.Tables[4].Rows.Count > 0);
                rbtnTipoCertif.Enabled = false;
            }
            catch (SupplyTrackValidationException exceptionGenericSupplyTrackValidationException)
            {
                cusError.ErrorMessage = exceptionGenericSupplyTrackValidationException.Message;
                cusError.IsValid = false;
            }
        }

        private void setChkSameAsSupplierStatus()
        {
            LoginInfo objLoginInfo = SupplyTrackPage.getLoginInfo();
            OriginCertificateBLL oCertificado = new OriginCertificateBLL(objLoginInfo);
            OriginCertificate objCertificado = new OriginCertificate();
            IList<OriginCertificate> Productores = new List<OriginCertificate>();

            if (Request.QueryString["IdCertificadoOrigen"] != null)
            {
                objCertificado.IdCertificadoOrigen = int.Parse(Request.QueryString["IdCertificadoOrigen"]);
                Productores = oCertificado.SelectProducers(objCertificado);

                foreach (OriginCertificate oProductor in Productores)
                { 
                    if (oProductor.IdEntidad == int.Parse(cmbExportador.SelectedValue.ToString())) 
                    { 
                        chkSameAsSupplier.Checked = true;
                        break; 
                    }
                }
            }
        }

        private void EnviarNotificacion(string accion, int idCertificadoOrigen)
        {
            try
            {
                string ConexionB = ApplicationSettings.ConnectionString;
                DataTable dtConfiguracionNotificacion = MELTEMEX.SupplyTrack.Clases.clsNotificaciones.ConsultarConfiguracionNotificaciones(ConexionB, "CO", accion, int.Parse(Session["IdCompania"].ToString())).Tables[0];
                string Actor = ",";
                foreach (DataRow dr in dtConfiguracionNotificacion.Rows)
                {
                    if (!bool.Parse(dr["Personalizada"].ToString())) Actor = Actor + dr["Actor"].ToString() + ",";
                    else if (!Actor.Contains(",PER,")) Actor += "PER,";
                }
                bool ConfirmacionLectura = Actor.IndexOf(",SCL,") > -1;
                Actor.Replace("SCL,", string.Empty);
                if (Actor == ",") return;

                DataTable dtDestinatarios = MELTEMEX.SupplyTrack.Clases.clsNotificaciones.ConsultarDestinatariosNotificacionCertificadoOrigen(ConexionB, idCertificadoOrigen, Actor, Page.User.Identity.Name, int.Parse(Session["IdCompania"].ToString())).Tables[0];
                string Destinatarios = string.Empty;
                string Idioma = string.Empty;
                string[] DatosEmail = null;
                foreach (DataRow dr in dtDestinatarios.Rows)
                {
                    if (dr["IdiomaNotificacion"].ToString() == Idioma)
                    {
                        Destinatarios = Destinatarios + dr["Email"].ToString() + ",";
                    }
                    else
                    {
                        if (Destinatarios != string.Empty)
                        {
                            DatosEmail = EnviarMail(idCertificadoOrigen, Destinatarios, Idioma, ConfirmacionLectura, accion);
                            Destinatarios = string.Empty;
                        }
                        Idioma = dr["IdiomaNotificacion"].ToString();
                        Destinatarios = Destinatarios + dr["Email"].ToString() + ",";
                    }
                }
                if (Destinatarios != string.Empty)
                {
                    DatosEmail = EnviarMail(idCertificadoOrigen, Destinatarios, Idioma, ConfirmacionLectura, accion);
                    Destinatarios = string.Empty;
                }

                if (DatosEmail != null)
                    MELTEMEX.SupplyTrack.Clases.clsNotificaciones.AplicarBitacoraNotificaciones(ConexionB, "CO", idCertificadoOrigen, Page.User.Identity.Name, DatosEmail[0], DatosEmail[1],DatosEmail[2], dtDestinatarios);
            }
            catch (SupplyTrackValidationException exceptionGenericSupplyTrackValidationException)
            {
                cusError.ErrorMessage = exceptionGenericSupplyTrackValidationException.Message;
                cusError.IsValid = false;
            }
        }

        private void CargarProductores()
        {
            try
            {
                int idCertificado = int.MinValue;
                OriginCertificateBLL objCertificado = new OriginCertificateBLL(new LoginInfo());
                OriginCertificate objOriginCertificateBLL = new OriginCertificate();
                objOriginCertificateBLL.IdCertificadoOrigen = int.Parse(this.txtIdCertificadoOrigen.Value);
                IList<OriginCertificate> Productores = new List<OriginCertificate>();
                Productores = objCertificado.SelectProducers(objOriginCertificateBLL);
                foreach (OriginCertificate oProductor in Productores)
                {
                    foreach (ListItem item in this.ChkListProducers.Items)
                    {
                        if (item.Text == oProductor.RazonSocial && item.Value.ToString() == oProductor.IdEntidad.ToString())
                        {
                            item.Selected = true;
                        }
                    }
                }
            }
            catch (SupplyTrackValidationException exceptionGenericSupplyTrackValidationException)
            {
                cusError.ErrorMessage = exceptionGenericSupplyTrackValidationException.Message;
                cusError.IsValid = false;
            }
        }

        protected void btSign_click_ok(object sender, EventArgs e)
        {
            bool showMessage = false;
            if (txtIdCertificadoOrigen.Value != "")
            {
                OriginCertificate oOriginCertificate = new OriginCertificate();
                LoginInfo objLoginInfo = new LoginInfo();
                OriginCertificateBLL oOrigincertificateBLL = new OriginCertificateBLL(objLoginInfo);
                UserSignBLL objUserSignBLL = new UserSignBLL(objLoginInfo);
                UserSignFinder objUserSignFinder = new UserSignFinder();
                IList<UserSign> lUserSign = new List<UserSign>();
                oOriginCertificate.IdCertificadoOrigen = int.Parse(txtIdCertificadoOrigen.Value);
                if (oOrigincertificateBLL.SelectNumberOfDetails(oOriginCertificate) > 0)
                {

                    oOriginCertificate.LoginSignature = Session["Login"].ToString();
                    objUserSignFinder.Login = Session["Login"].ToString();
                    lUserSign = objUserSignBLL.Select(objUserSignFinder);

                    if (lUserSign.Count > 0)
                    {
                        oOrigincertificateBLL.updateCertificateSignature(oOriginCertificate);
                        DesplegarDatosCertificado(int.Parse(txtIdCertificadoOrigen.Value));
                        btnSign.Visible = false;
                        showMessage = true;
                        EnviarNotificacion("Autorizar", int.Parse(txtIdCertificadoOrigen.Value));
                    }
                    else{
                        string warning = "alert('"+Resources.Errors.ThereIsNoSavedSignForTheCurrentUser+"');";
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "Warning", warning, true);
                    }
                }
            }
            if (!showMessage)
            {
                string warning = "alert('" + LocRM.GetString("DOCantBeSignedHasNoDetails") + "');";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "Warning", warning, true);
            }
        }

        private void EncabezadoProductores(DataTable dt)
        {
            string pais = string.Empty;
            string HeaderPais=string.Empty;
            for (int i = 0; i < dt.Rows.Count; i++)
            {

                pais = dt.Rows[i]["Pais"].ToString();
                if (pais != HeaderPais)
                {
                    HeaderPais = pais;
                    DataRow dr = dt.NewRow();
                    dr["Seleccionado"] = false;
                    dr["Pais"] = "Encabezado";
                    dr["RazonSocial"] = pais;

                    dt.Rows.InsertAt(dr, i);
                    i++;
                }
            }
              
            
        }

        private void updateBtnAndTextSign()
        {
            OriginCertificateBLL oCertificado = new OriginCertificateBLL(new LoginInfo());
            OriginCertificate objCertificado = new OriginCertificate();
            if (Request.QueryString["IdCertificadoOrigen"] != null)
            {
                if (ViewState["IdOriginCertificateLog"] == null)
                {
                    objCertificado = oCertificado.Select(int.Parse(Request.QueryString["IdCertificadoOrigen"].ToString()));
                    if (objCertificado.LoginSignature == null)
                    {
                        btnSign.Visible = true;
                        txtFechaFirma.Text = "";
                    }
                    else
                        btnSign.Visible = false;
                }
                else
                    btnSign.Visible = false;
            }
        }
        #endregion


        #region web generated code

        /// <summary>
        /// Raises OnInit event
        /// </summary>
        /// <param name="e">
        /// A <see cref="EventArgs"/> that contains the event data.
        /// </param>
        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        /// <remarks>
        /// Do not edit the contents of this method
        /// </remarks>
        private void InitializeComponent()
        {
            this.grdCertificadOrigen.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.grdCertificadOrigen_PageIndexChanged);
            this.grdCertificadOrigen.SortCommand += new System.Web.UI.WebControls.DataGridSortCommandEventHandler(this.grdCertificadOrigen_SortCommand);
            this.grdCertificadOrigen.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.grdCertificadOrigen_ItemDataBound);
            this.grdDetalleCertificado.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.grdDetalleCertificado_ItemDataBound);

        }
        #endregion

        private bool checkChanges(int idCO)
        {
            return true;
        }

        protected void setFormAccordingTypeDocument(bool? isCertificate)
        {
            if (isCertificate.HasValue)
            {
                if (!isCertificate.Value && isCertificate.HasValue)
                {
                    ViewState.Add("IsCertificate", "false");
                    h1TypeOfDocument.InnerHtml = LocRM.GetString("AffidavitOfOriginManager");

                    if (Page.Header != null) { Page.Header.Title = LocRM.GetString("AffidavitOfOriginManager"); }

                    trOriginCertificate_01.Style.Add("visibility", "hidden");
                    trOriginCertificate_02.Style.Add("visibility", "hidden");
                    tdOriginCertificate_01.Style.Add("visibility", "hidden");
                    tdOriginCertificate_02.Style.Add("visibility", "hidden");
                    tdOriginCertificate_03.Style.Add("visibility", "hidden");
                    tdOriginCertificate_04.Style.Add("visibility", "hidden");

                    reqRepresLegal.Enabled = false;
                    reqCargo.Enabled = false;
                    reqCantHojas.Enabled = false;
                    reqEmpresa.Enabled = false;
                }
                else
                {
                    grdDetalleCertificado.Columns[12].Visible = false;
                    grdDetalleCertificado.Columns[13].Visible = false;
                }
            }
        }

        /// <summary>
        /// Disables editing of the document fields.
        /// </summary>

        public void PedimentoModulado()
        {
            txtReferencia.Disabled = true;
            txtFechaIni.Enabled = false;
            cmbPaisOperacion.Enabled = false;
            cmbExportador.Enabled = false;
            cmbTratados.Enabled = false;
            divProductores.Disabled = true;
            btnProductores.Disabled = true;
            chkSameAsSupplier.Enabled = false;
            txtRepresLegal.Enabled = false;
            txtCargo.Enabled = false;
            txtFax.Enabled = false;
            txtNumHojas.Enabled = false;
            btnAplicar.Enabled = false;
            chkActivo.Enabled = false;
            chkVigencia.Enabled = false;
            txtFechaFin.Enabled = false;            
            cmbPaisImportacion.Enabled = false;
            cmbImportador.Enabled = false;
            txtObserv.Disabled = true;
            btnObserv.Disabled = true;
            cmbTransportType.Enabled = false;
            txtEmpresa.Enabled = false;
            txtTelefono.Enabled = false;
            btnSign.Enabled = false;
        }

        
    }
}
