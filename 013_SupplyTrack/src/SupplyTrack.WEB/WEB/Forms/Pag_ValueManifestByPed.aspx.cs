/*
 * Creates and edits one value manifestation tied to a pedimento; the Id query string selects the
 * record. Page_Load checks access. On the first load it fills the header, totals and audit panel;
 * on postbacks it only redoes the ValorAduana check. Saving a new record also copies each COVE
 * entry of the pedimento with its invoices, then redirects with the new Id. Dialog grid handlers
 * take the selected COVE entry from hdnIdMVInformacionCove, write through the BLL classes, update
 * the stored totals and re-render totals, audit and the client COVE table. Static web methods
 * serve AJAX lookups and single-field updates.
 */
namespace SupplyTrack.WEB.Forms
{
    using Objects;
    using SupplyTrack.BLL;
    using SupplyTrack.Exceptions;
    using SupplyTrack.Tools;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Web.Services;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using Newtonsoft.Json;
    using System.Xml;
    using WebService = SupplyTrack.Tools.WebService;

    /// <summary>
    /// Clase para Pag_ValueManifestByPed.
    /// </summary>
    public class Pag_ValueManifestByPed : SupplyTrackPage
    {
        protected ScriptManager ScriptManager1;
        /// <summary>
        /// Carries the query-string Id into the rendered page; Page_Load writes it on every request
        /// where that Id is positive, postbacks included.
        /// </summary>
        protected HiddenField hdnIdNManifestacionValor;
        /// <summary>
        /// Id of the COVE entry whose dialog is being worked on. Every bind, page-change, insert
        /// and delete handler of the five dialog grids parses it with Convert.ToInt32 or
        /// Int32.Parse, so it must hold a number before any of them run.
        /// </summary>
        protected HiddenField hdnIdMVInformacionCove;
        protected Button btnOpenCompensoPago;
        protected Button btnOpenPrecioPagado;
        protected Button btnOpenPrecioPorPagar;
        protected Button btnOpenIncrementables;
        protected Button btnOpenDecrementables;
        protected Label lblTitle;
        protected Button btnNew;
        protected Button btnClearFields;
        protected Button btnPrint;
        protected Button btnSearch;
        protected UpdatePanel updHeader;
        protected Label lblRFCFirmar;
        protected DropDownList ddlRFCFirmar;
        protected RequiredFieldValidator RequiredRFCFirmar;
        protected Label lblOperationNumber;
        protected UpdatePanel UpdatePanel1;
        protected Label lblVOperationNumber;
        protected Label lblPedimento;
        protected TextBox txtPedimento;
        /// <summary>
        /// Id of the chosen pedimento. fillAllData sets it from the stored record, and the create
        /// branch of btnApply reads it, using -1 when it is empty.
        /// </summary>
        protected HtmlInputHidden hdnIdPedimento;
        protected RequiredFieldValidator rfvPedimento;
        protected Label lbleDocument;
        protected UpdatePanel UpdatePanel2;
        protected Label lblVeDocument;
        protected Label lblTCP;
        protected TextBox txtTCP;
        protected RegularExpressionValidator revCurrencyChange;
        protected RequiredFieldValidator rfvTCP;
        protected System.Web.UI.WebControls.Image imgWarningCurrency;
        protected Label lblSATStatus;
        protected UpdatePanel UpdatePanel3;
        protected Label lblVSATStatus;
        protected Label lblFPP;
        protected TextBox txtFPP;
        protected DrameTec.Calendar2.Calendar calFPP;
        protected AjaxControlToolkit.MaskedEditExtender meeInvoiceDate;
        protected RequiredFieldValidator rfvtxtFFP;
        protected Label lblAttachedDocuments;
        protected HtmlInputButton btnAttachedDocs;
        protected Label lblConfirmationUser;
        protected UpdatePanel UpdatePanel4;
        protected Label lblConfirmationUserV;
        protected UpdatePanel upConfirmationHistory;
        protected LinkButton lkbConfirmationHistory;
        protected HtmlInputButton btnViewAttachedDocs;
        protected Label lblConfirmationDate;
        protected UpdatePanel UpdatePanel5;
        protected Label lblConfirmationDateV;
        protected UpdatePanel UpdatePanel6;
        protected LinkButton lkbErrorLogs;
        protected Label lblError;
        protected Button btnApply;
        protected DrameTec.Window.Dialog dlgPrecioPagado;
        protected UpdatePanel UpdatePanelPrecioPagado;
        protected GridView grddlgPrecioPagado;
        protected DrameTec.Window.Dialog dlgPrecioPorPagar;
        protected UpdatePanel UpdatePanelPrecioPorPagar;
        protected GridView grddlgPrecioPorPagar;
        protected DrameTec.Window.Dialog dlgCompensoPago;
        protected UpdatePanel UpdatePanelCompensoPago;
        protected GridView grddlgCompensoPago;
        protected DrameTec.Window.Dialog dlgIncrementables;
        protected UpdatePanel UpdatePanelIncrementables;
        protected GridView grddlgIncrementables;
        protected DrameTec.Window.Dialog dlgDecrementables;
        protected UpdatePanel UpdatePanelDecrementables;
        protected GridView grddlgDecrementables;
        protected DrameTec.Window.Dialog dlgConfirmationHistory;
        protected UpdatePanel UpdatePanelConfirmationHistory;
        protected GridView grddlgConfirmationHistory;
        protected Button btnCanceldlgConfirmationHistory;
        protected DrameTec.Window.Dialog dlgConfirmationData;
        protected UpdatePanel UpdatePanel7;
        protected HtmlGenericControl ifReportRemesa;
        protected CheckBox chkConfirmationSend;
        protected Label lblConfirmation;
        protected Button btnSendConfirmation;
        protected Button btnCancelSend;
        protected DrameTec.Window.Dialog dlgReview;
        protected Label lbldlgReview;
        protected Button dlgRevbtnCancel;
        protected UpdatePanel UpdatePanelTotals;
        protected Label lblPrecioPagadoTotal;
        protected HtmlGenericControl spMoneda;
        protected TextBox txtPrecioPagadoTotal;
        protected RequiredFieldValidator rfvtxtPrecioPagadoTotal;
        protected Button btnEditTotals;
        protected Button btnAcceptTotals;
        protected Button btnCancelTotals;
        protected Label lblPrecioPorPagarTotal;
        protected HtmlGenericControl spMoneda2;
        protected TextBox txtPrecioPorPagarTotal;
        protected RequiredFieldValidator rfvtxtPrecioPorPagarTotal;
        protected Label lblIncrementablesTotal;
        protected HtmlGenericControl spMoneda3;
        protected TextBox txtIncrementablesTotal;
        protected RequiredFieldValidator rfvtxtIncrementablesTotal;
        protected Label lblDecrementablesTotal;
        protected HtmlGenericControl spMoneda4;
        protected TextBox txtDecrementablesTotal;
        protected RequiredFieldValidator rfvtxtDecrementablesTotal;
        /// <summary>
        /// Holds the pedimento's ValorAduana as text, written by GetValorAduanaTotalPed.
        /// CompareValorAduanaTotal reads it and treats an empty value as 0. Being a posted form
        /// field, it keeps its value on postbacks where GetValorAduanaTotalPed is not called again.
        /// </summary>
        protected HiddenField hdnValorAduanaTotalPed;
        protected Label lblValorAduanaTotal;
        protected HtmlGenericControl spMoneda5;
        protected TextBox txtValorAduanaTotal;
        /// <summary>
        /// Semaphore image; CompareValorAduanaTotal sets its source and tooltip on each check.
        /// </summary>
        protected HtmlImage imgValidation;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected UpdatePanel UpdatePanelAuditoria;
        protected HtmlTable Table2;
        protected HtmlGenericControl lblAuditoria;
        protected Label lblValorComercialMV;
        protected Label lblValorComercialP;
        protected Label lblDiferenciaVC;
        protected Label lblSegurosMV;
        protected Label lblSegurosP;
        protected Label lblDifSeguros;
        protected Label lblFletesMV;
        protected Label lblFletesP;
        protected Label lblDifFletes;
        protected Label lblEmbalajesMV;
        protected Label lblEmbalajesP;
        protected Label lblDifEmbalajes;
        protected Label lblOtrosMV;
        protected Label lblOtrosP;
        protected Label lblDifOtros;
        protected Label lblTransporteMV;
        protected Label lblTransporteP;
        protected Label lblDifTransporte;
        protected Label lblSegurosDMV;
        protected Label lblSegurosDP;
        protected Label lblDifSegurosD;
        protected Label lblCargaMV;
        protected Label lblCargaP;
        protected Label lblDifCarga;
        protected Label lblDescargaMV;
        protected Label lblDescargaP;
        protected Label lblDifDescarga;
        protected Label lblOtrosDMV;
        protected Label lblOtrosDP;
        protected Label lblDifOtrosD;
        protected Label lblValorAduanaMV;
        protected Label lblValorAduanaP;
        protected Label lblDifValorAduana;
        protected HtmlInputHidden txtDesplegarAuditoria;
        protected UpdatePanel UpdatePanelFiles;
        protected Button btnEnviar;
        protected Button btnUpdateStatus;
        protected Button btnXMLRegistro;
        protected Button btnXMLConsulta;
        protected Button btnXMLAcuse;
        protected DrameTec.Window.Dialog dlgWS;
        protected UpdatePanel UpdatePanel8;
        protected System.Web.UI.WebControls.Image imgLoading;
        protected Label lblMensajeWS;
        protected Button btnAcceptdlg;
        protected DrameTec.Window.Dialog dlgErrors;
        protected UpdatePanel udpErrors;
        protected GridView grdErrors;

        /// <summary>
        /// Serialized option lists for client script. They are assigned only inside the first-load
        /// branch of Page_Load, so on postbacks these fields stay null for that request.
        /// </summary>
        protected string jsonMonedas;
        protected string jsonIncoterms;
        protected string jsonMetodosvaloracion;
        protected string jsonVinculacion;

        /// <summary>
        /// Parses the Id query-string value on every read. A missing Id gives -1, while a present
        /// but non-numeric Id makes int.Parse throw a FormatException. The setter stores nothing,
        /// so the value changes only through the URL; after creating a record, btnApply redirects
        /// to a URL that carries the new Id.
        /// </summary>
        private int IdNManifestacionValor
        {
            get
            {
                if (Request.QueryString["Id"] != null)
                    return int.Parse(Request.QueryString["Id"].ToString());
                else
                    return -1;
            }
            set{
            }
        }

        /// <summary>
        /// Each of these URL properties builds a new WebService helper on every read and returns
        /// the address it maps for one WService entry; none of them keeps the result between reads.
        /// </summary>
        public string URLWSGetListCOVEs
        {
            get
            {
                WebService ws = new WebService();
                string URL = ws.URLWS(WService.GetListCOVEs);
                return URL;
            }
        }

        public string URLWSGetListCOVEsByCompany
        {
            get
            {
                WebService ws = new WebService();
                string URL = ws.URLWS(WService.GetListCOVEsByCompany);
                return URL;
            }
        }

        public string URLWSGetListPedimentoByOperationType
        {
            get
            {
                WebService ws = new WebService();
                string URL = ws.URLWS(WService.GetListPedimentoByOperationType);
                return URL;
            }
        }

        public string URLWSGetPedimentoData
        {
            get
            {
                WebService ws = new WebService();
                string URL = ws.URLWS(WService.GetPedimentoData);
                return URL;
            }
        }

        /// <summary>
        /// Same pattern as the properties above, but mapped to the SupplierWithRFC entry, whose
        /// name differs from the property name.
        /// </summary>
        public string URLWSGetListSupplierWithRFC
        {
            get
            {
                WebService ws = new WebService();
                string URL = ws.URLWS(WService.SupplierWithRFC);
                return URL;
            }
        }

        /// <summary>
        /// Obtiene el Id de la Compañía.
        /// </summary>
        public string IdCompania
        {
            get
            {
                // Read again from the current login on every access and returned as text.
                string IdCompany = LoginInfo.CurrentLoginInfo.IdCompany.ToString();

                return IdCompany;
            }
        }

        /// <summary>
        /// Returns metodo valoracion by IdFactura
        /// </summary>
        /// <param name="IdFactura"></param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public static string MetodoValoracionByIdFactura(string IdFactura)
        {
            // Returns "-1" unless IdFactura is a positive number that maps to exactly one
            // valuation method. For example, a list {4} gives "4", while {4, 7} or an empty list
            // gives "-1". A non-numeric IdFactura makes int.Parse throw instead of returning "-1".
            // Session is enabled on the attribute so the login info is reachable from this static
            // method.
            MVMetodoValoracionBLL bll = new MVMetodoValoracionBLL(SupplyTrackPage.getLoginInfo());
            IList<int> list = new List<int>();
            string metodo = "-1";
            if (!string.IsNullOrEmpty(IdFactura))
            {
                if (int.Parse(IdFactura) > 0)
                {
                    list = bll.SelectMetodoValoracionByIdFactura(int.Parse(IdFactura));
                    if (list.Count == 1)
                    {
                        metodo = list[0].ToString();
                    }
                }
            }

            return metodo;
        }

        /// <summary>
        /// Returns incoterm by IdFactura
        /// </summary>
        /// <param name="IdFactura"></param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public static string IncotermByIdFactura(string IdFactura)
        {
            // Same rule as MetodoValoracionByIdFactura: only a single incoterm for a positive
            // invoice id is returned; zero or several matches give "-1", and non-numeric text
            // throws.
            MVINCOTERMBLL bll = new MVINCOTERMBLL(SupplyTrackPage.getLoginInfo());
            IList<int> list = new List<int>();
            string incoterm = "-1";
            if (!string.IsNullOrEmpty(IdFactura))
            {
                if (int.Parse(IdFactura) > 0)
                {
                    list = bll.SelectIncotermByIdFactura(int.Parse(IdFactura));
                    if (list.Count == 1)
                    {
                        incoterm = list[0].ToString();
                    }
                }
            }

            return incoterm;
        }

        /// <summary>
        /// Returns vinculacion by IdFactura
        /// </summary>
        /// <param name="IdFactura"></param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public static string VinculacionByIdFactura(string IdFactura)
        {
            // Unlike the two methods above, the fallback here is an empty string, not "-1". A
            // single bool is lower-cased because bool.ToString gives "True" or "False", so the
            // caller receives "true" or "false".
            FacturaBLL bll = new FacturaBLL(SupplyTrackPage.getLoginInfo());
            IList<bool> list = new List<bool>();
            string vinculacion = string.Empty;
            if (!string.IsNullOrEmpty(IdFactura))
            {
                if (int.Parse(IdFactura) > 0)
                {
                    list = bll.SelectVinculacionByIdFactura(int.Parse(IdFactura));
                    if (list.Count == 1)
                    {
                        vinculacion = list[0].ToString().ToLower();
                    }
                }
            }

            return vinculacion;
        }

