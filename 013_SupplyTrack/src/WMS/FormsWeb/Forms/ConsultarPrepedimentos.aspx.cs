/*
 * Backs a search page for prepedimentos. Page_Load reads the session culture, checks access, and
 * on the first request fills the filter lists, column headings and entity combos, then adjusts
 * them to the query string: popup picker, SCM selection or a new/rectify start. The cascading
 * combos (operating entity, operation type, clave, regimen) refill one another through
 * DesplegarClavesPedimento and ConsultarRegimenes, using "-1" as the "no filter" value. Buscar
 * runs the search and keeps the result table in ViewState so sorting and paging can rebind without
 * querying again. In SCM mode, chosen rows are collected in a ViewState list and then sent on to
 * Pag_PurchaseInvoiceFromBL.aspx as a comma-separated id list.
 */
using System;
using System.Data;
using System.Configuration;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Reflection; 
using System.Resources;
using System.Threading;
using System.Globalization;
using MELTEMEX.SupplyTrack;
using MELTEMEX.SupplyTrack.Clases;
using System.Collections.Generic;
using SupplyTrack.BLL;
using SupplyTrack.Tools;

namespace SupplyTrack.Formas
{
    /// <summary>
    /// Page class; its state across postbacks lives in ViewState and the session ("culture",
    /// "Tipo", "IdEntidad", "IdCompania", "objLoginInfo"), read here on every request.
    /// </summary>
    public class ConsultarPrepedimentos : SupplyTrackPage
    {
        /// <summary>
        /// True for any SCM query value other than "0", including a missing value. For example,
        /// SCM=2 gives true here but false in SearchForSCMGrid; SCM=1 gives true in both, and no
        /// SCM gives false in both.
        /// </summary>
        protected bool SearchForSCM {
            get
            {
                return (Request.QueryString["SCM"] ?? "0") == "0" ? false : true;
            }
        }
        /// <summary>
        /// True only when SCM is exactly "1". This flag is sent to the search queries, and when it
        /// is false the redirects to the invoice page add "&amp;ExtraCharges=1".
        /// </summary>
        protected bool SearchForSCMGrid
        {
            get
            {
                return (Request.QueryString["SCM"] ?? "0") == "1" ? true : false;
            }
        }
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblProceso;
        protected System.Web.UI.WebControls.DropDownList cmbEntidades;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnConsultar;
        protected System.Web.UI.HtmlControls.HtmlGenericControl Encabezado;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnNuevo;
        /// <summary>
        /// Created again on every request in Page_Load, before any handler runs, so every handler
        /// can use it for localized text.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;
        protected SupplyTrack.WEB.Sections.PageLayout pageContent;
        protected System.Web.UI.ScriptManager ScriptManager1;

        protected System.Web.UI.HtmlControls.HtmlTableCell tdCeldaIzq;
        protected System.Web.UI.WebControls.Label lblTitulo;
        protected System.Web.UI.HtmlControls.HtmlInputButton ButtonNuevo;
        protected System.Web.UI.HtmlControls.HtmlInputButton ButtonConsultar;
        protected System.Web.UI.UpdatePanel udpTitle;
        protected System.Web.UI.HtmlControls.HtmlInputButton ButtonConsultar2;
        protected System.Web.UI.WebControls.RadioButtonList rblNuevoRectificacion;
        protected System.Web.UI.UpdatePanel udpNuevo;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblConsolidado;
        protected System.Web.UI.WebControls.CheckBox chkConsolidated;
        protected System.Web.UI.WebControls.Label lblTipoOperacion;
        protected System.Web.UI.WebControls.DropDownList cmbTipoOperacionNuevo;
        protected System.Web.UI.UpdatePanel udpRectificacion;
        protected System.Web.UI.WebControls.Label lblNumeroPedimentoR1;
        protected System.Web.UI.WebControls.TextBox txtNumeroPedimentoR1;
        protected System.Web.UI.WebControls.RequiredFieldValidator reqTxtNumeroPedimentoR1;
        protected System.Web.UI.WebControls.Label lblPatenteR1;
        protected System.Web.UI.WebControls.TextBox txtPatenteR1;
        protected System.Web.UI.WebControls.RequiredFieldValidator reqTxtPatenteR1;
        protected System.Web.UI.WebControls.Label lblAduanaR1;
        protected System.Web.UI.WebControls.TextBox txtAduanaR1;
        protected System.Web.UI.WebControls.RequiredFieldValidator reqTxtAduanaR1;
        protected System.Web.UI.WebControls.Button btnRectificar;
        /// <summary>
        /// Holds the id of the single prepedimento found by btnRectificar_OnClick until the dialog
        /// is accepted. ClearR1Fields empties it, and btnAcceptRectificacion_OnClick does nothing
        /// when it does not parse.
        /// </summary>
        protected System.Web.UI.WebControls.HiddenField hdfIdPrepedimentoToR1;
        protected System.Web.UI.WebControls.HiddenField hdfTipoOperacionToR1;
        protected System.Web.UI.WebControls.Label lblErrorR1;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnNuevo2;
        protected System.Web.UI.WebControls.Button btnNueva;
        protected System.Web.UI.HtmlControls.HtmlInputRadioButton radReferencia;
        protected System.Web.UI.HtmlControls.HtmlInputText txtReferencia;
        protected System.Web.UI.HtmlControls.HtmlTableRow trCampos6;
        protected System.Web.UI.WebControls.TextBox txtNumeroPedimento;
        protected System.Web.UI.WebControls.TextBox txtAduanaDespacho;
        protected System.Web.UI.UpdatePanel udpTipoEntidadD;
        protected System.Web.UI.HtmlControls.HtmlTable Table3;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblTipoEntidadD;
        protected System.Web.UI.WebControls.RadioButtonList radTiposEntidadesD;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtDesplegarEntidadD;
        protected System.Web.UI.UpdatePanel UpdatePanel4;
        protected System.Web.UI.HtmlControls.HtmlInputText txtEntidad;
        protected System.Web.UI.UpdatePanel udpEntidades;
        protected System.Web.UI.WebControls.Button btnEntidades;
        protected System.Web.UI.WebControls.Button ConsultarEntidad1;
        protected System.Web.UI.UpdatePanel udpTipoEntidadO;
        protected System.Web.UI.HtmlControls.HtmlTable Table2;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblTipoEntidadO;
        protected System.Web.UI.WebControls.RadioButtonList radTiposEntidadesO;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtDesplegarEntidadO;
        protected System.Web.UI.UpdatePanel udpTipoEntidadO_1;
        protected System.Web.UI.WebControls.DropDownList cmbEntidadesO;
        protected System.Web.UI.UpdatePanel udpTiposOperación;
        protected System.Web.UI.WebControls.DropDownList cmbTiposOperacion;
        protected System.Web.UI.UpdatePanel udpClavesPedimentos;
        protected System.Web.UI.WebControls.DropDownList cmbClavesPedimentos;
        protected System.Web.UI.HtmlControls.HtmlTableRow trCampos7;
        protected System.Web.UI.UpdatePanel udpRegimenes;
        protected System.Web.UI.WebControls.DropDownList cmbRegimenes;
        protected System.Web.UI.WebControls.TextBox txtPatente;
        protected System.Web.UI.WebControls.CheckBox cheActivo;
        protected System.Web.UI.WebControls.TextBox txtFechaInicial;
        protected AjaxControlToolkit.MaskedEditExtender meeDate;
        protected DrameTec.Calendar2.Calendar calFechaInicial;
        protected AjaxControlToolkit.MaskedEditValidator mevDate;
        protected System.Web.UI.WebControls.TextBox txtFechaFinal;
        protected AjaxControlToolkit.MaskedEditExtender meeFechaFinal;
        protected DrameTec.Calendar2.Calendar calFechaFinal;
        protected System.Web.UI.WebControls.CompareValidator compFechaFinal;
        protected AjaxControlToolkit.MaskedEditValidator mevFechaFinal;
        protected System.Web.UI.WebControls.DropDownList cmbEstatus;
        protected System.Web.UI.WebControls.DropDownList ddlSAAIM3;
        protected System.Web.UI.WebControls.DropDownList cboAutorizado;
        protected System.Web.UI.WebControls.DropDownList ddlCreatedBy;
        protected System.Web.UI.WebControls.DropDownList ddlInvoiceDetails;
        protected System.Web.UI.UpdatePanel udpUbicacionMerc;
        protected System.Web.UI.HtmlControls.HtmlInputText txtNumUbicacionMerc;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtIdUbicacionMerc;
        protected System.Web.UI.WebControls.Button btnValUbicacionMerc;
        protected System.Web.UI.WebControls.Button DesplegarDatosUbicacionMerc;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnUbicacionMercancia;
        protected System.Web.UI.WebControls.RadioButtonList rdbMultiLocation;
        protected System.Web.UI.WebControls.TextBox txtTrackingNumber; 
        protected System.Web.UI.WebControls.RadioButtonList rdbTypePedimento;
        protected System.Web.UI.WebControls.CheckBox chkSentToCustomBroker; 
       

