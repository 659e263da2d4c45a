/*
 * Web page that lists parts and invoices for an origin certificate and adds the rows a user ticks
 * as certificate details. On first load it localizes the grid headers and checks roles. It decides
 * the exporter or importer view by comparing the session company with the IdExportador query
 * value, stores the treaty catalogs in ViewState and binds the part rows. ItemDataBound then fills
 * each row's drop-downs from those catalogs and from BLL lookups. btnAgregar_Click reads each
 * checked row and backs up the certificate when its LoginSignature is set. It then inserts the
 * detail, posts the resulting id back to the opener window and closes.
 */
#region Usings

using System;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Threading;
using System.Resources;
using System.Configuration;
using System.Reflection;
using System.Data;
using SupplyTrack;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.BLL;
using SupplyTrack.Tools;
using MELTEMEX.SupplyTrack.Clases;
using System.Collections.Generic;

#endregion

namespace MiroTix.Forms
{
    /// <summary>
    /// Grid columns are addressed by position throughout: 0 holds the part key, 2 and 8 hold
    /// numeric keys for the detail insert, 10 to 16 hold the catalog selectors, 17 and 18 hold
    /// trace value and currency, 19 holds the selection checkbox and 20 holds the quantity.
    /// Reordering the columns in the markup changes what every handler reads.
    /// </summary>
    public class ConsultaPorParteFacturas : SupplyTrackPage
    {
        protected ScriptManager ScriptManager1;
        protected HtmlInputButton btnClose;
        protected DataGrid grdParte;
        protected ValidationSummary ValidationSummary1;
        protected CustomValidator cust;
        protected Button btnAgregar;
        protected Table Table1;