        /// <summary>
        /// Método para inicializar la cultura.
        /// </summary>
        protected override void InitializeCulture()
        {
            // Runs early in the page lifecycle, before posted values are used, so every later
            // Convert.ToDecimal, Convert.ToDateTime and N3 format in this request follows this
            // culture. A missing session value falls back to es-MX.
            string culture = (string)Session["culture"] ?? "es-MX";
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(culture);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(culture);
            base.InitializeCulture();
        }

        /// <summary>
        /// Page Load.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Users who lack role code "1802" are sent away. Response.Redirect with one argument
            // ends the request, so nothing below runs for them.
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            SecurityBLL bllsecurity = new SecurityBLL(li);
            if (!bllsecurity.IsInRole("1802"))
            {
                Response.Redirect("~/Formas/noacceso.aspx");
            }

            // This block runs on every request, postbacks included, so button states and
            // confirmation labels are re-read from the database each time. Its second write of the
            // hidden field repeats the first.
            if (IdNManifestacionValor > 0)
            {
                hdnIdNManifestacionValor.Value = IdNManifestacionValor.ToString();
                updateButtons();
                hdnIdNManifestacionValor.Value = IdNManifestacionValor.ToString();
                FilllblConfirmationDate();
            }
            else
            {
                // "1" marks the page as creating a new record; btnApply branches on this ViewState
                // value.
                ViewState["NewAdd"] = "1";
            }

            if (!this.IsPostBack)
            {
                //Preparar controles para JS
                jsonMonedas = GetJsonTipoMoneda();
                jsonIncoterms = GetJsonIncoterm();
                jsonMetodosvaloracion = GetJsonMetodoValoracion();
                jsonVinculacion = GetJsonVinculacion();


                // The search button navigates on the client and returns false, so it never causes
                // a postback.
                btnSearch.OnClientClick = "window.location = 'Pag_SearchValueManifestByPed.aspx'; return false;";
                fillRFCddl();
                lblAuditoria.InnerText = Resources.SupplyTrack.Audit;

                // Para llenar la forma si hay un IdNManifestacionValor en el Query String
                if (IdNManifestacionValor > 0)
                {
                    // With an Id present, the page switches to edit mode. Setting NewAdd to "0"
                    // makes btnApply take its update branch instead of inserting another record.
                    ViewState["NewAdd"] = "0";
                    fillAllData();
                    updateButtons();
                    // Order matters: GetValorAduanaTotalPed must fill hdnValorAduanaTotalPed
                    // before fillTotals, because fillTotals ends with CompareValorAduanaTotal,
                    // which reads that hidden field. Reversed, the first render would compare the
                    // totals against 0.
                    GetValorAduanaTotalPed(IdNManifestacionValor);
                    fillTotals(IdNManifestacionValor);
                    fillAuditoria(IdNManifestacionValor);
                    seeBottomControls(true);
                    FilllblConfirmationDate();
                    // Both attachment buttons open pop-up windows whose URL carries the
                    // manifestation id and DocType MOV; the id is an int, so it is concatenated
                    // directly into the script text.
                    btnAttachedDocs.Attributes.Add("onclick", "window.open('Pag_AttachFile.aspx?DocType=MOV&Id=" + IdNManifestacionValor + "', '', 'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");

                    btnViewAttachedDocs.Attributes.Add("onclick", "javascript:var w = window.open('../Forms/Pag_DocumentManager.aspx?Id=" + IdNManifestacionValor.ToString().Trim() + "&DocType=MOV',null,'width=800,height=700,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes');");

                    btnPrint.Visible = true;
                }
                else
                {
                    // A new record has no totals, send or XML buttons and no audit table yet, so
                    // seeBottomControls hides them all and printing is unavailable.
                    ViewState["NewAdd"] = "1";
                    seeBottomControls(false);
                    btnPrint.Visible = false;
                }
            }
            else
            {
                // On postbacks only the semaphore is recomputed, from whatever the totals box now
                // holds. Convert.ToDecimal accepts the group separators written by Formatear3, so
                // "1,234.500" parses as 1234.5 under es-MX.
                decimal ValorAduanaTotal = string.IsNullOrEmpty(txtValorAduanaTotal.Text) ? 0 : Convert.ToDecimal(txtValorAduanaTotal.Text);
                CompareValorAduanaTotal(ValorAduanaTotal);
            }
        }

        /// <summary>
        /// Muestra / oculta controles en la forma
        /// </summary>
        protected void seeBottomControls(bool state)
        {
            // Shows or hides the totals, send and XML buttons, currency markers and the audit
            // table as one group, so a record not yet saved shows none of them.
            btnAttachedDocs.Visible = state;
            txtPrecioPagadoTotal.Visible = state;
            lblPrecioPagadoTotal.Visible = state;
            txtPrecioPorPagarTotal.Visible = state;
            lblPrecioPorPagarTotal.Visible = state;
            txtIncrementablesTotal.Visible = state;
            lblIncrementablesTotal.Visible = state;
            txtDecrementablesTotal.Visible = state;
            lblDecrementablesTotal.Visible = state;
            txtValorAduanaTotal.Visible = state;
            lblValorAduanaTotal.Visible = state;
            btnEnviar.Visible = state;
            btnXMLRegistro.Visible = state;
            btnXMLConsulta.Visible = state;
            btnXMLRegistro.Visible = state;
            btnXMLAcuse.Visible = state;
            spMoneda.Visible = state;
            spMoneda2.Visible = state;
            spMoneda3.Visible = state;
            spMoneda4.Visible = state;
            spMoneda5.Visible = state;
            Table2.Visible = state;

            // Independent of state: users without role code "1803" get the confirmation checkbox,
            // label and send button hidden through CSS display:none. Unlike controls with Visible
            // false, these are still rendered into the page.
            SecurityBLL aut = new SecurityBLL(LoginInfo.CurrentLoginInfo);
            if (!aut.IsInRole("1803"))
            {
                chkConfirmationSend.Style.Add("display", "none");
                btnSendConfirmation.Style.Add("display", "none");
                lblConfirmation.Style.Add("display", "none");
            }
        }

        /// <summary>
        /// Llenar DDL de RFC's
        /// </summary>
        protected void fillRFCddl()
        {
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            // Binds the current user's signer RFCs and then inserts a (---) item with value -1 at
            // the top. With one RFC, index 1 selects it automatically; with several, index 0 keeps
            // the placeholder so the user must choose. With no rows the list is left as the markup
            // declares it.
            ListItem liTodos = new ListItem("(---)", "-1");
            FIELXUsuarioBLL bll = new FIELXUsuarioBLL(li);
            DataSet ds = bll.SelectRFCsByUser();
            if (ds.Tables[0].Rows.Count > 0)
            {
                ddlRFCFirmar.Items.Clear();
                ddlRFCFirmar.DataTextField = "RFC";
                ddlRFCFirmar.DataValueField = "IdFIELXUser";
                ddlRFCFirmar.DataSource = ds;
                ddlRFCFirmar.DataBind();
                ddlRFCFirmar.Items.Insert(0, liTodos);
                ddlRFCFirmar.SelectedIndex = ds.Tables[0].Rows.Count > 1 ? 0 : 1;
            }
        }