        protected System.Web.UI.UpdatePanel UpdatePanel2;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblDatosUbicacion;
        protected System.Web.UI.UpdatePanel UpdatePanel3;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblInfoDatosUbicacion;
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected System.Web.UI.WebControls.Button btnBuscar;
        protected AjaxControlToolkit.ModalPopupExtender ModalProgress;
        protected System.Web.UI.WebControls.Panel pnlPopup;
        protected System.Web.UI.UpdatePanel udpGrdResult;
        protected System.Web.UI.WebControls.Label lblMensajes;
        protected System.Web.UI.WebControls.DataGrid grdPrepedimentos;
        protected System.Web.UI.UpdatePanel udpSelectedPediments;
        protected System.Web.UI.WebControls.GridView grdSelectedPeds;
        protected System.Web.UI.WebControls.Button btnCreateFromPediments;
        protected System.Web.UI.UpdatePanel UpdatePanel5;
        protected System.Web.UI.WebControls.CustomValidator custError;
        /// <summary>
        /// Client-side flag kept across postbacks: "1" is set when opening in new mode and "2" when
        /// opening in query or picker mode.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtAreaVisible;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtTipoConsulta;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdCeldaDer;
        protected System.Web.UI.UpdatePanel udpRectificarPedimento;
        protected DrameTec.Window.Dialog dlgRectificarPedimento;
        protected System.Web.UI.WebControls.Label lblMessageStatusRectificacion;
        protected System.Web.UI.WebControls.Button btnAcceptRectificacion;
        protected System.Web.UI.WebControls.Button btnCancelRectificacion;


        
        #region "Propiedades"

        /// <summary>
        /// Selected pedimentos in SCM mode. The list lives in ViewState, so it survives postbacks
        /// and is null until Page_Load sets it when SearchForSCM is true.
        /// </summary>
        protected IList<SupplyTrack.Objects.Pedimento> lstPrepedimentos {
            get { return (List<SupplyTrack.Objects.Pedimento>)this.ViewState["lstPrepedimetos"]; }
            set { this.ViewState["lstPrepedimetos"] = value; }
        }

        /// <summary>
        /// Last result table shown by Buscar. Sorting and paging rebind from it without running the
        /// query again.
        /// </summary>
        protected DataTable dtPrepedimentos
        {
            get { return (DataTable)this.ViewState["tblPrepedimentos"]; }
            set { this.ViewState["tblPrepedimentos"] = value; }
        }

        #endregion

        /// <summary>
        /// Access check and culture setup run on every request; the form setup runs only on the
        /// first GET. A validation exception is shown through custError.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
		{
            try
            {
                // Both formatting and UI culture come from the session, so later date parsing and
                // resource lookups follow the user's language.
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);

                // Users without role 835 are redirected. Response.Redirect with one argument ends
                // the response, so nothing below runs for them.
                if (!new SecurityBLL(((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"])).IsInRole("835"))
                    Response.Redirect("noacceso.aspx");

                // Replaces the formatting culture set above. "en" becomes "en-US", so
                // Convert.ToDateTime in Buscar reads month/day order; any other value is used as
                // it stands.
                if (Session["culture"].ToString() == "en")
                    Thread.CurrentThread.CurrentCulture = new CultureInfo(Session["culture"].ToString() + "-US");
                else
                    Thread.CurrentThread.CurrentCulture = new CultureInfo(Session["culture"].ToString());

                // The resource base name comes from the AppStrings setting and is looked up in
                // this assembly.
                LocRM = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
                // On postbacks the combos, radio lists and grid keep their items through
                // ViewState, so all of this runs once.
                if (!IsPostBack)
                {
                    // Runs first, so the later Prepedimento=F branch can hide the new buttons even
                    // for users who are allowed to see them.
                    Restricciones();
                    // Opens the location search in a popup and passes the name of the
                    // DesplegarDatosUbicacionMerc button as Funcion.
                    // DesplegarDatosUbicacionMerc_Click later reads the chosen id from the
                    // postback argument.
                    this.btnUbicacionMercancia.Attributes.Add("onclick", "javascript:var w =window.open('ConsultarUbicaciones.aspx?Numero=' + ConsultarPrepedimentos.txtNumUbicacionMerc.value + '&Funcion=DesplegarDatosUbicacionMerc',null,'width=800,height=400,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes')");

                    // The message from the query string is JavaScript-string encoded before it is
                    // placed inside the alert quotes.
                    if (Request.QueryString["Mensaje"] != null)
                        ScriptManager.RegisterStartupScript(this.udpGrdResult, this.GetType(), "me", "alert('" + HttpUtility.JavaScriptStringEncode(Request.QueryString["Mensaje"].ToString()) + "');", true);


                    this.lblTitulo.Text = LocRM.GetString("Prepedimentos");
                    this.cheActivo.Text = LocRM.GetString("Activo");
                    this.btnBuscar.Text = LocRM.GetString("Buscar");
                    // Only the texts are replaced here, so these item indexes must match the item
                    // order in the markup.
                    this.cmbTiposOperacion.Items[0].Text = LocRM.GetString("Importacion");
                    this.cmbTiposOperacion.Items[1].Text = LocRM.GetString("Exportacion");
                    // cmbTipoOperacionNuevo is relabeled from index 1, leaving item 0 as it is in
                    // the markup.
                    this.cmbTipoOperacionNuevo.Items[1].Text = LocRM.GetString("Importacion");
                    this.cmbTipoOperacionNuevo.Items[2].Text = LocRM.GetString("Exportacion");
                    // Headings are set by column position, so the grid's column order in the
                    // markup must stay in step with these indexes and with the indexes 10, 11 and
                    // 12 used below.
                    this.grdPrepedimentos.Columns[0].HeaderText = LocRM.GetString("Referencia");
                    this.grdPrepedimentos.Columns[1].HeaderText = LocRM.GetString("Numero");
                    this.grdPrepedimentos.Columns[2].HeaderText = LocRM.GetString("Operacion");
                    this.grdPrepedimentos.Columns[3].HeaderText = LocRM.GetString("EntidadOperacion");
                    this.grdPrepedimentos.Columns[4].HeaderText = LocRM.GetString("EntidadDespacho");
                    this.grdPrepedimentos.Columns[5].HeaderText = LocRM.GetString("FechaPago");
                    this.grdPrepedimentos.Columns[6].HeaderText = LocRM.GetString("FechaPresentacion");
                    this.grdPrepedimentos.Columns[7].HeaderText = LocRM.GetString("ClavePedimento");
                    this.grdPrepedimentos.Columns[8].HeaderText = LocRM.GetString("Aduana");
                    this.grdPrepedimentos.Columns[9].HeaderText = LocRM.GetString("Regimen");
                    this.grdPrepedimentos.Columns[10].HeaderText = LocRM.GetString("Referencia");

                    // Any Opcion value, not just a specific one, switches the client area flag to
                    // query mode.
                    if (Request.QueryString["Opcion"] != null)
                    {
                        txtAreaVisible.Value = "2";
                    }

                    // Fills both entity-type radio lists before the SelectedValue assignments
                    // below, which need those items to exist.
                    DesplegarTiposEntidades();
                    this.cmbEstatus.Items.Add(new ListItem(LocRM.GetString("Pendientes"), "P"));
                    this.cmbEstatus.Items.Add(new ListItem(LocRM.GetString("Pagados"), "C"));
                    this.cmbEstatus.Items.Add(new ListItem(LocRM.GetString("PagoSolicitado"), "S"));

                    // Selects the item valued "-1", which none of the three items added above has.
                    this.cmbEstatus.SelectedValue = "-1";

                    // "-1" means "any authorization" here, while the next three lists use an empty
                    // string for "any" and rely on ClearSelection to return to it.
                    this.cboAutorizado.Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));
                    this.cboAutorizado.Items.Add(new ListItem(LocRM.GetString("Autorizados"), "A"));
                    this.cboAutorizado.Items.Add(new ListItem(LocRM.GetString("NoAutorizados"), "N"));
                    this.cboAutorizado.SelectedValue = "-1";

                    this.ddlCreatedBy.Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb, string.Empty));
                    this.ddlCreatedBy.Items.Add(new ListItem(Resources.SupplyTrack.User, "U"));
                    this.ddlCreatedBy.Items.Add(new ListItem(Resources.SupplyTrack.SAAIM3, "S"));

                    // Values are bool.FalseString and bool.TrueString, so Buscar can turn them
                    // back with bool.Parse, and the empty first item becomes null.
                    this.ddlSAAIM3.Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb, string.Empty));
                    this.ddlSAAIM3.Items.Add(new ListItem(Resources.SupplyTrack.Pending, bool.FalseString));
                    this.ddlSAAIM3.Items.Add(new ListItem(Resources.SupplyTrack.Updated, bool.TrueString));