        /// <summary>
        /// Built in Page_Load from the AppStrings app setting and the executing assembly; only
        /// Page_Load reads it.
        /// </summary>
        protected ResourceManager LocRM;
        #region Properties
        /// <summary>
        /// Queries the company settings through SettingsBLL on every access, so each read is a new
        /// query; btnAgregar_Click reads it twice for every grid row.
        /// </summary>
        protected bool DateRangeMandatoryCostMethod
        {
            get
            {
                SettingsBLL SBLL = new SettingsBLL(getLoginInfo());
                Settings settings = new Settings();
                settings = SBLL.SelectCompany(getLoginInfo().IdCompany);
                return settings.DateRangeMandatoryCostMethod;
            }
        }
        /// <summary>
        /// True only when IdCertificado is present, parses to zero or more, and that certificate's
        /// TipoCertificado equals Exp ignoring case. A missing value gives -1 and false, and a
        /// non-numeric value makes int.Parse throw.
        /// </summary>
        protected bool IsCOExport
        {
            get
            {
                int idCertificado = Request.QueryString["IdCertificado"] != null ? int.Parse(Request.QueryString["IdCertificado"].ToString()) : -1;
                if (idCertificado > -1)
                {
                    OriginCertificateBLL oBLL = new OriginCertificateBLL(getLoginInfo());
                    OriginCertificate oCertificate = oBLL.Select(idCertificado);
                    return oCertificate.TipoCertificado.Equals("Exp", StringComparison.OrdinalIgnoreCase);
                }
                else
                    return false;

            }
        }
        #endregion
        #region MethodsAndEvents
        /// <summary>
        /// Page_Load
        /// </summary>
        protected void Page_Load(System.Object sender, System.EventArgs e)
        {
            try
            {
                // The session culture drives date and number parsing through CurrentCulture, which
                // Convert.ToDateTime and decimal.TryParse later use, and resource lookup through
                // CurrentUICulture for this request.
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)HttpContext.Current.Session["culture"]);
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)HttpContext.Current.Session["culture"]);
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"],
                Assembly.GetExecutingAssembly());

                // Setup and binding happen only on the first request; on postbacks the grid rows
                // and the dsCatalogos set come back from ViewState.
                if (!IsPostBack)
                {
                    // Runs first so that users without role 837 are redirected before any grid
                    // work; Response.Redirect with one argument ends the response.
                    Restricciones();
                    grdParte.Columns[1].HeaderText = LocRM.GetString("Factura");
                    grdParte.Columns[3].HeaderText = LocRM.GetString("PartePlanta");
                    grdParte.Columns[5].HeaderText = LocRM.GetString("Descripcion");
                    grdParte.Columns[6].HeaderText = LocRM.GetString("Cant");
                    grdParte.Columns[7].HeaderText = LocRM.GetString("UMC");
                    grdParte.Columns[9].HeaderText = LocRM.GetString("HST");
                    grdParte.Columns[10].HeaderText = LocRM.GetString("CriterioPreferen");
                    grdParte.Columns[11].HeaderText = LocRM.GetString("Productor");
                    grdParte.Columns[12].HeaderText = LocRM.GetString("MetodoCosteo");
                    grdParte.Columns[13].HeaderText = LocRM.GetString("PaisOrigen");
                    grdParte.Columns[14].HeaderText = LocRM.GetString("OtrasInstancias");
                    grdParte.Columns[15].HeaderText = LocRM.GetString("Productor");
                    grdParte.Columns[16].HeaderText = LocRM.GetString("OtrosPaisesOrigen");
                    grdParte.Columns[19].HeaderText = LocRM.GetString("Seleccionar");
                    SecurityBLL securityBLL = new SecurityBLL(getLoginInfo());

                    // Columns 17 and 18 are shown only to users in role 1514 on an export
                    // certificate. btnAgregar_Click reads their controls with as-casts and uses 0
                    // and -1 when a control is not found.
                    bool isTecnical = securityBLL.IsInRole("1514") && IsCOExport;
                    //Mostrar Columnas extras que la exportacion COFormato9f1 No utiliza. (Valor y Moneda de mascara Moneda)
                    grdParte.Columns[17].Visible = isTecnical;
                    grdParte.Columns[18].Visible = isTecnical;

                    btnAgregar.Text = LocRM.GetString("Agregar");

                    bool esImportable;
                    String idRelacionComercial;


                    // When the session company equals IdExportador, the user is the exporter:
                    // columns show model numbers, parts are queried as non-importable and the
                    // partner is IdImportador; otherwise the roles flip. These headers replace the
                    // column 3 text set above.
                    if (Session["IdCompania"].ToString() == Request.QueryString["IdExportador"])
                    {
                        grdParte.Columns[3].HeaderText = Resources.SupplyTrack.PlantModelNumber;
                        grdParte.Columns[4].HeaderText = Resources.SupplyTrack.CustomerModelNumber;
                        esImportable = false;
                        idRelacionComercial = Request.QueryString["IdImportador"];
                    }
                    else
                    {
                        grdParte.Columns[3].HeaderText = Resources.SupplyTrack.PlantPartNumber;
                        grdParte.Columns[4].HeaderText = Resources.SupplyTrack.SupplierPartNumber;
                        esImportable = true;
                        idRelacionComercial = Request.QueryString["IdExportador"];
                    }

                    // Only the literal 1 counts as current; in that case the invoice, quantity and
                    // unit columns 1, 6 and 7 are hidden.
                    bool esVigente = Request.QueryString["Vigencia"] == "1";
                    grdParte.Columns[1].Visible = !esVigente;
                    grdParte.Columns[6].Visible = !esVigente;
                    grdParte.Columns[7].Visible = !esVigente;

                    string strCnx = ApplicationSettings.ConnectionString;
                    // The set is kept in ViewState so that dtCatalogo, ItemDataBound and the
                    // postback handlers can reach it. Tables 1 to 4 hold producers, calculation
                    // methods, origin countries and other instances, and each column is shown only
                    // when its table has rows. IdTratado must parse as an int.
                    DataSet dsCat = clsCertificadOrigen.ConsultarCatalogosCO(strCnx, Session["culture"].ToString(), int.Parse(Request.QueryString["IdTratado"]));
                    ViewState.Add("dsCatalogos", dsCat);
                    grdParte.Columns[11].Visible = dsCat.Tables[1].Rows.Count > 0;        //Productores
                    grdParte.Columns[12].Visible = dsCat.Tables[2].Rows.Count > 0;        //MetodoCalculo
                    grdParte.Columns[13].Visible = dsCat.Tables[3].Rows.Count > 0;		      //PaisOrigen
                    grdParte.Columns[14].Visible = dsCat.Tables[4].Rows.Count > 0;        //OtrasInstancias

                    string strParte = string.Empty;
                    string strDocumentNumber = string.Empty;
                    int idDocumento = int.MinValue;

                    if (Request.QueryString["Parte"] != null) strParte = Request.QueryString["Parte"];
                    if (Request.QueryString["Factura"] != null) strDocumentNumber = Request.QueryString["Factura"];
                    // IdCertificado is required at this point; int.Parse throws if it is missing
                    // or not numeric.
                    idDocumento = int.Parse(Request.QueryString["IdCertificado"]);

                    // Only the first table of the returned data set is bound to the grid.
                    DataTable dt = clsPartes.CertificadOrigenConsultarPartesFacturas(strCnx, int.Parse(Session["IdCompania"].ToString()),
                        idRelacionComercial, strParte, strDocumentNumber, idDocumento, esVigente, esImportable, Session["culture"].ToString()).Tables[0];

                    grdParte.DataSource = dt;
                    grdParte.DataBind();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                // Only SupplyTrackValidationException is shown through the custom validator; other
                // exceptions propagate to ASP.NET.
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// btnAgregar_Click
        /// </summary>
        protected void btnAgregar_Click(System.Object sender, System.EventArgs e)
        {
            int COPUsuario;
            OriginCertificateBLL oCertificadoOrigenBLL;
            OriginCertificateFinder oCertificadoOrigenF;
            OriginCertificate oCertificadoOrigen;
            int idCertificadoOrigenLog;
            string strIdCertificado;
            string strIdRelacion;


            int keyNumeroParte;
            int keyCriterioPreferencial;
            int keyProductor;
            int keyMetodoCalculo;
            string keyInicio;
            string keyFin;
            int keyPaisOrigen;
            int keyOtrasInstancias;
            int keyProductores;
            int keyCantidad;
            decimal keyTraceValue;
            int keyCurrency;


            try
            {
                COPUsuario = int.Parse(Request.QueryString["IdCertificado"]);
                // These BLL objects are built with a new LoginInfo, not with getLoginInfo() as in
                // Page_Load.
                oCertificadoOrigenBLL = new OriginCertificateBLL(new LoginInfo());
                oCertificadoOrigenF = new OriginCertificateFinder();
                oCertificadoOrigen = new OriginCertificate();
                idCertificadoOrigenLog = int.MinValue;
                strIdCertificado = string.Empty;
                strIdRelacion = string.Empty;



                OriginCertificateDetailBLL originCertificateDetailBLL = new OriginCertificateDetailBLL(new LoginInfo());
                OriginCertificateDetail originCertificateDetails = new OriginCertificateDetail();


                // Reads the calculation-method catalog that Page_Load saved. indicarPeriodo starts
                // true whenever that catalog has any rows, whatever their IndicarPeriodo flags
                // are.
                DataTable catMetodoCalculo = ((DataSet)ViewState["dsCatalogos"]).Tables[2];
                DataRow[] filas = catMetodoCalculo.Select("IndicarPeriodo=" + bool.TrueString);
                bool indicarPeriodo = catMetodoCalculo.Rows.Count > 0;

                #region validar fechas para metodo de calculo
                // For each row, the date validators in column 12 are enabled only when the row is
                // checked and the company requires a date range. For example, an unchecked row, or
                // a company whose DateRangeMandatoryCostMethod is false, leaves both validators
                // off.
                if(indicarPeriodo)
                {
                    foreach (DataGridItem gvr in grdParte.Items)
                {
                    RequiredFieldValidator reqFechaInicial = (RequiredFieldValidator)gvr.Cells[12].FindControl("reqFechaInicial");
                    RequiredFieldValidator reqFechaFinal = (RequiredFieldValidator)gvr.Cells[12].FindControl("reqFechaFinal");
                    indicarPeriodo = ((CheckBox)gvr.Cells[19].FindControl("chkAgregar")).Checked;
                    reqFechaInicial.Enabled = indicarPeriodo && DateRangeMandatoryCostMethod;
                    reqFechaFinal.Enabled = indicarPeriodo && DateRangeMandatoryCostMethod;
                }
                    // Validation runs after the validators are toggled, so their new Enabled state
                    // counts; any invalid row stops the click before anything is written.
                    Page.Validate();
                    if (!Page.IsValid)
                        return;
                }
                #endregion
                foreach (DataGridItem gvr in grdParte.Items)
                {
                    
                    if (((CheckBox)gvr.Cells[19].FindControl("chkAgregar")).Checked)
                    {
                        // Keys are reset for every row so that a value from an earlier checked row
                        // never carries over; int.MinValue marks an unselected drop-down and an
                        // empty string marks an unset date.
                        keyCriterioPreferencial = int.MinValue;
                        keyProductor = int.MinValue;
                        keyMetodoCalculo = int.MinValue;
                        keyPaisOrigen = int.MinValue;
                        keyOtrasInstancias = int.MinValue;
                        keyProductores = int.MinValue;
                        keyInicio = string.Empty;
                        keyFin = string.Empty;


                        // An empty SelectedValue keeps int.MinValue; any other value must parse as
                        // an int, or int.Parse throws.
                        if (((DropDownList)gvr.Cells[10].FindControl("cboCriterioPreferencial")).SelectedValue != string.Empty)
                            keyCriterioPreferencial = int.Parse(((DropDownList)gvr.Cells[10].FindControl("cboCriterioPreferencial")).SelectedValue);
                        if (((DropDownList)gvr.Cells[11].FindControl("cboProductor")).SelectedValue != string.Empty)
                            keyProductor = int.Parse(((DropDownList)gvr.Cells[11].FindControl("cboProductor")).SelectedValue);
                        if (((DropDownList)gvr.Cells[12].FindControl("cboMetodoCalculo")).SelectedValue != string.Empty)
                            keyMetodoCalculo = int.Parse(((DropDownList)gvr.Cells[12].FindControl("cboMetodoCalculo")).SelectedValue);
                        if (((DropDownList)gvr.Cells[13].FindControl("cboPaisOrigen")).SelectedValue != string.Empty)
                            keyPaisOrigen = int.Parse(((DropDownList)gvr.Cells[13].FindControl("cboPaisOrigen")).SelectedValue);
                        if (((DropDownList)gvr.Cells[14].FindControl("cboOtrasInstancias")).SelectedValue != string.Empty)
                            keyOtrasInstancias = int.Parse(((DropDownList)gvr.Cells[14].FindControl("cboOtrasInstancias")).SelectedValue);
                        if (((DropDownList)gvr.Cells[15].FindControl("cboProductores")).SelectedValue != string.Empty)
                            keyProductores = int.Parse(((DropDownList)gvr.Cells[15].FindControl("cboProductores")).SelectedValue);


                        // The texts of cells 0 and 20 must be integers. A part key of zero or less
                        // is replaced by int.MinValue, so 0 becomes int.MinValue.
                        keyNumeroParte = int.Parse(gvr.Cells[0].Text);
                        keyCantidad = int.Parse(gvr.Cells[20].Text);
                        if (!(keyNumeroParte > 0))
                            keyNumeroParte = int.MinValue;
                        // Entered dates are parsed with the culture set in Page_Load and rewritten
                        // as year, month and day digits in yyyyMMdd form.
                        keyInicio = ((TextBox)gvr.Cells[12].FindControl("txtFechaInicial")).Text;
                        if (keyInicio != string.Empty)
                            keyInicio = Convert.ToDateTime(keyInicio).ToString("yyyyMMdd");
                        keyFin = ((TextBox)gvr.Cells[12].FindControl("txtFechaFinal")).Text;
                        if (keyFin != string.Empty)
                            keyFin = Convert.ToDateTime(keyFin).ToString("yyyyMMdd");

                        // These are the defaults when the controls are absent. decimal.TryParse
                        // leaves 0 on bad input, and the currency placeholder item carries -1,
                        // which matches this default.
                        keyTraceValue = 0M;
                        keyCurrency = -1;
                        TextBox txtTraceValue = gvr.Cells[17].FindControl("txtTraceValue") as TextBox;
                        if (txtTraceValue != null)
                        {
                            decimal.TryParse(txtTraceValue.Text, out keyTraceValue);
                        }
                        DropDownList dDLCurrency = gvr.Cells[18].FindControl("cmbCurrency") as DropDownList;
                        if (dDLCurrency != null)
                        {
                            // SelectedValue must parse as an int; the placeholder item inserted in
                            // ItemDataBound yields -1.
                            keyCurrency = int.Parse(dDLCurrency.SelectedValue);
                        }

                        // This runs inside the row loop, once for each checked row. For a positive
                        // id whose certificate has LoginSignature set, the certificate and its
                        // details are copied to a backup, and the history pointers are moved to
                        // the backup id before the detail is written.
                        if (COPUsuario > 0)
                        {
                            oCertificadoOrigen = oCertificadoOrigenBLL.Select(COPUsuario);
                            if (oCertificadoOrigen.LoginSignature != null)
                            {
                                idCertificadoOrigenLog = oCertificadoOrigenBLL.InsertOriginCertificateBackup(oCertificadoOrigen);
                                oCertificadoOrigenF.IdCertificadoOrigen = COPUsuario;
                                oCertificadoOrigenF.IdCertificadoOrigenLog = idCertificadoOrigenLog;
                                oCertificadoOrigenBLL.InsertOriginCertificateDetailsBackup(oCertificadoOrigenF);

                                // A fresh finder is built so that only IdCertificadoOrigenNew and
                                // IdCertificadoOrigen are set for the pointer update, without the
                                // log id from the backup call.
                                oCertificadoOrigenF = new SupplyTrack.Objects.OriginCertificateFinder();
                                oCertificadoOrigenF.IdCertificadoOrigenNew = idCertificadoOrigenLog;
                                oCertificadoOrigenF.IdCertificadoOrigen = COPUsuario;
                                oCertificadoOrigenBLL.UpdatePtrsHistoryCertificate(oCertificadoOrigenF);
                            }
                        }
                        // The detail goes to the backup id when one exists, and otherwise to the
                        // query-string id. For example, a backup id of 57 is targeted even when
                        // IdCertificado was 12. idCertificadoOrigenLog persists across iterations,
                        // so once a backup exists, later rows keep targeting a backup id.
                        int detalleId = clsCertificadOrigen.AplicaDetalleCertificado(ApplicationSettings.ConnectionString,
                            idCertificadoOrigenLog > 0 ? idCertificadoOrigenLog : COPUsuario, keyNumeroParte, int.Parse(gvr.Cells[2].Text), int.Parse(gvr.Cells[8].Text),
                            keyCriterioPreferencial, keyProductor, keyMetodoCalculo, keyInicio, keyFin, keyPaisOrigen, keyOtrasInstancias, keyProductores, keyCantidad
                            ,keyTraceValue, keyCurrency);

                        // Producers are applied only when a backup certificate exists, with the
                        // trading partner chosen the same way as in Page_Load.
                        if (idCertificadoOrigenLog > 0)
                        {


                            if (Session["IdCompania"].ToString() == Request.QueryString["IdExportador"])
                                strIdRelacion = Request.QueryString["IdImportador"];
                            else
                                strIdRelacion = Request.QueryString["IdExportador"];
                            clsCertificadOrigen.AplicarProductoresXCertificadoOrigen(ApplicationSettings.ConnectionString, idCertificadoOrigenLog, strIdRelacion);
                        }

                        // When the origin-country column is visible, the row's country key is also
                        // stored as the primary origin for the new detail. An unselected country
                        // is sent as the text of int.MinValue, and the same detail object is
                        // refilled for every row.
                        if (grdParte.Columns[13].Visible)
                        {
                            originCertificateDetails.StrIdOrigenCatalogoCO = keyPaisOrigen.ToString();
                            originCertificateDetails.IdCertificadoOrigenDetalle = detalleId;
                            originCertificateDetails.FlagPrimary = true;
                            originCertificateDetailBLL.InsertOriginXCertificadoOrigenDetalle(originCertificateDetails);
                        }


                    }

                }

                // The opener gets the backup id, or an empty argument when no backup was made,
                // through __doPostBack with the target CargarDetalleCO, and then this window
                // closes.
                strIdCertificado = idCertificadoOrigenLog > 0 ? idCertificadoOrigenLog.ToString() : "";
                string script = "<script>javascript: window.opener.__doPostBack('CargarDetalleCO','" + strIdCertificado + "');window.close();</script>";
                this.ClientScript.RegisterStartupScript(this.GetType(), "my", script);

            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// cboMetodoCalculo_SelectedIndexChanged
        /// </summary>
        protected void cboMetodoCalculo_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Walks from the drop-down up to its cell and row so that only this row's period
                // table is changed.
                DropDownList cbo = (DropDownList)sender;
                TableCell tc = cbo.Parent as TableCell;
                DataGridItem dgi = tc.Parent as DataGridItem;

                DataTable catMetodoCalculo = ((DataSet)ViewState["dsCatalogos"]).Tables[2];
                // The selected value goes straight into a DataTable filter expression. An empty or
                // unmatched value throws at the filter or at filas[0], and only
                // SupplyTrackValidationException is caught here.
                DataRow[] filas = catMetodoCalculo.Select("IdCatalogoCOP=" + cbo.SelectedValue);
                bool indicarPeriodo = bool.Parse(filas[0]["IndicarPeriodo"].ToString());
                ((System.Web.UI.HtmlControls.HtmlTable)dgi.Cells[12].FindControl("tblPeriodo")).Visible = !indicarPeriodo;
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Joins the producer entity ids of the IdCertificado certificate with commas; for example,
        /// ids 4, 9 and 15 give 4,9,15, and no producers give an empty string.
        /// </summary>
        private string ObtenerProductores()
        {
            OriginCertificateBLL oBLL = new OriginCertificateBLL(new LoginInfo());
            OriginCertificate oCertificado = new OriginCertificate();
            oCertificado.IdCertificadoOrigen = int.Parse(Request.QueryString["IdCertificado"]);

            IList<OriginCertificate> lstOCertificd = new List<OriginCertificate>();
            lstOCertificd = oBLL.SelectProducers(oCertificado);

            string strParam = string.Empty;
            foreach (OriginCertificate oCD in lstOCertificd)
            {
                if (strParam != string.Empty) strParam += ',';
                strParam += oCD.IdEntidad.ToString();
            }

            return strParam;
        }

        /// <summary>
        /// grdParte_ItemDataBound
        /// </summary>
        private void grdParte_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            try
            {
                // Only data rows get their controls filled; header, footer and separator items are
                // skipped.
                if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
                {
                    DataTable catMetodoCalculo = ((DataSet)ViewState["dsCatalogos"]).Tables[2];
                    DropDownList ddlmetodoCalc = (DropDownList)e.Item.Cells[12].FindControl("cboMetodoCalculo");

                    LoginInfo oLogin = SupplyTrackPage.getLoginInfo();
                    PartsXSupplierFinder finder = new PartsXSupplierFinder();
                    PartsXSupplierBLL plant = new PartsXSupplierBLL(oLogin);
                    IList<Entidad> lstSuppliers = new List<Entidad>();

                    // When any catalog row is flagged IndicarPeriodo, the method drop-down posts
                    // back on change so that cboMetodoCalculo_SelectedIndexChanged can toggle the
                    // period table. The first visibility uses the current selection, which must
                    // match a catalog row, or filas[0] throws.
                    if (catMetodoCalculo.Rows.Count > 0)
                    {
                        DataRow[] filas = catMetodoCalculo.Select("IndicarPeriodo=" + bool.TrueString);
                        ddlmetodoCalc.AutoPostBack = filas.Length > 0;
                        filas = catMetodoCalculo.Select("IdCatalogoCOP=" + ddlmetodoCalc.SelectedValue);
                        bool indicarPeriodo = bool.Parse(filas[0]["IndicarPeriodo"].ToString());
                        ((System.Web.UI.HtmlControls.HtmlTable)e.Item.Cells[12].FindControl("tblPeriodo")).Visible = !indicarPeriodo;
                    }

                    DropDownList ddlProductores = (DropDownList)e.Item.Cells[15].FindControl("cboProductores");
                    // Producers are fetched once for every data row, with a separate BLL call each
                    // time.
                    OriginCertificateBLL oBLL = new OriginCertificateBLL(new LoginInfo());
                    OriginCertificate oCertificado = new OriginCertificate();
                    oCertificado.IdCertificadoOrigen = int.Parse(Request.QueryString["IdCertificado"]);
                    IList<OriginCertificate> lstOCertificd = new List<OriginCertificate>();
                    lstOCertificd = oBLL.SelectProducers(oCertificado);
                    ddlProductores.DataSource = lstOCertificd;
                    ddlProductores.DataBind();

                    // The currency list holds the active entries of catalog domain 2, showing
                    // StringVar2 and keyed by IdCatalogo. The (------) item at index 0 carries -1,
                    // which btnAgregar_Click treats as no currency.
                    DropDownList ddlCurrency = (DropDownList)e.Item.Cells[18].FindControl("cmbCurrency");
                    if (ddlCurrency != null)
                    {
                        var catalogoBLL = new CatalogoBLL(oLogin);
                        var finderCat = new CatalogoFinder();
                        finderCat.IdDominio = 2;
                        finderCat.Activo = true;
                        var listCatalogo = catalogoBLL.Select(finderCat);
                        ddlCurrency.DataSource = listCatalogo;
                        ddlCurrency.DataTextField = "StringVar2";
                        ddlCurrency.DataValueField = "IdCatalogo";
                        ddlCurrency.DataBind();
                        ListItem item = new ListItem("(------)", "-1");
                        ddlCurrency.Items.Insert(0, item);
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        protected void cboPaisOrigen_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Finds the row that owns the changed drop-down and rebinds that row's
                // other-countries list for the new origin country.
                DropDownList ddlPaisOrigen = (DropDownList)sender;
                TableCell tcActions = ddlPaisOrigen.Parent as TableCell;
                DataGridItem item = tcActions.Parent as DataGridItem;
                loadOtherCountrysList(item);

            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Regresa un dataTable con el catalogo solicitado
        /// </summary>
        public DataTable dtCatalogo(int i)
        {
            // Returns table i of the ViewState catalog set. If the set is missing or i is out of
            // range, it shows the error in the validator and returns an empty table.
            DataTable dt = new DataTable();

            try
            {
                DataSet ds = (DataSet)ViewState["dsCatalogos"];
                dt = ds.Tables[i];
            }
            catch (Exception ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
            return dt;
        }

        /// <summary>
        /// Returns the DataTable kept in ViewState under dtProductores, which is null when the key
        /// is absent; a stored value of another type is reported through the validator.
        /// </summary>
        public DataTable dtProductores()
        {
            DataTable dt = new DataTable();

            try
            {
                dt = (DataTable)ViewState["dtProductores"];
            }
            catch (Exception ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
            return dt;
        }

        private void Restricciones()
        {
            // Uses the LoginInfo stored in the session rather than getLoginInfo(). Role 837 gates
            // access to the page with a redirect, while role 846 only enables the add button.
            SecurityBLL seguridadBLL = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
            if (!seguridadBLL.IsInRole("837")) Response.Redirect("noacceso.aspx?OcultarMenu=1");
            if (!seguridadBLL.IsInRole("846")) btnAgregar.Enabled = false;
        }

        private void loadOtherCountrysList(DataGridItem dgi)
        {
            PartsXSupplierFinder finder = new PartsXSupplierFinder();
            PartsXSupplierBLL plant = new PartsXSupplierBLL(new LoginInfo());
            IList<PartsXSupplier> lstOtherCountrys = new List<PartsXSupplier>();
            finder = new PartsXSupplierFinder();
            // The language code is the first two characters of the session culture, so es-MX gives
            // es. The selected origin country must parse as an int, so an empty selection throws.
            finder.Idioma = Session["culture"].ToString().Substring(0, 2);
            finder.IdTratado = int.Parse(Request.QueryString["IdTratado"]);
            finder.IdCatalogoCOP = int.Parse(((DropDownList)dgi.Cells[13].FindControl("cboPaisOrigen")).SelectedValue);
            lstOtherCountrys = plant.SelectOtherCountrysXSupplier(finder);
            CheckBoxList cblistPaseOrigen = (CheckBoxList)dgi.Cells[16].FindControl("cblOtrosPaises");
            cblistPaseOrigen.DataSource = lstOtherCountrys;
            cblistPaseOrigen.DataBind();
        }

        protected override void OnInit(EventArgs e)
        {
            // Attaches the ItemDataBound handler before base.OnInit, so it is in place before
            // Page_Load binds the grid.
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
            grdParte.ItemDataBound += new DataGridItemEventHandler(grdParte_ItemDataBound);
        }
        #endregion
    }
}
