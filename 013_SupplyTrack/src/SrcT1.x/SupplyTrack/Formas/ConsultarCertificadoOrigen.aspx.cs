/*
 * Lets a signed-in user search certificates of origin or affidavits, list the matches and open one
 * certificate's header, its producers and its detail lines. On the first request Page_Load sets
 * the culture, checks roles, localizes labels and grid headers, and picks the direction ("Exp" or
 * "Imp") from Session["Tipo"] and the TO query value. It then fills the country, exporter,
 * importer and treaty combos through SeleccionaExportacion or SeleccionaImportacion; a Referencia
 * or IdCertificadoOrigen query value jumps straight to a certificate. On later postbacks the
 * hidden txtCatalogo field and the posted event source and argument refresh a combo after a
 * catalog selection. Search results are cached in ViewState["tblCertificadOrigen"] and re-sorted
 * or re-paged from there, with the sort kept in ViewState["Orden"]. Every combo can carry a
 * "(------)" placeholder whose value is "-1", and the search turns that into Int32.MinValue.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Web;
using System.Web.Mail;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Globalization;
using System.Configuration;
using System.Collections.Generic;
using Brimelor.Shared;
using Brimelor.Shared.Enums;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.Exceptions;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Formas
{
    /// <summary>
    ///		Consulta de certificados de origen.
    /// </summary>
    public class ConsultarCertificadoOrigen : SupplyTrackPage
    {
        #region .Variables, Propiedades, Constructores y Destructores.
        protected System.Web.UI.HtmlControls.HtmlForm CertificadOrigen;
        protected System.Web.UI.ScriptManager ScriptManager1;
        protected System.Web.UI.HtmlControls.HtmlGenericControl Encabezado;
        /// <summary>
        /// Page_Load reads this hidden field on catalog postbacks: "O" or "I" picks the country
        /// combo to refill when the source is "1", and "E" or "P" picks exporter or producer when
        /// the source is "P".
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtCatalogo;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdCeldaIzq;
        protected System.Web.UI.WebControls.Button btnCleanFields;
        /// <summary>
        /// Shown instead of rbtnTipoCertif when Session["Tipo"] is not "C"; it then holds the
        /// opposite value of the direction actually searched, and grdCertificadOrigen_ItemDataBound
        /// copies its value into the type cell.
        /// </summary>
        protected System.Web.UI.WebControls.RadioButtonList rbtnTipoCertifShow;
        protected System.Web.UI.WebControls.RadioButtonList rbtnTipoCertif;
        protected System.Web.UI.HtmlControls.HtmlInputText txtReferencia;
        protected System.Web.UI.WebControls.Label lblTypeOfDocument;
        protected System.Web.UI.WebControls.RadioButtonList rbtnTipoDocumento;
        protected System.Web.UI.WebControls.Label lblFechaInicial;
        protected System.Web.UI.WebControls.TextBox txtInitialDate;
        /// <summary>
        /// Calendar popups for the two date boxes; btnCleanFields_Click resets their SelectedDate
        /// to DateTime.MinValue along with the text boxes.
        /// </summary>
        protected DrameTec.Calendar2.Calendar cldOrderDate;
        protected AjaxControlToolkit.MaskedEditExtender MaskedEditExtender2;
        protected AjaxControlToolkit.MaskedEditValidator MaskedEditValidator2;
        protected System.Web.UI.WebControls.Label lblFechaFinal;
        protected System.Web.UI.WebControls.TextBox txtFinalDate;
        protected DrameTec.Calendar2.Calendar CalendarFinalDate;
        protected AjaxControlToolkit.MaskedEditExtender MaskedEditExtender1;
        protected AjaxControlToolkit.MaskedEditValidator MaskedEditValidator1;
        protected System.Web.UI.WebControls.CompareValidator comFechas;
        protected System.Web.UI.WebControls.DropDownList cmbTratados;
        protected System.Web.UI.WebControls.RangeValidator ranTratado;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divProductores;
        /// <summary>
        /// Bound to tables with the columns IdEntidad, Pais, RazonSocial and Seleccionado;
        /// EncabezadoProductores inserts country heading rows before binding, and
        /// grdProductores_ItemDataBound styles them.
        /// </summary>
        protected System.Web.UI.WebControls.DataGrid grdProductores;
        protected System.Web.UI.WebControls.DropDownList cmbPaisOperacion;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnPaisOperacion;
        /// <summary>
        /// Id of the certificate being viewed. ConsultaGridDetalle and SeleccionarCertificado
        /// convert it to an integer, so it must hold a number whenever they run; LimpiarCampos and
        /// a direction change empty it.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtIdCertificadoOrigen;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtNuevo;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtCertificadoVigencia;
        /// <summary>
        /// Mirrors cmbExportador's selected value, set by RazonSocialExpor and by LlenarExportador,
        /// which sets it to "-1".
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtExportador;
        /// <summary>
        /// Filled on the first request with the name of DocumentGeneralType.CertificadoOrigen.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtEnumCertificadoOrigen;
        protected System.Web.UI.WebControls.DropDownList cmbPaisImportacion;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnPaisImportacion;
        protected System.Web.UI.WebControls.DropDownList cmbExportador;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnExportador;
        protected System.Web.UI.WebControls.DropDownList cmbImportador;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnImportador;
        /// <summary>
        /// Receives the exporter's data table built by DesplegarDatosEntidad and is emptied
        /// whenever the exporter goes back to the placeholder or the country changes.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlGenericControl lstRZExport;
        /// <summary>
        /// Lists the producers under the selected exporter, filled by LlenaProductores; its value,
        /// unless "-1", becomes the producer filter of the search.
        /// </summary>
        protected System.Web.UI.WebControls.DropDownList DropDownListProductores;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnProductores;
        protected System.Web.UI.WebControls.CustomValidator custProductores;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lstRZImport;
        protected System.Web.UI.WebControls.ValidationSummary valError;
        /// <summary>
        /// Each event handler reports a SupplyTrackValidationException by marking this validator
        /// invalid and copying the exception message into it; other exception types are not caught.
        /// </summary>
        protected System.Web.UI.WebControls.CustomValidator cusError;
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected System.Web.UI.WebControls.Button btnBuscar;
        protected System.Web.UI.WebControls.Label lblMensajes2;
        protected System.Web.UI.HtmlControls.HtmlTable tblCertificadoOrigen;
        protected System.Web.UI.WebControls.DataGrid grdCertificadOrigen;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divDetalleCertificado;
        protected System.Web.UI.WebControls.Label lblDetalleCertificado;
        protected System.Web.UI.WebControls.DataGrid grdDetalleCertificado;
        protected System.Web.UI.WebControls.Button btnNuevoDetalle;
        protected System.Web.UI.WebControls.Button btnEliminarDetalle;
        protected System.Web.UI.WebControls.Button btnVerTodos;
        protected System.Web.UI.WebControls.Button btnCerrarDetalle;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblProceso;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdCeldaDer;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnfechafirma;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnImagen;
        protected System.Web.UI.HtmlControls.HtmlImage imgFechaInicial;
        protected System.Web.UI.HtmlControls.HtmlImage imgFechaFinal;
        /// <summary>
        /// Created at the start of every Page_Load, so the methods that read localized strings
        /// depend on Page_Load having already run in the same request.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;
        #endregion
        #region Metodos SupplyTrackPage Base 

        protected void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                // The specific culture drives number and date parsing, including
                // Convert.ToDateTime in ConsultarCertificadOrigen; the UI culture picks the
                // resource strings. Session["culture"] must hold a culture name.
                System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(Session["culture"] as string);
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(Session["culture"] as string);
                // The resource base name comes from the AppStrings application setting, and
                // resources are looked up in the executing assembly.
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());


                // Initial setup runs on the first request only; on postbacks the controls keep
                // their state and only the catalog and detail refresh further down runs.
                if (!Page.IsPostBack)
                {
                    // Runs before any setup, because it may send the user to the no-access page
                    // with Response.Redirect; the catch below handles only validation exceptions,
                    // so the redirect is not swallowed.
                    Restricciones();
                    // Inicializa el objeto que regula la visibilidad de los datagrid
                    tblCertificadoOrigen.Visible = false;
                    divDetalleCertificado.Visible = false;
                    grdCertificadOrigen.Visible = false;
                    divProductores.Visible = false;

                    //Combo Tipo Certificado
                    rbtnTipoCertif.Items[0].Text = LocRM.GetString("Exportacion");
                    // Item indexes 0 and 1 of these lists, and of rbtnTipoDocumento below, must
                    // exist in the markup.
                    rbtnTipoCertif.Items[1].Text = LocRM.GetString("Importacion");
                    rbtnTipoCertifShow.Items[0].Text = LocRM.GetString("Exportacion");
                    rbtnTipoCertifShow.Items[1].Text = LocRM.GetString("Importacion");

                    //Combo Tipo del Documento
                    rbtnTipoDocumento.Items[0].Text = LocRM.GetString("AFFIDAVIT");
                    rbtnTipoDocumento.Items[1].Text = LocRM.GetString("CertificadoOrigen");

                    // Every document-type option calls the client function hideElementsAffidavit
                    // with itself when clicked.
                    foreach (ListItem item in rbtnTipoDocumento.Items)
			        {
                        item.Attributes.Add("onclick", "hideElementsAffidavit(this);");
			        }


                    // Titulos
                    lblFechaInicial.Text = LocRM.GetString("FechaInicial") + ":";
                    lblFechaFinal.Text = LocRM.GetString("FechaFinal") + ":";
                    comFechas.ErrorMessage = LocRM.GetString("regIncorrecto");
                    comFechas.ToolTip = LocRM.GetString("regIncorrecto");
                    custProductores.ErrorMessage = LocRM.GetString("reqRequerido");
                    custProductores.ToolTip = LocRM.GetString("reqRequerido1");
                    btnBuscar.Text = LocRM.GetString("Buscar");
                    btnEliminarDetalle.Text = LocRM.GetString("Eliminar");
                    btnVerTodos.Text = LocRM.GetString("VerTodos");
                    btnCerrarDetalle.Text = LocRM.GetString("Cerrar");

                    //Columnas del grid de consulta de certificados
                    grdCertificadOrigen.Columns[0].HeaderText = LocRM.GetString("Seleccionar");
                    // Columns 1, 2 and 5 keep their markup headers. Elsewhere cell 2 is read as
                    // the certificate id, cell 3 as the type and cell 4 as the reference.
                    grdCertificadOrigen.Columns[3].HeaderText = LocRM.GetString("Tipo");
                    grdCertificadOrigen.Columns[4].HeaderText = LocRM.GetString("Referencia");
                    grdCertificadOrigen.Columns[6].HeaderText = LocRM.GetString("Exportador");
                    grdCertificadOrigen.Columns[7].HeaderText = LocRM.GetString("PaisOperacion");
                    grdCertificadOrigen.Columns[8].HeaderText = LocRM.GetString("Importador");
                    grdCertificadOrigen.Columns[9].HeaderText = LocRM.GetString("PaisImportacion");
                    grdCertificadOrigen.Columns[10].HeaderText = LocRM.GetString("Tratado");
                    grdCertificadOrigen.Columns[11].HeaderText = LocRM.GetString("FechaInicial");
                    grdCertificadOrigen.Columns[12].HeaderText = LocRM.GetString("FechaFinal");

                    // Definicion del View State
                    ViewState.Add("Orden", string.Empty);
                    // An empty "Orden" gives an unsorted DataView when paging; the cached table
                    // stays null until the first search stores one.
                    ViewState.Add("tblCertificadOrigen", null);
                    
                    //Titulo 
                    lblDetalleCertificado.Text = LocRM.GetString("DetalleCertificado");
                    //Columnas del grid detalle Certificado
                    grdDetalleCertificado.Columns[0].HeaderText = LocRM.GetString("Factura");
                    grdDetalleCertificado.Columns[1].HeaderText = LocRM.GetString("PartePlanta");
                    grdDetalleCertificado.Columns[2].HeaderText = LocRM.GetString("ParteProv");
                    grdDetalleCertificado.Columns[3].HeaderText = LocRM.GetString("Descripcion");
                    grdDetalleCertificado.Columns[4].HeaderText = LocRM.GetString("Cant");
                    grdDetalleCertificado.Columns[5].HeaderText = LocRM.GetString("UMC");
                    grdDetalleCertificado.Columns[6].HeaderText = LocRM.GetString("Fraccion");
                    grdDetalleCertificado.Columns[7].HeaderText = LocRM.GetString("CriterioPreferen");
                    grdDetalleCertificado.Columns[8].HeaderText = LocRM.GetString("Productor");
                    grdDetalleCertificado.Columns[9].HeaderText = LocRM.GetString("MetodoCosteo");
                    grdDetalleCertificado.Columns[10].HeaderText = LocRM.GetString("PaisOrigen");
                    grdDetalleCertificado.Columns[11].HeaderText = LocRM.GetString("OtrasInstancias");
                    // Column 12 holds the chkEliminar checkbox that btnEliminarDetalle_Click
                    // reads.
                    grdDetalleCertificado.Columns[12].HeaderText = LocRM.GetString("Eliminar");

                    // Definicion del View State
                    ViewState.Add("OrdenDetalle", string.Empty);
                    ViewState.Add("tblDetalleCertificado", null);

                    // Session["Tipo"] must be present, since ToString is called on it. For any
                    // value other than "C" the editable direction list is hidden and disabled, and
                    // the display list is shown in its place.
                    if (Session["Tipo"].ToString() != "C")
                    {
                        rbtnTipoCertifShow.Visible = true;
                        rbtnTipoCertif.Visible = false;
                        rbtnTipoCertif.Enabled = false;

                        // "P" or "2" searches "Imp" while showing "Exp"; "L" searches "Exp" while
                        // showing "Imp". Any other non-"C" value keeps the selections from the
                        // markup.
                        if(Session["Tipo"].ToString() == "P" || Session["Tipo"].ToString() == "2" ) // Provedor
                        {
                            rbtnTipoCertif.SelectedValue = "Imp";
                            rbtnTipoCertifShow.SelectedValue = "Exp";
                        }
                        else
                        {
                            if (Session["Tipo"].ToString() == "L") // Cliente
                            {
                                rbtnTipoCertif.SelectedValue = "Exp";
                                rbtnTipoCertifShow.SelectedValue = "Imp";
                            }
                        }
                    }

                    // The TO query value overrides the session choice: "1" gives "Imp", any other
                    // value gives "Exp", and the list is then locked.
                    if (Request.QueryString["TO"] != null)
                    {
                        if (Request.QueryString["TO"] == "1")
                            rbtnTipoCertif.SelectedValue = "Imp";
                        else
                            rbtnTipoCertif.SelectedValue = "Exp";

                        rbtnTipoCertif.Enabled = false;
                    }                   
                   
                    // Every value other than "Imp", including no selection, goes down the export
                    // path.
                    if (rbtnTipoCertif.SelectedValue == "Imp")            
                        SeleccionaImportacion();
                    else
                        SeleccionaExportacion();
                    
                    // Variable de conexion
                    string NombreConexion = ApplicationSettings.ConnectionString;
                    // Variable de idioma
                    string Culture = Session["culture"].ToString();

                    // Si se proporciona entonces se asume que desde el Catalogo se estan seleccionando los paises
                    if (Request.QueryString["CtlRetorno"] != null)
                    {
                        // A CtlRetorno query value hides the header and three catalog buttons and
                        // registers a startup script that resizes the window to 800 by 600 at
                        // position 50,50.
                        Encabezado.Visible = false;
                        btnPaisImportacion.Visible = false;
                        btnPaisOperacion.Visible = false;
                        btnExportador.Visible = false;
                        //Aumenta el tamaño y mueve la ventana para que muestre los catalgos en la posicion indicada
                        ClientScript.RegisterStartupScript(GetType(), "resize",
                                            "<script>javascript:window.resizeTo(800,600);window.moveTo(50,50);</script>");
                    }

                    // Si se proporciona la referencia
                    if (Request.QueryString["Referencia"] != null)
                    {
                        // The query reference becomes the only text filter before searching; the
                        // other filters are whatever the setup above left in the combos.
                        txtReferencia.Value =  Request.QueryString["Referencia"].ToString();
                        Buscar();

                        // Si no se encontro registro, intentar como solo de exportacion
                        if (grdCertificadOrigen.Items.Count == 0)
                        { 
                            // If the grid is still empty, the search runs again unchanged, and
                            // then a third time with the direction set to "Exp". Setting the
                            // direction this way does not refill the combos for export.
                            Buscar();
                            if (grdCertificadOrigen.Items.Count == 0)
                            {
                                rbtnTipoCertif.SelectedValue = "Exp";
                                Buscar();
                            }
                        }

                        // On a hit the first row is selected, its values are copied back into the
                        // filters, and the page switches to the detail view.
                        if (grdCertificadOrigen.Items.Count > 0)
                        {
                            grdCertificadOrigen.SelectedIndex = 0;
                            SeleccionarCertificado();
                            Detalle();

                        }

                    }

                    if (Request.QueryString["IdCertificadoOrigen"] != null)
                    {
                        // Int32.Parse throws FormatException on a value that is not numeric, and
                        // that exception is not caught here.
                        DesplegarDatosCertificado(Int32.Parse(Request.QueryString["IdCertificadoOrigen"]));
                    }                    
                    txtEnumCertificadoOrigen.Value = DocumentGeneralType.CertificadoOrigen.ToString();
                }
                
                // Runs on every request, postbacks included, when the client posts back with this
                // event target, and reloads the detail grid for the id in txtIdCertificadoOrigen.
                if (Request["__EVENTTARGET"] == "CargarDetalleCO")
                {
                    ConsultaGridDetalle();
                }

                // Variables de conexion
                string ConnectionString = ApplicationSettings.ConnectionString;
                // The request field named by Param.PostEventSourceID chooses what to refresh: "1"
                // a country combo, "P" exporter or producer, "L" the importer. Any other value
                // changes nothing.
                switch (Request[Param.PostEventSourceID])
                {
                    case "1": // Paises 
                        #region TipoCatalogoParaEmbarques
                        // Passing Int32.MinValue as the first filter requests the full country
                        // catalog, with no single country preselected.
                        DataView dv = clsCatalogos.ConsultaCatalogo(ConnectionString, Int32.MinValue, (int)Catalogo.Pais, true, Session["culture"].ToString()).Tables[0].DefaultView;

                        dv.Sort = " nombre asc ";
                    	string strSeleccionado;
                        switch (txtCatalogo.Value)
                        {                            
                            // LlenarCombo leaves the placeholder selected, so an argument not
                            // found in the list leaves "-1". That differs from the saved value, so
                            // the dependent combos reload as well. For example, a saved "12" with
                            // an argument "15" refills the exporters for country 15.
                            case "O":
                                // Guarda el valor de la seleccion actual
                                strSeleccionado = cmbPaisOperacion.SelectedValue;
                                LlenarCombo(cmbPaisOperacion, dv.Table, "Nombre", "IdCatalogo", true);
                                if (cmbPaisOperacion.Items.FindByValue(Request.Params[Param.PostEventArgumentID]) != null)
                                    cmbPaisOperacion.SelectedValue = Request.Params[Param.PostEventArgumentID];
                                // Si el elemento seleccionado cambio, entonces carga de nuevo los exportadores e importadores
                                if (cmbPaisOperacion.SelectedValue != strSeleccionado)
                                {
                                    LlenacmbExportador();
                                    lstRZExport.InnerHtml = string.Empty;
                                    LlenarcmbTratados();
                                }
                                break;
                            // Same flow for the import country, which also decides the importers
                            // and the treaties.
                            case "I":
                                // Guarda el valor de la seleccion actual
                                strSeleccionado = cmbPaisImportacion.SelectedValue;
                                LlenarCombo(cmbPaisImportacion, dv.Table, "Nombre", "IdCatalogo", true);
                                if (cmbPaisImportacion.Items.FindByValue(Request.Params[Param.PostEventArgumentID]) != null)
                                    cmbPaisImportacion.SelectedValue = Request.Params[Param.PostEventArgumentID];
                                // Si el elemento seleccionado cambio, entonces carga de nuevo los exportadores e importadores
                                if (cmbPaisImportacion.SelectedValue != strSeleccionado)
                                {
                                    LlenacmbImportador();
                                    lstRZImport.InnerHtml = string.Empty;
                                    LlenarcmbTratados();
                                }
                                break;
                        }
                        #endregion
                        break;
                    case "P": // Entidades 

                        switch (txtCatalogo.Value)
                        {
                            // Exporters are refilled for the current operation country before the
                            // argument is looked up. RazonSocialExpor then renders the exporter's
                            // data and reloads its producers.
                            case "E": // Exportador
                                LlenacmbExportador();
                                if (cmbExportador.Items.FindByValue(Request.Params[Param.PostEventArgumentID]) != null)
                                    cmbExportador.SelectedValue = Request.Params[Param.PostEventArgumentID];
                                RazonSocialExpor();
                                break;
                            case "P": // Productor
                                if(Request.Params[Param.PostEventArgumentID]!= null)
                                    DropDownListProductores.SelectedValue = Request.Params[Param.PostEventArgumentID].ToString();
                                break;
                        }
                        break;
                    // Importer refresh, which does not depend on txtCatalogo; the import country
                    // must already be selected, because LlenacmbImportador parses its value.
                    case "L": // Importador 
                        LlenacmbImportador();
                        if (cmbImportador.Items.FindByValue(Request.Params[Param.PostEventArgumentID]) != null)
                            cmbImportador.SelectedValue = Request.Params[Param.PostEventArgumentID];
                        RazonSocialImpor();
                        break;
                }
                // The document type list is disabled on every request, after the first-request
                // setup has set its texts and handlers.
                rbtnTipoDocumento.Enabled = false;
            }
            catch (SupplyTrackValidationException exc)
            {
                cusError.IsValid = false;
                cusError.ErrorMessage = exc.Message;
            }
        }
        #endregion

        #region Eventos

        // Se jecuta al dar click en buscar
        protected void btnBuscar_Click(object sender, System.EventArgs e)
        {
            try
            {
                Buscar();
            }
            catch (SupplyTrackValidationException exc)
            {
                cusError.IsValid = false;
                cusError.ErrorMessage = exc.Message;
            }
        }

        // Se jecuta al dar cambiar el tipo de certificado
        protected void rbtnTipoCertif_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Choosing "Exp" hides the operation-country and exporter catalog buttons and
                // shows the import ones, and "Imp" does the reverse. LimpiarCampos already sees
                // the new direction, then the matching Selecciona method rebuilds the combos.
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

                // Results and detail are hidden after a direction change because they belong to
                // the previous direction.
                tblCertificadoOrigen.Visible = false;
                divDetalleCertificado.Visible = false;
                grdCertificadOrigen.Visible = false;
                lblMensajes2.Text = string.Empty;
            }
            catch (SupplyTrackValidationException exc)
            {
                cusError.IsValid = false;
                cusError.ErrorMessage = exc.Message;
            }
        }

        // Se jecuta al dar cambiar el pais de operacion
        protected void cmbPaisOperacion_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Only in "Imp" mode does the operation country decide the exporter list; in "Exp"
                // mode the operation country comes from the company's own entity.
                if (rbtnTipoCertif.SelectedValue.Equals("Imp"))
                {                    
                    LlenacmbExportador();
                    cmbExportador.SelectedValue = "-1";
                    lstRZExport.InnerHtml = string.Empty;
                    LlenarcmbTratados();
                }
            }
            catch (SupplyTrackValidationException exc)
            {
                cusError.IsValid = false;
                cusError.ErrorMessage = exc.Message;
            }
        }

        // Se ejecuta al dar cambiar el pais de Importacion
        protected void cmbPaisImportacion_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Besides the importers and treaties, the producers are reloaded here.
                // LlenarcmbTratados already loads them when exactly one treaty exists, so in that
                // case they load twice.
                if (rbtnTipoCertif.SelectedValue.Equals("Exp"))
                {                    
                    LlenacmbImportador();
                    cmbImportador.SelectedValue = "-1";
                    lstRZImport.InnerHtml = string.Empty;
                    LlenarcmbTratados();
                    CargarProductores();
                }
            }
            catch (SupplyTrackValidationException exc)
            {
                cusError.IsValid = false;
                cusError.ErrorMessage = exc.Message;
            }
        }

        // Se ejecuta al cambiar de exportador
        protected void cmbExportador_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                RazonSocialExpor();
            }
            catch (SupplyTrackValidationException exc)
            {
                cusError.IsValid = false;
                cusError.ErrorMessage = exc.Message;
            }
        }

        // Se ejecuta al cambiar de Importador 
        protected void cmbImportador_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                RazonSocialImpor();
            }
            catch (SupplyTrackValidationException exc)
            {
                cusError.IsValid = false;
                cusError.ErrorMessage = exc.Message;
            }
        }

        // Se ejecuta al dar click en la seleccion de una columna para ordenar el grid
        private void grdCertificadOrigen_SortCommand(object source, System.Web.UI.WebControls.DataGridSortCommandEventArgs e)
        {
            try
            {
                // Switching to a different sort column clears the filter fields, while clicking
                // the same column again keeps them; the cached results are used in both cases.
                if (e.SortExpression != ViewState["Orden"].ToString()) LimpiarCampos();

                // Sorting works from the table cached by the last search, without a new query, so
                // it reflects the data as of that search.
                DataView dv = new DataView((DataTable)ViewState["tblCertificadOrigen"]);
                
                // The selection is cleared because the selected row index points at a different
                // certificate once the rows are reordered.
                grdCertificadOrigen.SelectedIndex = -1;
                
                txtIdCertificadoOrigen.Value = string.Empty;
                // The grid's sort expression is applied unchanged, so each click sorts ascending
                // on that column.
                dv.Sort = e.SortExpression;
                ViewState["Orden"] = e.SortExpression;
                grdCertificadOrigen.DataSource = dv;
                grdCertificadOrigen.DataBind();
            }
            catch (SupplyTrackValidationException exc)
            {
                cusError.IsValid = false;
                cusError.ErrorMessage = exc.Message;
            }
        }
        // Se ejecuta al dar click en ver en las columnas DataGrid
        protected void grdCertificadOrigen_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Cell 2 of the clicked row holds the certificate id passed to
                // CertificadOrigen.aspx. Response.Redirect ends the request here, and the catch
                // below does not intercept that.
                Response.Redirect("CertificadOrigen.aspx?IdCertificadoOrigen=" + grdCertificadOrigen.SelectedItem.Cells[2].Text);
            }
            catch (SupplyTrackValidationException exc)
            {
                cusError.IsValid = false;
                cusError.ErrorMessage = exc.Message;
            }
        }

        // Se ejecuta al dar click en siguiente o anterior o numero de la pagina del DataGrid
        private void grdCertificadOrigen_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
            try
            {
                // Paging clears the filter fields but keeps the cached results; the saved sort is
                // applied again so the order stays the same across pages.
                LimpiarCampos();

                grdCertificadOrigen.CurrentPageIndex = e.NewPageIndex;

                DataView dv = new DataView((DataTable)ViewState["tblCertificadOrigen"]);
                dv.Sort = ViewState["Orden"].ToString();
                grdCertificadOrigen.DataSource = dv;
                grdCertificadOrigen.DataBind();
            }
            catch (SupplyTrackValidationException exc)
            {
                cusError.IsValid = false;
                cusError.ErrorMessage = exc.Message;
            }
        }
        /// <summary>
        /// Llena la factura y el numero de parte del pie del grid con los valores recibidos en la pagina.
        /// </summary>
        /// <param name="sender">DataGrid.</param>
        /// <param name="e">Argumentos del elemento de la pagina.</param>
        private void grdDetalleCertificado_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            try
            {
                // Only the footer row has the entry boxes; FindControl returns null if the
                // template lacks them, and the assignment then throws only when the query value is
                // present.
                if (e.Item.ItemType == ListItemType.Footer)
                {
                    TextBox txtFactura = (TextBox)e.Item.Cells[0].FindControl("txtFactura");
                    TextBox txtNumParte = (TextBox)e.Item.Cells[1].FindControl("txtNumParte");
                    
                    if (Request.QueryString["Factura"] != null)
                        txtFactura.Text = Request.QueryString["Factura"];

                    if (Request.QueryString["Parte"] != null)
                        txtNumParte.Text = Request.QueryString["Parte"];
                }
            }
            catch (SupplyTrackValidationException exc)
            {
                cusError.IsValid = false;
                cusError.ErrorMessage = exc.Message;
            }
        }


        // Se ejecuta al seleccionar Cerrar en el detalle 
        protected void btnCerrarDetalle_Click(object sender, System.EventArgs e)
        {
            try
            {
                divDetalleCertificado.Visible = false;
                lblMensajes2.Text = string.Empty;
                lblMensajes2.Visible = true;
                // The header text is reset to the "DetalleCertificadOrigen" resource, which is a
                // different key from the "DetalleCertificado" set on the first request.
                lblDetalleCertificado.Text = LocRM.GetString("DetalleCertificadOrigen");
            }
            catch (SupplyTrackValidationException exc)
            {
                cusError.IsValid = false;
                cusError.ErrorMessage = exc.Message;
            }
        }

        // Se ejecuta al cambiar de exportador
        private void cmbExportador_ServerChange(object sender, System.EventArgs e)
        {
            try
            {
                RazonSocialExpor();
            }
            catch (SupplyTrackValidationException exc)
            {
                cusError.IsValid = false;
                cusError.ErrorMessage = exc.Message;
            }
        }
        
        // Se ejecuta al seleccionar eliminar en el detalle 
        protected void btnEliminarDetalle_Click(object sender, System.EventArgs e)
        {
            try
            {
                string strEliminarDetalle = string.Empty;
                // Each checked row adds its DataKeys entry followed by a comma, for example keys 7
                // and 9 give a list starting "7,9".
                foreach (DataGridItem Item in grdDetalleCertificado.Items)
                {
                    if (((CheckBox)Item.Cells[12].FindControl("chkEliminar")).Checked)
                    {
                        strEliminarDetalle += grdDetalleCertificado.DataKeys[Item.ItemIndex] + ",";
                    }
                }

                if(strEliminarDetalle.Length>0)
                    strEliminarDetalle.Substring(0, strEliminarDetalle.Length - 1);

                // The delete call and the grid reload run only when at least one row was checked;
                // the reload reads txtIdCertificadoOrigen, so a certificate must be selected.
                if (strEliminarDetalle.Length > 0)
                {
                    clsCertificadOrigen.CertificadOrigenEliminarDetalle(ApplicationSettings.ConnectionString, strEliminarDetalle);
                    ConsultaGridDetalle();
                }
            }
            catch (SupplyTrackValidationException exc)
            {
                cusError.IsValid = false;
                cusError.ErrorMessage = exc.Message;
            }
        }
        private void grdCertificadOrigen_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            try
            {
                // Cell 0 of each data row must have a LinkButton as its first control, which
                // receives the localized select text.
                if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.SelectedItem)
                {
                    // Binding without LocRM set would otherwise throw on the GetString call.
                    if (LocRM != null)
                        ((LinkButton)e.Item.Cells[0].Controls[0]).Text = LocRM.GetString("Seleccionar");
                }
                // Only rows of type Item have the type cell rewritten; alternating and selected
                // rows keep the bound value.
                if (e.Item.ItemType == ListItemType.Item)
                {
                    // The display list is visible only when Session["Tipo"] is not "C", and its
                    // value is the opposite of the searched direction, so the grid shows the type
                    // from the user's side.
                    if (rbtnTipoCertifShow.Visible)
                    {
                        if (rbtnTipoCertifShow.SelectedValue == "Imp")
                        {
                            e.Item.Cells[3].Text = "Imp"; 
                        }
                        else 
                        {
                            e.Item.Cells[3].Text = "Exp";
                        }
                    }
                }
            }
            catch (SupplyTrackValidationException exc)
            {
                cusError.IsValid = false;
                cusError.ErrorMessage = exc.Message;
            }
        }

        // Se ejecuta al cambiar de tratado
        protected void cmbTratados_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                CargarProductores();
            }
            catch (SupplyTrackValidationException exc)
            {
                cusError.IsValid = false;
                cusError.ErrorMessage = exc.Message;
            }
        }
        #endregion

        #region Metodos.
        // Se llenan los combos 
        private void LlenarCombo(DropDownList Combo, DataTable tblTabla, string strTexto, string strValor, bool AgregarItem)
        {
            // Binds the table and then appends the placeholder at the end with value "-1" and
            // selects it. With AgregarItem false no placeholder is added, and the first bound row
            // stays selected by default.
            Combo.DataTextField = strTexto;
            Combo.DataValueField = strValor;
            Combo.DataSource = tblTabla;
            Combo.DataBind();
            if (AgregarItem)
            {
                Combo.Items.Add("(------)");
                Combo.Items[Combo.Items.Count - 1].Value = "-1";
                Combo.SelectedValue = "-1";
            }

        }
        // Se llenan los combos 
        private void LlenarCombo(HtmlSelect Combo, DataTable tblTabla, string strTexto, string strValor, bool AgregarItem)
        {
            // Same behaviour for an HtmlSelect, where the selection is set through Value instead
            // of SelectedValue.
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
        // Se ejecuta para limpiar la caja de texto
        private void LimpiarCampos()
        {
            // Clears the text filters and the selected certificate id; the combos keep their
            // selection.
            txtInitialDate.Text = string.Empty;
            txtFinalDate.Text = string.Empty;
            txtReferencia.Value = string.Empty;
            txtIdCertificadoOrigen.Value = string.Empty;            

            // Only one data panel is cleared: the exporter panel in "Imp" mode and the importer
            // panel otherwise.
            if(rbtnTipoCertif.SelectedValue=="Imp")
                lstRZExport.InnerHtml = string.Empty;
            else
                lstRZImport.InnerHtml = string.Empty;

            // Undoes the lock that SeleccionarCertificado and DesplegarDatosCertificado set when a
            // certificate already has detail lines.
            cmbPaisOperacion.Enabled = true;
            cmbExportador.Enabled = true;
            btnPaisOperacion.Disabled = false;
            btnExportador.Disabled = false;

            // An empty table with the producer grid's four column names makes the grid render with
            // no rows before it is hidden.
            DataTable dt = new DataTable();

            dt.Columns.Add("IdEntidad");
            dt.Columns.Add("Pais");
            dt.Columns.Add("RazonSocial");
            dt.Columns.Add("Seleccionado");

            grdProductores.DataSource = dt;
            grdProductores.DataBind();
            divProductores.Visible = false;
        }

        // Busca el tipo de certifciado de origen de acuredo a los filtros proporcionados
        private DataTable ConsultarCertificadOrigen()
        {
            // Variable que contiene la referencia a la compañia
            int iIdCompania = Convert.ToInt32(Session["IdCompania"]);
            // The port filter is always Int32.MinValue. Each combo below turns "-1" into
            // Int32.MinValue and any other value is parsed, so a treaty value of "4" becomes 4 and
            // the placeholder becomes Int32.MinValue.
            int iIdPuerto = Int32.MinValue;
            // Variable que contiene Pais Operacion 
            int iIdPaisOperacion= Int32.MinValue;
            if(cmbPaisOperacion.SelectedValue != "-1")
                iIdPaisOperacion = Int32.Parse(cmbPaisOperacion.SelectedValue);
            //Variable que contiene Pais Importacion            
            int iIdPaisImportacion= Int32.MinValue;
            if(cmbPaisImportacion.SelectedValue != "-1")
                iIdPaisImportacion = Int32.Parse(cmbPaisImportacion.SelectedValue);
            // Variable que contiene Exportador 
            int iIdEntidadExportador = Int32.MinValue;
            // A combo that holds a non-numeric value other than "-1" makes Int32.Parse throw, and
            // that exception is not caught as a validation exception.
            if (cmbExportador.SelectedValue != "-1")
                iIdEntidadExportador = Int32.Parse(cmbExportador.SelectedValue);
            // Variable que contiene Importador 
            int iIdEntidadImportador = Int32.MinValue;
            if (cmbImportador.SelectedValue != "-1")
                iIdEntidadImportador = Int32.Parse(cmbImportador.SelectedValue);
            // Variable que contiene el tratado
            int iIdTratado = Int32.MinValue;
            if (cmbTratados.SelectedValue != "-1")
                iIdTratado = Int32.Parse(cmbTratados.SelectedValue);
            // Variable que contiene el productor
            int iIdEntidadProductor = Int32.MinValue;
            if (DropDownListProductores.SelectedValue != "-1")
                iIdEntidadProductor = Int32.Parse(DropDownListProductores.SelectedValue);

            // Variable de conexion
            string NombreConexion = ApplicationSettings.ConnectionString;
            // Variable del tipo de certificado
            string strTipoCert = rbtnTipoCertif.SelectedValue;            
            // Variable que contiene la referencia a la exportacion
            string strReferencia = txtReferencia.Value;
            // Variable que contiene fecha inicio
            string strFechaInicio = string.Empty;
            // Each date is parsed with the thread culture set in Page_Load and sent as eight
            // digits: year, then month, then day. An empty box sends an empty string.
            if (txtInitialDate.Text != string.Empty)
                strFechaInicio = Convert.ToDateTime(txtInitialDate.Text).ToString("yyyyMMdd");
            // Variable que contiene fecha final
            string strFechaFin = string.Empty;
            if (txtFinalDate.Text != string.Empty)
                strFechaFin = Convert.ToDateTime(txtFinalDate.Text).ToString("yyyyMMdd");
            // Variable de idioma
            string Culture = Session["culture"].ToString();
            // Variable para convertir el tipo afidavit en bool
            bool bCertificadoOrigen;
            // "Afi" searches affidavits (false); any other value, including no selection, searches
            // certificates of origin (true).
            bCertificadoOrigen = (rbtnTipoDocumento.SelectedValue == "Afi") ? false : true;

            // Consulta de datos
            DataTable dt = clsCertificadOrigen.Consultar(NombreConexion, iIdCompania, iIdPuerto, strTipoCert, strFechaInicio, strFechaFin, strReferencia, iIdEntidadExportador, iIdEntidadImportador, iIdTratado, Culture, bCertificadoOrigen, iIdEntidadProductor).Tables[0];
            // Guarda los datos en el ViewState
            ViewState["tblCertificadOrigen"] = dt;

            // The whole result is cached in ViewState even when Buscar will refuse to show it, so
            // sorting and paging reuse it and the page state grows with the number of rows.
            return dt;
        }

        //Se ejecuta al dar click en el boton buscar
        private void Buscar()
        {
            // Resetea el valor del iteam seleccionado en el datagrid
            grdCertificadOrigen.CurrentPageIndex = 0;
            // Resetting the page and selection before binding keeps an earlier page index from
            // pointing past the end of a smaller result.
            grdCertificadOrigen.SelectedIndex = -1;

            // Consulta datos
            DataTable dt = ConsultarCertificadOrigen();

            // Three outcomes: no rows shows the empty-search message, more than 150 rows asks the
            // user to narrow the search, and 1 to 150 rows are bound. So 150 rows are shown and
            // 151 are not.
            if (dt.Rows.Count > 0)
            {
                // Si la respuesta es mayor que el maximo, se despliega un mensaje
                if (dt.Rows.Count > 150)
                {
                    // The detail box is hidden in every outcome, because it belonged to an earlier
                    // selection.
                    divDetalleCertificado.Visible = false;
                    grdCertificadOrigen.Visible = false;
                    tblCertificadoOrigen.Visible = false;
                    lblMensajes2.Text = LocRM.GetString("AfinarBusqueda");
                }
                else
                {
                    // De lo contrario se muestra
                    lblMensajes2.Text = LocRM.GetString("RegistrosEncontrados") + ": " + dt.Rows.Count.ToString();
                    // The message shows the row count, for example "RegistrosEncontrados" text
                    // followed by ": 42".
                    grdCertificadOrigen.Visible = true;
                    tblCertificadoOrigen.Visible = true;

                    grdCertificadOrigen.DataSource = dt;
                    grdCertificadOrigen.DataBind();
                    divDetalleCertificado.Visible = false;
                }
            }
            else
            {
                divDetalleCertificado.Visible = false;
                grdCertificadOrigen.Visible = false;
                tblCertificadoOrigen.Visible = false;
                lblMensajes2.Text = LocRM.GetString("BusquedaNula");
            }
        }

        // Busca la referencia de valores en los combos 
        public void BuscarEnCombo(DropDownList Combo, string Valor)
        {
            int i;

            // Scans by value and selects the first match. When nothing matches, the current
            // selection is left as it is.
            for (i = 0; i <= Combo.Items.Count - 1; i++)
            {
                if (Combo.Items[i].Value == Valor)
                {
                    Combo.SelectedIndex = i;
                    return;
                }
            }
        }

        // Busca la referencia de valores en los combos
        public void BuscarEnCombo(HtmlSelect Combo, string Valor)
        {
            int i;

            // The HtmlSelect version follows the same first-match, no-change-on-miss rule.
            for (i = 0; i <= Combo.Items.Count - 1; i++)
            {
                if (Combo.Items[i].Value == Valor)
                {
                    Combo.SelectedIndex = i;
                    return;
                }
            }
        }

        // Busca la referencia de valores en el combo de acuerdo al texto del elemento
        public void BuscarEnComboXTexto(DropDownList Combo, string Texto)
        {
            // Starts from the placeholder, so a text that is not found leaves "-1" selected; the
            // combo must contain a "-1" item.
            Combo.SelectedValue = "-1";
            int i;
            for (i = 0; i <= Combo.Items.Count - 1; i++)
            {
                if (Combo.Items[i].Text == Texto)
                {
                    Combo.SelectedIndex = i;
                    return;
                }
            }
        }
        // Llena los exportadores del pais de operacion
        private void LlenacmbExportador()
        {
            DataTable dt;

            // Variable de conexion
            string NombreConexion = ApplicationSettings.ConnectionString;


            // Lists the "P" entities of the session company in the selected operation country;
            // with the placeholder selected, Int32.Parse passes -1 as the country.
            dt = clsEntidad.ConsultarxPais(NombreConexion, "P", Int32.Parse(Session["IdCompania"].ToString()), true, Int32.Parse(cmbPaisOperacion.SelectedValue)).Tables[0];
            // Binding a null source first discards the old items before LlenarCombo rebinds and
            // appends the placeholder.
            cmbExportador.DataSource = null; cmbExportador.DataBind();
            LlenarCombo(cmbExportador, dt, "RazonSocial", "IdEntidad", true);
            // Busca en el combo 
            cmbExportador.SelectedValue = "-1";

        }

        // Llena los importadores del pais de importacion
        private void LlenacmbImportador()
        {
            DataTable dt;

            // Variable de conexion
            string NombreConexion = ApplicationSettings.ConnectionString;

            dt = clsEntidad.ConsultarxPais(NombreConexion, "L", Int32.Parse(Session["IdCompania"].ToString()), true, Int32.Parse(cmbPaisImportacion.SelectedValue)).Tables[0];
            cmbImportador.DataSource = null; cmbImportador.DataBind();
            LlenarCombo(cmbImportador, dt, "RazonSocial", "IdEntidad", true);
            // Busca en el combo 
            cmbImportador.SelectedValue = "-1";
        }


        // Busca los datos de la razon social 
        private void RazonSocialExpor()
        {
            // Renders the exporter's data with a 30% label column, or clears the panel when the
            // placeholder is selected.
            if (cmbExportador.SelectedValue != "-1")
                DesplegarDatosEntidad(lstRZExport, int.Parse(cmbExportador.SelectedValue), 30);
            else
                lstRZExport.InnerHtml = string.Empty;
            
            txtExportador.Value = cmbExportador.SelectedValue;
            // Producers reload only for a real exporter; with the placeholder the producer list
            // keeps its previous items.
            if (txtExportador.Value != "-1")
                LlenaProductores(Int32.Parse(txtExportador.Value));
        }

        private void LlenaProductores(int idExportador)
        {
            // The business layer is built with the current login, and the finder asks for the
            // producers whose parent entity is the given exporter.
            EntidadBLL entidadBll = new EntidadBLL(getLoginInfo());
            EntidadFinder entidadFind = new EntidadFinder();
            IList<Entidad> entidad = new List<Entidad>();
            entidadFind.IdEntidadP = idExportador;

            entidad = entidadBll.SelectChildsProducer(entidadFind);

            DropDownListProductores.DataTextField = "RazonSocial";
            DropDownListProductores.DataValueField = "IdEntidad";
            DropDownListProductores.DataSource = entidad;
            DropDownListProductores.DataBind();

            // The placeholder is appended and selected after each reload, so changing exporter
            // always resets the producer filter to none.
            DropDownListProductores.Items.Add("(------)");
            DropDownListProductores.Items[DropDownListProductores.Items.Count - 1].Value = "-1";
            DropDownListProductores.SelectedValue = "-1";
        }

        // Busca los datos de la razon social 
        private void RazonSocialImpor()
        {
            if (cmbImportador.SelectedValue != "-1")
                DesplegarDatosEntidad(lstRZImport, int.Parse(cmbImportador.SelectedValue), 30);
            else
                lstRZImport.InnerHtml = string.Empty;

        }

        // Llena tratados
        private void LlenarcmbTratados()
        {
            // Treaties depend only on the import country's value, passed as the raw string, so
            // "-1" is sent as is.
            DataTable dt = clsCatalogos.ConsultarTratados(ApplicationSettings.ConnectionString, cmbPaisImportacion.SelectedValue, true).Tables[0];
            cmbTratados.DataSource = null; cmbTratados.DataBind();
            LlenarCombo(cmbTratados, dt, "Nombre", "IdCatalogo", true);

            // A single treaty sits at index 0 with the placeholder after it, so it is picked
            // automatically and its producers are loaded; with no rows only the placeholder
            // remains.
            if (dt.Rows.Count == 1)
            {
                cmbTratados.SelectedIndex = 0;
                CargarProductores();
            }
        }

        // Busca los paises y los exportadores de acuerdo a la empresa logueada
        private void SeleccionaExportacion()
        {
            DataTable dt = new DataTable();

            // Variable de conexion
            string NombreConexion = ApplicationSettings.ConnectionString;

            // Llenar combo exportador
            dt = clsEntidad.ConsultarDatosEntidad(NombreConexion, "C", Int32.Parse(Session["IdCompania"].ToString()), Int32.Parse(Session["IdCompania"].ToString())).Tables[0];
            // The exporter list holds only the company's own "C" entity, with no placeholder, so
            // it stays selected and RazonSocialExpor renders its data and producers.
            cmbExportador.DataSource = null; cmbExportador.DataBind();
            LlenarCombo(cmbExportador, dt, "RazonSocial", "IdEntidad", false);
            RazonSocialExpor();

            // Llenar combo de paises
            dt = clsCatalogos.ConsultaCatalogo(NombreConexion, Convert.ToInt32(dt.Rows[0]["IdPais"]), (int)Catalogo.Pais, true, Session["culture"].ToString()).Tables[0];
            // The operation country list is limited to the IdPais of that entity's first row, so
            // the query above must return at least one row or Rows[0] throws.
            cmbPaisOperacion.DataSource = null; cmbPaisOperacion.DataBind();
            LlenarCombo(cmbPaisOperacion, dt, "Nombre", "IdCatalogo", false);

            int iValor = Int32.MinValue;
            // A non-empty PC query value fixes the importer, and an empty PC fixes none. With no
            // PC at all, Session["Tipo"] "L" uses the session's own IdEntidad.
            if (Request.QueryString["PC"] != null)
            {
                if (!Request.QueryString["PC"].ToString().Equals(string.Empty))
                    iValor = Int32.Parse(Request.QueryString["PC"]);
            }
            else
            {
                if (Session["Tipo"].ToString() == "L")
                    iValor = Int32.Parse(Session["IdEntidad"].ToString());
            }

            // With a fixed importer, its country and the entity itself become the only choices,
            // selected by id, and their catalog buttons are hidden.
            if (iValor != Int32.MinValue)
            {
                int iPais;
                iPais = clsEntidad.ConsultarPaisdEntidad(NombreConexion, iValor);

                dt = clsCatalogos.ConsultaCatalogo(NombreConexion, iPais, (int)Catalogo.Pais, true, Session["culture"].ToString()).Tables[0];
                LlenarCombo(cmbPaisImportacion, dt, "Nombre", "IdCatalogo", false);
                cmbPaisImportacion.SelectedValue = iPais.ToString();

                dt = clsEntidad.Consultar(NombreConexion, iValor, Session["culture"].ToString()).Tables[0];
                LlenarCombo(cmbImportador, dt, "RazonSocial", "IdEntidad", false);
                cmbImportador.SelectedValue = iValor.ToString();
                RazonSocialImpor();
                btnPaisImportacion.Visible = false;
                btnImportador.Visible = false;
            }
            else
            {
                // Without a fixed importer, all countries are offered with a placeholder and the
                // importer list starts empty.
                LlenarImportador();
                btnPaisImportacion.Visible = true;
                btnImportador.Visible = true;
            }
            // Treaties are loaded last because they depend on the import country chosen just
            // above.
            LlenarcmbTratados();

            // Cambiar texto para las columnas como cliente
            grdDetalleCertificado.Columns[2].HeaderText = LocRM.GetString("ParteCliente");
            // In export mode the operation side is always the company's own, so its catalog
            // buttons are hidden.
            btnPaisOperacion.Visible = false;
            btnExportador.Visible = false;
        }

        // Busca los paises y los exportadores de acuerdo a la empresa logueada
        private void SeleccionaImportacion()
        {
            DataTable dt;

            // Variable de conexion
            string NombreConexion = ApplicationSettings.ConnectionString;
            string Culture = Session["culture"].ToString();

            // Llenar combo importador
            dt = clsEntidad.ConsultarDatosEntidad(NombreConexion, "C", Int32.Parse(Session["IdCompania"].ToString()), Int32.Parse(Session["IdCompania"].ToString())).Tables[0];
            // Mirror of SeleccionaExportacion: the company's own entity becomes the importer, and
            // the import country is limited to that entity's country.
            LlenarCombo(cmbImportador, dt, "RazonSocial", "IdEntidad", false);
            RazonSocialImpor();

            // Llenar combo de paises
            dt = clsCatalogos.ConsultaCatalogo(NombreConexion, Convert.ToInt32(dt.Rows[0]["IdPais"]), (int)Catalogo.Pais, true, Session["culture"].ToString()).Tables[0];
            // Rows[0] here comes from the importer query two steps above, which must return at
            // least one row.
            LlenarCombo(cmbPaisImportacion, dt, "Nombre", "IdCatalogo", false);

            int iValor = Int32.MinValue;

            // A non-empty PC query value fixes the exporter; with no PC, Session["Tipo"] "P" uses
            // the session's own IdEntidad.
            if (Request.QueryString["PC"] != null)
            {
                if (Request.QueryString["PC"].Length > 0)
                    iValor = Int32.Parse(Request.QueryString["PC"]);
            }
            else
            {
                if (Session["Tipo"].ToString() == "P")
                    iValor = Int32.Parse(Session["IdEntidad"].ToString());
            }

            // A fixed exporter is selected by id in a one-country, one-entity list, and the
            // exporter's producers are then loaded through RazonSocialExpor.
            if (iValor != Int32.MinValue)
            {
                int iPais;
                iPais = clsEntidad.ConsultarPaisdEntidad(NombreConexion, iValor);

                dt = clsCatalogos.ConsultaCatalogo(NombreConexion, iPais, (int)Catalogo.Pais, true, Session["culture"].ToString()).Tables[0];
                LlenarCombo(cmbPaisOperacion, dt, "Nombre", "IdCatalogo", false);

                cmbPaisOperacion.SelectedValue = iPais.ToString();

                dt = clsEntidad.Consultar(NombreConexion, iValor, Culture).Tables[0];
                LlenarCombo(cmbExportador, dt, "RazonSocial", "IdEntidad", false);
                cmbExportador.SelectedValue = iValor.ToString();
                RazonSocialExpor();
                btnPaisOperacion.Visible = false;
                btnExportador.Visible = false;
            }
            else
            {
                // Otherwise all operation countries are offered and the exporter list waits for a
                // country.
                LlenarExportador();
                btnPaisOperacion.Visible = true;
                btnExportador.Visible = true;
            }
            // Treaties come from the import country fixed above to the company's own country.
            LlenarcmbTratados();

            btnPaisImportacion.Visible = false;
            btnImportador.Visible = false;   
            
            // Cambiar texto para las columnas como proveedor
            grdDetalleCertificado.Columns[2].HeaderText = LocRM.GetString("ParteProv");
        }

        // Llena los combos al defaul para que se seleccione 
        private void LlenarImportador()
        {
            DataTable dt;

            // Variable de conexion
            string NombreConexion = ApplicationSettings.ConnectionString;

            // Only in "Exp" mode is the import-country list rebuilt with all countries; in any
            // other mode it keeps its current items.
            if (rbtnTipoCertif.SelectedValue.Equals("Exp"))
            {
                dt = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, (int)Catalogo.Pais, true, Session["culture"].ToString()).Tables[0];
                LlenarCombo(cmbPaisImportacion, dt, "Nombre", "IdCatalogo", true);
            }
                
            
            // The importer list is reduced to the placeholder until a country is chosen.
            cmbImportador.Items.Clear();
            cmbImportador.Items.Add("(------)");
            cmbImportador.Items[cmbImportador.Items.Count - 1].Value = "-1";
            cmbImportador.SelectedValue = "-1";
            lstRZImport.InnerHtml = string.Empty;
        }

        // Llena los combos al defaul para que se seleccione 
        private void LlenarExportador()
        {
            DataTable dt;
            
            // Variable de conexion
            string NombreConexion = ApplicationSettings.ConnectionString;

            // Unlike LlenarImportador, this always reloads all countries, whatever the direction.
            dt = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, (int)Catalogo.Pais, true, Session["culture"].ToString()).Tables[0];
            cmbPaisOperacion.DataSource = null; cmbPaisOperacion.DataBind();
            LlenarCombo(cmbPaisOperacion, dt, "Nombre", "IdCatalogo", true);

            cmbExportador.DataSource = null; cmbExportador.DataBind();
            cmbExportador.Items.Clear();
            cmbExportador.Items.Add("(------)");
            cmbExportador.Items[cmbExportador.Items.Count - 1].Value = "-1";
            cmbExportador.SelectedValue = "-1";
            // Keeps the hidden exporter mirror in step with the placeholder selection.
            txtExportador.Value = cmbExportador.SelectedValue;
            lstRZExport.InnerHtml = string.Empty;

            
        }

        // Selecciona valores de BD
        private void SeleccionarCertificado()
        {
            // Reads the selected row by cell index: 2 id, 3 type, 4 reference, 11 and 12 dates, 13
            // and 14 country ids, 16 exporter id, 17 importer id, 19 treaty id.
            txtIdCertificadoOrigen.Value = grdCertificadOrigen.SelectedItem.Cells[2].Text;
            txtReferencia.Value = grdCertificadOrigen.SelectedItem.Cells[4].Text;
            rbtnTipoCertif.SelectedValue = grdCertificadOrigen.SelectedItem.Cells[3].Text;

            // A DataGrid bound cell shows "&nbsp;" when the value is empty, so that text means
            // there is no date.
            if (grdCertificadOrigen.SelectedItem.Cells[11].Text != "&nbsp;")
                txtInitialDate.Text = grdCertificadOrigen.SelectedItem.Cells[11].Text;
            else
                txtInitialDate.Text = string.Empty;

            if (grdCertificadOrigen.SelectedItem.Cells[12].Text != "&nbsp;")
                txtFinalDate.Text = grdCertificadOrigen.SelectedItem.Cells[12].Text;
            else
                txtFinalDate.Text = string.Empty;

            // The country is selected first, because LlenacmbExportador reads cmbPaisOperacion and
            // the exporter id must be looked up in the refilled list.
            BuscarEnCombo(cmbPaisOperacion, grdCertificadOrigen.SelectedItem.Cells[13].Text.Trim());
            
            // Si es importacion regenerar el combo de exportador
            if(rbtnTipoCertif.SelectedValue.Equals("Imp"))
            {
                LlenacmbExportador();
                BuscarEnCombo(cmbExportador, grdCertificadOrigen.SelectedItem.Cells[16].Text.Trim());
                RazonSocialExpor();
            }

            // The same order holds on the import side: select the country, then refill the
            // importers and select the stored importer.
            BuscarEnCombo(cmbPaisImportacion, grdCertificadOrigen.SelectedItem.Cells[14].Text.Trim());

            // Si es exportacion regenerar el combo de importador
            if (rbtnTipoCertif.SelectedValue.Equals("Exp"))
            {
                LlenacmbImportador();
                BuscarEnCombo(cmbImportador, grdCertificadOrigen.SelectedItem.Cells[17].Text.Trim());
                RazonSocialImpor();
            }            
            
            // The treaty list is rebuilt from the import country just selected before the stored
            // treaty is looked up.
            LlenarcmbTratados();
            BuscarEnCombo(cmbTratados, grdCertificadOrigen.SelectedItem.Cells[19].Text.Trim());

            // The certificate's producers are grouped under country headings before binding, and
            // the box is shown only when there are rows.
            DataTable dt = clsCertificadOrigen.ConsultarProductoresXCertificadoOrigen(ApplicationSettings.ConnectionString, int.Parse(Session["IdCompania"].ToString()), int.Parse(txtIdCertificadoOrigen.Value), Session["culture"].ToString()).Tables[0];
            EncabezadoProductores(dt);
            grdProductores.DataSource = dt;
            grdProductores.DataBind();
            divProductores.Visible = grdProductores.Items.Count > 0;

            // When the certificate already has detail lines, the operation country, the exporter
            // and their catalog buttons are locked; otherwise they are unlocked again.
            int iExisteDetalle = clsCertificadOrigen.ExisteDetalle(ApplicationSettings.ConnectionString, Convert.ToInt32(txtIdCertificadoOrigen.Value.ToString()));
            if (iExisteDetalle > 0)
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
        }

        // Despliega los datos de la direccion
        private void DesplegarDatosEntidad(System.Web.UI.HtmlControls.HtmlGenericControl Etiqueta, int IdEntidad, int PorcentajeFC)
        {
            // Consulta datos del cliente
            DataTable dt = clsEntidad.Consultar(ApplicationSettings.ConnectionString, IdEntidad, Session["culture"].ToString()).Tables[0];

            // Asigna datos
            string Nombre = dt.Rows[0]["RazonSocial"].ToString();
            // Only row 0 of the entity query is used, so the id must exist. PorcentajeFC is the
            // label column's width and the value column gets the rest, so 30 gives 30% and 70%.
            string Numero = dt.Rows[0]["NumeroEntidad"].ToString();
            string RFC = dt.Rows[0]["RFC"].ToString();
            string Dir1 = dt.Rows[0]["Dir1"].ToString();
            string Dir2 = dt.Rows[0]["Dir2"].ToString();
            string Telefono = dt.Rows[0]["Telefono1"].ToString();
            string Contacto = dt.Rows[0]["Contacto"].ToString();
            string pgWeb1 = dt.Rows[0]["pgWeb1"].ToString();
            string Email = dt.Rows[0]["email"].ToString();
            // Despliega los datos de la direccion
            Etiqueta.InnerHtml =
                "<table border='0' width='100%'><tr><td width='" + PorcentajeFC + "%'><label class=\"labelEtiquetas\">"
                + LocRM.GetString("RazonSocial") + ":</label></td><td width='" + (100 - PorcentajeFC) + "%'><label class= \"labelDistribution\">" +
                Nombre + "</label></td></tr><tr><td><label class=\"labelEtiquetas\">" + LocRM.GetString("Numero") + ":</label></td><td><label class= \"labelDistribution\">" +
                Numero + "</label></td></tr><tr><td><label class=\"labelEtiquetas\">" + LocRM.GetString("RFC") + ":</label></td><td><label class= \"labelDistribution\">" +
                RFC + "</label></td></tr><tr><td><label class=\"labelEtiquetas\">" + LocRM.GetString("Domicilio") + ":</label></td><td><label class= \"labelDistribution\">" +
                Dir1 + "</label></td></tr><tr><td><label class=\"labelEtiquetas\">" + LocRM.GetString("DomicilioFiscal") + ":</label></td><td><label class= \"labelDistribution\">" +
                Dir2 + "</label></td></tr><tr><td><label class=\"labelEtiquetas\">" + LocRM.GetString("Telefono") + ":</label></td><td><label class= \"labelDistribution\">" +
                Telefono + "</label></td> </tr></table>";
        }

        // Despliega el datails
        private void Detalle()
        {
            // Switches the page from the result list to the detail box for the reference in
            // txtReferencia.
            lblDetalleCertificado.Text = LocRM.GetString("CertificadoOrigen") + ": " + txtReferencia.Value.Trim();
            lblMensajes2.Visible = false;
            grdCertificadOrigen.Visible = false;
            tblCertificadoOrigen.Visible = false;
            // Despliega la caja del detalle
            divDetalleCertificado.Visible = true;
            // The selected treaty is parsed, so the placeholder sends -1. Tables 1 to 4 of the
            // result show or hide detail columns 8 to 11, and an empty table hides its column.
            DataSet dsCat = clsCertificadOrigen.ConsultarCatalogosCO(ApplicationSettings.ConnectionString, Session["culture"].ToString(), int.Parse(cmbTratados.SelectedValue));
            grdDetalleCertificado.Columns[8].Visible = dsCat.Tables[1].Rows.Count > 0;
            grdDetalleCertificado.Columns[9].Visible = dsCat.Tables[2].Rows.Count > 0;
            grdDetalleCertificado.Columns[10].Visible = dsCat.Tables[3].Rows.Count > 0;
            grdDetalleCertificado.Columns[11].Visible = dsCat.Tables[4].Rows.Count > 0;

            ConsultaGridDetalle();
        }

        private void ConsultaGridDetalle()
        {
            // The "see all" button is hidden on each reload; the detail lines come from the id in
            // txtIdCertificadoOrigen, and Convert.ToInt32 throws on an empty value.
            btnVerTodos.Visible = false;
            // Variable de conexion
            string NombreConexion = ApplicationSettings.ConnectionString;

            grdDetalleCertificado.DataSource = clsCertificadOrigen.ConsultarDetalles(NombreConexion, Convert.ToInt32(txtIdCertificadoOrigen.Value.ToString()));
            grdDetalleCertificado.DataBind();
        }

        private void EnviarNotificacion(string accion, int idCertificadoOrigen)
        {
        }


        private SupplyTrack.Objects.Settings getSettingsObject()
        {
            // Returns the first settings record for the logged-in user's company, or null when
            // there is none.
            SupplyTrack.BLL.SettingsBLL settingBll = new BLL.SettingsBLL(new LoginInfo());
            SupplyTrack.Objects.Settings settingObj = new Settings();
            IList<SupplyTrack.Objects.Settings> settingList = new List<SupplyTrack.Objects.Settings>();

            settingObj.IdCompany = getLoginInfo().IdCompany;
            settingList = settingBll.Select(settingObj);
            if (settingList.Count > 0)
                return settingList[0];
            else
                return null;
        }

        // Consulta los permisos del usuario
        private void Restricciones()
        {
            // The role is checked using the numeric value of the enum as a string. Without the
            // consult role the user is redirected to the no-access page.
            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole(((int)Security.ConsultaCertificadoOrigen).ToString()))
            {
                // Menu=0 in the query adds OcultarMenu=1 to the no-access page address.
                if (Request.QueryString["Menu"] != null && Request.QueryString["Menu"] == "0")
                    Response.Redirect("noacceso.aspx?OcultarMenu=1");
                else
                    Response.Redirect("noacceso.aspx");
            }
            // Without the search role the page still loads, but the search button is disabled.
            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole(((int)Security.Buscar_CertificadoOrigen).ToString()))
            {
                btnBuscar.Enabled = false;
            }
        }

        private void DesplegarDatosCertificado(int idCertificadoOrigen)
        {
            try
            {
                // Table 0 of the result is the certificate header, table 1 decides the lock below,
                // and table 2 holds the detail lines.
                DataSet ds = clsCertificadOrigen.ConsultarCertificadoOrigenXId(ApplicationSettings.ConnectionString,
                    idCertificadoOrigen, Session["culture"].ToString());

                //Desplegamos detalle
                grdDetalleCertificado.DataSource = ds.Tables[2];
                grdDetalleCertificado.DataBind();

                //Desplegamos certificado
                grdCertificadOrigen.DataSource = ds.Tables[0];
                grdCertificadOrigen.DataBind();
                // The header grid is bound with its first row selected, and row 0 is then read
                // directly, so the id must exist.
                grdCertificadOrigen.SelectedIndex = 0;

                //Datos Certificado
                DataRow dr = ds.Tables[0].Rows[0];

                // Header values are copied into the filters before the combos are rebuilt; the
                // stored type must match one of the direction list's values.
                txtIdCertificadoOrigen.Value = dr["IdCertificadoOrigen"].ToString();
                rbtnTipoCertif.SelectedValue = dr["TipoCertificado"].ToString();
                txtReferencia.Value = dr["Referencia"].ToString();
                txtInitialDate.Text = dr["FechaIni"].ToString();
                txtFinalDate.Text = dr["FechaFin"].ToString();

                // Each case rebuilds the combos for its direction and selects the stored
                // countries. The exporter or importer list is refilled only after its country is
                // selected, and the catalog buttons are set for that side.
                switch (rbtnTipoCertif.SelectedValue)
                {
                    case "Imp":
                        SeleccionaImportacion();
                        BuscarEnCombo(cmbPaisOperacion, dr["IdPaisOperacion"].ToString());
                        BuscarEnCombo(cmbPaisImportacion, dr["IdPaisImportacion"].ToString());
                        LlenacmbExportador();
                        BuscarEnCombo(cmbExportador, dr["IdExportador"].ToString());
                        RazonSocialExpor();
                        btnPaisOperacion.Visible = true;
                        btnExportador.Visible = true;
                        btnPaisImportacion.Visible = false;
                        btnImportador.Visible = false;
                        break;
                    case "Exp":
                        SeleccionaExportacion();
                        BuscarEnCombo(cmbPaisOperacion, dr["IdPaisOperacion"].ToString());
                        BuscarEnCombo(cmbPaisImportacion, dr["IdPaisImportacion"].ToString());
                        LlenacmbImportador();
                        BuscarEnCombo(cmbImportador, dr["IdImportador"].ToString());
                        RazonSocialImpor();
                        btnPaisOperacion.Visible = false;
                        btnExportador.Visible = false;
                        btnPaisImportacion.Visible = true;
                        btnImportador.Visible = true;
                        break;

                }

                // Treaties are reloaded for the selected import country, and then the stored
                // treaty is selected.
                LlenarcmbTratados();


                BuscarEnCombo(cmbTratados, dr["IdTratado"].ToString());

                // Same producer grouping and visibility as in SeleccionarCertificado.
                DataTable dt = clsCertificadOrigen.ConsultarProductoresXCertificadoOrigen(ApplicationSettings.ConnectionString, Int32.Parse(Session["IdCompania"].ToString()), Int32.Parse(txtIdCertificadoOrigen.Value), Session["culture"].ToString()).Tables[0];
                EncabezadoProductores(dt);
                grdProductores.DataSource = dt;
                grdProductores.DataBind();
                divProductores.Visible = grdProductores.Items.Count > 0;

                // Rows in table 1 lock the operation country and the exporter, the same way
                // ExisteDetalle does in SeleccionarCertificado.
                if (ds.Tables[1].Rows.Count > 0)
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

                // Same switch to the detail view as Detalle, except that the detail grid is
                // already bound from table 2 and columns 8 to 11 keep their previous visibility.
                lblDetalleCertificado.Text = LocRM.GetString("CertificadoOrigen") + ": " + txtReferencia.Value.Trim();
                lblMensajes2.Visible = false;
                grdCertificadOrigen.Visible = false;
                tblCertificadoOrigen.Visible = false;
                // Despliega la caja del detalle
                divDetalleCertificado.Visible = true;

                btnVerTodos.Visible = false;

            }
            catch (SupplyTrackValidationException exc)
            {
                cusError.IsValid = false;
                cusError.ErrorMessage = exc.Message;
            }
        }

        // Carga los productores del tratado seleccionado
        private void CargarProductores()
        {
            try
            {
                // The exporter filter for the producer query is always Int32.MinValue.
                int idExp = Int32.MinValue;

                // The treaty value is parsed, so the placeholder sends -1; a validation error from
                // the query is reported through cusError.
                DataTable dt = clsCertificadOrigen.ConsultarProductoresXTratado(ApplicationSettings.ConnectionString, int.Parse(Session["IdCompania"].ToString()), int.Parse(cmbTratados.SelectedValue), idExp, Session["culture"].ToString()).Tables[0];
                EncabezadoProductores(dt);
                grdProductores.DataSource = dt;
                grdProductores.DataBind();
                divProductores.Visible = grdProductores.Items.Count > 0;
            }
            catch (SupplyTrackValidationException exc)
            {
                cusError.IsValid = false;
                cusError.ErrorMessage = exc.Message;
            }
        }


        private void grdProductores_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            try
            {
                if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
                {
                    // A cell 1 reading "Encabezado" marks a heading row inserted by
                    // EncabezadoProductores. Its first cell is hidden and cell 2 spans three
                    // columns, bold and left-aligned.
                    if (e.Item.Cells[1].Text == "Encabezado")
                    {
                        e.Item.Cells[0].Visible = false;
                        e.Item.Cells[2].Attributes.Add("align", "Left");
                        e.Item.Cells[2].Font.Bold = true;
                        e.Item.Cells[2].ColumnSpan = 3;
                        e.Item.ForeColor = Color.FromName("#1f4f73");
                    }
                }
            }
            catch (SupplyTrackValidationException exc)
            {
                cusError.IsValid = false;
                cusError.ErrorMessage = exc.Message;
            }
        }

        /// <summary>
        /// Inserts a heading row before each run of rows that share a Pais value. The table must
        /// have Seleccionado, Pais and RazonSocial columns and should be ordered by country,
        /// because only neighbouring rows are compared.
        /// </summary>
        private void EncabezadoProductores(DataTable dt)
        {
            string paisOrg = string.Empty;
            string paisPdr = string.Empty;
            // Rows.Count is read on every pass, so inserted rows extend the loop. Example: [MX A,
            // MX B, US C] becomes [head MX, A, B, head US, C]. A leading empty Pais matches the
            // initial empty string and gets no heading.
            for (int I = 0; I < dt.Rows.Count; I++)
            {
                paisOrg = dt.Rows[I]["Pais"].ToString();
                if (paisOrg != paisPdr)
                {
                    paisPdr = paisOrg;
                    DataRow dr = dt.NewRow();
                    dr["Seleccionado"] = false;
                    dr["Pais"] = "Encabezado";
                    dr["RazonSocial"] = paisOrg;
                    dt.Rows.InsertAt(dr, I);
                    I++;
                }
            }
        }
        #endregion

        #region Web Form Designer generated code
        /// <summary>
        /// Handlers are wired before base.OnInit, so they are attached for every request, postbacks
        /// included.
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
            this.grdProductores.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.grdProductores_ItemDataBound);
            this.grdCertificadOrigen.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.grdCertificadOrigen_PageIndexChanged);
            this.grdCertificadOrigen.SortCommand += new System.Web.UI.WebControls.DataGridSortCommandEventHandler(this.grdCertificadOrigen_SortCommand);
            this.grdCertificadOrigen.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.grdCertificadOrigen_ItemDataBound);
            this.grdDetalleCertificado.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.grdDetalleCertificado_ItemDataBound);

        }
        #endregion

        protected void btnCleanFields_Click(object sender, EventArgs e)
        {
            // In "Imp" mode only the operation country, the exporter and their panel are reset; in
            // any other mode the import side is reset. Both combos must contain a "-1" item.
            if (rbtnTipoCertif.SelectedValue == "Imp"){
                cmbPaisOperacion.SelectedValue = "-1";
                cmbExportador.SelectedValue = "-1";
                lstRZExport.InnerHtml = "";
            } else {
                cmbPaisImportacion.SelectedValue = "-1";
                cmbImportador.SelectedValue = "-1";
                lstRZImport.InnerHtml = "";
            }   
            txtInitialDate.Text = "";
            // Each calendar is cleared along with its text box.
            cldOrderDate.SelectedDate = DateTime.MinValue;

            txtReferencia.Value = "";
            txtFinalDate.Text = "";
            CalendarFinalDate.SelectedDate = DateTime.MinValue;

            cmbTratados.SelectedValue = "-1";
            // The grid is unbound and hidden, but the table cached in ViewState and the producer
            // list are left as they were.
            grdCertificadOrigen.DataSource = null;
            grdCertificadOrigen.DataBind();
            tblCertificadoOrigen.Visible = false;
            grdCertificadOrigen.Visible = false;
            lblMensajes2.Text = string.Empty;

        }
    }
}