                    this.ddlInvoiceDetails.Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb, string.Empty));
                    this.ddlInvoiceDetails.Items.Add(new ListItem(Resources.SupplyTrack.Pending, bool.FalseString));
                    this.ddlInvoiceDetails.Items.Add(new ListItem(Resources.SupplyTrack.Updated, bool.TrueString));

                    // Fills the regimen combo with every regimen, because no clave or operation
                    // type is selected yet.
                    ConsultarRegimenes("-1");

                    // Defaults to Company for the operating entity and Customs Broker for the
                    // clearing entity. The labels below are built to match these defaults.
                    this.radTiposEntidadesO.SelectedValue = "C";
                    this.radTiposEntidadesD.SelectedValue = "A";
                    this.lblTipoEntidadO.InnerHtml = Resources.SupplyTrack.CustomsBroker + " " + LocRM.GetString("deOperacion");
                    this.lblTipoEntidadD.InnerHtml = Resources.SupplyTrack.Company + " " + LocRM.GetString("deDespacho");

                    // The radio value and the default are both "C", so this takes the preselect
                    // branch: it loads companies, selects the session company, and reloads the
                    // claves.
                    this.ConsultarEntidades(this.cmbEntidadesO, this.radTiposEntidadesO, "C");

                    // For customs-broker sessions ("A"), the clearing entity is fixed to the
                    // user's own entity and cannot be changed.
                    if (Session["Tipo"].ToString() == "A")
                    {
                        this.radTiposEntidadesD.Enabled = false;
                        btnEntidades.Visible = false;
                        this.txtDesplegarEntidadD.Value = Session["IdEntidad"].ToString().Trim();
                        ConsultarEntidad();
                        this.txtEntidad.Disabled = true;
                    }

                    // Starts with an empty sort order and no stored result, so sorting before a
                    // search has no table to work on.
                    ViewState.Add("Orden", string.Empty);
                    ViewState.Add("tblPrepedimentos", null);

                    // Prepedimento=F opens the page as a popup that lists pedimentos. Column 10
                    // takes the place of column 0 as the reference column.
                    if (Request.QueryString["Prepedimento"] != null)
                    {
                        if (Request.QueryString["Prepedimento"].ToString() == "F")
                        {
                            pageContent.PopupMode = true;
                            ButtonNuevo.Visible = false;
                            btnNuevo2.Visible = false;
                            this.Encabezado.InnerText = LocRM.GetString("Pedimento");

                            this.grdPrepedimentos.Columns[0].Visible = false;
                            this.grdPrepedimentos.Columns[10].Visible = true;
                        }
                    }

                    // Only "Nuevo" and "Consultar" change the page; both register their script
                    // under the same key "me".
                    if (Request.QueryString["Operacion"] != null)
                    {
                        switch (Request.QueryString["Operacion"].ToString())
                        {
                            case "Nuevo":
                                ScriptManager.RegisterStartupScript(this.udpGrdResult, this.GetType(), "me", "trNuevo.style.display='';trOpciones.style.display='none';trConsultar.style.display='none';", true);
                                this.txtAreaVisible.Value = "1";
                                break;
                            case "Consultar":
                                ScriptManager.RegisterStartupScript(this.udpGrdResult, this.GetType(), "me", "trOpciones.style.display='none';trConsultar.style.display='';trNuevo.style.display='none';ConsultarPrepedimentos.txtAreaVisible.value='2';", true);
                                break;
                        }
                    }

                    // In SCM mode the authorization filter is fixed to "A" and locked.
                    if (!this.SearchForSCM)
                        this.cboAutorizado.SelectedValue = "-1";
                    else
                    {
                        this.cboAutorizado.SelectedValue = "A";
                        this.cboAutorizado.Enabled = false;
                    }

                    // Column 12 holds the SCM add control, and grdPrepedimentos_ItemDataBound
                    // hides or shows it again for each row.
                    this.grdPrepedimentos.Columns[12].Visible = this.SearchForSCM;

                    // Starts the SCM selection with an empty list in ViewState. Binding it now
                    // shows the empty selection grid.
                    if (this.SearchForSCM)
                    {
                        this.lstPrepedimentos = new List<SupplyTrack.Objects.Pedimento>();
                        this.grdSelectedPeds.DataSource = lstPrepedimentos;
                        this.grdSelectedPeds.DataBind();
                    }

                    // The operating-entity combo is locked after being filled, so its value stays
                    // at the session company chosen above.
                    this.cmbEntidadesO.Enabled = false;

                    // Shows the broker's own entity number, read through the session entity id.
                    if (Session["Tipo"].ToString() == "A")
                    {
                        DataSet dsAgent = clsEntidad.Consultar(ApplicationSettings.ConnectionString, int.Parse(Session["IdEntidad"].ToString()));
                        this.txtEntidad.Value = dsAgent.Tables[0].Rows[0]["NumeroEntidad"].ToString();
                        this.txtEntidad.Disabled = true;
                        this.btnEntidades.Enabled = false;
                    }

                    // Picker mode, when the page is opened by another form that wants a pedimento
                    // back. It hides the side cells and the heading, shows column 10, and fixes
                    // the authorization filter to "A".
                    if (Request.QueryString["CtlRetorno"] != null && Request.QueryString["OcultarCampos"] != null)
                    {
                        pageContent.PopupMode = true;
                        tdCeldaIzq.Visible = false;
                        tdCeldaDer.Visible = false;
                        tdCeldaDer.BgColor = "00000";
                        Encabezado.Visible = false;
                        this.txtAreaVisible.Value = "2";
                        this.grdPrepedimentos.Columns[0].Visible = false;
                        this.grdPrepedimentos.Columns[10].Visible = true;
                        // Ends up true only for TipoOperacion "3". The combo is then enabled and
                        // left on "-1" (all); for "1" or "2" the value is set and locked, and for
                        // any other value it is locked as it stands.
                        bool tipoOperOnlyRead = false;

                        // Nothing here changes the combo when TipoOperacion is absent.
                        if (Request.QueryString["TipoOperacion"] != null)
                        {
                            switch (Request.QueryString["TipoOperacion"].ToString())
                            {
                                case "1":
                                    this.cmbTiposOperacion.SelectedValue = "1";
                                    break;
                                case "2":
                                    this.cmbTiposOperacion.SelectedValue = "2";
                                    break;
                                case "3":
                                    this.cmbTiposOperacion.SelectedValue = "-1";
                                    tipoOperOnlyRead = true;
                                    break;
                            }
                            this.cmbTiposOperacion.Enabled = tipoOperOnlyRead;
                        }

                        this.cboAutorizado.SelectedValue = "A";
                        this.cboAutorizado.Enabled = false;
                    }

                }
            }
			catch(SupplyTrack.Exceptions.SupplyTrackValidationException ex)
			{
				// Only the application's validation exceptions are turned into a validator
				// message; other exceptions are not caught here.
				this.custError.IsValid		= false;
				this.custError.ErrorMessage = ex.Message;
			}
		}

        /// <summary>
        /// Sends the SCM selection to the invoice page. For example, with selected ids 12 and 40
        /// the query becomes selectedIds=12,40, and "&amp;ExtraCharges=1" is added unless SCM is
        /// exactly "1".
        /// </summary>
        private void btnCreateFromPediments_Click(object sender, EventArgs e)
        {
            try
            {
                // Each id is followed by a comma, so the trailing comma is cut off below.
                string strPedIds = string.Empty;
                foreach (SupplyTrack.Objects.Pedimento ped in this.lstPrepedimentos)
                    strPedIds += ped.IdPrepedimento.ToString() + ",";

                // An empty selection is reported through custError, and the page stays where it
                // is.
                if (strPedIds == string.Empty) throw new SupplyTrack.Exceptions.SupplyTrackValidationException(Resources.Errors.ImportExportFormToRelateRequired);

                // Drops the final comma, for example turning "12,40," into "12,40".
                strPedIds = strPedIds.Substring(0, strPedIds.Length - 1);
                Response.Redirect("../WEB/Forms/Pag_PurchaseInvoiceFromBL.aspx?selectedIds=" + strPedIds + (!this.SearchForSCMGrid ? "&ExtraCharges=1" : ""), true);
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                this.custError.IsValid = false;
                this.custError.ErrorMessage = ex.Message;
            }
        }

        /// <summary>
        /// Runs the client function Formato only when the grid has rows on the current page.
        /// </summary>
        private void grdPrepedimentos_PreRender(object sender, System.EventArgs e)
		{	
			try
			{                
				if (this.grdPrepedimentos.Items.Count > 0)
				{
                    ScriptManager.RegisterStartupScript(this.udpGrdResult, this.GetType(), "header", "Formato();", true);
				}
			}
			catch(SupplyTrack.Exceptions.SupplyTrackValidationException ex)
			{
				this.custError.IsValid		= false;
				this.custError.ErrorMessage = ex.Message;
			}
		}


		/// <summary>
		/// Resets every search filter and hides the grid. For broker sessions the clearing entity
		/// is kept, because it is fixed for them.
		/// </summary>
		protected void btnNueva_Click(object sender, System.EventArgs e)
		{
			try
			{
                if (Session["Tipo"].ToString() != "A")
                {
                    txtEntidad.Value = string.Empty;
                    txtDesplegarEntidadD.Value = string.Empty;
                }

                txtReferencia.Value = string.Empty;
                txtFechaInicial.Text = string.Empty;
                txtFechaFinal.Text = string.Empty;
                txtNumeroPedimento.Text = string.Empty;
                cmbEstatus.SelectedValue = "-1";
                txtAduanaDespacho.Text = string.Empty;
                txtIdUbicacionMerc.Value = string.Empty;
                lblDatosUbicacion.InnerHtml = string.Empty;
                txtNumUbicacionMerc.Value = string.Empty;
                grdPrepedimentos.Visible = false;
                lblMensajes.Text = string.Empty;
                cheActivo.Checked = true;
                // The operating entities are reloaded just below, and that reload selects the
                // session company again.
                cmbEntidadesO.SelectedValue = "-1";
                cmbTiposOperacion.SelectedValue = "-1";
                cmbClavesPedimentos.SelectedValue = "-1";
                cmbRegimenes.SelectedValue = "-1";
                // Reloading the entities also reloads the claves, and ConsultarRegimenes("-1")
                // then rebuilds the regimens with no selection.
                this.ConsultarEntidades(this.cmbEntidadesO, this.radTiposEntidadesO, "C");
                ConsultarRegimenes("-1");
				// DateTime.MinValue is used to clear both calendar pickers.
				this.calFechaInicial.SelectedDate = DateTime.MinValue;
				this.calFechaFinal.SelectedDate = DateTime.MinValue;
                this.ddlSAAIM3.ClearSelection();
                this.ddlCreatedBy.ClearSelection();
                this.txtPatente.Text = string.Empty;
                this.ddlInvoiceDetails.ClearSelection();
                this.lblInfoDatosUbicacion.InnerHtml = string.Empty;
                this.txtTrackingNumber.Text = string.Empty;
                this.cboAutorizado.ClearSelection();
                ClearR1Fields();
            }
			catch(SupplyTrack.Exceptions.SupplyTrackValidationException ex)
			{
				this.custError.IsValid		= false;
				this.custError.ErrorMessage = ex.Message;
			}
        }

		/// <summary>
		/// When the operating entity changes, the claves are refreshed first and then the regimens,
		/// so the regimen filter uses the new clave selection. Each keeps its old choice when that
		/// choice is still offered.
		/// </summary>
		protected void cmbEntidadesO_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Passes the current choice so DesplegarClavesPedimento can select it again after
				// the refill.
				DesplegarClavesPedimento(cmbClavesPedimentos.SelectedValue);
				ConsultarRegimenes(cmbRegimenes.SelectedValue);
			}
			catch(SupplyTrack.Exceptions.SupplyTrackValidationException ex)
			{
				this.custError.IsValid		= false;
				this.custError.ErrorMessage = ex.Message;
			}
		}


		/// <summary>
		/// Passes the session type as the default, so ConsultarEntidades preselects and refreshes
		/// claves only when the chosen type equals the user's own type.
		/// </summary>
		protected void radTiposEntidadesO_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				this.lblTipoEntidadO.InnerHtml = this.radTiposEntidadesO.SelectedItem.Text  + " " + LocRM.GetString("deOperacion");				
				this.ConsultarEntidades(this.cmbEntidadesO, this.radTiposEntidadesO, Session["Tipo"].ToString().Trim());
			}
			catch(SupplyTrack.Exceptions.SupplyTrackValidationException ex)
			{
				this.custError.IsValid		= false;
				this.custError.ErrorMessage = ex.Message;
			}
		}

		/// <summary>
		/// Only the caption changes; the chosen type is read later, in Buscar and
		/// btnEntidades_Click.
		/// </summary>
		protected void radTiposEntidadesD_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				this.lblTipoEntidadD.InnerHtml = this.radTiposEntidadesD.SelectedItem.Text  + " " + LocRM.GetString("deDespacho");
			}
			catch(SupplyTrack.Exceptions.SupplyTrackValidationException ex)
			{
				this.custError.IsValid		= false;
				this.custError.ErrorMessage = ex.Message;
			}
		}

		/// <summary>
		/// Goes back to the first page before searching, so a smaller result cannot leave the grid
		/// on a page index that is out of range.
		/// </summary>
		protected void btnBuscar_Click(object sender, System.EventArgs e)
		{
			try
			{
                this.grdPrepedimentos.CurrentPageIndex = 0;
				Buscar();
			}
			catch(SupplyTrack.Exceptions.SupplyTrackValidationException ex)
			{
				this.custError.IsValid		= false;
				this.custError.ErrorMessage = ex.Message;
			}
		}

		/// <summary>
		/// Sorts the stored result table and rebinds. No new query is run.
		/// </summary>
		private void grdPrepedimentos_SortCommand(object source, System.Web.UI.WebControls.DataGridSortCommandEventArgs e)
		{
			try
			{
				// Needs a prior Buscar that showed results; dtPrepedimentos is only set when the
				// grid is bound.
				System.Data.DataView dvData	= new System.Data.DataView(this.dtPrepedimentos);
			    dvData.Sort = e.SortExpression;
				// The sort expression is kept in ViewState under "Orden".
				this.ViewState["Orden"] = e.SortExpression;
				this.grdPrepedimentos.DataSource = dvData;
				this.grdPrepedimentos.DataBind();	
			}
			catch(SupplyTrack.Exceptions.SupplyTrackValidationException ex)
			{
				this.custError.IsValid		= false;
				this.custError.ErrorMessage = ex.Message;
			}
		}

		/// <summary>
		/// Pages through the stored table; the DataGrid pages the full view itself.
		/// </summary>
		private void grdPrepedimentos_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			try
			{
				this.grdPrepedimentos.CurrentPageIndex = e.NewPageIndex;
                this.grdPrepedimentos.DataSource = new DataView(this.dtPrepedimentos);
				this.grdPrepedimentos.DataBind();
			}
			catch(SupplyTrack.Exceptions.SupplyTrackValidationException ex)
			{
				this.custError.IsValid		= false;
				this.custError.ErrorMessage = ex.Message;
			}
		}
				
		/// <summary>
		/// Column 0 holds two reference controls. Outside SCM mode the plain link is shown; in SCM
		/// mode the LinkButton is shown, because it posts back the SCM command.
		/// </summary>
		protected void grdPrepedimentos_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			try
			{
				// Header, footer and pager rows do not have these controls, so only data rows are
				// handled.
				if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
				{
                    System.Web.UI.HtmlControls.HtmlAnchor aPed = e.Item.Cells[0].FindControl("aReferenceNumber") as System.Web.UI.HtmlControls.HtmlAnchor;
                    System.Web.UI.WebControls.LinkButton lkbPed = e.Item.Cells[0].FindControl("lkbReferenceNumber") as System.Web.UI.WebControls.LinkButton;
                    aPed.Visible = !this.SearchForSCM;
                    lkbPed.Visible = this.SearchForSCM;
                    // Cell 12 follows the column visibility set in Page_Load.
                    e.Item.Cells[12].Visible = this.SearchForSCM;
				}
			}
			catch(SupplyTrack.Exceptions.SupplyTrackValidationException ex)
			{
				this.custError.IsValid		= false;
				this.custError.ErrorMessage = ex.Message;
			}
		}

        /// <summary>
        /// Handles two row commands. "SCM" opens the invoice page for one pedimento, and "AddSCM"
        /// adds the row to the selection list.
        /// </summary>
        protected void grdPrepedimentos_ItemCommand(object sender, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            try
            {
                if (e.CommandName == "SCM")
                {
                    int idPed;
                    // Only a positive numeric id leads to the redirect; otherwise the command does
                    // nothing.
                    if (int.TryParse(e.CommandArgument.ToString(), out idPed) && idPed > 0)
                    {
                        Response.Redirect("../WEB/Forms/Pag_PurchaseInvoiceFromBL.aspx?IdPrepedimento=" + idPed.ToString() + (!this.SearchForSCMGrid ? "&ExtraCharges=1" : ""), true);
                    }
                }
                // Looks up the pedimento by id as an export first and then as an import, and uses
                // the first match.
                if (e.CommandName == "AddSCM")
                {
                    SupplyTrack.Objects.LoginInfo objLogin = SupplyTrackPage.getLoginInfo();
                    int idPedimento;
                    int.TryParse(e.CommandArgument.ToString(), out idPedimento);
                    SupplyTrack.Objects.PedimentoFinder finder = new SupplyTrack.Objects.PedimentoFinder();
                    finder.IdPrepedimento = idPedimento;
                    IList<SupplyTrack.Objects.PedimentoExpo> pediExpoList = new SupplyTrack.BLL.PedimentoExpoBLL(objLogin).Select(finder);
                    IList<SupplyTrack.Objects.PedimentoImpo> pediImpoList = new SupplyTrack.BLL.PedimentoImpoBLL(objLogin).Select(finder);
                    SupplyTrack.Objects.Pedimento pedimento;
                    if (pediExpoList != null && pediExpoList.Count > 0)
                        pedimento = pediExpoList[0];
                    else
                        pedimento = pediImpoList[0];

                    // When the list already has items, a duplicate id stops the handler early. A
                    // new item is added only when its clearing and operating entities match the
                    // first selected item, so every item in the list shares those two entities; a
                    // mismatch is skipped without a message.
                    if (this.lstPrepedimentos.Count > 0)
                    {
                        foreach (SupplyTrack.Objects.Pedimento ped in this.lstPrepedimentos)
                            if (ped.IdPrepedimento == pedimento.IdPrepedimento)
                                return;

                        if (lstPrepedimentos[0].IdEntidadDespacho == pedimento.IdEntidadDespacho
                            && lstPrepedimentos[0].IdEntidadOperacion == pedimento.IdEntidadOperacion)
                            this.lstPrepedimentos.Add(pedimento);
                    }
                    else
                        this.lstPrepedimentos.Add(pedimento);

                    // Stores the list back in ViewState and rebinds the selection grid.
                    this.grdSelectedPeds.DataSource = this.lstPrepedimentos;
                    this.lstPrepedimentos = this.lstPrepedimentos;
                    this.grdSelectedPeds.DataBind();
                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                this.custError.IsValid = false;
                this.custError.ErrorMessage = ex.Message;
            }
        }

        /// <summary>
        /// Finds the row's id in its hidden label and removes the first list item with that id.
        /// </summary>
        protected void grdSelectedPeds_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            try
            {
                int idPedimento = int.Parse(((System.Web.UI.WebControls.Label)this.grdSelectedPeds.Rows[e.RowIndex].FindControl("lblIdPrepedimento")).Text);
                foreach (SupplyTrack.Objects.Pedimento ped in this.lstPrepedimentos)
                    if (ped.IdPrepedimento == idPedimento)
                    {
                        this.lstPrepedimentos.Remove(ped);
                        // Leaving the loop right after Remove is needed, because changing a List
                        // while enumerating it throws on the next step of the foreach.
                        break;
                    }
                this.grdSelectedPeds.DataSource = this.lstPrepedimentos;
                this.lstPrepedimentos = this.lstPrepedimentos;
                this.grdSelectedPeds.DataBind();
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                this.custError.IsValid = false;
                this.custError.ErrorMessage = ex.Message;
            }
        }

        /// <summary>
        /// In picker mode, selecting a row posts the id in cell 11 back to the opener window under
        /// the target "IdPedimento" and closes the popup.
        /// </summary>
        protected void grdPrepedimentos_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (Request.QueryString["CtlRetorno"] != null)
                    ScriptManager.RegisterStartupScript(this.udpGrdResult, this.GetType(), "me", "window.opener.__doPostBack('IdPedimento','" + this.grdPrepedimentos.SelectedItem.Cells[11].Text + "');window.close();", true);
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                this.custError.IsValid = false;
                this.custError.ErrorMessage = ex.Message;
            }
        }

        /// <summary>
        /// Choosing an operation type starts a new prepedimento at once. For example, type "2" with
        /// the consolidated box checked goes to
        /// Prepedimento.aspx?IdTipoOperacion=2&amp;Consolidado=1&amp;Nuevo=1.
        /// </summary>
        protected void cmbTipoOperacionNuevo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The checkbox is turned into 1 or 0 for the Consolidado parameter.
            string consolidado = "&Consolidado=";
            if (chkConsolidated.Checked)
            {
                consolidado += "1";
            }
            else
            {
                consolidado += "0";
            }

            string nuevo = "&Nuevo=" + 1;

            try
            {
                Response.Redirect("Prepedimento.aspx?IdTipoOperacion=" + cmbTipoOperacionNuevo.SelectedValue + consolidado + nuevo);
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                this.custError.IsValid = false;
                this.custError.ErrorMessage = ex.Message;
            }
        }

        /// <summary>
        /// A new clave limits the regimens; the current regimen is kept if it is still in the list.
        /// </summary>
        protected void cmbClavesPedimentos_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                ConsultarRegimenes(cmbRegimenes.SelectedValue);
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                this.custError.IsValid = false;
                this.custError.ErrorMessage = ex.Message;
            }
        }

        /// <summary>
        /// Shows the location's details only when the typed number matches exactly one location.
        /// ValidarUbicacion writes its id into txtIdUbicacionMerc first.
        /// </summary>
        protected void btnValUbicacionMerc_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (ValidarUbicacion(txtNumUbicacionMerc, txtIdUbicacionMerc)) DesplegarDatosUbicacion(this.lblDatosUbicacion, lblInfoDatosUbicacion, int.Parse(txtIdUbicacionMerc.Value.Trim()));
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                this.custError.IsValid = false;
                this.custError.ErrorMessage = ex.Message;
            }
        }

        /// <summary>
        /// Opens the entity search popup, filtered to the chosen clearing-entity type and, when a
        /// number is typed, to that number. Funcion names the ConsultarEntidad1 button, whose
        /// handler later receives the chosen id.
        /// </summary>
        private void btnEntidades_Click(object sender, System.EventArgs e)
        {
            try
            {
                string eCta = string.Empty;

                // An empty box adds no NumeroEntidad parameter, so the popup lists all entities of
                // the type.
                if (!this.txtEntidad.Value.Equals(string.Empty))
                    eCta = "&NumeroEntidad=" + this.txtEntidad.Value;

                ScriptManager.RegisterStartupScript(this.udpEntidades, this.GetType(), "Entidades", "var w =window.open('Entidades.aspx?Funcion=ConsultarEntidad1&OcultarCampos=Si&CtlRetorno=&Tipo=" + this.radTiposEntidadesD.SelectedValue + eCta + "',null,'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');", true);
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                this.custError.IsValid = false;
                this.custError.ErrorMessage = ex.Message;
            }
        }

        /// <summary>
        /// A new regimen refreshes the claves, keeping the current clave if it is still offered.
        /// </summary>
        protected void cmbRegimenes_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				DesplegarClavesPedimento(cmbClavesPedimentos.SelectedValue);
			}
			catch(SupplyTrack.Exceptions.SupplyTrackValidationException ex)
			{
				this.custError.IsValid		= false;
				this.custError.ErrorMessage = ex.Message;
			}
		}

		/// <summary>
		/// The operation type filters both lists. The claves are refilled first, then the regimens,
		/// using the clave that is selected after the refill.
		/// </summary>
		protected void cmbTiposOperacion_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				DesplegarClavesPedimento(cmbClavesPedimentos.SelectedValue);
				ConsultarRegimenes(cmbRegimenes.SelectedValue);
			}
			catch(SupplyTrack.Exceptions.SupplyTrackValidationException ex)
			{
				this.custError.IsValid		= false;
				this.custError.ErrorMessage = ex.Message;
			}
		}

		/// <summary>
		/// Receives the entity id from the postback event argument, stores it, and shows the
		/// matching entity number.
		/// </summary>
		private void ConsultarEntidad1_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.txtDesplegarEntidadD.Value		= Request.Params[postEventArgumentID].ToString(); 
				ConsultarEntidad();
			}
			catch(SupplyTrack.Exceptions.SupplyTrackValidationException ex)
			{
				this.custError.IsValid		= false;
				this.custError.ErrorMessage = ex.Message;
			}
		}

        /// <summary>
        /// Looks up the pedimento to rectify by number, patente and aduana within the user's
        /// company. Exactly one unrectified match opens the dialog; zero, several, or an already
        /// rectified match shows a message in lblErrorR1.
        /// </summary>
        protected void btnRectificar_OnClick(object sender, EventArgs e)
        {
            try
            {
                lblErrorR1.Text = string.Empty;
                string numeroPedimento = txtNumeroPedimentoR1.Text.Trim();
                string patente = txtPatenteR1.Text.Trim();
                string aduana = txtAduanaR1.Text.Trim();
                // getLoginInfo is called twice here; its IdCompany is used as the operating
                // entity.
                PedimentoBLL bllPediment = new PedimentoBLL(SupplyTrackPage.getLoginInfo());
                IList<SupplyTrack.Objects.Pedimento> lstPrepediments;
                SupplyTrack.Objects.PedimentoFinder finder = new SupplyTrack.Objects.PedimentoFinder();
                finder.NumeroPedimento = numeroPedimento;
                finder.Patente = patente;
                finder.Aduana = aduana;
                finder.IdEntidadOperacion = SupplyTrackPage.getLoginInfo().IdCompany;
                lstPrepediments = bllPediment.SelectPrepedimentoForCreateR1(finder);
                // A match that is already rectified is refused, and the message shows its R1
                // number.
                if (lstPrepediments != null && lstPrepediments.Count == 1)
                {
                    if (lstPrepediments[0].Rectificado)
                    {
                        throw new Exception(Resources.SupplyTrack.ConfirmRectificationText2 + " " + lstPrepediments[0].NumeroPedimentoR1);
                    }

                    // Keeps the id and operation type in hidden fields, because
                    // btnAcceptRectificacion_OnClick runs on a later postback.
                    hdfIdPrepedimentoToR1.Value = lstPrepediments[0].IdPrepedimento.ToString();
                    hdfTipoOperacionToR1.Value = lstPrepediments[0].TipoOperacion.ToString();
                    dlgRectificarPedimento.VisibleOnLoad = true;
                }
                else if (lstPrepediments.Count > 1)
                {
                    throw new Exception(Resources.SupplyTrack.ExistsMoreThanOnePedimento);
                }
                else
                {
                    // The placeholder #PEDIMENTO_NUMBER# is replaced with the number as typed,
                    // before trimming.
                    string message = Resources.SupplyTrack.PedimentoNotFound.Replace("#PEDIMENTO_NUMBER#", txtNumeroPedimentoR1.Text);
                    throw new Exception(message);
                }
            }
            catch (Exception ex)
            {
                // Every exception here, not only validation ones, is shown in lblErrorR1.
                lblErrorR1.Text = ex.Message;
            }
        }

        /// <summary>
        /// Opens the new prepedimento as a rectification of the stored one. For example, id 57 with
        /// type 1 gives
        /// Prepedimento.aspx?IdPrepedimento=57&amp;IdTipoOperacion=1&amp;IdPedimentoRectificar=57&amp;Nuevo=1.
        /// </summary>
        protected void btnAcceptRectificacion_OnClick(object sender, System.EventArgs e)
        {
            try
            {
                string complementURL = "Prepedimento.aspx?IdPrepedimento={0}&IdTipoOperacion={1}&IdPedimentoRectificar={2}&Nuevo=1";
                int idPrepedimento;
                // If either hidden field fails to parse, for example after ClearR1Fields, the
                // button does nothing.
                if (int.TryParse(hdfIdPrepedimentoToR1.Value, out idPrepedimento))
                {
                    int idOperationType;
                    if (int.TryParse(hdfTipoOperacionToR1.Value, out idOperationType))
                    {
                        // The same id fills both IdPrepedimento and IdPedimentoRectificar.
                        complementURL = String.Format(complementURL, idPrepedimento, idOperationType, idPrepedimento);
                        // With false the response is not ended at this point, so the rest of the
                        // page lifecycle still runs before the redirect reaches the browser.
                        Context.Response.Redirect(complementURL, false);
                    }
                }
            }
            catch (Exception ex)
            {
                lblErrorR1.Text = ex.Message;
            }
        }

        protected void btnCancelRectificacion_OnClick(object sender, EventArgs e)
        {
            dlgRectificarPedimento.VisibleOnLoad = false;
        }

        /// <summary>
        /// Switches the new-record panel between a new prepedimento ("1") and the R1 search (any
        /// other value). The R1 fields are cleared first, so a stale match cannot be accepted.
        /// </summary>
        protected void rblNuevoRectificacion_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            ClearR1Fields();

            if (rblNuevoRectificacion.SelectedValue == "1")
            {
                lblConsolidado.Visible = true;
                chkConsolidated.Visible = true;
                lblTipoOperacion.Visible = true;
                cmbTipoOperacionNuevo.Visible = true;
                lblNumeroPedimentoR1.Visible = false;
                lblPatenteR1.Visible = false;
                lblAduanaR1.Visible = false;
                txtNumeroPedimentoR1.Visible = false;
                txtPatenteR1.Visible = false;
                txtAduanaR1.Visible = false;
                btnRectificar.Visible = false;
            }
            else
            {
                lblConsolidado.Visible = false;
                chkConsolidated.Visible = false;
                lblTipoOperacion.Visible = false;
                cmbTipoOperacionNuevo.Visible = false;
                lblNumeroPedimentoR1.Visible = true;
                lblPatenteR1.Visible = true;
                lblAduanaR1.Visible = true;
                txtNumeroPedimentoR1.Visible = true;
                txtPatenteR1.Visible = true;
                txtAduanaR1.Visible = true;
                btnRectificar.Visible = true;
            }
        }

        #region "Métodos"

        /// <summary>
        /// Loads the entity whose id is in txtDesplegarEntidadD and shows its NumeroEntidad. The
        /// first row is used, so the id must exist.
        /// </summary>
        private void ConsultarEntidad()
		{
			try
			{

				DataTable dtAgent = clsEntidad.Consultar(ApplicationSettings.ConnectionString, int.Parse(this.txtDesplegarEntidadD.Value), (string)Session["culture"]).Tables[0];
                this.txtEntidad.Value = dtAgent.Rows[0]["NumeroEntidad"].ToString();
			}
			catch(SupplyTrack.Exceptions.SupplyTrackValidationException ex)
			{
				this.custError.IsValid		= false;
				this.custError.ErrorMessage = ex.Message;
			}
		}

		/// <summary>
		/// The operating list has four types (C, P, L, M). The clearing list has six, adding
		/// carrier T and customs broker A.
		/// </summary>
		private void DesplegarTiposEntidades()
		{
			AgregarItemRadL(this.radTiposEntidadesO, Resources.SupplyTrack.Company, "C");
			AgregarItemRadL(this.radTiposEntidadesO, Resources.SupplyTrack.Supplier, "P");
			AgregarItemRadL(this.radTiposEntidadesO, Resources.SupplyTrack.Customer, "L");
			AgregarItemRadL(this.radTiposEntidadesO, Resources.SupplyTrack.Warehouse, "M");

			AgregarItemRadL(this.radTiposEntidadesD, Resources.SupplyTrack.Company, "C");
			AgregarItemRadL(this.radTiposEntidadesD, Resources.SupplyTrack.Supplier, "P");
			AgregarItemRadL(this.radTiposEntidadesD, Resources.SupplyTrack.Carrier, "T");
			AgregarItemRadL(this.radTiposEntidadesD, Resources.SupplyTrack.Customer, "L");
			AgregarItemRadL(this.radTiposEntidadesD, Resources.SupplyTrack.CustomsBroker, "A");
			AgregarItemRadL(this.radTiposEntidadesD, Resources.SupplyTrack.Warehouse, "M");
		}

		/// <summary>
		/// Items.Add(string) makes an item whose text and value are the same. The value of the item
		/// just added, the last one, is then replaced.
		/// </summary>
		private void AgregarItemRadL(System.Web.UI.WebControls.RadioButtonList RadL, string Texto, string Valor)
		{
			RadL.Items.Add(Texto);
			RadL.Items[RadL.Items.Count - 1].Value = Valor;
		}

		/// <summary>
		/// Fills Combo with entities of the type chosen in RadioL. When that type equals
		/// EntidadDefaul, it also selects the user's own company (for "C") or entity, and reloads
		/// the claves with no clave chosen.
		/// </summary>
		private void ConsultarEntidades(System.Web.UI.WebControls.DropDownList Combo, System.Web.UI.WebControls.RadioButtonList RadioL, string EntidadDefaul)
		{
			System.Data.DataTable dt;
			if (RadioL.SelectedValue == EntidadDefaul)
			{
				// Companies are loaded without a company filter; other types are limited to the
				// session company.
				if (EntidadDefaul == "C")
				    dt = clsEntidad.Consultar(ApplicationSettings.ConnectionString, RadioL.SelectedValue, true).Tables[0];
				else
					dt = clsEntidad.Consultar(ApplicationSettings.ConnectionString, RadioL.SelectedValue, int.Parse(this.Session["IdCompania"].ToString()), true).Tables[0];
				
				LlenarCombo(Combo, dt, "RazonSocial", "IdEntidad", true);

				// BuscarEnCombo leaves the "-1" item selected when the id is not in the list.
				if (EntidadDefaul == "C")
					BuscarEnCombo(Combo, this.Session["IdCompania"].ToString());
				else
					BuscarEnCombo(Combo, this.Session["IdEntidad"].ToString());
				
				// The operating entity may have changed here, so the claves are rebuilt. This path
				// does not reload regimens.
				DesplegarClavesPedimento("-1");
			}
			else
			{
				// A type other than the default loads entities for the session company with no
				// preselection and no clave refresh.
				dt = clsEntidad.Consultar(ApplicationSettings.ConnectionString, RadioL.SelectedValue, int.Parse(this.Session["IdCompania"].ToString()), true).Tables[0];
				LlenarCombo(Combo, dt, "RazonSocial", "IdEntidad", true);
			}
		}

		/// <summary>
		/// Rebuilds the clave combo for the selected operating entity and then selects
		/// idClavePedimento again if it is still present. For example, keeping "12" works only when
		/// the new list still has a clave 12; otherwise the "-1" item stays selected.
		/// </summary>
		private void DesplegarClavesPedimento(string idClavePedimento)
		{
            // With no operating entity, the claves collapse to a single "(---)" item valued "-1".
            if (cmbEntidadesO.SelectedValue == "-1")
            {
                LimpiarCombo(cmbClavesPedimentos);
            }
            else
            {
                // An empty string and int.MinValue are the "no filter" values for operation type
                // and regimen in the query.
                string TipoOper = string.Empty;
                if (cmbTiposOperacion.SelectedValue != "-1")
                    TipoOper = cmbTiposOperacion.SelectedValue;
                
                int idClaveRegimen = int.MinValue;
                if (this.cmbRegimenes.SelectedValue != "-1")
                    idClaveRegimen = int.Parse(this.cmbRegimenes.SelectedValue);

                System.Data.DataTable dt = clsPrepedimento.ConsultarClavesPedimentoXEntidad(ApplicationSettings.ConnectionString, int.Parse(cmbEntidadesO.SelectedValue), TipoOper, "", idClaveRegimen).Tables[0];
                LlenarCombo(cmbClavesPedimentos, dt, "Clave", "IdClave", true);
            }
			// Checking first avoids selecting a value the refilled list does not have.
			if (cmbClavesPedimentos.Items.FindByValue(idClavePedimento) != null)
				cmbClavesPedimentos.SelectedValue = idClavePedimento;
		}

		/// <summary>
		/// Leaves a single "(---)" item valued "-1" and selects it.
		/// </summary>
		private void LimpiarCombo(System.Web.UI.WebControls.DropDownList Combo)
		{
			Combo.Items.Clear();
			Combo.ClearSelection();
			System.Web.UI.WebControls.ListItem it = new System.Web.UI.WebControls.ListItem("(---)", "-1");
			Combo.Items.Add(it);
			Combo.SelectedValue = "-1";
		}

		/// <summary>
		/// Rebinds a combo from tblTabla. When AgregarItem is true, item 0 is "-1": its text is
		/// AllItemsCmb, or NoHayRegistros when the table is null or empty.
		/// </summary>
		private void LlenarCombo(System.Web.UI.WebControls.DropDownList Combo, System.Data.DataTable tblTabla, string strTexto, string strValor, bool AgregarItem)	
		{
			Combo.Items.Clear();
			Combo.ClearSelection();
			// AppendDataBoundItems keeps item 0 when DataBind adds the rows. Items are cleared
			// first, so repeated calls do not pile up.
			if (AgregarItem)
			{
				string tmp = Resources.SupplyTrack.AllItemsCmb;
				if (tblTabla == null || tblTabla.Rows.Count == 0)
					tmp = LocRM.GetString("NoHayRegistros");

				Combo.Items.Add(tmp);
				Combo.Items[0].Value = "-1";
				Combo.SelectedValue = "-1";
                Combo.AppendDataBoundItems = true;
			}
			Combo.DataTextField = strTexto;
			Combo.DataValueField = strValor;
			Combo.DataSource = tblTabla;
			Combo.DataBind();
		}

		/// <summary>
		/// Selects the first item whose value equals Valor. With no match, a list of more than one
		/// item falls back to "-1", and a one-item list keeps its selection.
		/// </summary>
		public void BuscarEnCombo(System.Web.UI.WebControls.DropDownList Combo, string Valor)
		{
			if (Combo.Items.Count > 1)
				Combo.SelectedValue = "-1";

			for (int i = 0; i <= (Combo.Items.Count - 1); i++)
			{
				if (Combo.Items[i].Value == Valor)
				{
					Combo.SelectedIndex = i;
					return;
				}
			}
		}

		/// <summary>
		/// Runs the search and shows the grid only when it has between 1 and 100 rows. For example,
		/// 150 rows shows AfinarBusqueda and leaves the grid hidden, and 40 rows binds the grid and
		/// stores the table.
		/// </summary>
		private void Buscar()
		{
		    System.Data.DataTable dt;

			// Searching by reference uses only the reference text and the list filters. The
			// entity, date, clave, aduana, location and status filters are skipped.
			if ((this.radReferencia).Checked)
			{
				int IdPermisoAgente;
				IdPermisoAgente = int.MinValue;
				// int.MinValue means no broker restriction; broker sessions search only within
				// their own entity.
				if (this.Session["Tipo"].ToString() == "A")
					IdPermisoAgente = int.Parse(this.Session["IdEntidad"].ToString());
                System.Data.DataSet ds = clsPrepedimento.ConsultarPrepedimentos(
                    ApplicationSettings.ConnectionString, 
                    int.Parse(this.Session["IdCompania"].ToString()), 
                    IdPermisoAgente, 
                    this.txtReferencia.Value.Trim(), 
                    (string)Session["culture"], 
                    this.SearchForSCMGrid,
                    this.ddlCreatedBy.SelectedValue,
                    this.ddlSAAIM3.SelectedValue,
                    this.cboAutorizado.SelectedValue,
                    this.ddlInvoiceDetails.SelectedValue,
                    int.Parse(this.rdbTypePedimento.SelectedValue)
                    );
                dt = ds.Tables[0];
			}
			else
			{
				// Dates are parsed in the current culture set in Page_Load and sent as yyyyMMdd;
				// an empty box means no bound.
				string FechaInicial = string.Empty;
				string FechaFinal = string.Empty;

				if (this.txtFechaInicial.Text != string.Empty)
					FechaInicial = Convert.ToDateTime(txtFechaInicial.Text.Trim()).ToString("yyyyMMdd");

				if (this.txtFechaFinal.Text != string.Empty)
					FechaFinal = Convert.ToDateTime(this.txtFechaFinal.Text.Trim()).ToString("yyyyMMdd");

				// Set to false only when the query has Prepedimento=F.
				bool Prepedimento = true;
				int IdEntidad;
				// A typed clearing-entity number must resolve to an id first. Otherwise "-1" is
				// sent as the "any entity" value.
				if (!this.txtEntidad.Value.Equals(string.Empty))
				{
					// VALIDAR LA INFORMACION DE LAS ENTIDADES
					bool Roles = false;
					// Starts from the session company and switches to the session entity for
					// sessions whose type is not "C".
					IdEntidad = int.Parse(this.Session["IdCompania"].ToString());
					if (this.Session["IdEntidad"] != null)
					{
						if (this.Session["Tipo"].ToString() != "C")
						{
							IdEntidad = int.Parse(this.Session["IdEntidad"].ToString());
						}
					}

                    // Roles becomes true when the user holds the role tied to the chosen entity
                    // type. Company ("C") and warehouse ("M") leave it false.
                    switch (this.radTiposEntidadesD.SelectedValue)
                    {
                        case "P":
                            // Proveedor
                            if (new SecurityBLL((SupplyTrack.Objects.LoginInfo)this.Session["objLoginInfo"]).IsInRole("983"))
                                Roles = true;
                            break;
                        case "T":
                            // Transportista
                            if (new SecurityBLL((SupplyTrack.Objects.LoginInfo)this.Session["objLoginInfo"]).IsInRole("985"))
                                Roles = true;
                            break;
                        case "C":
                            // Compañia

                            break;
                        case "A":
                            // Agente Aduanal
                            if (new SecurityBLL((SupplyTrack.Objects.LoginInfo)this.Session["objLoginInfo"]).IsInRole("986"))
                                Roles = true;
                            break;
                        case "L":
                            // Cliente
                            if (new SecurityBLL((SupplyTrack.Objects.LoginInfo)this.Session["objLoginInfo"]).IsInRole("982"))
                                Roles = true;
                            break;
                    }
					// FIN VALIDAR LA INFORMACION DE LAS ENTIDADES

					DataTable tbl = clsEntidad.Consultar(ApplicationSettings.ConnectionString, this.txtEntidad.Value.Trim(), "", "", this.radTiposEntidadesD.SelectedValue, int.Parse(this.Session["IdCompania"].ToString()), true, "", (string)Session["culture"], Roles, IdEntidad, false, true, true, true).Tables[0];
					// An unknown number stops the search with a message, and the grid is left as
					// it was.
					if (tbl.Rows.Count == 0)
					{
						this.custError.ErrorMessage = LocRM.GetString("EntidadNoExiste");
						this.custError.IsValid = false;
						return;
					}

					// The first match's id is used as the clearing-entity filter.
					this.txtDesplegarEntidadD.Value = tbl.Rows[0]["IDENTIDAD"].ToString();
				}
				else
					this.txtDesplegarEntidadD.Value = "-1";

				if (Request.QueryString["Prepedimento"] != null)
				{
					if (Request.QueryString["Prepedimento"].ToString() == "F")
						Prepedimento = false;
				}
				

				// int.MinValue means no regimen filter; otherwise the regimen combo's value is
				// sent in this position.
				int IdClavePedimento = int.MinValue;
				if (this.cmbRegimenes.SelectedValue != "-1")
					IdClavePedimento = int.Parse(this.cmbRegimenes.SelectedValue.Trim());

				// The aduana is typed as text and resolved to a catalog id; text with no match
				// stops the search with a message.
				int IdAduanaDespacho = int.MinValue;
				if (this.txtAduanaDespacho.Text.Trim() != "")
				{
                    int IdSection = 44;
					DataTable tbl = clsCatalogos.Consultar(ApplicationSettings.ConnectionString, IdSection, "", "", "", "", this.txtAduanaDespacho.Text.Trim(), true).Tables[0];
					if (tbl.Rows.Count > 0)
						IdAduanaDespacho = int.Parse(tbl.Rows[0]["IdCatalogo"].ToString().Trim());
					else
					{
						this.custError.ErrorMessage = LocRM.GetString("AduanaDespachoNoExiste");
						this.custError.IsValid = false;
						return;
					}
				}

				// An empty status, authorization or location means no filter. The tri-state lists
				// below turn "" into null and "True"/"False" into bools.
				string Status = "";
				if (this.cmbEstatus.SelectedValue != "-1")
					Status = this.cmbEstatus.SelectedValue.Trim();

                int IdUbicacion = int.MinValue;
                if (this.txtIdUbicacionMerc.Value.Trim() != "")
                {
                    IdUbicacion = int.Parse(this.txtIdUbicacionMerc.Value.Trim());
                }

				string Autorizado = string.Empty;
				if (this.cboAutorizado.SelectedValue != "-1")
					Autorizado = this.cboAutorizado.SelectedValue;

                bool? SAAIM3Updated = null;
                if (this.ddlSAAIM3.SelectedValue != string.Empty)
                    SAAIM3Updated = bool.Parse(this.ddlSAAIM3.SelectedValue);

                bool? InvoiceDetailsUpdated = null;
                if (this.ddlInvoiceDetails.SelectedValue != string.Empty)
                    InvoiceDetailsUpdated = bool.Parse(this.ddlInvoiceDetails.SelectedValue);


                // Needs a selected numeric value from the markup, as does rdbTypePedimento.
                int MultiLocation = int.Parse(this.rdbMultiLocation.SelectedValue);

				dt = clsPrepedimento.ConsultarPrepedimentos(
                    ApplicationSettings.ConnectionString, 
                    int.Parse(this.cmbEntidadesO.SelectedValue), 
                    int.Parse(this.txtDesplegarEntidadD.Value), 
                    this.cmbTiposOperacion.SelectedValue, 
                    this.txtReferencia.Value.Trim(), 
                    int.Parse(this.cmbClavesPedimentos.SelectedValue), 
                    FechaInicial, 
                    FechaFinal, 
                    (string)Session["culture"], 
                    this.cheActivo.Checked, 
                    Prepedimento, 
                    Status, 
                    IdUbicacion, 
                    this.txtNumeroPedimento.Text.Trim(), 
                    IdClavePedimento, 
                    IdAduanaDespacho,
					this.txtPatente.Text,
					Autorizado,
                    this.SearchForSCMGrid,
                    this.ddlCreatedBy.SelectedValue,
                    SAAIM3Updated,
                    InvoiceDetailsUpdated,
                    MultiLocation,
                    this.txtTrackingNumber.Text,
					int.Parse(this.rdbTypePedimento.SelectedValue),
                    this.chkSentToCustomBroker.Checked
                    ).Tables[0];

                // In picker mode only rows with no IDCUENTAGASTOS and with TRANSFERENCIA = 1 are
                // shown, through the table's default view, which the grid binds to.
                if (Request.QueryString["CtlRetorno"] != null && Request.QueryString["OcultarCampos"] != null)
                {
                    dt.DefaultView.RowFilter = "IDCUENTAGASTOS is null AND TRANSFERENCIA = 1";
                }
			}
            // The count uses dt.Rows, which is not affected by the view filter above.
            int countRows = dt.Rows.Count;

            // Hidden first, so every outcome other than 1 to 100 rows leaves the grid hidden.
            grdPrepedimentos.Visible = false;

            if (countRows > 0)
            {
                if (countRows > 100)
                {
                    lblMensajes.Text = LocRM.GetString("AfinarBusqueda");
                }
                else
                {
                    grdPrepedimentos.Visible = true;
                    grdPrepedimentos.DataSource = dt;
                    grdPrepedimentos.DataBind();
                    this.dtPrepedimentos = dt;
                    lblMensajes.Text = LocRM.GetString("RegistrosEncontrados") + ": " + countRows.ToString();
                }
            }
            else
            {
                lblMensajes.Text = LocRM.GetString("BusquedaNula");
            }
		}

		/// <summary>
		/// Turns a slash-separated date into year, month, day digits. Spanish cultures read
		/// day/month/year and keep the parts as they are; other cultures read month/day/year and
		/// pad each part to two digits, so parts 3, 7 and year Y become Y + "03" + "07".
		/// </summary>
		private string AFechaAnsi(string Fecha)
		{
			if (Session["culture"].ToString().Substring(0, 2) == "es")
			{
				string[] P = Fecha.Split('/');
				return P[2] + P[1] + P[0];
			}
			else
			{
				string[] P = Fecha.Split('/');
				return this.AgregarCero(P[2]) + this.AgregarCero(P[0]) + this.AgregarCero(P[1]);
			}

		}
		/// <summary>
		/// Pads one-character strings with a leading zero: "7" becomes "07", and "12" stays "12".
		/// </summary>
		private string AgregarCero(string Cadena)
		{
			if (Cadena.Length < 2)
				return "0" + Cadena;
			else
				return Cadena;
		}

		/// <summary>
		/// Without role 844 the new-prepedimento buttons are hidden. Without role 845 searching is
		/// disabled and the query buttons are hidden.
		/// </summary>
		private void Restricciones()
		{
			if (!new SecurityBLL(((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"])).IsInRole("844"))
			{
				this.ButtonNuevo.Visible = false;
				this.btnNuevo2.Visible = false;
			}

            if (!new SecurityBLL(((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"])).IsInRole("845"))
			{
				this.btnBuscar.Enabled = false;
				this.btnNueva.Visible = false;
				this.ButtonConsultar.Visible = false;
			}
		}

		/// <summary>
		/// Rebuilds the regimen combo for the selected clave and operation type, then selects
		/// idRegimen again if it is still present. When both are "-1", every regimen is listed.
		/// </summary>
		private void ConsultarRegimenes(string idRegimen)
		{
			int IdClavePedimento = int.MinValue;
			if (this.cmbClavesPedimentos.SelectedValue != "-1")
				IdClavePedimento = int.Parse(this.cmbClavesPedimentos.SelectedValue);

			string TipoOper = string.Empty;
			if (this.cmbTiposOperacion.SelectedValue != "-1")
				TipoOper = this.cmbTiposOperacion.SelectedValue;

            int IdSection = 38;
			// Regimens are read from catalog section 38, filtered by clave and operation type in
			// the culture's language.
			System.Data.DataTable dt = clsCatalogos.ConsultarCatalogosXClavePedimento(ApplicationSettings.ConnectionString, IdClavePedimento, IdSection, TipoOper, (string)Session["culture"]).Tables[0];
			LlenarCombo(cmbRegimenes, dt, "Clave", "IdCatalogo", true);
			if (cmbRegimenes.Items.FindByValue(idRegimen) != null)
				cmbRegimenes.SelectedValue = idRegimen;
		}

		/// <summary>
		/// Shows a location as two side-by-side tables: localized captions in Etiqueta and the
		/// matching values, in the same row order, in Etiqueta2. An unknown id clears only
		/// Etiqueta.
		/// </summary>
		private void DesplegarDatosUbicacion(System.Web.UI.HtmlControls.HtmlGenericControl Etiqueta, System.Web.UI.HtmlControls.HtmlGenericControl Etiqueta2, int IdUbicacion)
		{
			System.Data.DataTable tbl = clsUbicacion.ConsultarUbicacionXId(ApplicationSettings.ConnectionString, IdUbicacion, (string)Session["culture"]).Tables[0];
			if (tbl.Rows.Count == 0)
			{
				Etiqueta.InnerHtml = string.Empty;
			}
			else
			{
				// The number box is rewritten from the record, so a location picked in the popup
				// also shows its number.
				this.txtNumUbicacionMerc.Value = tbl.Rows[0]["NumeroUbicacion"].ToString();
				string NumUbicacion = tbl.Rows[0]["NumeroUbicacion"].ToString();
				string TipoUbicacion = tbl.Rows[0]["NombreTipoUbicacion"].ToString();
				string Nombre = tbl.Rows[0]["Descripcion"].ToString();
				string Orientacion = tbl.Rows[0]["Domicilio"].ToString();
				string CP = tbl.Rows[0]["CP"].ToString();
				string Pais = tbl.Rows[0]["NombrePais"].ToString();
				string Ciudad = tbl.Rows[0]["Ciudad"].ToString();

				// The caption rows must stay in the same order as the value rows built in the next
				// line.
				Etiqueta.InnerHtml = "<table border='0'cellspacing='1' width='200px'><tr><td style='width:200px;'><label class='labelEtiquetas'>" + LocRM.GetString("Ubicacion") + ":</label></td></tr><tr><td style='width:200px;'><label class='labelEtiquetas'>" + LocRM.GetString("TipoUbicacion") + ":</label></td></tr><tr><td style='width:200px;'><label class='labelEtiquetas'>" + LocRM.GetString("Nombre") + ":</label></td></tr> <tr><td style='width:200px;'><label class='labelEtiquetas'>" + LocRM.GetString("Domicilio") + ":</label></td></tr><tr><td style='width:200px;'><label class='labelEtiquetas'>" + LocRM.GetString("CP") + ":</label></td></tr> <tr><td style='width:200px;'><label class='labelEtiquetas'>" + LocRM.GetString("Pais") + ":</label></td></tr><tr><td style='width:200px;'><label class='labelEtiquetas'>" + LocRM.GetString("Ciudad") + ":</label></td></tr></table><br />";
				Etiqueta2.InnerHtml = "<table border='0' cellspacing='1' width='200px'><tr><td style='width:200px;'><label class='labelDistribution'>" + NumUbicacion + "</label></td></tr><tr><td style='width:200px;'><label class='labelDistribution'>" + TipoUbicacion + "</label></td></tr><tr><td style='width:200px;'><label class='labelDistribution'>" + Nombre + "</label></td></tr><tr><td style='width:200px;'><label class='labelDistribution'>" + Orientacion + "</label></td></tr><tr><td style='width:200px;'><label class='labelDistribution'>" + CP + "</label></td></tr><tr><td style='width:200px;'><label class='labelDistribution'>" + Pais + "</label></td></tr><tr><td style='width:200px;'><label class='labelDistribution'>" + Ciudad + "</label></td></tr></table><br />";
			}
		}

		/// <summary>
		/// Looks up the typed location number. It writes the id into txtId and returns true only
		/// for exactly one match; an empty number, no match or several matches set a custError
		/// message and return false.
		/// </summary>
		private bool ValidarUbicacion(System.Web.UI.HtmlControls.HtmlInputText txtNumeroUbicacion, System.Web.UI.HtmlControls.HtmlInputHidden txtId)
		{
			if (this.txtNumUbicacionMerc.Value.Trim() == string.Empty)
			{
				this.custError.ErrorMessage = LocRM.GetString("IndicarNumUbicacion");
				this.custError.IsValid = false;
				return false;
			}
			else
			{
				string strConnection = ApplicationSettings.ConnectionString;
				// int.MinValue and empty strings leave the other search fields unfiltered, so the
				// match is made on the number only.
				DataTable tbl = clsUbicacion.Consultar(strConnection, int.MinValue, int.MinValue, this.txtNumUbicacionMerc.Value.Trim(), "", "", int.MinValue, "", int.MinValue, "", true, (string)Session["culture"]).Tables[0];
				if (tbl.Rows.Count == 0)
				{
					this.custError.ErrorMessage = LocRM.GetString("UbicacionEntidad");
					this.custError.IsValid = false;
					return false;
				}
				else
					if (tbl.Rows.Count > 1)
					{
						this.custError.ErrorMessage = LocRM.GetString("UbicacionAfinarBusqueda");
						this.custError.IsValid = false;
						return false;
					}
					else
					{
						// Hands the resolved id back through the hidden field, which
						// btnValUbicacionMerc_Click then parses.
						txtId.Value = tbl.Rows[0]["IdUbicacion"].ToString().Trim();
						return true;
					}
			}
		}

		/// <summary>
		/// Receives the location id chosen in the ConsultarUbicaciones popup through the postback
		/// event argument and shows its details; an empty argument does nothing.
		/// </summary>
		private void DesplegarDatosUbicacionMerc_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.txtIdUbicacionMerc.Value = Request.Params[postEventArgumentID].ToString().Trim();
				if (this.txtIdUbicacionMerc.Value.Trim() != "")
					DesplegarDatosUbicacion(this.lblDatosUbicacion, this.lblInfoDatosUbicacion, int.Parse(this.txtIdUbicacionMerc.Value));
			}
			catch(SupplyTrack.Exceptions.SupplyTrackValidationException ex)
			{
				this.custError.IsValid		= false;
				this.custError.ErrorMessage = ex.Message;
			}
        }

        /// <summary>
        /// Clears the R1 inputs and the hidden id and type, so an earlier lookup cannot be accepted
        /// after the mode changes.
        /// </summary>
        private void ClearR1Fields()
        {
            txtNumeroPedimentoR1.Text = string.Empty;
            txtPatenteR1.Text = string.Empty;
            txtAduanaR1.Text = string.Empty;
            lblErrorR1.Text = string.Empty;
            hdfIdPrepedimentoToR1.Value = string.Empty;
            hdfTipoOperacionToR1.Value = string.Empty;
        }

		#endregion

		#region Web Form Designer generated code
		/// <summary>
		/// InitializeComponent attaches the handlers that the markup does not attach, such as the
		/// private ones, before base.OnInit runs.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// Runs after the handlers are attached, so they are in place for the rest of the
			// lifecycle.
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
            this.ConsultarEntidad1.Click += new System.EventHandler(this.ConsultarEntidad1_Click);
            this.DesplegarDatosUbicacionMerc.Click += new System.EventHandler(this.DesplegarDatosUbicacionMerc_Click);
			this.grdPrepedimentos.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.grdPrepedimentos_PageIndexChanged);
			this.grdPrepedimentos.SortCommand += new System.Web.UI.WebControls.DataGridSortCommandEventHandler(this.grdPrepedimentos_SortCommand);
			this.grdPrepedimentos.PreRender += new System.EventHandler(this.grdPrepedimentos_PreRender);
			this.btnEntidades.Click += new System.EventHandler(this.btnEntidades_Click);
            this.btnCreateFromPediments.Click += new EventHandler(btnCreateFromPediments_Click);
		}
		#endregion
	}
}