        /// <summary>
        /// Llenar los datos de la manifestación por IdNManifestacionValor.
        /// </summary>
        protected void fillAllData()
        {
            // Loads the saved header for the Id in the query string; when the query returns no
            // rows, the form keeps its empty defaults.
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            NManifestacionValorBLL bll = new NManifestacionValorBLL(li);
            DataSet ds = bll.SelectNManifestacionValorById(IdNManifestacionValor);
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Setting SelectedValue to a value missing from the list throws at bind time. The
                // stored signer therefore has to be among the RFCs loaded by fillRFCddl, which
                // Page_Load calls before this method.
                ddlRFCFirmar.SelectedValue = ds.Tables[0].Rows[0]["IdFIELXUser"].ToString();
                lblVeDocument.Text = ds.Tables[0].Rows[0]["eDocument"].ToString();
                lblVSATStatus.Text = ds.Tables[0].Rows[0]["Estatus"].ToString();
                lblVOperationNumber.Text = ds.Tables[0].Rows[0]["OperationNumber"].ToString();

                // FechaPagoP is written month-first only when the session culture is exactly
                // "en-US", and day-first otherwise. Session["culture"] must be set here, because
                // ToString on a missing entry throws; InitializeCulture, by contrast, has a
                // default.
                DateTime fecha = Convert.ToDateTime(ds.Tables[0].Rows[0]["FechaPagoP"]);
                string culture = Session["culture"].ToString();
                txtFPP.Text = fecha.ToString(culture == "en-US" ? "MM/dd/yyyy" : "dd/MM/yyyy");
                // Once a record is saved, the pay date, signer list and pedimento box are locked,
                // and the clear button is hidden; txtTCP is the only header field left editable.
                txtFPP.Enabled = false;
                calFPP.Visible = false;

                ddlRFCFirmar.Enabled = false;
                txtPedimento.Enabled = false;
                btnClearFields.Visible = false;

                // Convert.ToInt32 yields a plain int, so the lookup below runs for every saved
                // row. A DBNull IdPedimento would make Convert.ToInt32 throw.
                int? nidpedimento = Convert.ToInt32(ds.Tables[0].Rows[0]["IdPedimento"]);
                if (nidpedimento != null)
                {
                    PedimentoBLL pedBll = new PedimentoBLL(li);
                    Pedimento pedimento = new Pedimento();
                    pedimento = pedBll.GetPedimentoData(nidpedimento.Value);

                    txtPedimento.Text = pedimento.NumeroPedimento;
                    hdnIdPedimento.Value = nidpedimento.Value.ToString();
                }

                txtTCP.Text = ds.Tables[0].Rows[0]["TipoCambioP"].ToString();
            }
        }

        /// <summary>
        /// Llenar el combobox con los TiposPago.
        /// </summary>
        protected void fillddlTipoPago(DropDownList ddl)
        {
            // Shared by the PrecioPagado, PrecioPorPagar and CompensoPago footers. It clears the
            // list first, so calling it after each grid DataBind gives the newly built footer row
            // the culture-specific pay types, with the (---) -1 placeholder first.
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            ListItem liUso = new ListItem("(---)", "-1");
            MVTipoPagoBLL bll = new MVTipoPagoBLL(li);
            ddl.Items.Clear();
            ddl.DataTextField = "Descripcion";
            ddl.DataValueField = "IdMVTipoPago";
            ddl.DataSource = bll.SelectMVTipoPagoByCulture(li.Culture);
            ddl.DataBind();
            ddl.Items.Insert(0, liUso);
        }

        /// <summary>
        /// Llenar el combobox con los TiposMoneda.
        /// </summary>
        protected void fillddlTipoMoneda(DropDownList ddl, int idMVInformacionCove)
        {
            // Lists the catalog entries of domain 2, showing StringVar2 and keeping IdCatalogo as
            // value, after a (---) -1 placeholder. If the COVE entry already has a currency, that
            // value is selected and the list disabled, so new rows in the dialog use the COVE's
            // currency. Otherwise the placeholder stays selected.
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            ListItem liUso = new ListItem("(---)", "-1");
            CatalogoBLL bll = new CatalogoBLL(li);
            Catalogo xml = new Catalogo();
            xml.IdDominio = 2;
            ddl.Items.Clear();
            ddl.DataTextField = "StringVar2";
            ddl.DataValueField = "IdCatalogo";
            ddl.DataSource = bll.SelectCat(xml);
            ddl.DataBind();
            ddl.Items.Insert(0, liUso);

            MVInformacionCoveBLL infobll = new MVInformacionCoveBLL(li);
            int? IdMoneda = infobll.SelectMonedaByIdMVInformacionCove(idMVInformacionCove);
            if (IdMoneda != null)
            {
                ddl.SelectedValue = IdMoneda.Value.ToString();
                ddl.Enabled = false;
            }
        }

        /// <summary>
        /// Llenar el combobox con los TiposIncrementable.
        /// </summary>
        protected void fillddlTipoIncrementable(DropDownList ddl)
        {
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            ListItem liUso = new ListItem("(---)", "-1");
            // Binds the culture-specific incrementable types, showing DescripcionDefault with
            // IdMVIncrementableML as value, after the (---) -1 placeholder.
            MVIncrementableMLBLL bll = new MVIncrementableMLBLL(li);
            IList<MVIncrementableML> list = new List<MVIncrementableML>();
            list = bll.SelectAllMVIncrementableML(li.Culture);
            ddl.Items.Clear();
            ddl.DataTextField = "DescripcionDefault";
            ddl.DataValueField = "IdMVIncrementableML";
            ddl.DataSource = list;
            ddl.DataBind();
            ddl.Items.Insert(0, liUso);
        }

        /// <summary>
        /// fillddlaCargoImportador
        /// </summary>
        /// <param name="ddl"></param>
        protected void fillddlaCargoImportador(DropDownList ddl)
        {
            // Builds a fixed three-item list: (---) with -1, then Yes with "true" and No with
            // "false". The literal values are what grddlgIncrementables_RowCommand passes to
            // Boolean.Parse; if the placeholder is left selected, Boolean.Parse("-1") throws a
            // FormatException.
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            ListItem liUso = new ListItem("(---)", "-1");
            MVIncrementableBLL bll = new MVIncrementableBLL(li);
            ddl.Items.Clear();
            ddl.Items.Add(new ListItem(Resources.SupplyTrack.Yes, "true"));
            ddl.Items.Add(new ListItem(Resources.SupplyTrack.No, "false"));
            ddl.Items.Insert(0, liUso);
        }

        /// <summary>
        /// Llenar el combobox con los TiposDecrementable.
        /// </summary>
        protected void fillddlTipoDecrementable(DropDownList ddl)
        {
            // Binds the culture-specific decrementable types, showing DescripcionDefault with
            // IdMVDecrementableML as value, after the (---) -1 placeholder.
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            ListItem liUso = new ListItem("(---)", "-1");
            MVDecrementableMLBLL bll = new MVDecrementableMLBLL(li);
            IList<MVDecrementableML> list = new List<MVDecrementableML>();
            list = bll.SelectAllMVDecrementableML(li.Culture);
            ddl.Items.Clear();
            ddl.DataTextField = "DescripcionDefault";
            ddl.DataValueField = "IdMVDecrementableML";
            ddl.DataSource = list;
            ddl.DataBind();
            ddl.Items.Insert(0, liUso);
        }

        /// <summary>
        /// Llenar el textbox de TipoCambio.
        /// </summary>
        protected void fillTipoCambio(TextBox txt)
        {
            // Copies the header exchange rate into a dialog footer box, truncated to three
            // decimals, and disables the box. For example, txtTCP "17.12345" shows as "17.123",
            // and 1234.5678 as "1,234.567". Empty or non-numeric header text gives "0.000".
            decimal valor;
            txt.Text = Decimal.TryParse(txtTCP.Text, out valor) ? Formatear3(valor) : "0.000";
            txt.Enabled = false;
        }

        /// <summary>
        /// Manejador del evento Click del botón LimpiarCampos.
        /// </summary>
        /// <param name="sender">El evento OnClick espera los parámetros de trabajo para ejecutarse <see cref="object"/>.</param>
        /// <param name="e">Los parámetros de refencia para realizar la acción <param name="e">.</param>
        protected void btnClearFields_OnClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Manejador del evento Click del botón btnNew.
        /// </summary>
        /// <param name="sender">El evento OnClick espera los parámetros de trabajo para ejecutarse <see cref="object"/>.</param>
        /// <param name="e">Los parámetros de refencia para realizar la acción <param name="e">.</param>
        protected void btnNew_OnClick(object sender, EventArgs e)
        {
            // Redirecting to the bare URL drops the Id query string. On the next request
            // IdNManifestacionValor is -1, and Page_Load itself sets NewAdd to "1" and starts a
            // blank form.
            ViewState["NewAdd"] = "1";
            Response.Redirect("~/WEB/Forms/Pag_ValueManifestByPed.aspx");
        }

        /// <summary>
        /// Manejador del evento Click del botón btnPrint.
        /// Abre el reporte de la manifestación.
        /// </summary>
        /// <param name="sender">El evento OnClick espera los parámetros de trabajo para ejecutarse <see cref="object"/>.</param>
        /// <param name="e">Los parámetros de refencia para realizar la acción <param name="e">.</param>
        protected void btnPrint_OnClick(object sender, EventArgs e)
        {
            // The report window opens through a script registered with ScriptManager, so it also
            // runs after a partial UpdatePanel postback. For a new record (Id not positive)
            // nothing happens.
            if (IdNManifestacionValor > 0)
            {
                string url = "../../Formas/ImpresionDocumentos.aspx?Tipo=MVD&Id=" + IdNManifestacionValor;
                string script = "window.open('" + url + "', '', 'width=800,height=300,location=no,menubar=no,status=no,toolbar=no,scrollbars=no,resizable=no');";
                ScriptManager.RegisterStartupScript(this.Page, this.Page.ClientScript.GetType(), "scriptImprimir", script, true);
            }
        }

        /// <summary>
        /// Acción que se ejecuta al dar click en el botón btnApply.
        /// </summary>
        protected void btnApply_OnClick(object sender, EventArgs e)
        {
            // Two paths, chosen by ViewState NewAdd: "1" creates a record, and anything else
            // updates the record named in the query string. A missing NewAdd is treated as "0", so
            // it takes the update path.
            int id = -1;
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            NManifestacionValorBLL nBLL = new NManifestacionValorBLL(li);

            if (ViewState["NewAdd"] == null)
            {
                ViewState["NewAdd"] = "0";
            }

            if (ViewState["NewAdd"].ToString() == "1")
            {
                NManifestacionValor nObj = new NManifestacionValor();
                MVPersonaConsultaBLL pBLL = new MVPersonaConsultaBLL(li);
                // New records belong to the logged-in company, with operation type 1 and creator
                // "P". A missing pedimento id becomes -1 and an empty exchange rate becomes 0.
                nObj.IdImportadorExportador = li.IdCompany;
                nObj.OperationType = 1;
                nObj.IdFIELXUser = Convert.ToInt32(ddlRFCFirmar.SelectedValue);
                nObj.CreatedBy = "P";
                nObj.IdPedimento = !string.IsNullOrEmpty(hdnIdPedimento.Value) ? int.Parse(hdnIdPedimento.Value) : -1;
                nObj.TipoCambioP = string.IsNullOrEmpty(txtTCP.Text) ? 0 : Convert.ToDecimal(txtTCP.Text);
                PedimentoBLL pedBll = new PedimentoBLL(li);
                
                Pedimento pedimento = new Pedimento();
                // ValorAduana, number, patente and aduana are copied from the pedimento once, at
                // creation; the update branch below does not copy them again.
                pedimento = pedBll.GetPedimentoDataForMV(nObj.IdPedimento.Value);

                nObj.ValorAduanaP = pedimento.ValorAduana;
                nObj.NumeroPedimento = pedimento.NumeroPedimento;
                nObj.Patente = pedimento.Patente;
                nObj.Aduana = pedimento.AduanaDespacho;
                // Convert.ToDateTime reads the pay date under the thread culture. This matters
                // because fillAllData writes the same field day-first unless the session culture
                // is "en-US".
                nObj.FechaPagoP = Convert.ToDateTime(txtFPP.Text);

                id = nBLL.InsertNManifestacionValor(nObj);

                // Only a positive id from the insert continues; otherwise the handler ends without
                // creating totals, COVE rows or a redirect.
                if (id > 0)
                {
                    //Agregar el registro de los totales
                    MVValorAduana xml = new MVValorAduana();
                    // A zeroed totals row is created right away. Every later dialog handler loads
                    // this row with SelectMVValorAduanaByIdNManifestacionValorClean and adds or
                    // subtracts amounts from it.
                    xml.TotalPrecioPagado = 0;
                    xml.TotalPrecioPorPagar = 0;
                    xml.TotalIncrementables = 0;
                    xml.TotalDecrementables = 0;
                    xml.TotalValorAduana = 0;
                    xml.IdNManifestacionValor = id;

                    MVValorAduanaBLL natBLL = new MVValorAduanaBLL(li);
                    natBLL.InsertMVValorAduana(xml);

                    //Se establece a 0 para que ahora sí se consulten registros el click siguiente
                    ViewState["NewAdd"] = "0";

                    //Se inserta el RFC del usuario firmante
                    pBLL.SetRFCsConsultaByIdFIELXUser(nObj.IdFIELXUser, id);

                    MVInformacionCoveBLL infoBLL = new MVInformacionCoveBLL(li);
                    IList<MVCoveInfo> lstCOVE = new List<MVCoveInfo>();

                    // Each COVE summary of the pedimento becomes one MVInformacionCove row,
                    // followed by one link row for each invoice listed in it.
                    lstCOVE = infoBLL.SelectMVCoveInfoByIdPedimento(nObj.IdPedimento.Value);

                    foreach (MVCoveInfo coveinfo in lstCOVE)
                    {
                        //Creación de la información cove
                        MVInformacionCove objInfo = new MVInformacionCove();
                        objInfo.IdNManifestacionValor = id;
                        objInfo.ExisteVinculacion = coveinfo.Vinculo;
                        objInfo.Cove = coveinfo.Cove;
                        objInfo.Total = coveinfo.Total;
                        objInfo.TotalDolares = coveinfo.TotalDolares;

                        // Id fields arrive as comma-separated text, and an id is stored only when
                        // the text holds exactly one integer; otherwise the field is null. For
                        // example, "3" stores 3, while "3,5" or "x" stores null. IdIncoterm also
                        // stores null when the text itself is null.
                        if(coveinfo.IdIncoterm != null){
                            string [] values = coveinfo.IdIncoterm.Split(',');
                            int idIncoterm;
                            if(values.Length == 1 && int.TryParse(values[0], out idIncoterm)){
                                objInfo.IdMVINCOTERM = idIncoterm;
                                objInfo.IdMVINCOTERMCOVE = idIncoterm;
                            }else{
                                objInfo.IdMVINCOTERM = null;
                                objInfo.IdMVINCOTERMCOVE = null;
                            }
                        }else{
                            objInfo.IdMVINCOTERM = null;
                            objInfo.IdMVINCOTERMCOVE = null;
                        }

                        // Unlike IdIncoterm, these three fields are split without a null check, so
                        // SelectMVCoveInfoByIdPedimento must return text for them, or Split throws
                        // a NullReferenceException.
                        string [] values2 = coveinfo.IdMetodoValoracion.Split(',');
                        int idMetodo;
                        if(values2.Length == 1 && int.TryParse(values2[0], out idMetodo)){
                            objInfo.IdMetodoValoracion = idMetodo;
                        }else{
                            objInfo.IdMetodoValoracion = null;
                        }

                        string [] values3 = coveinfo.IdMoneda.Split(',');
                        int idMoneda;
                        if(values3.Length == 1 && int.TryParse(values3[0], out idMoneda)){
                            objInfo.IdMoneda = idMoneda;
                        }else{
                            objInfo.IdMoneda = null;
                        }

                        string [] values4 = coveinfo.IdProveedor.Split(',');
                        int idProveedor;
                        if(values4.Length == 1 && int.TryParse(values4[0], out idProveedor)){
                            objInfo.IdProveedor = idProveedor;
                        }else{
                            objInfo.IdProveedor = null;
                        }

                        // The new row id is kept so each invoice link below points at this COVE
                        // entry.
                        int IdMVInformacionCove = infoBLL.InsertMVInformacionCove(objInfo);

                        //Identificar las facturas de la información cove
                        string[] facturas = coveinfo.Facturas.Split(',');
                        // Facturas holds comma-separated entries of the form
                        // "NumeroFactura;IdFactura;IdCOVEInfo". For example, " F-10;42;-1" is
                        // trimmed and split into number F-10, invoice 42 and IdCOVEInfo -1. An
                        // entry with fewer than three parts, or with non-numeric ids, throws.
                        foreach (string s in facturas)
                        {
                            string _s = s.Trim();
                            string[] details = _s.Split(';');
                            string NumeroFactura = details[0];
                            int IdFactura = int.Parse(details[1]);
                            int IdCOVEInfo = int.Parse(details[2]);

                            //Asignar las facturas a la información cove
                            MVInformacionCoveXFactura facinfofac = new MVInformacionCoveXFactura();
                            facinfofac.IdMVInformacionCove = IdMVInformacionCove;
                            facinfofac.IdFactura = IdFactura;
                            // -1 in the third part means the invoice has no COVE info row, and it
                            // is stored as null.
                            facinfofac.IdCOVEInfo = IdCOVEInfo == -1 ? (int?)null : IdCOVEInfo;
                            facinfofac.NumeroFactura = NumeroFactura;
                            infoBLL.InsertMVInformacionCoveXFactura(facinfofac);
                        }
                    }

                    //Calcular los totales.
                    setTotals(nObj.IdNManifestacionValor);

                    // Redirecting with the new Id puts the page in edit mode: Page_Load then reads
                    // the Id, sets NewAdd to "0" and fills every panel from the database.
                    Response.Redirect("~/WEB/Forms/Pag_ValueManifestByPed.aspx?Id=" + id);
                }
            }
            else
            {
                // Update path for an existing record. It saves the exchange rate with a fresh
                // modified date, then replaces the consultation RFC rows: it deletes all of them
                // for this manifestation and adds the rows tied to the selected signer. Dialog
                // rows keep the TipoCambio stored with each row.
                if (IdNManifestacionValor > 0)
                {
                    NManifestacionValor nObj = new NManifestacionValor();
                    MVPersonaConsultaBLL pBLL = new MVPersonaConsultaBLL(li);
                    nObj.IdNManifestacionValor = IdNManifestacionValor;
                    nObj.TipoCambioP = string.IsNullOrEmpty(txtTCP.Text) ? 0 : Convert.ToDecimal(txtTCP.Text);
                    nObj.ModifiedDateML = DateTime.Now;
                    nBLL.UpdateNManifestacionValorTipoCambioP(nObj);
                    nObj.IdFIELXUser = Convert.ToInt32(ddlRFCFirmar.SelectedValue);
                    pBLL.DeleteMVPersonaConsultaByIdNManifestacionValor(IdNManifestacionValor);
                    pBLL.SetRFCsConsultaByIdFIELXUser(nObj.IdFIELXUser, IdNManifestacionValor);
                }

            }

        }

        /// <summary>
        /// Efectua o no el binding de los datos.
        /// </summary>
        /// <param name="grid">El gridview.</param>
        /// <param name="ds">El DataSet con los datos.</param>
        public void bindDataGrids(GridView grid, DataSet ds)
        {
            // A GridView with no rows renders no footer, and the footer holds the insert controls.
            // So an empty table gets one blank row, which is bound and then hidden. For example,
            // with zero errors one row is added, Rows[0] is hidden, and the footer still appears.
            bool vacio = ds.Tables[0].Rows.Count < 1;
            if (vacio)
            {
                // The blank row is added to the caller's DataSet itself; its columns take their
                // default value, usually DBNull, so templates must cope with null fields.
                ds.Tables[0].Rows.Add(new object[] { });
            }

            grid.DataSource = ds;
            grid.DataBind();
            grid.Rows[0].Visible = !vacio;
        }


        /// <summary>
        /// Manejador del evento Click del botón lkbErrorLogs.
        /// </summary>
        /// <param name="sender">El evento OnClick espera los parámetros de trabajo para ejecutarse <see cref="object"/>.</param>
        /// <param name="e">Los parámetros de refencia para realizar la acción <param name="e">.</param>
        protected void lkbErrorLogs_OnClick(object sender, EventArgs e)
        {
            // Loads the SAT messages saved for this manifestation into the errors grid, using the
            // blank-row rule of bindDataGrids.
            bindDataGrids(grdErrors, new MVMensajesSATBLL(LoginInfo.CurrentLoginInfo).SelectDSMVMensajesSATByIdNManifestacionValor(IdNManifestacionValor));
        }

        /// <summary>
        /// Manejador del evento PageIndexChanging del grdErrors.
        /// Hace efectivo el cambio de página en el gridview de errores.
        /// </summary>
        /// <param name="sender">El evento OnPageIndexChanging espera los parámetros de trabajo para ejecutarse <see cref="object"/>.</param>
        /// <param name="e">Los parámetros de refencia para realizar la acción <param name="e">.</param>
        protected void grdErrors_OnPageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The new page index is set before rebinding. Validation exceptions are caught, and no
            // message is shown, unlike the dialog grids, which put theirs in lblError.
            try
            {
                grdErrors.PageIndex = e.NewPageIndex;
                bindDataGrids(grdErrors, new MVMensajesSATBLL(LoginInfo.CurrentLoginInfo).SelectDSMVMensajesSATByIdNManifestacionValor(IdNManifestacionValor));
            }
            catch (SupplyTrackValidationException)
            {

            }
        }

        /// <summary>
        /// Realiza el bind en los datagrids de: PrecioPagado.
        /// </summary>
        /// <param name="idMVInformacionCove">El id de la información cove.</param>
        public void bindDataPrecioPagado(int idMVInformacionCove)
        {
            // The grid is bound first and the footer filled afterwards, because DataBind rebuilds
            // the footer row and would drop any items added earlier. This method runs after every
            // open, insert, delete and page change, so the footer lists are rebuilt each time.
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            MVPrecioPagadoBLL preciopagadobll = new MVPrecioPagadoBLL(li);
            DataSet ds = preciopagadobll.getPrecioPagadoByIdMVInformacionCove(idMVInformacionCove, li.Culture);
            bindDataGrids(grddlgPrecioPagado, ds);
            fillddlTipoPago((DropDownList)grddlgPrecioPagado.FooterRow.FindControl("ddldlgPrecioPagadoTipoPago"));
            fillddlTipoMoneda((DropDownList)grddlgPrecioPagado.FooterRow.FindControl("ddldlgPrecioPagadoTipoMoneda"), idMVInformacionCove);
            fillTipoCambio((TextBox)grddlgPrecioPagado.FooterRow.FindControl("txtdlgPrecioPagadoTipoCambio"));
        }

        /// <summary>
        /// Manejador del evento PageIndexChanging del grddlgPrecioPagado.
        /// Hace efectivo el cambio de página en el gridview de PrecioPagado.
        /// </summary>
        /// <param name="sender">El evento OnPageIndexChanging espera los parámetros de trabajo para ejecutarse <see cref="object"/>.</param>
        /// <param name="e">Los parámetros de refencia para realizar la acción <param name="e">.</param>
        protected void grddlgPrecioPagado_OnPageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // PageIndex must be set before rebinding; the rows are re-read for the COVE entry held
            // in hdnIdMVInformacionCove.
            try
            {
                grddlgPrecioPagado.PageIndex = e.NewPageIndex;
                bindDataPrecioPagado(Convert.ToInt32(hdnIdMVInformacionCove.Value));
            }
            catch (SupplyTrackValidationException ex)
            {
                lblError.Visible = true;
                lblError.Text = ex.Message;
            }
        }

        /// <summary>
        /// Manejador del evento RowCommand del grddlgPrecioPagado.
        /// Acción a tomar al seleccionar dar click en el botón Insertar.
        /// </summary>
        /// <param name="source">El evento OnRowCommand espera los parámetros de trabajo para ejecutarse <see cref="object"/>.</param>
        /// <param name="e">Los parámetros de refencia para realizar la acción <param name="e">.</param>
        protected void grddlgPrecioPagado_RowCommand(object source, GridViewCommandEventArgs e)
        {
            // Only the AddPrecioPagado command inserts. Other commands, such as the built-in
            // Delete, also raise RowCommand and pass through here without effect.
            if (e.CommandName == "AddPrecioPagado")
            {
                LoginInfo li = LoginInfo.CurrentLoginInfo;
                MVPrecioPagadoBLL xmlbll = new MVPrecioPagadoBLL(li);
                MVPrecioPagado xml = new MVPrecioPagado();
                TextBox txtdlgPrecioPagadoFechaPago = (TextBox)grddlgPrecioPagado.FooterRow.FindControl("txtdlgPrecioPagadoFechaPago");
                TextBox txtdlgPrecioPagadoTotal = (TextBox)grddlgPrecioPagado.FooterRow.FindControl("txtdlgPrecioPagadoTotal");
                TextBox txtdlgPrecioPagadoEspecifique = (TextBox)grddlgPrecioPagado.FooterRow.FindControl("txtdlgPrecioPagadoEspecifique");

                DropDownList ddlTP = (DropDownList)grddlgPrecioPagado.FooterRow.FindControl("ddldlgPrecioPagadoTipoPago");
                DropDownList ddlTM = (DropDownList)grddlgPrecioPagado.FooterRow.FindControl("ddldlgPrecioPagadoTipoMoneda");
                TextBox txtdlgPrecioPagadoTipoCambio = (TextBox)grddlgPrecioPagado.FooterRow.FindControl("txtdlgPrecioPagadoTipoCambio");

                // Values are taken from the footer as entered. Date and amount parse under the
                // thread culture, and a placeholder left selected in either list is saved as -1.
                xml.IdMVInformacionCove = Convert.ToInt32(hdnIdMVInformacionCove.Value);
                xml.FechaPago = Convert.ToDateTime(txtdlgPrecioPagadoFechaPago.Text);
                xml.Total = Convert.ToDecimal(txtdlgPrecioPagadoTotal.Text);
                xml.Especifique = txtdlgPrecioPagadoEspecifique.Text;

                xml.IdTipoPago = Convert.ToInt32(ddlTP.SelectedValue);
                xml.IdTipoMoneda = Convert.ToInt32(ddlTM.SelectedValue);
                xml.TipoCambio = Convert.ToDecimal(txtdlgPrecioPagadoTipoCambio.Text);

                // Inserts the row, then rebinds the dialog so the new row and a fresh footer
                // appear.
                xmlbll.InsertMVPrecioPagado(xml);
                bindDataPrecioPagado(Convert.ToInt32(hdnIdMVInformacionCove.Value));

                MVValorAduanaBLL nattBLL = new MVValorAduanaBLL(li);
                MVValorAduana natObj = nattBLL.SelectMVValorAduanaByIdNManifestacionValorClean(IdNManifestacionValor);
                // The stored total is adjusted by this row, not recalculated from all rows. For
                // example, a stored TotalPrecioPagado of 1000 plus a new Total of 250 gives 1250.
                // The amount is added as entered; its TipoCambio is not applied here. updateTotals
                // then saves the row and refreshes the totals and audit.
                natObj.TotalPrecioPagado += xml.Total.Value;
                updateTotals(natObj);
                RefreshGrdCoves();
            }
        }

        /// <summary>
        /// Manejador del evento RowDeleting del grddlgPrecioPagado.
        /// Acción a tomar al seleccionar dar click en el botón Eliminar.
        /// </summary>
        /// <param name="sender">El evento OnRowDeleing espera los parámetros de trabajo para ejecutarse <see cref="object"/>.</param>
        /// <param name="e">Los parámetros de refencia para realizar la acción <param name="e">.</param>
        protected void grddlgPrecioPagado_OnRowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            MVPrecioPagadoBLL xmlbll = new MVPrecioPagadoBLL(li);
            // e.Keys[0] is the first DataKey of the deleted row, so the grid's DataKeyNames must
            // list the MVPrecioPagado id first.
            int id = Convert.ToInt32(e.Keys[0]);

            // The row is read before deletion so its amount can be subtracted afterwards: a stored
            // 1250 minus a deleted 250 gives 1000.
            MVPrecioPagado xml = xmlbll.SelectMVPrecioPagadoById(id);

            xmlbll.DeleteMVPrecioPagadoById(id);
            bindDataPrecioPagado(Convert.ToInt32(hdnIdMVInformacionCove.Value));

            MVValorAduanaBLL nattBLL = new MVValorAduanaBLL(li);
            MVValorAduana natObj = nattBLL.SelectMVValorAduanaByIdNManifestacionValorClean(IdNManifestacionValor);
            natObj.TotalPrecioPagado -= xml.Total.Value;
            updateTotals(natObj);
            RefreshGrdCoves();
        }

        /// <summary>
        /// Realiza el bind en los datagrids de: PrecioPorPagar.
        /// </summary>
        /// <param name="idMVInformacionCove">El id de la información cove.</param>
        public void bindDataPrecioPorPagar(int idMVInformacionCove)
        {
            // Same order as bindDataPrecioPagado: bind the rows, then fill the footer's pay type,
            // currency and exchange rate.
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            MVPrecioPorPagarBLL preciopagadobll = new MVPrecioPorPagarBLL(li);
            DataSet ds = preciopagadobll.getPrecioPorPagarByIdMVInformacionCove(idMVInformacionCove, li.Culture);
            bindDataGrids(grddlgPrecioPorPagar, ds);
            fillddlTipoPago((DropDownList)grddlgPrecioPorPagar.FooterRow.FindControl("ddldlgPrecioPorPagarTipoPago"));
            fillddlTipoMoneda((DropDownList)grddlgPrecioPorPagar.FooterRow.FindControl("ddldlgPrecioPorPagarTipoMoneda"), idMVInformacionCove);
            fillTipoCambio((TextBox)grddlgPrecioPorPagar.FooterRow.FindControl("txtdlgPrecioPorPagarTipoCambio"));
        }

        /// <summary>
        /// Manejador del evento PageIndexChanging del grddlgPrecioPorPagar.
        /// Hace efectivo el cambio de página en el gridview de PrecioPorPagar.
        /// </summary>
        /// <param name="sender">El evento OnPageIndexChanging espera los parámetros de trabajo para ejecutarse <see cref="object"/>.</param>
        /// <param name="e">Los parámetros de refencia para realizar la acción <param name="e">.</param>
        protected void grddlgPrecioPorPagar_OnPageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            try
            {
                grddlgPrecioPorPagar.PageIndex = e.NewPageIndex;
                bindDataPrecioPorPagar(Convert.ToInt32(hdnIdMVInformacionCove.Value));
            }
            catch (SupplyTrackValidationException ex)
            {
                lblError.Visible = true;
                lblError.Text = ex.Message;
            }
        }

        /// <summary>
        /// Manejador del evento RowCommand del grddlgPrecioPorPagar.
        /// Acción a tomar al seleccionar dar click en el botón Insertar.
        /// </summary>
        /// <param name="source">El evento OnRowCommand espera los parámetros de trabajo para ejecutarse <see cref="object"/>.</param>
        /// <param name="e">Los parámetros de refencia para realizar la acción <param name="e">.</param>
        protected void grddlgPrecioPorPagar_RowCommand(object source, GridViewCommandEventArgs e)
        {
            // Mirrors the PrecioPagado insert. It also stores SituacionNoFechaPago, and it adds
            // the amount to TotalPrecioPorPagar.
            if (e.CommandName == "AddPrecioPorPagar")
            {
                LoginInfo li = LoginInfo.CurrentLoginInfo;
                MVPrecioPorPagarBLL xmlbll = new MVPrecioPorPagarBLL(li);
                MVPrecioPorPagar xml = new MVPrecioPorPagar();
                TextBox txtdlgPrecioPorPagarFechaPago = (TextBox)grddlgPrecioPorPagar.FooterRow.FindControl("txtdlgPrecioPorPagarFechaPago");
                TextBox txtdlgPrecioPorPagarTotal = (TextBox)grddlgPrecioPorPagar.FooterRow.FindControl("txtdlgPrecioPorPagarTotal");
                TextBox txtdlgPrecioPorPagarEspecifique = (TextBox)grddlgPrecioPorPagar.FooterRow.FindControl("txtdlgPrecioPorPagarEspecifique");
                TextBox txtdlgPrecioPorPagarSituacion = (TextBox)grddlgPrecioPorPagar.FooterRow.FindControl("txtdlgPrecioPorPagarSituacion");

                DropDownList ddlTP = (DropDownList)grddlgPrecioPorPagar.FooterRow.FindControl("ddldlgPrecioPorPagarTipoPago");
                DropDownList ddlTM = (DropDownList)grddlgPrecioPorPagar.FooterRow.FindControl("ddldlgPrecioPorPagarTipoMoneda");
                TextBox txtdlgPrecioPorPagarTipoCambio = (TextBox)grddlgPrecioPorPagar.FooterRow.FindControl("txtdlgPrecioPorPagarTipoCambio");

                xml.IdMVInformacionCove = Convert.ToInt32(hdnIdMVInformacionCove.Value);
                xml.FechaPago = Convert.ToDateTime(txtdlgPrecioPorPagarFechaPago.Text);
                xml.Total = Convert.ToDecimal(txtdlgPrecioPorPagarTotal.Text);
                xml.Especifique = txtdlgPrecioPorPagarEspecifique.Text;
                xml.SituacionNoFechaPago = txtdlgPrecioPorPagarSituacion.Text;

                xml.IdTipoPago = Convert.ToInt32(ddlTP.SelectedValue);
                xml.IdTipoMoneda = Convert.ToInt32(ddlTM.SelectedValue);
                xml.TipoCambio = Convert.ToDecimal(txtdlgPrecioPorPagarTipoCambio.Text);

                xmlbll.InsertMVPrecioPorPagar(xml);
                bindDataPrecioPorPagar(Convert.ToInt32(hdnIdMVInformacionCove.Value));

                MVValorAduanaBLL nattBLL = new MVValorAduanaBLL(li);
                MVValorAduana natObj = nattBLL.SelectMVValorAduanaByIdNManifestacionValorClean(IdNManifestacionValor);
                natObj.TotalPrecioPorPagar += xml.Total.Value;
                updateTotals(natObj);
                RefreshGrdCoves();
            }
        }

        /// <summary>
        /// Manejador del evento RowDeleting del grddlgPrecioPorPagar.
        /// Acción a tomar al seleccionar dar click en el botón Eliminar.
        /// </summary>
        /// <param name="sender">El evento OnRowDeleing espera los parámetros de trabajo para ejecutarse <see cref="object"/>.</param>
        /// <param name="e">Los parámetros de refencia para realizar la acción <param name="e">.</param>
        protected void grddlgPrecioPorPagar_OnRowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            MVPrecioPorPagarBLL xmlbll = new MVPrecioPorPagarBLL(li);
            int id = Convert.ToInt32(e.Keys[0]);

            // Reads the row before deleting so its Total can be taken off TotalPrecioPorPagar, as
            // in the PrecioPagado delete.
            MVPrecioPorPagar xml = xmlbll.SelectMVPrecioPorPagarById(id);

            xmlbll.DeleteMVPrecioPorPagarById(id);
            bindDataPrecioPorPagar(Convert.ToInt32(hdnIdMVInformacionCove.Value));

            MVValorAduanaBLL nattBLL = new MVValorAduanaBLL(li);
            MVValorAduana natObj = nattBLL.SelectMVValorAduanaByIdNManifestacionValorClean(IdNManifestacionValor);
            natObj.TotalPrecioPorPagar -= xml.Total.Value;
            updateTotals(natObj);
            RefreshGrdCoves();
        }

        /// <summary>
        /// Realiza el bind en los datagrids de: CompensoPago.
        /// </summary>
        /// <param name="idMVInformacionCove">El id de la información cove.</param>
        public void bindDataCompensoPago(int idMVInformacionCove)
        {
            // Like the two price dialogs, but the footer only gets a pay-type list; there is no
            // currency or exchange-rate control to fill.
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            MVCompensoPagoBLL compensopagobll = new MVCompensoPagoBLL(li);
            DataSet ds = compensopagobll.getCompensoPagoByIdMVInformacionCove(idMVInformacionCove, li.Culture);
            bindDataGrids(grddlgCompensoPago, ds);
            fillddlTipoPago((DropDownList)grddlgCompensoPago.FooterRow.FindControl("ddldlgCompensoPagoTipoPago"));
        }

        /// <summary>
        /// Manejador del evento PageIndexChanging del grddlgCompensoPago.
        /// Hace efectivo el cambio de página en el gridview de CompensoPago.
        /// </summary>
        /// <param name="sender">El evento OnPageIndexChanging espera los parámetros de trabajo para ejecutarse <see cref="object"/>.</param>
        /// <param name="e">Los parámetros de refencia para realizar la acción <param name="e">.</param>
        protected void grddlgCompensoPago_OnPageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            try
            {
                grddlgCompensoPago.PageIndex = e.NewPageIndex;
                bindDataCompensoPago(Convert.ToInt32(hdnIdMVInformacionCove.Value));
            }
            catch (SupplyTrackValidationException ex)
            {
                lblError.Visible = true;
                lblError.Text = ex.Message;
            }
        }

        /// <summary>
        /// Manejador del evento RowCommand del grddlgCompensoPago.
        /// Acción a tomar al seleccionar dar click en el botón Insertar.
        /// </summary>
        /// <param name="source">El evento OnRowCommand espera los parámetros de trabajo para ejecutarse <see cref="object"/>.</param>
        /// <param name="e">Los parámetros de refencia para realizar la acción <param name="e">.</param>
        protected void grddlgCompensoPago_RowCommand(object source, GridViewCommandEventArgs e)
        {
            // CompensoPago rows carry no amount, so this insert changes no stored total; only the
            // dialog grid and the client COVE table are refreshed.
            if (e.CommandName == "AddCompensoPago")
            {
                LoginInfo li = LoginInfo.CurrentLoginInfo;
                MVCompensoPagoBLL xmlbll = new MVCompensoPagoBLL(li);
                MVCompensoPago xml = new MVCompensoPago();
                TextBox txtdlgCompensoPagoFechaPago = (TextBox)grddlgCompensoPago.FooterRow.FindControl("txtdlgCompensoPagoFechaPago");
                TextBox txtdlgCompensoPagoMotivo = (TextBox)grddlgCompensoPago.FooterRow.FindControl("txtdlgCompensoPagoMotivo");
                TextBox txtdlgCompensoPagoPrestacionMercancia = (TextBox)grddlgCompensoPago.FooterRow.FindControl("txtdlgCompensoPagoPrestacionMercancia");

                DropDownList ddlTP = (DropDownList)grddlgCompensoPago.FooterRow.FindControl("ddldlgCompensoPagoTipoPago");
                TextBox txtdlgCompensoPagoEspecifique = (TextBox)grddlgCompensoPago.FooterRow.FindControl("txtdlgCompensoPagoEspecifique");

                xml.IdMVInformacionCove = Convert.ToInt32(hdnIdMVInformacionCove.Value);
                xml.Fecha = Convert.ToDateTime(txtdlgCompensoPagoFechaPago.Text);
                xml.Motivo = txtdlgCompensoPagoMotivo.Text;
                xml.PrestacionMercancia = txtdlgCompensoPagoPrestacionMercancia.Text;

                xml.IdTipoPago = Convert.ToInt32(ddlTP.SelectedValue);
                xml.Especifique = txtdlgCompensoPagoEspecifique.Text;

                xmlbll.InsertMVCompensoPago(xml);
                bindDataCompensoPago(Convert.ToInt32(hdnIdMVInformacionCove.Value));
                RefreshGrdCoves();
            }
        }

        /// <summary>
        /// Manejador del evento RowDeleting del grddlgCompensoPago.
        /// Acción a tomar al seleccionar dar click en el botón Eliminar.
        /// </summary>
        /// <param name="sender">El evento OnRowDeleing espera los parámetros de trabajo para ejecutarse <see cref="object"/>.</param>
        /// <param name="e">Los parámetros de refencia para realizar la acción <param name="e">.</param>
        protected void grddlgCompensoPago_OnRowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            MVCompensoPagoBLL xmlbll = new MVCompensoPagoBLL(li);
            int id = Convert.ToInt32(e.Keys[0]);
            // Deletes by the first DataKey and rebinds; as with the insert, no total changes.
            xmlbll.DeleteMVCompensoPagoById(id);
            bindDataCompensoPago(Convert.ToInt32(hdnIdMVInformacionCove.Value));
            RefreshGrdCoves();
        }

        /// <summary>
        /// Realiza el bind en los datagrids de: Incrementables.
        /// </summary>
        /// <param name="idMVInformacionCove">El id de la información cove.</param>
        public void bindDataIncrementables(int idMVInformacionCove)
        {
            // Same blank-row rule as bindDataGrids, applied to a typed list: an empty list gets
            // one default MVIncrementables, which is bound and hidden so the footer still renders.
            // The footer then gets the currency, incrementable type, Yes/No and exchange-rate
            // controls.
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            MVPrecioPorPagarBLL precioporpagarbll = new MVPrecioPorPagarBLL(li);
            IList<MVIncrementables> list = new List<MVIncrementables>();
            MVIncrementablesBLL incrementablesbll = new MVIncrementablesBLL(li);
            list = incrementablesbll.SelectMVIncrementablesByIdInformacionCove(idMVInformacionCove);

            bool vacio = list.Count < 1;
            if (vacio)
            {
                list.Add(new MVIncrementables());
            }

            grddlgIncrementables.DataSource = list;
            grddlgIncrementables.DataBind();
            grddlgIncrementables.Rows[0].Visible = !vacio;
            fillddlTipoMoneda((DropDownList)grddlgIncrementables.FooterRow.FindControl("ddldlgIncrementablesTipoMoneda"), idMVInformacionCove);
            fillddlTipoIncrementable((DropDownList)grddlgIncrementables.FooterRow.FindControl("ddldlgIncrementablesTipoInc"));
            fillddlaCargoImportador((DropDownList)grddlgIncrementables.FooterRow.FindControl("ddldlgIncrementablesaCargoImp"));
            fillTipoCambio((TextBox)grddlgIncrementables.FooterRow.FindControl("txtdlgIncrementablesTipoCambio"));
        }

        /// <summary>
        /// Manejador del evento PageIndexChanging del grddlgIncrementables.
        /// Hace efectivo el cambio de página en el gridview de Incrementables.
        /// </summary>
        /// <param name="sender">El evento OnPageIndexChanging espera los parámetros de trabajo para ejecutarse <see cref="object"/>.</param>
        /// <param name="e">Los parámetros de refencia para realizar la acción <param name="e">.</param>
        protected void grddlgIncrementables_OnPageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            try
            {
                grddlgIncrementables.PageIndex = e.NewPageIndex;
                bindDataIncrementables(Convert.ToInt32(hdnIdMVInformacionCove.Value));
            }
            catch (SupplyTrackValidationException ex)
            {
                lblError.Visible = true;
                lblError.Text = ex.Message;
            }
        }

        /// <summary>
        /// Manejador del evento RowCommand del grddlgIncrementables.
        /// Acción a tomar al seleccionar dar click en el botón Insertar.
        /// </summary>
        /// <param name="source">El evento OnRowCommand espera los parámetros de trabajo para ejecutarse <see cref="object"/>.</param>
        /// <param name="e">Los parámetros de refencia para realizar la acción <param name="e">.</param>
        protected void grddlgIncrementables_RowCommand(object source, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "AddIncrementables")
            {
                LoginInfo li = LoginInfo.CurrentLoginInfo;
                MVIncrementablesBLL xmlbll = new MVIncrementablesBLL(li);
                MVIncrementables xml = new MVIncrementables();
                
                DropDownList ddlINCML = (DropDownList)grddlgIncrementables.FooterRow.FindControl("ddldlgIncrementablesTipoInc");
                TextBox txtdlgIncrementablesFechaPago = (TextBox)grddlgIncrementables.FooterRow.FindControl("txtdlgIncrementablesFechaPago");
                TextBox txtdlgIncrementablesTotal = (TextBox)grddlgIncrementables.FooterRow.FindControl("txtdlgIncrementablesTotal");
                DropDownList ddlTM = (DropDownList)grddlgIncrementables.FooterRow.FindControl("ddldlgIncrementablesTipoMoneda");
                TextBox txtdlgIncrementablesTipoCambio = (TextBox)grddlgIncrementables.FooterRow.FindControl("txtdlgIncrementablesTipoCambio");
                DropDownList ddlaCargoImp = (DropDownList)grddlgIncrementables.FooterRow.FindControl("ddldlgIncrementablesaCargoImp");
                
                // The type, currency and a-cargo values come from footer lists filled by
                // bindDataIncrementables; the date and amount parse under the thread culture.
                xml.IdTipoIncrementableML = Convert.ToInt32(ddlINCML.SelectedValue);
                xml.IdMVInformacionCove = Convert.ToInt32(hdnIdMVInformacionCove.Value);
                xml.FechaErogacion = Convert.ToDateTime(txtdlgIncrementablesFechaPago.Text);
                xml.Importe = Convert.ToDecimal(txtdlgIncrementablesTotal.Text);

                xml.IdTipoMoneda = Convert.ToInt32(ddlTM.SelectedValue);
                xml.TipoCambio = Convert.ToDecimal(txtdlgIncrementablesTipoCambio.Text);
                // Boolean.Parse accepts only the "true" and "false" values of
                // fillddlaCargoImportador; the (---) placeholder throws here.
                xml.aCargoImportador = Boolean.Parse(ddlaCargoImp.SelectedValue);
                xml.ModifiedDateML = System.DateTime.Now;
                xml.CreatedDateML = System.DateTime.Now;

                // Unlike the price dialogs, this handler does not adjust a total by the row
                // amount. updateDecrementablesIncrementables re-sums every incrementable and
                // decrementable of all COVE entries, so both stored totals match the rows after
                // the change.
                xmlbll.InsertMVIncrementables(xml);

                bindDataIncrementables(Convert.ToInt32(hdnIdMVInformacionCove.Value));
                updateDecrementablesIncrementables();
                RefreshGrdCoves();
            }
        }

        /// <summary>
        /// Manejador del evento RowDeleting del grddlgIncrementables.
        /// Acción a tomar al seleccionar dar click en el botón Eliminar.
        /// </summary>
        /// <param name="sender">El evento OnRowDeleing espera los parámetros de trabajo para ejecutarse <see cref="object"/>.</param>
        /// <param name="e">Los parámetros de refencia para realizar la acción <param name="e">.</param>
        protected void grddlgIncrementables_OnRowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            MVIncrementablesBLL xmlbll = new MVIncrementablesBLL(li);
            int id = Convert.ToInt32(e.Keys[0]);

            // After deleting, both totals are re-summed from the remaining rows, so there is no
            // need to read the deleted amount first.
            xmlbll.DeleteMVIncrementablesById(id);
            bindDataIncrementables(Convert.ToInt32(hdnIdMVInformacionCove.Value));
            updateDecrementablesIncrementables();
            RefreshGrdCoves();
        }

        /// <summary>
        /// Realiza el bind en los datagrids de: decrementables.
        /// </summary>
        /// <param name="idMVInformacionCove">El id de la información cove.</param>
        public void bindDataDecrementables(int idMVInformacionCove)
        {
            // Same pattern as bindDataIncrementables: an empty list gets a hidden default row, and
            // then the footer gets the currency, decrementable type and exchange rate.
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            MVPrecioPorPagarBLL precioporpagarbll = new MVPrecioPorPagarBLL(li);
            IList<MVDecrementables> list = new List<MVDecrementables>();
            MVDecrementablesBLL decrementablesbll = new MVDecrementablesBLL(li);
            list = decrementablesbll.SelectMVDecrementablesByIdInformacionCove(idMVInformacionCove);

            bool vacio = list.Count < 1;
            if (vacio)
            {
                list.Add(new MVDecrementables());
            }

            grddlgDecrementables.DataSource = list;
            grddlgDecrementables.DataBind();
            grddlgDecrementables.Rows[0].Visible = !vacio;
            fillddlTipoMoneda((DropDownList)grddlgDecrementables.FooterRow.FindControl("ddldlgDecrementablesTipoMoneda"), idMVInformacionCove);
            fillddlTipoDecrementable((DropDownList)grddlgDecrementables.FooterRow.FindControl("ddldlgDecrementablesTipoDec"));
            fillTipoCambio((TextBox)grddlgDecrementables.FooterRow.FindControl("txtdlgDecrementablesTipoCambio"));
        }

        /// <summary>
        /// Manejador del evento PageIndexChanging del grddlgDecrementables.
        /// Hace efectivo el cambio de página en el gridview de Decrementables.
        /// </summary>
        /// <param name="sender">El evento OnPageIndexChanging espera los parámetros de trabajo para ejecutarse <see cref="object"/>.</param>
        /// <param name="e">Los parámetros de refencia para realizar la acción <param name="e">.</param>
        protected void grddlgDecrementables_OnPageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            try
            {
                grddlgDecrementables.PageIndex = e.NewPageIndex;
                bindDataDecrementables(Convert.ToInt32(hdnIdMVInformacionCove.Value));
            }
            catch (SupplyTrackValidationException ex)
            {
                lblError.Visible = true;
                lblError.Text = ex.Message;
            }
        }

        /// <summary>
        /// Manejador del evento RowCommand del grddlgDecrementables.
        /// Acción a tomar al seleccionar dar click en el botón Insertar.
        /// </summary>
        /// <param name="source">El evento OnRowCommand espera los parámetros de trabajo para ejecutarse <see cref="object"/>.</param>
        /// <param name="e">Los parámetros de refencia para realizar la acción <param name="e">.</param>
        protected void grddlgDecrementables_RowCommand(object source, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "AddDecrementables")
            {
                LoginInfo li = LoginInfo.CurrentLoginInfo;
                MVDecrementablesBLL xmlbll = new MVDecrementablesBLL(li);
                MVDecrementables xml = new MVDecrementables();
                
                DropDownList ddlDECML = (DropDownList)grddlgDecrementables.FooterRow.FindControl("ddldlgDecrementablesTipoDec");
                TextBox txtdlgDecrementablesFechaPago = (TextBox)grddlgDecrementables.FooterRow.FindControl("txtdlgDecrementablesFechaPago");
                TextBox txtdlgDecrementablesTotal = (TextBox)grddlgDecrementables.FooterRow.FindControl("txtdlgDecrementablesTotal");
                DropDownList ddlTM = (DropDownList)grddlgDecrementables.FooterRow.FindControl("ddldlgDecrementablesTipoMoneda");
                TextBox txtdlgDecrementablesTipoCambio = (TextBox)grddlgDecrementables.FooterRow.FindControl("txtdlgDecrementablesTipoCambio");
                DropDownList ddlaCargoImp = (DropDownList)grddlgDecrementables.FooterRow.FindControl("ddldlgDecrementablesaCargoImp");

                // Built like the incrementable insert, but with no a-cargo flag; the date and
                // amount parse under the thread culture.
                xml.IdTipoDecrementableML = Convert.ToInt32(ddlDECML.SelectedValue);
                xml.IdMVInformacionCove = Convert.ToInt32(hdnIdMVInformacionCove.Value);
                xml.FechaErogacion = Convert.ToDateTime(txtdlgDecrementablesFechaPago.Text);
                xml.Importe = Convert.ToDecimal(txtdlgDecrementablesTotal.Text);

                xml.IdTipoMoneda = Convert.ToInt32(ddlTM.SelectedValue);
                xml.TipoCambio = Convert.ToDecimal(txtdlgDecrementablesTipoCambio.Text);
                xml.ModifiedDateML = System.DateTime.Now;
                xml.CreatedDateML = System.DateTime.Now;

                xmlbll.InsertMVDecrementables(xml);

                bindDataDecrementables(Convert.ToInt32(hdnIdMVInformacionCove.Value));
                updateDecrementablesIncrementables();
                RefreshGrdCoves();
            }
        }

        /// <summary>
        /// Manejador del evento RowDeleting del grddlgDecrementables.
        /// Acción a tomar al seleccionar dar click en el botón Eliminar.
        /// </summary>
        /// <param name="sender">El evento OnRowDeleing espera los parámetros de trabajo para ejecutarse <see cref="object"/>.</param>
        /// <param name="e">Los parámetros de refencia para realizar la acción <param name="e">.</param>
        protected void grddlgDecrementables_OnRowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            MVDecrementablesBLL xmlbll = new MVDecrementablesBLL(li);
            int id = Convert.ToInt32(e.Keys[0]);

            // As with incrementables, deletion is followed by a full re-sum instead of a
            // subtraction.
            xmlbll.DeleteMVDecrementablesById(id);
            bindDataDecrementables(Convert.ToInt32(hdnIdMVInformacionCove.Value));
            updateDecrementablesIncrementables();
            RefreshGrdCoves();
        }

        /// <summary>
        /// Calcula los totales.
        /// </summary>
        /// <param name="id">El id de la manifestacion de valor.</param>
        protected void setTotals(int id)
        {
            // Rebuilds the totals row from GetValorAduanaTotalsByIdNManifestacionValor, which must
            // return at least one row with all five columns. A DBNull turns into "" through
            // ToString, and Convert.ToDecimal("") throws a FormatException.
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            MVValorAduanaBLL nattBLL = new MVValorAduanaBLL(li);
            DataSet ds = nattBLL.GetValorAduanaTotalsByIdNManifestacionValor(id);

            MVValorAduana natObj = new MVValorAduana();
            natObj.IdNManifestacionValor = id;
            natObj.TotalPrecioPagado = Convert.ToDecimal(ds.Tables[0].Rows[0]["totalPrecioPagado"].ToString());
            natObj.TotalPrecioPorPagar = Convert.ToDecimal(ds.Tables[0].Rows[0]["totalPrecioPorPagar"].ToString());
            natObj.TotalIncrementables = Convert.ToDecimal(ds.Tables[0].Rows[0]["totalIncrementables"].ToString());
            natObj.TotalDecrementables = Convert.ToDecimal(ds.Tables[0].Rows[0]["totalDecrementables"].ToString());
            natObj.TotalValorAduana = Convert.ToDecimal(ds.Tables[0].Rows[0]["totalValorAduana"].ToString());
            // Saves the recalculated totals, then refills the totals boxes and the audit table
            // from the database.
            nattBLL.UpdateInsertMVValorAduanaByIdNManifestacionValor(natObj);

            fillTotals(id);
            fillAuditoria(id);
        }

        /// <summary>
        /// Llena los TextBox de los totales.
        /// </summary>
        /// <param name="id">El id de la manifestacion de valor.</param>
        public void fillTotals(int id)
        {
            // Shows the stored totals, each truncated to three decimals, and finally re-runs the
            // ValorAduana check against the displayed value. For example, a stored 1234.5678 shows
            // as "1,234.567", truncated rather than rounded to 1,234.568.
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            MVValorAduanaBLL nattBLL = new MVValorAduanaBLL(li);
            DataSet ds = nattBLL.SelectTotalsByIdNManifestacionValor(id);

            if (ds.Tables[0].Rows.Count < 1)
            {
                ds = nattBLL.SelectTotalsByIdNManifestacionValor(id);
            }

            if (ds.Tables[0].Rows.Count > 0)
            {
                object totalPP = ds.Tables[0].Rows[0]["totalPrecioPagado"];
                object totalPPP = ds.Tables[0].Rows[0]["totalPrecioPorPagar"];
                object totalI = ds.Tables[0].Rows[0]["totalIncrementables"];
                object totalD = ds.Tables[0].Rows[0]["totalDecrementables"];
                object totalVA = ds.Tables[0].Rows[0]["totalValorAduana"];

                decimal vPP;
                // The condition reads "not (DBNull or unparsable)", so only a value that parses is
                // formatted; everything else shows "0.000". TryParse on the ToString text uses the
                // thread culture.
                txtPrecioPagadoTotal.Text = !(totalPP == DBNull.Value || !Decimal.TryParse(totalPP.ToString(), out vPP)) ? Formatear3(vPP) : "0.000";

                decimal vPPP;
                txtPrecioPorPagarTotal.Text = !(totalPPP == DBNull.Value || !Decimal.TryParse(totalPPP.ToString(), out vPPP)) ? Formatear3(vPPP) : "0.000";

                decimal vI;
                txtIncrementablesTotal.Text = !(totalI == DBNull.Value || !Decimal.TryParse(totalI.ToString(), out vI)) ? Formatear3(vI) : "0.000";

                decimal vD;
                txtDecrementablesTotal.Text = !(totalD == DBNull.Value || !Decimal.TryParse(totalD.ToString(), out vD)) ? Formatear3(vD) : "0.000";

                decimal vVA;
                txtValorAduanaTotal.Text = !(totalVA == DBNull.Value || !Decimal.TryParse(totalVA.ToString(), out vVA)) ? Formatear3(vVA) : "0.000";

                // The check compares the displayed, truncated text. For example, a stored
                // 1000.0009 shows as "1,000.000", parses to 1000.000 and matches a pedimento value
                // of 1000.
                decimal ValorAduanaTotal = string.IsNullOrEmpty(txtValorAduanaTotal.Text) ? 0 : Convert.ToDecimal(txtValorAduanaTotal.Text);
                CompareValorAduanaTotal(ValorAduanaTotal);
            }
            
        }

        /// <summary>
        /// Muestra el semáforo de validación del Valor Aduana Total.
        /// </summary>
        /// <param name="ValorAduanaTotal">El valor.</param>
        public void CompareValorAduanaTotal(decimal ValorAduanaTotal)
        {
            // Exact decimal equality decides the image: green with an empty tooltip when the
            // values are equal, red with the mismatch text otherwise. There is no tolerance, so
            // 1000.001 against 1000 shows red, while trailing zeros do not matter (1000.000 equals
            // 1000).
            decimal ValorAduanaTotalPed = string.IsNullOrEmpty(hdnValorAduanaTotalPed.Value) ? 0 : Convert.ToDecimal(hdnValorAduanaTotalPed.Value);
            string strSatus = "";
            if (ValorAduanaTotal == ValorAduanaTotalPed)
            {
                strSatus = "G";
                imgValidation.Src = "../Images/semaphore/verde_10x10.png";
                imgValidation.Attributes["title"] = "";
            }
            else
            {
                strSatus = "R";
                imgValidation.Src = "../Images/semaphore/rojo_10x10.png";
                imgValidation.Attributes["title"] = Resources.SupplyTrack.ValPedimentVMNotMatch;
            }
        }

        /// <summary>
        /// obtiene los datos del pedimento.
        /// </summary>
        /// <param name="id">El id de la manifestacion de valor.</param>
        public void GetValorAduanaTotalPed(int id)
        {
            // Writes ValorAduanaP with the current culture's number format, and
            // CompareValorAduanaTotal parses it back with the same culture.
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            NManifestacionValorBLL nattBLL = new NManifestacionValorBLL(li);
            NManifestacionValor natObj = new NManifestacionValor();
            natObj = nattBLL.SelectObjNManifestacionValorById(id);
            hdnValorAduanaTotalPed.Value = "0";

            // .Value requires ValorAduanaP to be set. A null value throws
            // InvalidOperationException, and the hidden field is left at "0".
            decimal ValorAduanaPed = natObj.ValorAduanaP.Value;
            hdnValorAduanaTotalPed.Value = ValorAduanaPed.ToString();
        }

        /// <summary>
        /// Actualiza los totales.
        /// </summary>
        public void updateTotals()
        {
            // Saves the five totals exactly as typed in the edit boxes, then refills them;
            // btnAcceptTotals uses it after manual editing. Each box must hold a number in the
            // thread culture, or Convert.ToDecimal throws. Later dialog changes start from these
            // saved values.
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            MVValorAduanaBLL nattBLL = new MVValorAduanaBLL(li);
            MVValorAduana natObj = new MVValorAduana();

            natObj.IdNManifestacionValor = IdNManifestacionValor;
            natObj.TotalPrecioPagado = Convert.ToDecimal(txtPrecioPagadoTotal.Text);
            natObj.TotalPrecioPorPagar = Convert.ToDecimal(txtPrecioPorPagarTotal.Text);
            natObj.TotalIncrementables = Convert.ToDecimal(txtIncrementablesTotal.Text);
            natObj.TotalDecrementables = Convert.ToDecimal(txtDecrementablesTotal.Text);
            natObj.TotalValorAduana = Convert.ToDecimal(txtValorAduanaTotal.Text);

            nattBLL.UpdateInsertMVValorAduanaByIdNManifestacionValor(natObj);
            fillTotals(IdNManifestacionValor);
        }

        /// <summary>
        /// Actualiza los totales de Decrementables e Incrementables.
        /// </summary>
        protected void updateDecrementablesIncrementables()
        {
            // Re-sums Importe over all COVE entries of the manifestation. For example, two entries
            // with incrementables of 100 and 50 and one decrementable of 20 give
            // TotalIncrementables 150 and TotalDecrementables 20. Importe is added in its own
            // currency, without TipoCambio.
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            IList<MVInformacionCove> lstCoves = new MVInformacionCoveBLL(li).SelectMVInformacionCoveByIdNManifestacionValor(IdNManifestacionValor);
            decimal totalIncrementables = 0;
            decimal totalDecrementables = 0;

            foreach (MVInformacionCove cove in lstCoves)
            {
                IList<MVIncrementables> lstInc = new MVIncrementablesBLL(li).SelectMVIncrementablesByIdMVInformacionCoveClean(cove.IdMVInformacionCove);
                foreach (MVIncrementables inc in lstInc)
                {
                    totalIncrementables += inc.Importe;
                }

                IList <MVDecrementables> lstDec = new MVDecrementablesBLL(li).SelectMVDecrementablesByIdMVInformacionCoveClean(cove.IdMVInformacionCove);
                foreach (MVDecrementables dec in lstDec)
                {
                    totalDecrementables += dec.Importe;
                }
            }

            MVValorAduanaBLL nattBLL = new MVValorAduanaBLL(li);
            // The stored row is loaded first and only these two fields are replaced, so the price
            // totals and TotalValorAduana keep their saved values.
            MVValorAduana nattObj = nattBLL.SelectMVValorAduanaByIdNManifestacionValorClean(IdNManifestacionValor);
            nattObj.TotalIncrementables = totalIncrementables;
            nattObj.TotalDecrementables = totalDecrementables;

            updateTotals(nattObj);
        }

        /// <summary>
        /// Actualiza la tabla de Totales.
        /// </summary>
        public void updateTotals(MVValorAduana objMVValorAduana)
        {
            // Shared write path for the dialog handlers: it saves the given row, then refills the
            // totals (which re-runs the semaphore) and the audit table for the query-string Id.
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            MVValorAduanaBLL nattBLL = new MVValorAduanaBLL(li);

            nattBLL.UpdateInsertMVValorAduanaByIdNManifestacionValor(objMVValorAduana);
            fillTotals(IdNManifestacionValor);
            fillAuditoria(IdNManifestacionValor);
        }

        /// <summary>
        /// Manejador del evento OnClick.
        /// Acción a tomar al seleccionar dar click en el botón EditarTotales.
        /// </summary>
        protected void btnEditTotals_OnClick(object sender, EventArgs e)
        {
            //Mostrar los botones
            btnAcceptTotals.Style.Add("display", "inline");
            // The buttons switch through CSS display, so all three stay rendered and only their
            // display style changes between edit and read-only mode.
            btnCancelTotals.Style.Add("display", "inline");
            btnEditTotals.Style.Add("display", "none");

            //Habilitar los textboxes 
            txtPrecioPagadoTotal.Enabled = true;
            // Enabling the boxes lets the next postback carry the user's values into updateTotals
            // through btnAcceptTotals.
            txtPrecioPorPagarTotal.Enabled = true;
            txtIncrementablesTotal.Enabled = true;
            txtDecrementablesTotal.Enabled = true;
            txtValorAduanaTotal.Enabled = true;

            decimal ValorAduanaTotal = string.IsNullOrEmpty(txtValorAduanaTotal.Text) ? 0 : Convert.ToDecimal(txtValorAduanaTotal.Text);
            CompareValorAduanaTotal(ValorAduanaTotal);
        }

        /// <summary>
        /// Manejador del evento OnClick.
        /// Acción a tomar al seleccionar dar click en el botón AceptarTotales.
        /// </summary>
        protected void btnAcceptTotals_OnClick(object sender, EventArgs e)
        {
            //Mostrar los botones
            btnAcceptTotals.Style.Add("display", "none");
            // Disabling the boxes here does not lose the typed values, because the posted text was
            // loaded into each box earlier in the page lifecycle; updateTotals reads it next.
            btnCancelTotals.Style.Add("display", "none");
            btnEditTotals.Style.Add("display", "inline");

            //Deshabilitar los textboxes 
            txtPrecioPagadoTotal.Enabled = false;
            txtPrecioPorPagarTotal.Enabled = false;
            txtIncrementablesTotal.Enabled = false;
            txtDecrementablesTotal.Enabled = false;
            txtValorAduanaTotal.Enabled = false;

            updateTotals();
        }

        /// <summary>
        /// Manejador del evento OnClick.
        /// Acción a tomar al seleccionar dar click en el botón CancelarTotales
        /// </summary>
        protected void btnCancelTotals_OnClick(object sender, EventArgs e)
        {
            //Mostrar los botones
            btnAcceptTotals.Style.Add("display", "none");
            // Cancel saves nothing. It restores the read-only state and re-runs the semaphore on
            // the boxes' current text.
            btnCancelTotals.Style.Add("display", "none");
            btnEditTotals.Style.Add("display", "inline");

            //Deshabilitar los textboxes 
            txtPrecioPagadoTotal.Enabled = false;
            txtPrecioPorPagarTotal.Enabled = false;
            txtIncrementablesTotal.Enabled = false;
            txtDecrementablesTotal.Enabled = false;
            txtValorAduanaTotal.Enabled = false;

            decimal ValorAduanaTotal = string.IsNullOrEmpty(txtValorAduanaTotal.Text) ? 0 : Convert.ToDecimal(txtValorAduanaTotal.Text);
            CompareValorAduanaTotal(ValorAduanaTotal);
        }

        /// <summary>
        /// Actualiza el estado de los botones según la manifestación.
        /// </summary>
        protected void updateButtons()
        {
            // Each flag is a separate BLL call. The XML buttons are enabled only when the matching
            // stored XML exists. Once Estatus is exactly "Aceptado", sending is disabled and the
            // status button hidden; before that, the status button shows only when an operation
            // number exists.
            NManifestacionValorBLL bll = new NManifestacionValorBLL(LoginInfo.CurrentLoginInfo);
            bool hasXMLRegistro = bll.HasXMLRegistro(IdNManifestacionValor);
            bool hasXMLResponse = bll.HasXMLResponse(IdNManifestacionValor);
            bool hasXMLAcuse = bll.HasXMLAcuse(IdNManifestacionValor);
            bool hasOperationNumber = bll.HasOperationNumber(IdNManifestacionValor);
            bool haseDocument = bll.HaseDocument(IdNManifestacionValor);
            bool manifestacionAceptada = bll.SelectObjNManifestacionValorById(IdNManifestacionValor).Estatus == "Aceptado";

            btnXMLRegistro.Enabled = hasXMLRegistro;
            btnXMLConsulta.Enabled = hasXMLResponse;
            btnEnviar.Enabled = manifestacionAceptada ? false : true;
            btnUpdateStatus.Visible = manifestacionAceptada ? false : hasOperationNumber;
            btnUpdateStatus.Enabled = manifestacionAceptada ? false : hasOperationNumber;
            btnXMLAcuse.Enabled = hasXMLAcuse;

        }

        protected void btnUpdateStatus_OnClick(object sender, EventArgs e)
        {
            // Skips the registration step, so SetOperationNumber receives an empty XmlDocument,
            // and then continues with the consult steps of SendWSData.
            SendWSData(true);
        }

        protected void updateSATFields()
        {
            // Copies the operation number, eDocument and SAT status from the stored record into
            // the header labels.
            NManifestacionValor infoNum = new NManifestacionValorBLL(LoginInfo.CurrentLoginInfo).SelectObjNManifestacionValorById(IdNManifestacionValor);
            lblVOperationNumber.Text = infoNum.OperationNumber;
            lblVeDocument.Text = infoNum.eDocument;
            lblVSATStatus.Text = infoNum.Estatus;
        }

        protected void SendWSData(bool Update)
        {
            // Three dependent steps: register (skipped when Update is true), store the operation
            // number, then consult and store the eDocument, the XML acuse and the acuse data. Each
            // step runs only if the previous setter returned true. Any false leaves the "not
            // obtained" message and re-enables the dialog button.
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            lblMensajeWS.Text = Resources.SupplyTrack.ProcesandoEspere;
            btnAcceptdlg.Enabled = false;
            imgLoading.Style["display"] = "none";
            XmlDocument document = new XmlDocument();
            NManifestacionValorBLL nBLL = new NManifestacionValorBLL(li);
            NManifestacionValor nObj = nBLL.SelectObjNManifestacionValorById(IdNManifestacionValor);
            MVFiles objAdjunto = new MVFilesBLL(li).SelectMVFilesByIdNManifestacionValor(IdNManifestacionValor);
            if (!Update)
            {
                document = nBLL.RegistroManifestacionSAT(IdNManifestacionValor, false);   
            }
            if (nBLL.SetOperationNumber(IdNManifestacionValor, document))
            {
                document = nBLL.ConsultaManifestacionSAT(IdNManifestacionValor);
                if (nBLL.SeteDocument(IdNManifestacionValor, document))
                {
                    MVFilesBLL filebll = new MVFilesBLL(li);

                    // The acuse XML is stored before SetDatosAcuse runs, so it is kept even when
                    // SetDatosAcuse returns false.
                    filebll.SetXMLAcuse(IdNManifestacionValor, document);
                    if (nBLL.SetDatosAcuse(IdNManifestacionValor, document))
                    {
                        btnAcceptdlg.Enabled = true;
                        lblMensajeWS.Text = Resources.SupplyTrack.eDocumentWasObtained;
                        imgLoading.Style["display"] = "none";
                    }
                    else { 
                        //acuse
                        lblMensajeWS.Text = Resources.SupplyTrack.eDocumentWasNotObtained;
                        btnAcceptdlg.Enabled = true;
                        btnUpdateStatus.Visible = true;
                        imgLoading.Style["display"] = "none";
                    }
                }
                else
                {
                    lblMensajeWS.Text = Resources.SupplyTrack.eDocumentWasNotObtained;
                    btnAcceptdlg.Enabled = true;
                    btnUpdateStatus.Visible = true;
                    imgLoading.Style["display"] = "none";
                }

            }
            else
            {
                lblMensajeWS.Text = Resources.SupplyTrack.eDocumentWasNotObtained;
                btnAcceptdlg.Enabled = true;
                btnUpdateStatus.Visible = true;
                imgLoading.Style["display"] = "none";
            }

            // Runs after every outcome. updateButtons sets btnUpdateStatus.Visible again from the
            // stored state, replacing the true set in the failure branches, and the SAT labels
            // show whatever the steps managed to save.
            updateButtons();
            updateSATFields();
        }

        public void bindDataConfirmationHistory(object sender, EventArgs e)
        {
            // Binds the log rows with user names for the current manifestation; for a new record
            // nothing is bound. The event-style parameters are not used, and the paging handler
            // passes its own.
            if (IdNManifestacionValor > 0)
            {
                LoginInfo li = LoginInfo.CurrentLoginInfo;
                MVLogBLL bllMVLog = new MVLogBLL(li);
                DataSet ds = bllMVLog.SelectAllMVLogWithName(IdNManifestacionValor);
                bindDataGrids(grddlgConfirmationHistory, ds);
            }
        }

        public void btnSendConfirmation_OnClick(object sender, EventArgs e)
        {
            // The confirming user is logged before the send. SendWSData(false) runs whether or not
            // the Id is positive.
            if (IdNManifestacionValor > 0)
            {
                InsertMVLog();
            }
            SendWSData(false);
        }

        /// <summary>
        /// Inserta en MVLog el usuario y la fecha en que se confirmó Envío de Manifestación a la aduana.
        /// </summary>
        public void InsertMVLog()
        {
            // Stores the manifestation id and the login name; no date is set on the object here.
            // It then refreshes the confirmation labels from the newest log row.
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            MVLog mvlogObj = new MVLog();
            mvlogObj.IdNManifestacionValor = IdNManifestacionValor;
            mvlogObj.ConfirmationUser = li.Login;
            MVLogBLL mvlogBll = new MVLogBLL(li);
            mvlogBll.InsertMVLog(mvlogObj);
            FilllblConfirmationDate();
        }

        public void btnEnviar_OnClick(object sender, EventArgs e)
        {
            // Loads the MVD report for this manifestation into the ifReportRemesa frame inside
            // dlgConfirmationData, by setting the frame's src attribute.
            string source = String.Format(" ../../Formas/ImpresionDocumentos.aspx?Tipo={0}&Id={1}", "MVD", IdNManifestacionValor);

            Control ctrl = (Control)dlgConfirmationData.FindControl("ifReportRemesa");
            HtmlControl htmlCtrl = (HtmlControl)dlgConfirmationData.FindControl("ifReportRemesa");
            htmlCtrl.Attributes["src"] = source;
        }

        /// <summary>
        /// Llena el Label de fecha de confirmación
        /// </summary>
        private void FilllblConfirmationDate()
        {
            // Shows the name and date from the row returned by SelectTOPMVLog; with no log rows
            // the labels keep their current text. The date is parsed back from its string form
            // under the thread culture and printed with the DateTimeFormat resource.
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            MVLogBLL bllMVLog = new MVLogBLL(li);
            DataSet dsMVLog = bllMVLog.SelectTOPMVLog(IdNManifestacionValor);
            if (dsMVLog.Tables[0].Rows.Count > 0)
            {
                lblConfirmationUserV.Text = dsMVLog.Tables[0].Rows[0]["Name"].ToString();
                DateTime fecha = Convert.ToDateTime(dsMVLog.Tables[0].Rows[0]["Date"].ToString());
                lblConfirmationDateV.Text = fecha.ToString(Resources.SupplyTrack.DateTimeFormat);
            }
        }

        /// <summary>
        /// Manejador del evento PageIndexChanging del grddlgConfirmationHistory.
        /// Hace efectivo el cambio de página en el gridview del historial de confirmaciones.
        /// </summary>
        /// <param name="sender">El evento OnPageIndexChanging espera los parámetros de trabajo para ejecutarse <see cref="object"/>.</param>
        /// <param name="e">Los parámetros de refencia para realizar la acción <param name="e">.</param>
        protected void grddlgConfirmationHistory_OnPageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            try
            {
                // Sets the page before rebinding, as the other grids do; errors appear in
                // lblError.
                grddlgConfirmationHistory.PageIndex = e.NewPageIndex;
                bindDataConfirmationHistory(sender, e);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblError.Visible = true;
                lblError.Text = ex.Message;
            }
        }

        /// <summary>
        /// Obtiene la información de los COVE de la manifestación de valor.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static List<MVCoveInfoDT> GetCOVEData(string IdNManifestacionValor)
        {
            // Returns an empty list for blank, non-numeric or non-positive ids instead of failing.
            // Any BLL error is rethrown as a plain Exception with the same message, so callers see
            // only that text.
            List<MVCoveInfoDT> lstMVCoveInfoDT = new List<MVCoveInfoDT>();

            try
            {
                if (!string.IsNullOrWhiteSpace(IdNManifestacionValor))
                {
                    int id;
                    if (int.TryParse(IdNManifestacionValor, out id))
                    {
                        if (id > 0)
                        {
                            MVInformacionCoveBLL bll = new MVInformacionCoveBLL(SupplyTrackPage.getLoginInfo());
                            lstMVCoveInfoDT = bll.SelectMVCoveInfoDTByIdMV(id).ToList();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

            return lstMVCoveInfoDT;
        }

        protected void btnOpenCompensoPago_Click(object sender, EventArgs e)
        {
            // Each Open handler rebinds its grid for the selected COVE entry, then registers a
            // startup script on that dialog's UpdatePanel that calls the client dialog's Open().
            // Binding first means the dialog opens already showing current rows and footer lists.
            int idMVInformacionCove = Int32.Parse(hdnIdMVInformacionCove.Value);
            // Realiza la consulta por Compenso Pago
            // Asigna el binding a los datagrids
            bindDataCompensoPago(idMVInformacionCove);
            ScriptManager.RegisterStartupScript(UpdatePanelCompensoPago, UpdatePanelCompensoPago.GetType(), "OpenDlgCompensoPago", "dlgCompensoPago.Open();", true);
        }

        protected void btnOpenPrecioPagado_Click(object sender, EventArgs e)
        {
            // Same sequence for the PrecioPagado dialog: bind, then open on the client.
            int idMVInformacionCove = Int32.Parse(hdnIdMVInformacionCove.Value);
            // Realiza la consulta por Precio Pagado
            // Asigna el binding a los datagrids
            bindDataPrecioPagado(idMVInformacionCove);
            ScriptManager.RegisterStartupScript(UpdatePanelPrecioPagado, UpdatePanelPrecioPagado.GetType(), "OpenDlgPrecioPagado", "dlgPrecioPagado.Open();", true);
        }

        protected void btnOpenPrecioPorPagar_Click(object sender, EventArgs e)
        {
            // Same sequence for the PrecioPorPagar dialog.
            int idMVInformacionCove = Int32.Parse(hdnIdMVInformacionCove.Value);
            // Realiza la consulta por Precio por Pagar
            // Asigna el binding a los datagrids
            bindDataPrecioPorPagar(idMVInformacionCove);
            ScriptManager.RegisterStartupScript(UpdatePanelPrecioPorPagar, UpdatePanelPrecioPorPagar.GetType(), "OpenDlgPrecioPorPagar", "dlgPrecioPorPagar.Open();", true);
        }

        protected void btnOpenIncrementables_Click(object sender, EventArgs e)
        {
            // Same sequence for the Incrementables dialog, whose footer also gets the Yes/No list.
            int idMVInformacionCove = Int32.Parse(hdnIdMVInformacionCove.Value);
            // Realiza la consulta por Incrementables
            // Asigna el binding a los datagrids
            bindDataIncrementables(idMVInformacionCove);
            ScriptManager.RegisterStartupScript(UpdatePanelIncrementables, UpdatePanelIncrementables.GetType(), "OpenDlgIncrementables", "dlgIncrementables.Open();", true);
        }

        protected void btnOpenDecrementables_Click(object sender, EventArgs e)
        {
            // Same sequence for the Decrementables dialog.
            int idMVInformacionCove = Int32.Parse(hdnIdMVInformacionCove.Value);
            // Realiza la consulta por Decrementables
            // Asigna el binding a los datagrids
            bindDataDecrementables(idMVInformacionCove);
            ScriptManager.RegisterStartupScript(UpdatePanelDecrementables, UpdatePanelDecrementables.GetType(), "OpenDlgDecrementables", "dlgDecrementables.Open();", true);
        }

        [WebMethod]
        public static bool ActualizarMoneda(int id, int moneda)
        {
            // The four Actualizar methods are declared without EnableSession, unlike the lookups
            // above. Each one takes the COVE entry id and the new value and returns the BLL's
            // success flag to the client.
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            MVInformacionCoveBLL infoBLL = new MVInformacionCoveBLL(li);
            return infoBLL.ActualizarMonedaByIdMVInformacionCove(id, moneda);
        }

        [WebMethod]
        public static bool ActualizarIncoterm(int id, int idincoterm)
        {
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            MVInformacionCoveBLL infoBLL = new MVInformacionCoveBLL(li);
            return infoBLL.ActualizarIncotermByIdMVInformacionCove(id, idincoterm);
        }

        [WebMethod]
        public static bool ActualizarMetodoValoracion(int id, int idmetodovaloracion)
        {
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            MVInformacionCoveBLL infoBLL = new MVInformacionCoveBLL(li);
            return infoBLL.ActualizarMetodoValByIdMVInformacionCove(id, idmetodovaloracion);
        }

        [WebMethod]
        public static bool ActualizarVinculacion(int id, string vinculacion)
        {
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            MVInformacionCoveBLL infoBLL = new MVInformacionCoveBLL(li);
            bool vinc = false;
            // Only the exact text "S" maps to true; "N", "s", empty text or anything else maps to
            // false. "S" and "N" are the keys GetJsonVinculacion sends to the client.
            if (vinculacion == "S")
                vinc = true;

            return infoBLL.ActualizarVinculacionByIdMVInformacionCove(id, vinc);
        }

        [WebMethod]
        public static decimal ObtenerTCPBD(int idPedimento)
        {
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            PedimentoBLL pedBLL = new PedimentoBLL(li);

            // Returns the stored TipoCambio of the given pedimento, as read by
            // GetPedimentoDataForMV, which is the same read btnApply uses when creating a record.
            decimal tc = pedBLL.GetPedimentoDataForMV(idPedimento).TipoCambio;

            return tc;
        }

        public string GetJsonTipoMoneda()
        {
            // Reads the same catalog domain 2 as fillddlTipoMoneda and serializes each IdCatalogo
            // and StringVar2 pair into a q with Json.NET, so client lists and server dropdowns use
            // the same ids.
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            CatalogoBLL bll = new CatalogoBLL(li);
            Catalogo xml = new Catalogo();
            xml.IdDominio = 2;
            IList<Catalogo> listado = bll.SelectCat(xml);
            var x = listado.Select(r => new q<int, string>(r.IdCatalogo, r.StringVar2)).ToList();
            return JsonConvert.SerializeObject(x);
        }

        public string GetJsonIncoterm()
        {
            // Serializes the culture-specific incoterms as id and description pairs; the Catalogo
            // object built here is not passed to the query.
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            MVINCOTERMBLL bll = new MVINCOTERMBLL(li);
            Catalogo xml = new Catalogo();
            xml.IdDominio = 2;
            IList<MVINCOTERM> listado = bll.SelectMVINCOTERMByCulture(li.Culture);
            var x = listado.Select(r => new q<int, string>(r.IdMVINCOTERM, r.Descripcion)).ToList();
            return JsonConvert.SerializeObject(x);
        }

        public string GetJsonMetodoValoracion()
        {
            // Serializes the culture-specific valuation methods as id and description pairs, in
            // the same shape as the other JSON lists.
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            MVMetodoValoracionBLL bll = new MVMetodoValoracionBLL(li);
            Catalogo xml = new Catalogo();
            xml.IdDominio = 2;
            IList<MVMetodoValoracion> listado = bll.SelectMVMetodoValoracionByCulture(li.Culture);
            var x = listado.Select(r => new q<int, string>(r.IdMVMetodoValoracion, r.Descripcion)).ToList();
            return JsonConvert.SerializeObject(x);
        }
        public string GetJsonVinculacion()
        {
            // Fixed two-entry list with keys "S" and "N" and localized Yes/No texts;
            // ActualizarVinculacion turns "S" back into true.
            var x = new q<string, string>[]{ 
                new q<string,string>("S", Resources.SupplyTrack.Yes ), 
                new q<string, string>("N", Resources.SupplyTrack.No ) 
            };
            return JsonConvert.SerializeObject(x);
        }

        public void RefreshGrdCoves()
        {
            // Every dialog handler registers the same key against UpdatePanelCompensoPago.
            // ScriptManager keeps one script per type and key, so cargarTablaCOVES() runs once per
            // response even if it is registered several times.
            ScriptManager.RegisterStartupScript(UpdatePanelCompensoPago, UpdatePanelCompensoPago.GetType(), "RefreshMainTable", "cargarTablaCOVES();", true);
        }

        /// <summary>
        /// fillAuditoria
        /// </summary>
        /// <param name="id"></param>
        public void fillAuditoria(int id)
        {
            // Compares the manifestation (MV labels) with the pedimento (P labels). GetAuditoria
            // must return five tables in a fixed order: header values, MV incrementables by
            // ClaveA22, MV decrementables by ClaveA22, pedimento incrementables and pedimento
            // decrementables. Only the presence of the first table is checked.
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            NManifestacionValorBLL nattBLL = new NManifestacionValorBLL(li);
            DataSet ds = nattBLL.GetAuditoria(id, li.Culture);
            if (ds.Tables.Count > 0)
            {
                DataTable dataTable = ds.Tables[0];

                // Each group of labels is reset before filling, so a missing row shows zero rather
                // than a value left from an earlier refill in the same request.
                lblValorComercialMV.Text = "0.000";
                lblValorAduanaMV.Text = "0.000";
                lblValorComercialP.Text = "0.000";
                lblValorAduanaP.Text = "0.000";

                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow row = ds.Tables[0].Rows[0];
                    lblValorComercialMV.Text = row["ValorComercialMV"] != DBNull.Value ? Formatear3(Convert.ToDecimal(row["ValorComercialMV"])) : "0.000";
                    lblValorAduanaMV.Text = row["ValorAduanaMV"] !=DBNull.Value ? Formatear3(Convert.ToDecimal(row["ValorAduanaMV"])) : "0.000";
                    lblValorComercialP.Text = row["ValorComercial"] != DBNull.Value ? Formatear3(Convert.ToDecimal(row["ValorComercial"])) : "0.000";
                    lblValorAduanaP.Text = row["ValorAduana"] != DBNull.Value ? Formatear3(Convert.ToDecimal(row["ValorAduana"])) : "0.000";
                }
                

                // These four defaults use two decimals, unlike the three used elsewhere;
                // CalcularDiferencia parses them back, so the differences still print with three.
                lblFletesMV.Text = "0.00";
                lblSegurosMV.Text = "0.00";
                lblEmbalajesMV.Text = "0.00";
                lblOtrosMV.Text = "0.00";

                if (ds.Tables[1].Rows.Count > 0)
                {
                    foreach (DataRow row in ds.Tables[1].Rows)
                    {
                        // Rows are matched on trimmed ClaveA22 text, and unknown keys are ignored.
                        // When a key appears twice, the later row replaces the earlier one instead
                        // of being added. For example, Fletes rows of 100 and 40 show 40.
                        string claveA22 = row["ClaveA22"] != DBNull.Value ? row["ClaveA22"].ToString().Trim() : "";
                        decimal importe = row["Importe"] != DBNull.Value ? Convert.ToDecimal(row["Importe"]) : 0;

                        switch (claveA22)
                        {
                            case "Fletes":
                                lblFletesMV.Text = Formatear3(importe);
                                break;
                            case "Seguros":
                                lblSegurosMV.Text = Formatear3(importe);
                                break;
                            case "Embalajes":
                                lblEmbalajesMV.Text = Formatear3(importe);
                                break;
                            case "Otros":
                                lblOtrosMV.Text = Formatear3(importe);
                                break;
                        }
                    }
                }

                lblTransporteMV.Text = "0.000";
                lblSegurosDMV.Text = "0.000";
                lblCargaMV.Text = "0.000";
                lblDescargaMV.Text = "0.000";
                lblOtrosDMV.Text = "0.000";

                if (ds.Tables[2].Rows.Count > 0)
                {
                    foreach (DataRow row in ds.Tables[2].Rows)
                    {
                        // Same matching for decrementables; the key "Seguros" here fills the
                        // decrementable insurance label, not the incrementable one above.
                        string claveA22 = row["ClaveA22"] != DBNull.Value ? row["ClaveA22"].ToString().Trim() : "";
                        decimal importe = row["Importe"] != DBNull.Value ? Convert.ToDecimal(row["Importe"]) : 0;

                        switch (claveA22)
                        {
                            case "Transporte":
                                lblTransporteMV.Text = Formatear3(importe);
                                break;
                            case "Seguros":
                                lblSegurosDMV.Text = Formatear3(importe);
                                break;
                            case "Carga":
                                lblCargaMV.Text = Formatear3(importe);
                                break;
                            case "Descarga":
                                lblDescargaMV.Text = Formatear3(importe);
                                break;
                            case "Otros":
                                lblOtrosDMV.Text = Formatear3(importe);
                                break;
                        }
                    }
                }

                lblFletesP.Text = "0.000";
                lblSegurosP.Text = "0.000";
                lblEmbalajesP.Text = "0.000";
                lblOtrosP.Text = "0.000";

                if (ds.Tables[3].Rows.Count > 0)
                {
                    // Pedimento incrementables come from one row with a column per concept; DBNull
                    // becomes 0 before formatting.
                    DataRow row = ds.Tables[3].Rows[0];
                    lblFletesP.Text = Formatear3(Convert.ToDecimal(row["Fletes"] == DBNull.Value ? 0 : row["Fletes"]));
                    lblSegurosP.Text = Formatear3(Convert.ToDecimal(row["Seguros"] == DBNull.Value ? 0 :  row["Seguros"]));
                    lblEmbalajesP.Text = Formatear3(Convert.ToDecimal(row["Embalajes"] == DBNull.Value ? 0 : row["Embalajes"]));
                    lblOtrosP.Text = Formatear3(Convert.ToDecimal(row["OtrosIncrementables"] == DBNull.Value ? 0 : row["OtrosIncrementables"]));
                }

                lblTransporteP.Text = "0.000";
                lblSegurosDP.Text = "0.000";
                lblCargaP.Text = "0.000";
                lblDescargaP.Text = "0.000";
                lblOtrosDP.Text = "0.000";

                if (ds.Tables[4].Rows.Count > 0)
                {
                    // Pedimento decrementables likewise come from one row, mapped column by column
                    // onto the five decrementable labels.
                    DataRow row = ds.Tables[4].Rows[0];
                    lblTransporteP.Text = Formatear3(Convert.ToDecimal(row["DecrementablesXFletes"] == DBNull.Value ? 0 : row["DecrementablesXFletes"]));
                    lblSegurosDP.Text = Formatear3(Convert.ToDecimal(row["DecrementablesXSeguros"] == DBNull.Value ? 0 :row["DecrementablesXSeguros"]));
                    lblCargaP.Text = Formatear3(Convert.ToDecimal(row["DecrementablesXCarga"] == DBNull.Value ? 0 : row["DecrementablesXCarga"]));
                    lblDescargaP.Text = Formatear3(Convert.ToDecimal(row["DecrementablesXDescarga"] == DBNull.Value ? 0 : row["DecrementablesXDescarga"]));
                    lblOtrosDP.Text = Formatear3(Convert.ToDecimal(row["OtrosDecrementables"] == DBNull.Value ? 0 : row["OtrosDecrementables"]));
                }
            }

            // Differences are computed from the displayed, already truncated texts, so both sides
            // are cut to three decimals before subtracting.
            CalcularDiferencia(lblValorComercialMV, lblValorComercialP, lblDiferenciaVC);
            CalcularDiferencia(lblSegurosMV, lblSegurosP, lblDifSeguros);
            CalcularDiferencia(lblFletesMV, lblFletesP, lblDifFletes);
            CalcularDiferencia(lblEmbalajesMV, lblEmbalajesP, lblDifEmbalajes);
            CalcularDiferencia(lblOtrosMV, lblOtrosP, lblDifOtros);
            CalcularDiferencia(lblTransporteMV, lblTransporteP, lblDifTransporte);
            CalcularDiferencia(lblSegurosDMV, lblSegurosDP, lblDifSegurosD);
            CalcularDiferencia(lblCargaMV, lblCargaP, lblDifCarga);
            CalcularDiferencia(lblDescargaMV, lblDescargaP, lblDifDescarga);
            CalcularDiferencia(lblOtrosDMV, lblOtrosDP, lblDifOtrosD);
            CalcularDiferencia(lblValorAduanaMV, lblValorAduanaP, lblDifValorAduana);
        }

        private decimal ObtenerValor(Label lbl) 
        {
            // Parses label text with NumberStyles.Any under the current culture, which accepts the
            // group separators added by N3. For example, "1,234.567" gives 1234.567. Unparsable
            // text gives 0, because TryParse sets val to 0 on failure.
            decimal val;
            decimal.TryParse(lbl.Text, System.Globalization.NumberStyles.Any,
            System.Globalization.CultureInfo.CurrentCulture, out val);
            return val;
        }

        private void CalcularDiferencia(Label origen1, Label origen2, Label destino) 
        {
            // MV minus P, truncated and shown with N3. A difference above 0.01 in either direction
            // turns red and bold. For example, 1,250.000 - 1,234.567 = 15.433 is red, while
            // 100.005 - 100.000 = 0.005 stays black. Exactly 0.010 stays black, because the test
            // is strictly greater.
            decimal a = ObtenerValor(origen1);
            decimal b = ObtenerValor(origen2);

            decimal diferencia = a - b;

            diferencia = Truncar3(diferencia);
            destino.Text = diferencia.ToString("N3");

            if (Math.Abs(diferencia) > 0.01m) 
            {
                destino.ForeColor = System.Drawing.Color.Red;
                destino.Font.Bold = true;
            } 
            else 
            {
                destino.ForeColor = System.Drawing.Color.Black;
                destino.Font.Bold = false;
            }
        }

        private decimal Truncar3(decimal valor)
        {
            // Cuts toward zero instead of rounding: 12.3456 gives 12.345 and -12.3456 gives
            // -12.345.
            return Math.Truncate(valor * 1000m) / 1000m;
        }

        private string Formatear3(decimal valor)
        {
            // Truncates, then formats with N3 under the thread culture, which adds group
            // separators; for example, 1234.5678 gives "1,234.567" under es-MX or en-US.
            return Truncar3(valor).ToString("N3");
        }
    }
}
