/*
 * Lets a user pick invoices, or single invoice details, and ask EnvelopeCOVEBLL to request a COVE,
 * query the answer to an earlier request, or delete a COVE. The user also chooses a customs broker
 * patent, a FIEL, query RFCs and, per detail, the unit of measure. On the first load, Page_Load
 * fills static lookup lists and binds the dropdowns from them. The search button binds the grid
 * through Fill_grdAsignarAgenteAduanal, and RowDataBound then sets status text, lock state and
 * download links on each row. RequestCOVEForm turns the checked rows into a HeaderInvoiceForCove
 * and passes it to RecibirCove. When any row asks for a new COVE, it first sends the header to the
 * browser as JSON behind a confirm dialog, and Page_Load sends it on after the
 * "ConfirmedRequestNewCOVE" postback. A positive IdRemesa in the query string switches the page to
 * related-invoice mode, where the rows of that remesa are forced into one request.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using Brimelor.Shared.Data.SqlClient;
using SupplyTrack.Resources;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Tools;
using SupplyTrack.WEB.Scripts;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using BrimelorD.Logic.ADO.Net;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.Data;
using SupplyTrack.Shared;
using System.Xml.Linq;
using TalmeRo.eHub.Adapter;
using System.Web;
using TalmeRo.eHub.Common;
using TalmeRo.eHub.Common.Interface;
using Newtonsoft.Json;
using System.Web.Services;
using System.ServiceModel;
using System.ServiceModel.Channels;
using InvoiceRowForCove = SupplyTrack.BLL.EnvelopeCOVEBLL.InvoiceRowForCove;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AsignarAgenteAduanal : SupplyTrackPage
    {
        /// <summary>
        /// Cache of invoices keyed by IdFactura, created lazily by GetFacturaCache. It is an
        /// instance field, so it lasts only as long as the page object that serves one request.
        /// </summary>
        private Dictionary<int, Factura> dicFacturaCache;
        /// <summary>
        /// Cache of invoice detail lists keyed by IdFactura, created lazily by
        /// GetListFacturaDetalleCache and discarded with the page instance.
        /// </summary>
        private Dictionary<int, IList<FacturaDetalle>> dicFacturaDetalleCache;

        /// <summary>
        /// Static, so one copy is shared by every page instance and every user in the application
        /// domain. Page_Load and btnBuscar_Click overwrite these lists, and the fill methods bind
        /// dropdowns from whatever the most recent load left here.
        /// </summary>
        private static IList<Entidad> lstCustomsBrokers = null;
        private static IList<PatentXEntity> lstPatentesXEntidad = null;
        private static IList<FIEL> lstFiels = null;
        private static IList<RfcConsultaCOVE> lstRfcConsultaCOVE = null;

        /// <summary>
        /// Names grid column positions. The same numbers appear as literal Columns indexes in the
        /// code: 5 and 6 get supplier or customer header texts, 10 and 11 are hidden on the header
        /// row, and 13 and 14 are hidden in remesa mode.
        /// </summary>
        private enum grdAsignarAgenteAduanalColumns : int
        {
            IdFactura = 1,
            NumeroEntidad = 5,
            RazonSocial = 6,
            IdDetalleFactura = 9,
            Item = 10,
            NumeroParteCompania = 11,
            CoveReqQty = 12,
            CustomBroker = 13,
            RFCFiel = 14,
        }

        #region Properties
        /// <summary>
        /// Carries one COVE request batch. Its members are public fields so Json.NET can serialize
        /// it into the confirm script and deserialize it again from the postback argument in
        /// Page_Load.
        /// </summary>
        public class HeaderInvoiceForCove
        {
            /// <summary>
            /// Taken from the FIEL record, using its import or export figure depending on the
            /// operation radio, and passed to the EnvelopeCOVEBLL constructor in RecibirCove.
            /// </summary>
            public int TipoFigura = 0;
            public bool RequestCoveByDetail = false;
            /// <summary>
            /// One entry per checked grid row. RecibirCove splits the entries by their Accion into
            /// requests and answer queries.
            /// </summary>
            public List<InvoiceRowForCove> lstInvoiceForActions = new List<InvoiceRowForCove>();
            public string ObservacionesRelacionFacturas = null;
        }
        /// <summary>
        /// Comma-and-space list of invoice ids built by ValidarDatosGrid, for example "12, 15", and
        /// kept in ViewState across postbacks. It is empty when never set. btnRequestCOVE_Click
        /// clears it, while btnRatioInvoices_Click keeps it, so only the second path can reach
        /// InsertLogRelacionFacturas.
        /// </summary>
        public string stringIdFacturas
        {
            get
            {
                return ViewState["stringIdFacturas"] != null ? (string)ViewState["stringIdFacturas"] : string.Empty;
            }
            set
            {
                ViewState["stringIdFacturas"] = value;
            }
        }

        /// <summary>
        /// Builds a new SecurityBLL and calls IsInRole on every read, with no caching. RowDataBound
        /// reads it for each bound row whose status is neither "1" nor "4", and RequestCOVEForm
        /// reads it for each checked row with status "2".
        /// </summary>
        public bool bPermisoRequestNewCOVE
        {
            get
            {
                bool bResult = false;
                SecurityBLL objSecurityBLL = new SecurityBLL(getLoginInfo());
                if (objSecurityBLL.IsInRole("1518"))
                {
                    bResult = true;
                }

                return bResult;
            }
        }

        /// <summary>
        /// Returns -1 when the query string has no IdRemesa, and any positive value turns on
        /// related-invoice mode. int.Parse throws FormatException for a non-numeric value.
        /// </summary>
        private int IdRemesaFromURL
        {
            get
            {
                if (Request.QueryString["IdRemesa"] != null)
                {
                    return int.Parse(Request.QueryString["IdRemesa"]);
                }
                else
                    return -1;
            }
        }

        /// <summary>
        /// Uses the checkbox while it is visible. Control.Visible also reads false when a parent
        /// such as tdByInvoiceDetail is hidden. Otherwise it falls back to the ViewState value that
        /// Fill_grdAsignarAgenteAduanalByIdRemesa stores from the company setting, and to false
        /// when neither exists.
        /// </summary>
        private bool RequestByInvoiceDetail
        {
            get
            {
                if (chkByInvoiceDetail.Visible)
                {
                    return chkByInvoiceDetail.Checked;
                }
                else if (ViewState["RequestByInvoiceDetail"] != null)
                {
                    return bool.Parse(ViewState["RequestByInvoiceDetail"].ToString());
                }
                else
                    return false;
            }
            set
            {
                ViewState["RequestByInvoiceDetail"] = value;
            }
        }

        /// <summary>
        /// Session dictionary from IdDetalleFactura to "UMT" or "UMC". It is null until btnUM_Click
        /// creates a new one, and it is shared by every page of the same session.
        /// </summary>
        private Dictionary<int, string> SeleccionesUMtoCOVE
        {
            get
            {
                return HttpContext.Current.Session["DetallesSeleccionados"] as Dictionary<int, string>;
            }
            set
            {
                HttpContext.Current.Session["DetallesSeleccionados"] = value;
            }
        }

        /// <summary>
        /// The detail list shown in the unit-of-measure dialog. It is kept in ViewState so paging,
        /// the header "apply to all" action and the save button can work on every detail, not just
        /// the rows on the visible page.
        /// </summary>
        protected IList<FacturaDetalle> dtDetallesUMtoCOVE
        {
            get
            {
                return (IList<FacturaDetalle>)ViewState["tblDetallesUMtoCOVE"];
            }
            set
            {
                ViewState["tblDetallesUMtoCOVE"] = value;
            }
        }
        #endregion
        #region Events
        /// <summary>
        /// Everything inside this block runs only on the first GET. The static lookup lists must be
        /// loaded before Fill_grdAsignarAgenteAduanalByIdRemesa and the fill methods bind from
        /// them.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Registers the supplier search popup opener once, wired to btnValidateSupplier
                // and txtSupplierNumber. The popup posts back through btnValidateSupplier_Click.
                Script script = new Script();
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchSupplier"))
                {
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchSupplier", script.OpenPopUpWindow("OpenWindowSearchSupplier", "Pop_SearchSuppliers.aspx", btnValidateSupplier.ClientID, txtSupplierNumber.ClientID, 670, 550), true);
                }
                btnSATSettings.Value = Resources.SupplyTrack.SATSettings;
                btnSATSettings.Visible = false; // Por el momento no se permite la opción de Configuración SAT
                btnSATSettings.Attributes.Add("onclick", "window.open('../../Web/forms/Pop_ConfigurarArchivosSAT.aspx?PopUp=Pop', 'OpenWindowSATSettings', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=900,height=250');");

                btnSATFiel.Text = Resources.SupplyTrack.FIELSettings;
                btnSATFiel.Visible = false;

                grdFacturasXRemesa.DataSource = null;
                grdFacturasXRemesa.DataBind();

                LoginInfo loginInfo = this.getLoginInfo();

                // Session["Tipo"] chooses the broker source: "A" loads the patents of the session
                // entity, and "C" loads customs brokers of the company. Any other value leaves
                // both static lists as they were, and ToString throws when the key is missing.
                if (Session["Tipo"].ToString() == "A")
                {
                    EntidadBLL entidadBLL = new EntidadBLL(loginInfo);
                    int idEntidad = int.Parse(Session["IdEntidad"].ToString());
                    lstPatentesXEntidad = entidadBLL.SeleccionarPatentesPorIdEntidad(idEntidad);
                }
                else if (Session["Tipo"].ToString() == "C")
                {
                    EntidadDAL entidadDAL = new EntidadDAL();
                    lstCustomsBrokers = entidadDAL.SelectCustomsBrokerForCOVEByEntity(this.getLoginInfo().IdCompany);
                }

                FIELFinder objFinderFIEL = new FIELFinder();
                objFinderFIEL.IdCompany = this.getLoginInfo().IdCompany;
                objFinderFIEL.IdEntidad = int.Parse(Session["IdEntidad"].ToString());
                // FIEL list source follows the same Tipo split. "A" selects FIELs by entity, and
                // "C" asks SelectValidFIEL with the same finder.
                if (Session["Tipo"].ToString() == "A")
                {
                    lstFiels = new FielBLL(this.getLoginInfo()).SeleccionarFielPorIdentidad(objFinderFIEL);
                }
                else if (Session["Tipo"].ToString() == "C")
                {
                    lstFiels = new FielBLL(this.getLoginInfo()).SelectValidFIEL(objFinderFIEL);
                }
                // Llenado de RCF de Consulta
                RfcConsultaCOVEBLL objRfcConsultaCOVEBLL = new RfcConsultaCOVEBLL();
                // Loaded into a static list on first load. The repeater shown by fillRFCsConsulta
                // is filled from other sources.
                lstRfcConsultaCOVE = objRfcConsultaCOVEBLL.SelectRfcConsultaCOVE(this.getLoginInfo().IdCompany);

                // Applies the purchase and sales roles to the operation radio before any search is
                // possible.
                disableImportExport();
                SecurityBLL objSecurityBLL = new SecurityBLL(getLoginInfo());
                // A "1" here lets RowDataBound leave the request checkbox enabled on rows whose
                // status is "1".
                if (objSecurityBLL.IsInRole("1299")) hdnAlwaysRequest.Value = "1";

                SettingsBLL objSettingsBLL = new SettingsBLL(loginInfo);

                // The cast picks the generic Select overload filtered by company. Only the first
                // settings row is read, and with no rows tdByInvoiceDetail keeps its markup
                // visibility.
                IList<Settings> objCampaniaSettings = ((GenericBLL<Settings, SettingsDAL, int, Settings>)objSettingsBLL).Select(new Settings() { IdCompany = loginInfo.IdCompany });
                if (objCampaniaSettings.Count > 0)
                {
                    tdByInvoiceDetail.Visible = objCampaniaSettings[0].EnableCOVEByDetail;
                }

                // In remesa mode the grid is bound at once, without waiting for a search.
                if (IdRemesaFromURL > 0)
                {
                    Fill_grdAsignarAgenteAduanalByIdRemesa(IdRemesaFromURL);
                }

                fillAgenteAduanal();
                fillRFCFiel();
                fillRFCsConsulta();
            }

            #region Request from CovePanel
            // Handles the confirmation postback raised by the script from RequestCOVEForm. The
            // event source is "ConfirmedRequestNewCOVE" and the event argument is the JSON of
            // HeaderInvoiceForCove. This switch runs on every load, postbacks included, after the
            // first-load block.
            string postEventSource = Request.Params[postEventSourceID];
            switch (postEventSource)
            {
                case "ConfirmedRequestNewCOVE":
                    string objHeaderInvoiceForCove_JSON = string.Empty;
                    string errorMessage = string.Empty;
                    try
                    {
                        // The JSON is sent to RecibirCove unchanged, so the batch that runs is
                        // exactly the one built before the confirm dialog. Any exception is shown
                        // in lblMessages and stops the relation-of-invoices log.
                        objHeaderInvoiceForCove_JSON = Request.Params[postEventArgumentID].ToString().Trim();
                        HeaderInvoiceForCove objHeaderInvoiceForCove = JsonConvert.DeserializeObject<HeaderInvoiceForCove>(objHeaderInvoiceForCove_JSON);
                        RecibirCove(objHeaderInvoiceForCove, out errorMessage);

                        COVEInfoBLL objCoveInfoBLL = new COVEInfoBLL(getLoginInfo());
                        // stringIdFacturas comes back from ViewState, so this check sees whatever
                        // list was saved before the confirm round trip.
                        if (objCoveInfoBLL.IsRelacionFacturas(stringIdFacturas)) InsertLogRelacionFacturas();

                        lblMessages.Text = errorMessage;
                    }
                    catch (Exception ex)
                    {
                        lblMessages.Text = ex.Message;
                    }
                    finally
                    {
                        // The finally block rebinds the grid whether or not the request succeeded,
                        // so status columns show the new state.
                        if (IdRemesaFromURL > 0) //Remesa
                        {   //Cargando el grid con la informacion de la factura(relacion de facturas)
                            Fill_grdAsignarAgenteAduanalByIdRemesa(IdRemesaFromURL);
                        }
                        else //Facturas
                        {   //Gridview de las Facturas
                            // Radio value "5" binds invoices with Compra true, and "4" binds
                            // invoices with Compra false. Any other value leaves the grid as it
                            // is.
                            switch (radioImpExp.SelectedValue)
                            {
                                case "5":
                                    hdnExportImport.Value = "5";
                                    Fill_grdAsignarAgenteAduanal(true);
                                    break;
                                case "4":
                                    hdnExportImport.Value = "4";
                                    Fill_grdAsignarAgenteAduanal(false);
                                    break;
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
            #endregion
        }

        /// <summary>
        /// Returns the LoginInfo stored in session, or null when the session has none.
        /// </summary>
        public LoginInfo getLoginInfo()
        {
            LoginInfo loginInfo = (LoginInfo)HttpContext.Current.Session["objLoginInfo"];
            return loginInfo;
        }

        /// <summary>
        /// ORs one SQL condition per checked status box. For example, chkRequested and chkWithError
        /// give "(StatusCOVE = 1) OR (StatusCOVE = 3)". With no box checked it returns empty, and
        /// Fill_grdAsignarAgenteAduanal then adds no condition.
        /// </summary>
        protected string Filter()
        {
            string strFiltro = string.Empty;

            if (chkNoRequested.Checked) strFiltro = "(StatusCOVE is null and len(eDocument) = 0)";

            if (chkRequested.Checked)
            {
                if (strFiltro != string.Empty) strFiltro += " OR ";
                strFiltro += "(StatusCOVE = 1)";
            }

            if (chkWithEDocument.Checked)
            {
                if (strFiltro != string.Empty) strFiltro += " OR ";
                strFiltro += "(StatusCOVE = 2 or len(eDocument) > 0)";
            }

            if (chkWithError.Checked)
            {
                if (strFiltro != string.Empty) strFiltro += " OR ";
                strFiltro += "(StatusCOVE = 3)";
            }

            if (chkDeleted.Checked)
            {
                if (strFiltro != string.Empty) strFiltro += " OR ";
                strFiltro += "(StatusCOVE = 4)";
            }

            return strFiltro;
        }

        /// <summary>
        /// Only turns buttons on. Each button needs its own role, and a user without the role keeps
        /// the hidden state that disableSatSetting or Page_Load set.
        /// </summary>
        protected void enableSatSetting()
        {
            SecurityBLL objSecurityBLL = new SecurityBLL(getLoginInfo());
            if (objSecurityBLL.IsInRole("1267"))
            {
                btnSATSettings.Visible = true;
                btnSATSettings.Disabled = false;
            }
            if (objSecurityBLL.IsInRole("1509"))
            {
                btnSATFiel.Visible = true;
                btnSATFiel.Enabled = true;
            }
        }

        protected void disableSatSetting()
        {
            btnSATSettings.Visible = false;
            btnSATSettings.Disabled = true;
            btnSATFiel.Visible = false;
            btnSATFiel.Enabled = false;
        }

        /// <summary>
        /// One role shows the request, ratio and relation buttons together. btnRelacionFacturas
        /// gets Visible only, not Enabled.
        /// </summary>
        protected void enableRequestCove()
        {
            SecurityBLL objSecurityBLL = new SecurityBLL(getLoginInfo());
            if (objSecurityBLL.IsInRole("1277"))
            {
                btnRequestCOVE.Visible = true;
                btnRatioInvoices.Visible = true;
                btnRelacionFacturas.Visible = true;
                btnRequestCOVE.Enabled = true;
                btnRatioInvoices.Enabled = true;
            }
        }

        protected void disableRequestCove()
        {
            btnRequestCOVE.Visible = false;
            btnRatioInvoices.Visible = false;
            btnRatioInvoices.Visible = false;
            btnRequestCOVE.Enabled = false;
            btnRatioInvoices.Enabled = false;
        }

        /// <summary>
        /// With exactly one of the two roles, the radio is forced to the other operation and
        /// locked. For example, the role checked into Ventas alone leaves Compras false, so the
        /// radio is set to "4" and disabled. With both roles the radio stays free, and with neither
        /// the radio and the search button are disabled.
        /// </summary>
        protected void disableImportExport()
        {
            SecurityBLL objSecurityBLL = new SecurityBLL(getLoginInfo());
            bool Compras = objSecurityBLL.IsInRole("1275");
            bool Ventas = objSecurityBLL.IsInRole("1276");
            if (Compras || Ventas)
            {
                if (!Compras)
                {
                    radioImpExp.SelectedValue = "4";
                    radioImpExp.Enabled = false;
                }

                if (!Ventas)
                {
                    radioImpExp.SelectedValue = "5";
                    radioImpExp.Enabled = false;
                }
            }
            else
            {
                radioImpExp.Enabled = false;
                btnBuscar.Enabled = false;
            }
        }

        /// <summary>
        /// Passes the header SelectAll client id to the client function DisableValidators as a
        /// startup script on UpdatePanel1, so it runs after the partial postback renders.
        /// </summary>
        protected void disableValidators()
        {
            CheckBox selectAll = (CheckBox)grdAsignarAgenteAduanal.HeaderRow.FindControl("SelectAll");
            if (selectAll != null)
                ScriptManager.RegisterStartupScript(UpdatePanel1, this.Page.GetType(), "DisableValidators", "javascript:DisableValidators('" + selectAll.ClientID + "');", true);
        }

        /// <summary>
        /// Calendars are reset to DateTime.MinValue as their "no date" value, together with their
        /// text boxes.
        /// </summary>
        protected void btnClearFields_Click(object sender, EventArgs e)
        {
            hdnIdSupplier.Value = string.Empty;
            txtSerie.Text = string.Empty;
            TxtInvoiceNumber.Text = string.Empty;
            txtSupplierNumber.Text = string.Empty;
            lblInfoSupplierName.Text = string.Empty;
            // Only the text boxes feed the finder in Fill_grdAsignarAgenteAduanal, so clearing
            // both text fields is what removes the date filter.
            calInvoiceDate.SelectedDate = DateTime.MinValue;
            txtInvoiceDate.Text = string.Empty;
            calEndInvoiceDate.SelectedDate = DateTime.MinValue;
            txtEndInvoiceDate.Text = string.Empty;
            chkByInvoiceDetail.Checked = false;
            txtNumeroRelacionFacturas.Text = string.Empty;
        }

        /// <summary>
        /// Runs once per grid row, header included. Data rows trigger several BLL lookups each
        /// (settings, hydrocarbon check, COVE files, acknowledgment, COVE info), so cost grows with
        /// the number of rows bound.
        /// </summary>
        protected void grdAsignarAgenteAduanal_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
            SecurityBLL security = new SecurityBLL(loginInfo);
            // Column 8 is hidden for users lacking this role. The check repeats on every row
            // event.
            if (!security.IsInRole("1763"))
            {
                grdAsignarAgenteAduanal.Columns[8].Visible = false;
            }

            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                Label lblStatusCOVE = (Label)e.Row.FindControl("lblStatusCOVE");
                Label lblRequestCOVE = (Label)e.Row.FindControl("lblRequestCOVE");
                Label lbleDocument = (Label)e.Row.FindControl("lbleDocument");
                Label lblForShow = (Label)e.Row.FindControl("lblForShow");
                SettingsBLL objSettingsBLL = new SettingsBLL(getLoginInfo());
                Settings settings = new Settings();
                settings = objSettingsBLL.SelectCompany(this.getLoginInfo().IdCompany);

                Label lblIdFactura = (Label)e.Row.FindControl("lblIdFactura");
                LinkButton lkbInvoice = (LinkButton)e.Row.FindControl("lkbInvoice");
                // lblIdFactura must hold an integer, because int.Parse is used here and again for
                // each lookup below.
                lkbInvoice.OnClientClick = SupplyTrack.WEB.Scripts.Script.InvoicePopUpLink(int.Parse(lblIdFactura.Text));

                HtmlImage ImgWarningInvoice = (HtmlImage)e.Row.FindControl("imgWarningInvoice");
                // The warning image stays visible only when FacturaConHidrocarburo returns true
                // for this invoice.
                if (!new FraccionesXSectoresEspBLL(loginInfo).FacturaConHidrocarburo(int.Parse(lblIdFactura.Text)))
                {
                    ImgWarningInvoice.Visible = false;
                }

                // Status codes drive the label. "-1" shows NoRequested and "3" shows red "Error".
                // "1" shows NewRequestCOVE when CoveReqQty is above 0, otherwise Requested. "4"
                // shows Deleted. Any other code, such as "2", shows the eDocument text.
                if (lblStatusCOVE.Text == "-1") lblForShow.Text = Resources.SupplyTrack.NoRequested;
                else if (lblStatusCOVE.Text == "3")
                {
                    lblForShow.Text = "Error";
                    lblForShow.ForeColor = Color.Red;
                }
                else
                {
                    RequiredFieldValidator CompareValidatorCB = (RequiredFieldValidator)e.Row.FindControl("CompareValidatorCB");
                    CheckBox chkRequestCOVE = (CheckBox)e.Row.FindControl("chkRequestCOVE");

                    // Stays -1 when the label is missing or empty. Only a value above 0 switches a
                    // status "1" row to the NewRequestCOVE text.
                    int CoveReqQty = -1;
                    Label lblCoveReqQty = e.Row.FindControl("lblCoveReqQty") as Label;
                    if (lblCoveReqQty != null)
                    {
                        if (!string.IsNullOrEmpty(lblCoveReqQty.Text))
                        {
                            CoveReqQty = int.Parse(lblCoveReqQty.Text);
                        }
                    }


                    if (lblStatusCOVE.Text == "1")
                    {
                        if (CoveReqQty > 0)
                        {
                            lblForShow.Text = Resources.SupplyTrack.NewRequestCOVE;
                        }
                        else
                        {
                            lblForShow.Text = Resources.SupplyTrack.Requested;
                        }

                        // Tooltip shows the request text cut to 20 characters plus "...". A
                        // 25-character value shows its first 20 characters and the ellipsis.
                        string infoIdCOVE = lblRequestCOVE.Text;
                        if (infoIdCOVE.Length > 20) infoIdCOVE = infoIdCOVE.Substring(0, 20) + "...";
                        lblForShow.ToolTip = infoIdCOVE;

                        // Status "1" rows stay locked unless Page_Load set the hidden field to "1"
                        // for the user's role.
                        if (hdnAlwaysRequest.Value == "0")
                        {
                            chkRequestCOVE.Enabled = false;
                        }
                    }
                    else if (lblStatusCOVE.Text == "4")
                    {
                        lblForShow.Text = Resources.SupplyTrack.Deleted;
                    }
                    else
                    {
                        // Rows in the remaining statuses show their eDocument text. Their request
                        // checkbox stays usable only for users with the new-COVE role.
                        lblForShow.Text = lbleDocument.Text;

                        if (!bPermisoRequestNewCOVE)
                        {
                            chkRequestCOVE.Enabled = false;
                        }
                    }
                }

                #region Bloqueando el checkbox "Solicitar COVE" si es requerido por la Remesa(Relacion de facturas)
                // In remesa mode every row is checked and locked, so the whole remesa goes into
                // one request. This runs after the status rules above and overrides their Enabled
                // setting.
                if (IdRemesaFromURL > 0)
                {
                    CheckBox chkRequestCOVE = e.Row.FindControl("chkRequestCOVE") as CheckBox;
                    if (chkRequestCOVE != null)
                    {
                        chkRequestCOVE.Checked = true;
                        chkRequestCOVE.Enabled = false;
                    }
                }
                #endregion

                LinkButton lnkDownloadRequest = (LinkButton)e.Row.FindControl("lnkDownloadRequest");
                LinkButton lnkDownloadResponse = (LinkButton)e.Row.FindControl("lnkDownloadResponse");

                #region Botones de Descarga del Archivo XML
                // Download links start visible from markup. A link is hidden if any COVE file row
                // for the invoice lacks that XML, and both are hidden when there are no rows.
                COVEFilesBLL objCOVEFilesBLL = new COVEFilesBLL(getLoginInfo());
                IList<COVEFiles> lstCOVEFiles = new List<COVEFiles>();
                COVEFiles findCOVEFiles = new COVEFiles();
                findCOVEFiles.IdFactura = int.Parse(lblIdFactura.Text);
                lstCOVEFiles = objCOVEFilesBLL.Select(findCOVEFiles);
                foreach (COVEFiles row in lstCOVEFiles)
                {
                    if (string.IsNullOrEmpty(row.XMLSent))
                    {
                        lnkDownloadRequest.Visible = false;
                    }

                    if (string.IsNullOrEmpty(row.XMLResponse))
                    {
                        lnkDownloadResponse.Visible = false;
                    }
                }
                if (lstCOVEFiles.Count == 0)
                {
                    lnkDownloadRequest.Visible = false;
                    lnkDownloadResponse.Visible = false;
                }
                #endregion

                LinkButton lkbAcknowledgmentCOVE = (LinkButton)e.Row.FindControl("lkbAcknowledgmentCOVE");

                #region AcuseCOVEBLL - Busqueda
                AcuseCOVEBLL objAcuseCOVEBLL = new AcuseCOVEBLL(getLoginInfo());
                AcuseCOVE lstAcuseCOVE = new AcuseCOVE();
                // The acknowledgment link shows only when an acknowledgment record exists and has
                // a non-empty NumeroCOVE.
                lstAcuseCOVE = objAcuseCOVEBLL.SearchAcuseCOVEbyIdInvoice(int.Parse(lblIdFactura.Text));
                if (lstAcuseCOVE != null)
                {
                    if (!string.IsNullOrEmpty(lstAcuseCOVE.NumeroCOVE))
                    {
                        lkbAcknowledgmentCOVE.Visible = true;
                    }
                    else
                    {
                        lkbAcknowledgmentCOVE.Visible = false;
                    }
                }
                else
                {
                    lkbAcknowledgmentCOVE.Visible = false;
                }
                #endregion

                LinkButton lkbCOVEInfo = (LinkButton)e.Row.FindControl("lnkDownloadCOVEInfo");
                COVEInfoBLL objCOVEInfoBLL = new COVEInfoBLL(getLoginInfo());
                IList<COVEInfo> lstCOVEInfo = new List<COVEInfo>();
                COVEInfo findCOVEInfo = new COVEInfo();
                findCOVEInfo.IdFactura = int.Parse(lblIdFactura.Text);
                lstCOVEInfo = objCOVEInfoBLL.Select(findCOVEInfo);
                // Hidden when any COVEInfo row has an empty COVE. The count check below tests
                // lstCOVEFiles, so the link is also hidden when the invoice has no COVE file rows.
                foreach (COVEInfo row in lstCOVEInfo)
                {
                    if (string.IsNullOrEmpty(row.COVE))
                    {
                        lkbCOVEInfo.Visible = false;
                    }
                }
                if (lstCOVEFiles.Count == 0)
                {
                    lkbCOVEInfo.Visible = false;
                }


            }
            else if (e.Row.RowType == DataControlRowType.Header)
            {
                // Header binding hides columns 10 and 11 (Item and NumeroParteCompania in the
                // column enum). RequestCOVEForm and btnDeleteCOVE_Click read Columns[10].Visible
                // to decide whether the request is by detail.
                grdAsignarAgenteAduanal.Columns[10].Visible = false;
                grdAsignarAgenteAduanal.Columns[11].Visible = false;

                if (IdRemesaFromURL > 0)
                {
                    // In remesa mode, columns 13 and 14 (CustomBroker and RFCFiel) are hidden,
                    // because the broker and FIEL then come from the related-invoice dropdowns.
                    grdAsignarAgenteAduanal.Columns[13].Visible = false;
                    grdAsignarAgenteAduanal.Columns[14].Visible = false;
                }
            }
        }

        /// <summary>
        /// Reloads the FIEL list, parses the date texts so a bad date fails before binding, and
        /// binds by operation. A SupplyTrackValidationException clears both dates, shows its
        /// message and returns. Otherwise the messages are cleared and the grid is bound once more
        /// with the same radio value.
        /// </summary>
        protected void btnBuscar_Click(object sender, EventArgs e)
        {
            lblMsgRequestedCOVE.Text = "";
            try
            {
                FIELFinder objFinderFIEL = new FIELFinder();
                objFinderFIEL.IdCompany = this.getLoginInfo().IdCompany;
                objFinderFIEL.IdEntidad = int.Parse(Session["IdEntidad"].ToString());
                if (Session["Tipo"].ToString() == "A")
                {
                    lstFiels = new FielBLL(this.getLoginInfo()).SeleccionarFielPorIdentidad(objFinderFIEL);
                }
                else if (Session["Tipo"].ToString() == "C")
                {
                    lstFiels = new FielBLL(this.getLoginInfo()).SelectValidFIEL(objFinderFIEL);
                }
                // The converted values are discarded. These calls only make a malformed date throw
                // here.
                if (txtInvoiceDate.Text != string.Empty) Convert.ToDateTime(txtInvoiceDate.Text);
                if (txtEndInvoiceDate.Text != string.Empty) Convert.ToDateTime(txtEndInvoiceDate.Text);

                switch (radioImpExp.SelectedValue)
                {
                    case "5":
                        hdnExportImport.Value = "5";
                        Fill_grdAsignarAgenteAduanal(true);
                        break;
                    case "4":
                        hdnExportImport.Value = "4";
                        Fill_grdAsignarAgenteAduanal(false);
                        break;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                calInvoiceDate.SelectedDate = DateTime.MinValue;
                txtInvoiceDate.Text = string.Empty;
                calEndInvoiceDate.SelectedDate = DateTime.MinValue;
                txtEndInvoiceDate.Text = string.Empty;
                lblMessages.Text = ex.Message;
                return;
            }

            lblMessages.Text = string.Empty;
            switch (radioImpExp.SelectedValue)
            {
                case "5":
                    hdnExportImport.Value = "5";
                    Fill_grdAsignarAgenteAduanal(true);
                    break;
                case "4":
                    hdnExportImport.Value = "4";
                    Fill_grdAsignarAgenteAduanal(false);
                    break;
            }
        }
        // Solicitud de COVE
        protected void btnRequestCOVE_Click(object sender, EventArgs e)
        {
            // Clearing stringIdFacturas means the relation-of-invoices log in RequestCOVEForm is
            // not written for a plain request.
            lblMsgRequestedCOVE.Text = "";
            stringIdFacturas = string.Empty;
            SettingsBLL objSettingsBLL = new SettingsBLL(getLoginInfo());
            Settings objSettings = new Settings();
            // When the "Contingencia" setting is true, no request is sent and only the contingency
            // message is shown.
            objSettings = objSettingsBLL.SelectColumnValueFromSettinsByColumnNameBool("Contingencia");
            if (!objSettings.BoolResult)
            {
                RequestCOVEForm();
            }
            else
            {
                lblMsgRequestedCOVE.Text = Resources.LogMessages.CoveContingencia;
                lblMsgRequestedCOVE.Visible = true;
            }
            // The observations dialog is closed on both paths, on the server flag and by client
            // script.
            dlgObservaciones.VisibleOnLoad = false;
            ScriptManager.RegisterStartupScript(this.Page, this.Page.ClientScript.GetType(), "CloseDlgObservaciones", "javascript:dlgObservaciones.Close();", true);
        }

        /// <summary>
        /// Loads broker and FIEL data into the envelope from the invoice-mode dropdowns and the
        /// session company. int.Parse throws if a selected value is not numeric, and the "-1"
        /// placeholder parses to -1.
        /// </summary>
        private void SelectCustomBroker(int index, EnvelopeCOVEBLL cove)
        {
            int IdPatente = int.Parse(ddlAgenteAduanal.SelectedValue);
            int IdFiel = int.Parse(ddlFiel.SelectedValue);
            int IdCompany = this.getLoginInfo().IdCompany;

            cove.getInformation(IdPatente, IdFiel, IdCompany);
        }

        /// <summary>
        /// Resolves the supplier from either a location id posted as the event argument (from the
        /// search popup) or the typed number, filling the number box, name label and hdnIdSupplier.
        /// Empty input clears all three. A SupplyTrackValidationException rethrown inside is
        /// swallowed by the outer catch, leaving the fields as they were.
        /// </summary>
        protected void btnValidateSupplier_Click(object sender, EventArgs e)
        {
            IList<Proveedor> lstSupplier = new List<Proveedor>();
            string valor = string.Empty;
            // The posted argument wins over the typed text when both are present.
            if (Request.Params[postEventArgumentID] != null) valor = Request.Params[postEventArgumentID].Trim();
            try
            {

                if (valor != string.Empty || txtSupplierNumber.Text.Trim() != string.Empty)
                {
                    LoginInfo loginInfo = new LoginInfo();
                    ProveedorBLL _entityBLL = new ProveedorBLL(loginInfo);
                    loginInfo.Culture = Session["culture"].ToString();
                    loginInfo.Login = Session["Login"].ToString();
                    loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());
                    UbicacionBLL _LocationBLL = new UbicacionBLL(loginInfo);
                    // By location id: when the query returns a list, suppliers are also looked up
                    // by the typed number. A single location fills the fields, otherwise the first
                    // supplier does, otherwise the fields are cleared.
                    if (valor != string.Empty)
                    {
                        UbicacionFinder _locationFinder = new UbicacionFinder();
                        _locationFinder.IdUbicacion = Convert.ToInt32(valor);
                        _locationFinder.IdCompany = int.Parse(Session["IdCompania"].ToString());
                        IList<Ubicacion> _Location;
                        try
                        {
                            _Location = _LocationBLL.Select(_locationFinder);
                            if (_Location != null)
                            {
                                EntidadFinder _entityFinder = new EntidadFinder();

                                _entityFinder.NumeroEntidad = txtSupplierNumber.Text;
                                lstSupplier = _entityBLL.selectSupplierInfo(_entityFinder);
                            }
                        }
                        catch (SupplyTrackValidationException ex) { throw ex; }
                        // Exactly one location takes priority. With zero or several locations, the
                        // supplier list is used instead.
                        if (_Location != null && _Location.Count == 1)
                        {
                            txtSupplierNumber.Text = _Location[0].NumeroUbicacion;
                            lblInfoSupplierName.Text = _Location[0].RazonSocial;
                            hdnIdSupplier.Value = _Location[0].IdEntidad.ToString();
                        }
                        else
                        {
                            if (lstSupplier != null && lstSupplier.Count > 0)
                            {
                                txtSupplierNumber.Text = lstSupplier[0].NumeroEntidad;
                                lblInfoSupplierName.Text = lstSupplier[0].RazonSocial;
                                hdnIdSupplier.Value = lstSupplier[0].IdEntidad.ToString();
                            }
                            else
                            {
                                txtSupplierNumber.Text = string.Empty;
                                lblInfoSupplierName.Text = string.Empty;
                                hdnIdSupplier.Value = string.Empty;
                            }
                        }
                    }
                    else
                    {
                        // By typed number: suppliers are only looked up when no location matches.
                        // One location, or else exactly one supplier, fills the fields.
                        UbicacionFinder _locationFinder = new UbicacionFinder();
                        _locationFinder.NumeroUbicacion = txtSupplierNumber.Text.Trim();
                        _locationFinder.IdCompany = int.Parse(Session["IdCompania"].ToString());
                        IList<Ubicacion> _Location;
                        try
                        {
                            _Location = _LocationBLL.Select(_locationFinder);

                            if (_Location != null && _Location.Count == 0)
                            {
                                EntidadFinder _entityFinder = new EntidadFinder();
                                _entityFinder.NumeroEntidad = txtSupplierNumber.Text;
                                lstSupplier = _entityBLL.selectSupplierInfo(_entityFinder);
                            }
                        }
                        catch (SupplyTrackValidationException ex) { throw ex; }
                        if (_Location != null && _Location.Count == 1)
                        {
                            txtSupplierNumber.Text = _Location[0].NumeroUbicacion;
                            lblInfoSupplierName.Text = _Location[0].RazonSocial;
                            hdnIdSupplier.Value = _Location[0].IdEntidad.ToString();
                        }
                        else
                        {
                            if (lstSupplier != null && lstSupplier.Count == 1)
                            {
                                txtSupplierNumber.Text = lstSupplier[0].NumeroEntidad;
                                lblInfoSupplierName.Text = lstSupplier[0].RazonSocial;
                                hdnIdSupplier.Value = lstSupplier[0].IdEntidad.ToString();
                            }
                            else
                            {
                                // The four checks run in order and the last true one sets the
                                // label. With zero locations and three suppliers, MoreOneEntity is
                                // set and then replaced by EntityNotFound.
                                txtSupplierNumber.Text = string.Empty;

                                hdnIdSupplier.Value = string.Empty;
                                if (lstSupplier != null && lstSupplier.Count == 0) lblInfoSupplierName.Text = Resources.SupplyTrack.EntityNotFound;
                                if (lstSupplier != null && lstSupplier.Count > 1) lblInfoSupplierName.Text = Resources.SupplyTrack.MoreOneEntity;
                                if (_Location != null && _Location.Count == 0) lblInfoSupplierName.Text = Resources.SupplyTrack.EntityNotFound;
                                if (_Location != null && _Location.Count > 1) lblInfoSupplierName.Text = Resources.SupplyTrack.MoreOneEntity;
                            }
                        }
                    }
                }
                else
                {
                    txtSupplierNumber.Text = string.Empty;
                    lblInfoSupplierName.Text = string.Empty;

                    hdnIdSupplier.Value = string.Empty;
                }
            }
            catch (SupplyTrackValidationException)
            {

            }
        }

        /// <summary>
        /// Sends the browser to the FIEL search page.
        /// </summary>
        protected void btnRedirect(object sender, EventArgs e)
        {
            Response.Redirect(Urls.SATFielSearch());
        }

        /// <summary>
        /// Consulta el modulo de comercio exterior del SAT de la empresa del usuario en
        /// sesión y la manda a solicitar al SAT el COVE, en caso de que el SAT lo apruebe
        /// se mostrará el número COVE asignado por el SAT y podra crear el Edocument.
        /// </summary>
        protected void RequestCOVEForm()
        {
            try
            {
                LoginInfo loginInfo = this.getLoginInfo();
                int idEmpresa = loginInfo.IdCompany;

                // A by-detail request needs both the by-detail flag and a visible column 10.
                // Otherwise each row is sent with IdDetalleFactura -1.
                bool requestByInvoiceDetail = RequestByInvoiceDetail && grdAsignarAgenteAduanal.Columns[10].Visible;

                // The observations typed in the dialog travel with the batch so they reach the
                // envelope service.
                HeaderInvoiceForCove objHeaderInvoiceForCove = new HeaderInvoiceForCove();
                objHeaderInvoiceForCove.RequestCoveByDetail = requestByInvoiceDetail;
                objHeaderInvoiceForCove.ObservacionesRelacionFacturas = txtObservaciones.Text;

                FacturaBLL facturaBLL = new FacturaBLL(loginInfo);
                Factura facturaEntity = null;
                Remesa remesa;
                RemesaBLL remesaBll = new RemesaBLL(this.getLoginInfo());
                lblMsgRequestedCOVE.Text = "";
                lblMsgRequestedCOVE.Visible = false;


                #region Request
                #region Recibir Objecto Grid
                // Only checked rows are read, and each adds at most one entry. A row rejected by
                // the remesa checks is skipped with continue and leaves a message in
                // lblMsgRequestedCOVE.
                foreach (GridViewRow row in grdAsignarAgenteAduanal.Rows)
                {
                    facturaEntity = null;

                    if (((CheckBox)row.FindControl("chkRequestCOVE")).Checked)
                    {
                        Label lblStatusCOVE = (Label)row.FindControl("lblStatusCOVE");
                        Label lblIdFactura = row.FindControl("lblIdFactura") as Label;
                        int IdFactura = -1;
                        bool newRequestCove = false;

                        #region Detalle Factura (Parte)
                        // IdDetalleFactura stays -1 unless by-detail mode is on and the label
                        // holds a number.
                        Label lblIdDetalleFactura = row.FindControl("lblIdDetalleFactura") as Label;
                        int IdDetalleFactura = -1;
                        if (requestByInvoiceDetail)
                        {
                            if (lblIdDetalleFactura != null && !string.IsNullOrEmpty(lblIdDetalleFactura.Text))
                            {
                                IdDetalleFactura = int.Parse(lblIdDetalleFactura.Text);
                            }
                        }
                        #endregion


                        if (lblIdFactura != null)
                        {
                            if (!int.TryParse(lblIdFactura.Text.Trim(), out IdFactura))
                            {
                                IdFactura = -1;
                            }
                        }

                        #region Remesa Validation
                        // The remesa checks apply only to invoices that belong to a remesa. Each
                        // rejection assigns the label text anew, so after the loop only the last
                        // rejected invoice is described.
                        remesa = remesaBll.SelectInvoiceRemesa(IdFactura);
                        if (remesa != null)
                        {
                            Pedimento objPrepedimento = new Pedimento();
                            PedimentoBLL objPrepedimentoBLL = new PedimentoBLL(loginInfo);
                            objPrepedimento = objPrepedimentoBLL.Select(remesa.IdPrepedimento);
                            // A prepedimento with status 'C' blocks the request. Otherwise, a
                            // remesa already sent to the customs broker blocks it.
                            if (objPrepedimento.Estatus == 'C')
                            {
                                lblMsgRequestedCOVE.Visible = true;
                                lblMsgRequestedCOVE.Text = Resources.LogMessages.NewRequestCOVENotPossible + ":<br>";
                                lblMsgRequestedCOVE.Text += Resources.SupplyTrack.Invoice + ": " + remesa.NumeroFactura + ", ";
                                lblMsgRequestedCOVE.Text += Resources.SupplyTrack.Pediment + ": " + remesa.NumeroPedimento + ", ";
                                lblMsgRequestedCOVE.Text += Resources.SupplyTrack.NumRemesa + ": " + remesa.Number + "<br>";
                                continue;
                            }
                            else
                            {
                                if (remesa.SentCustomBroker)
                                {
                                    lblMsgRequestedCOVE.Visible = true;
                                    lblMsgRequestedCOVE.Text = Resources.SupplyTrack.COVECanNotBeRequested + ":<br>";
                                    lblMsgRequestedCOVE.Text += Resources.SupplyTrack.Invoice + ": " + remesa.NumeroFactura + ", ";
                                    lblMsgRequestedCOVE.Text += Resources.SupplyTrack.Pediment + ": " + remesa.NumeroPedimento + ", ";
                                    lblMsgRequestedCOVE.Text += Resources.SupplyTrack.NumRemesa + ": " + remesa.Number + "<br>";
                                    continue;
                                }
                            }

                            // facturaEntity is loaded only for remesa invoices, so the contingency
                            // handling below applies only to them. An invoice with a
                            // NumeroRelacionFacturas cannot get a new COVE.
                            facturaEntity = facturaBLL.Select(IdFactura);
                            //Si tiene cargada una Relacion de Facturas ya no se le puede generar una nuevo Cove.
                            if (!string.IsNullOrEmpty(facturaEntity.NumeroRelacionFacturas))
                            {
                                lblMsgRequestedCOVE.Visible = true;
                                lblMsgRequestedCOVE.Text = Resources.LogMessages.COVERelacionFacturas + ":<br>";
                                // The resource template is filled by replacing {0}, {1} and {2}
                                // with the invoice number, remesa number and pedimento number.
                                lblMsgRequestedCOVE.Text = lblMsgRequestedCOVE.Text.Replace("{0}", remesa.NumeroFactura);
                                lblMsgRequestedCOVE.Text = lblMsgRequestedCOVE.Text.Replace("{1}", remesa.Number);
                                lblMsgRequestedCOVE.Text = lblMsgRequestedCOVE.Text.Replace("{2}", remesa.NumeroPedimento);
                                continue;
                            }

                        }
                        #endregion

                        int IdPatente = -1;
                        #region Obtener IDPatente

                        // In remesa mode the patent and FIEL come from the related-invoice
                        // dropdowns, and in invoice mode from the main dropdowns. The same choice
                        // is read for every row.
                        if (IdRemesaFromURL > 0)//Remesa
                        {
                            IdPatente = int.Parse(ddlCustomBrokerForRelatedInvoices.SelectedValue);
                        }
                        else//Factura
                        {
                            IdPatente = int.Parse(ddlAgenteAduanal.SelectedValue);
                        }

                        #endregion

                        int IdFiel = -1;
                        #region Obtener IDFiel
                        if (IdRemesaFromURL > 0)//Remesa
                        {
                            IdFiel = int.Parse(ddlRFCFielForRelatedInvoices.SelectedValue);
                        }
                        else//Factura
                        {
                            IdFiel = int.Parse(ddlFiel.SelectedValue);
                        }

                        #endregion

                        #region RCF de Consulta
                        // TipoOperacion is always 0 here.
                        int TipoOperacion = 0;
                        string StringRFCConsulta = "";
                        // Each checked query RFC is appended with a leading pipe. "R1 / N1" and
                        // "R2 / N2" become "|R1 / N1|R2 / N2", which RecibirCove later splits on
                        // '|' and '/'.
                        foreach (RepeaterItem item in repeaterRFCConsulta.Items)
                        {
                            CheckBox chkRFCConsulta = item.FindControl("chkRFCConsulta") as CheckBox;
                            if (chkRFCConsulta != null && chkRFCConsulta.Checked)
                            {
                                Label lblRFCConsulta = item.FindControl("lblRFCConsulta") as Label;
                                StringRFCConsulta += '|' + lblRFCConsulta.Text.Trim();
                            }
                        }
                        #endregion
                        FielBLL fielBLL = new FielBLL(loginInfo);
                        FIEL fielEntity = new FIEL();
                        FIELFinder _fielFinder = new FIELFinder();
                        _fielFinder.IdCompany = idEmpresa;

                        // The FIEL lookup always uses ddlFiel's selected text as the RFC, even in
                        // remesa mode. The header TipoFigura is set on each iteration, so the last
                        // checked row's lookup stands.
                        if (ddlFiel != null)
                        {
                            _fielFinder.RFC = ddlFiel.SelectedItem.Text;
                        }

                        fielEntity = fielBLL.SelectFielByRFCandIdCompany(_fielFinder);

                        // The first radio item selected picks the import figure, and any other
                        // selection picks the export figure.
                        if (radioImpExp.Items[0].Selected)
                        {
                            objHeaderInvoiceForCove.TipoFigura = fielEntity.TipoFiguraImpo;
                        }
                        else
                        {
                            objHeaderInvoiceForCove.TipoFigura = fielEntity.TipoFiguraExpo;
                        }

                        // The request counter is parsed from the lblRequestCOVE text, so that
                        // label must hold an integer whenever it is not empty.
                        int CoveReqQty = -1;
                        Label lblRequestCOVE = row.FindControl("lblRequestCOVE") as Label;
                        if (lblRequestCOVE != null && !string.IsNullOrEmpty(lblRequestCOVE.Text))
                        {
                            CoveReqQty = int.Parse(lblRequestCOVE.Text);
                        }

                        CheckBox chkSubdivide = row.FindControl("chkSubdivide") as CheckBox;
                        bool subdivide = chkSubdivide.Checked;

                        // A remesa invoice marked as contingency is switched to subdivided and
                        // unmarked, and is saved at once, before any request is sent.
                        if (facturaEntity != null && facturaEntity.Contingencia)
                        {
                            facturaEntity.Subdivided = true;
                            subdivide = true;
                            facturaEntity.Contingencia = false;
                            facturaBLL.Update(facturaEntity);
                        }

                        // Status "1" queries the answer to the existing request. Status "2" with
                        // the new-COVE role requests again and marks the row as a new request.
                        // Every other case requests a COVE.
                        InvoiceRowForCove.EnumAccion accion = InvoiceRowForCove.EnumAccion.RequerirCove;
                        if (lblStatusCOVE.Text == "1")
                        {
                            accion = InvoiceRowForCove.EnumAccion.RespuestaCove;
                        }
                        else if (lblStatusCOVE.Text == "2" && bPermisoRequestNewCOVE)
                        {
                            newRequestCove = true;
                            accion = InvoiceRowForCove.EnumAccion.RequerirCove;
                        }
                        else
                        {
                            accion = InvoiceRowForCove.EnumAccion.RequerirCove;
                        }

                        objHeaderInvoiceForCove.lstInvoiceForActions.Add(new InvoiceRowForCove(CoveReqQty, IdFactura, IdDetalleFactura, newRequestCove, subdivide, IdPatente, IdFiel, idEmpresa, accion, TipoOperacion, StringRFCConsulta));
                    }
                }
                // If any row is a new request, the whole batch is deferred. It is serialized to
                // JSON inside a confirm script that posts back as "ConfirmedRequestNewCOVE", and
                // the method returns without sending anything.
                if (objHeaderInvoiceForCove.lstInvoiceForActions.Where(x => x.RequestNewCove).Count() > 0)
                {
                    string confirmNewEDocument = Resources.SupplyTrack.ConfirmNewEDocument;
                    string objHeaderInvoiceForCove_JSON = JsonConvert.SerializeObject(objHeaderInvoiceForCove);
                    // The confirmation text and the JSON are placed inside single-quoted
                    // JavaScript string literals in this script.
                    string jsEventRequestNewCOVE = "javascript:Respuesta=confirm('" + confirmNewEDocument + "');if (Respuesta==true)__doPostBack('ConfirmedRequestNewCOVE', '" + objHeaderInvoiceForCove_JSON + "');";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "ConfirmedRequestNewCOVE", jsEventRequestNewCOVE, true);
                    return;
                }

                string errorMessage = string.Empty;

                // Without new-COVE rows the batch is sent at once, and its message is shown before
                // the grid is rebound.
                RecibirCove(objHeaderInvoiceForCove, out errorMessage);
                #endregion
                #endregion

                lblMessages.Text = errorMessage;

                if (IdRemesaFromURL > 0) //Remesa
                {   //Cargando el grid con la informacion de la factura(relacion de facturas)
                    Fill_grdAsignarAgenteAduanalByIdRemesa(IdRemesaFromURL);
                }
                else //Facturas
                {   //Gridview de las Facturas
                    switch (radioImpExp.SelectedValue)
                    {
                        case "5":
                            hdnExportImport.Value = "5";
                            Fill_grdAsignarAgenteAduanal(true);
                            break;
                        case "4":
                            hdnExportImport.Value = "4";
                            Fill_grdAsignarAgenteAduanal(false);
                            break;
                    }
                }

                // stringIdFacturas is non-empty only on the btnRatioInvoices path, so the
                // relation-of-invoices log is written only there.
                COVEInfoBLL objCoveInfoBLL = new COVEInfoBLL(getLoginInfo());
                if (objCoveInfoBLL.IsRelacionFacturas(stringIdFacturas)) InsertLogRelacionFacturas();
            }
            catch (Exception ex)
            {
                lblMessages.Text = ex.Message;
            }
        }

        /// <summary>
        /// Lazily creates the dictionary and queries each IdFactura once per request. A null result
        /// is stored too, so it is not queried again.
        /// </summary>
        private Factura GetFacturaCache(int IdFactura)
        {
            if (dicFacturaCache == null)
            {
                dicFacturaCache = new Dictionary<int, Factura>();
            }

            if (!dicFacturaCache.ContainsKey(IdFactura))
            {
                FacturaBLL facturaBLL = new FacturaBLL(getLoginInfo());
                Factura facturaEntity = facturaBLL.Select(IdFactura);
                dicFacturaCache.Add(IdFactura, facturaEntity);
            }

            return dicFacturaCache[IdFactura];
        }

        /// <summary>
        /// Same caching as GetFacturaCache, but for the invoice's detail list fetched through
        /// FacturaDetalleFinder.
        /// </summary>
        private IList<FacturaDetalle> GetListFacturaDetalleCache(int IdFactura)
        {
            if (dicFacturaDetalleCache == null)
            {
                dicFacturaDetalleCache = new Dictionary<int, IList<FacturaDetalle>>();
            }

            if (!dicFacturaDetalleCache.ContainsKey(IdFactura))
            {
                FacturaDetalleBLL objFacturaDetalleBLL = new FacturaDetalleBLL(getLoginInfo());
                IList<FacturaDetalle> lstResult = objFacturaDetalleBLL.Select(new FacturaDetalleFinder() { IdFactura = IdFactura });
                dicFacturaDetalleCache.Add(IdFactura, lstResult);
            }

            return dicFacturaDetalleCache[IdFactura];
        }

        private void ValidateRecibirCove(int IdFactura, bool RequestByInvoiceDetail)
        {
            StringBuilder bErrores = new StringBuilder();
            if (bErrores.Length > 0)
            {
                throw new SupplyTrackValidationException(bErrores.ToString());
            }
        }

        /// <summary>
        /// Resets the selection to "-1" when the list has more than one item, then selects the
        /// first item whose value equals Valor. With no match, the reset value or the existing
        /// selection remains.
        /// </summary>
        public void BuscarEnCombo(DropDownList Combo, string Valor)
        {
            if (Combo.Items.Count > 1) Combo.SelectedValue = "-1";
            for (int i = 0; i <= Combo.Items.Count - 1; i++)
            {
                if (Combo.Items[i].Value == Valor)
                {
                    Combo.SelectedIndex = i;
                    break;
                }
            }
        }

        /// <summary>
        /// Builds a FacturaFinder from the search fields and binds either whole invoices or their
        /// details, depending on RequestByInvoiceDetail. It then shows or hides the action buttons
        /// by whether rows came back. Every exception, including the row-limit one, ends up as
        /// lblMessages text.
        /// </summary>
        public void Fill_grdAsignarAgenteAduanal(bool Compra)
        {
            try
            {
                LoginInfo loginInfo = this.getLoginInfo();
                FacturaBLL facturaBLL = new FacturaBLL(loginInfo);
                FacturaFinder facturaFinder = new FacturaFinder();
                // The company comes from Session["IdCompania"], not from the LoginInfo used
                // elsewhere.
                facturaFinder.IdCompania = int.Parse(Session["IdCompania"].ToString());
                facturaFinder.Compra = Compra;
                if (Compra)
                {
                    grdAsignarAgenteAduanal.Columns[5].HeaderText = Resources.SupplyTrack.SupplierNumber;
                    grdAsignarAgenteAduanal.Columns[6].HeaderText = Resources.SupplyTrack.SupplierName;
                }
                else
                {
                    grdAsignarAgenteAduanal.Columns[5].HeaderText = Resources.SupplyTrack.CustomerNumber;
                    grdAsignarAgenteAduanal.Columns[6].HeaderText = Resources.SupplyTrack.CustomerName;
                }

                if (txtSerie.Text != string.Empty) facturaFinder.Serie = txtSerie.Text.Trim();
                if (TxtInvoiceNumber.Text != string.Empty) facturaFinder.NumeroFactura = TxtInvoiceNumber.Text.Trim();
                if (hdnIdSupplier.Value != string.Empty) facturaFinder.IdProveedor = int.Parse(hdnIdSupplier.Value);
                if (txtInvoiceDate.Text != string.Empty) facturaFinder.FechaInicial = Convert.ToDateTime(txtInvoiceDate.Text);
                if (txtEndInvoiceDate.Text != string.Empty) facturaFinder.FechaFinal = Convert.ToDateTime(txtEndInvoiceDate.Text);
                #region RelacionFacturas
                if (!string.IsNullOrEmpty(txtNumeroRelacionFacturas.Text.Trim()))
                {
                    facturaFinder.NumeroRelacionFacturas = txtNumeroRelacionFacturas.Text.Trim();
                }

                #endregion
                // chkAll skips the status filter entirely. Otherwise Filter's conditions are
                // wrapped in parentheses so the OR terms stay grouped.
                if (!chkAll.Checked)
                {

                    string strFilter = Filter();
                    if (strFilter != string.Empty) facturaFinder.Condition = " (" + strFilter + ") ";
                }

                // Null means no subdivided filter. Only "true" or "false", compared
                // case-insensitively, narrows the search.
                facturaFinder.Subdivided = null;
                if (rblSubdivided.SelectedItem != null)
                {
                    string filter = rblSubdivided.SelectedItem.Value;
                    if (filter.ToLower() == "true") //Subdivididas
                    {
                        facturaFinder.Subdivided = true;
                    }
                    else if (filter.ToLower() == "false") //No Subdivididas
                    {
                        facturaFinder.Subdivided = false;
                    }
                }

                bool ExitsInvoices = false;

                if (!RequestByInvoiceDetail) //Sin Detalle
                {
                    IList<FacturaDetalle> lstinvoicesForCOVE = facturaBLL.SelectInvoicesForCOVE(facturaFinder);

                    foreach (FacturaDetalle row in lstinvoicesForCOVE)
                    {
                        // Appends " / " and the Adenda to the displayed eDocument when an Adenda
                        // exists, so "E1" with Adenda "A9" shows "E1 / A9". The change is made on
                        // the bound list items.
                        row.eDocument = string.IsNullOrEmpty(row.Adenda) ? row.eDocument : row.eDocument + " / " + row.Adenda;
                    }

                    grdAsignarAgenteAduanal.DataSource = lstinvoicesForCOVE;
                    grdAsignarAgenteAduanal.DataBind();

                    ExitsInvoices = lstinvoicesForCOVE.Count > 0;
                }
                else //Por detalle
                {
                    FacturaDetalleBLL objFacturaDetalleBLL = new FacturaDetalleBLL(getLoginInfo());
                    IList<FacturaDetalle> lstRegistroDetalles = objFacturaDetalleBLL.SelectDetailsInvoicesForCOVE(facturaFinder);

                    // More than 2000 detail rows clears the grid and throws AfinarBusqueda. The
                    // catch below turns it into the on-screen message.
                    if (lstRegistroDetalles.Count > 2000)
                    {
                        grdAsignarAgenteAduanal.DataSource = null;
                        grdAsignarAgenteAduanal.DataBind();
                        throw new SupplyTrackValidationException(Resources.SupplyTrack.AfinarBusqueda);
                    }

                    grdAsignarAgenteAduanal.DataSource = lstRegistroDetalles;
                    grdAsignarAgenteAduanal.DataBind();

                    ExitsInvoices = lstRegistroDetalles.Count > 0;
                }

                // Only the branch with rows calls disableValidators, which needs the grid's header
                // row.
                if (ExitsInvoices)
                {
                    enableSatSetting();
                    enableRequestCove();
                    disableValidators();
                    enableDeleteCOVE();
                }
                else
                {
                    disableSatSetting();
                    disableDeleteCOVE();
                    disableRequestCove();
                }

                // Forces UpdatePanel1 to render the new grid and button states in the partial
                // postback.
                UpdatePanel1.Update();
            }
            catch (Exception ex)
            {
                lblMessages.Text = ex.Message;
            }
        }

        /// <summary>
        /// Sends every RequerirCove entry through the envelope, then queries the answer for every
        /// RespuestaCove entry. The envelope gets the application root path and the header's
        /// TipoFigura, and errorMessage returns the last request message followed by each answer
        /// message and "&lt;br&gt;".
        /// </summary>
        private void RecibirCove(HeaderInvoiceForCove objHeaderInvoiceForCove, out string errorMessage)
        {
            EnvelopeCOVEBLL cove = new EnvelopeCOVEBLL(Server.MapPath("../../"), objHeaderInvoiceForCove.TipoFigura);
            cove.lstInvoiceRowForCove = objHeaderInvoiceForCove.lstInvoiceForActions;
            cove.RequestCoveByDetail = objHeaderInvoiceForCove.RequestCoveByDetail;

            errorMessage = string.Empty;
            int iIdFactura = -1;
            bool bConsulta = false;

            // Request entries are sorted by IdFactura so the details of one invoice are adjacent,
            // which the per-invoice send below relies on.
            List<InvoiceRowForCove> lstInvoices = objHeaderInvoiceForCove.lstInvoiceForActions.Where(x => x.Accion == InvoiceRowForCove.EnumAccion.RequerirCove).ToList();
            lstInvoices = lstInvoices.OrderBy(x => x.IdFactura).ToList();
            // True as soon as the requests name two different invoices. It decides whether the
            // remesa or multiple-invoice branch can send them all in one call.
            bool MultipleInvoicesConsult = MultipleInvoices(lstInvoices);

            foreach (InvoiceRowForCove row in lstInvoices)
            {
                InvoiceRowForCove invoiceCove = row;

                ValidateRecibirCove(invoiceCove.IdFactura, objHeaderInvoiceForCove.RequestCoveByDetail);

                // A new request for an invoice whose pedimento is paid throws. This stops the
                // loop, and invoices earlier in the sorted order have already been sent.
                if (invoiceCove.RequestNewCove)
                {
                    if (PedimentoIsPaid(invoiceCove.IdFactura))
                    {
                        throw new SupplyTrackValidationException(Resources.LogMessages.NewRequestCOVENotPossible);
                    }
                }

                #region RFC Consulta
                // Splits the query RFC string, for example "|R1 / N1|R2", into RFC_CONSULTA
                // "R1|R2" and NOMBRE_RFC_CONSULTA "N1". Empty pieces are skipped, and the names
                // are taken only where a '/' is present.
                if (!string.IsNullOrEmpty(invoiceCove.NombreRFC))
                {
                    string[] RFCCOnsultaFactura = invoiceCove.NombreRFC.Split('|');
                    if (RFCCOnsultaFactura.Count() > 0)
                    {
                        string RFCQueryCOVE = string.Empty; //RFCs Consulta
                        string NameQueryCOVE = string.Empty; //Name RFCs Consulta
                        for (int j = 0; j < RFCCOnsultaFactura.Count(); j++)
                        {
                            if (!string.IsNullOrEmpty(RFCCOnsultaFactura[j]))
                            {
                                string[] Ref = RFCCOnsultaFactura[j].Split('/');
                                if (!string.IsNullOrEmpty(Ref[0]))
                                {
                                    if (string.IsNullOrEmpty(RFCQueryCOVE)) RFCQueryCOVE = Ref[0].Trim();
                                    else RFCQueryCOVE += '|' + Ref[0].Trim();
                                }
                                if (Ref.Length > 1 && !string.IsNullOrEmpty(Ref[1]))
                                {
                                    if (string.IsNullOrEmpty(NameQueryCOVE))
                                        NameQueryCOVE = Ref[1].Trim();
                                    else
                                        NameQueryCOVE += '|' + Ref[1].Trim();
                                }
                            }
                        }
                        cove.RFC_CONSULTA = RFCQueryCOVE;
                        cove.NOMBRE_RFC_CONSULTA = NameQueryCOVE;
                    }
                }
                #endregion

                // Patent and FIEL data are reloaded into the envelope for every entry before it is
                // sent.
                int idPatente = invoiceCove.IdPatente;
                cove.IDPATENTE_AGENTE_ADUANAL = idPatente;
                cove.getInformation(idPatente, invoiceCove.IdFiel, invoiceCove.IdCompany);

                // In remesa mode, or with hdnMultipleInvoices at "1", several invoices go in one
                // call with MultipleInvoice set, and the loop ends after that call. The call is
                // made only when every entry in the batch has the first entry's patent. If the
                // patents differ, this branch sends nothing for the entry.
                if (MultipleInvoicesConsult && (IdRemesaFromURL > 0 || hdnMultipleInvoices.Value == "1"))
                {
                    bool process = false;// no todas las facturas son de la misma patente

                    foreach (InvoiceRowForCove item in objHeaderInvoiceForCove.lstInvoiceForActions)
                    {
                        if (item.IdPatente != objHeaderInvoiceForCove.lstInvoiceForActions[0].IdPatente)
                        {
                            process = true;
                            break;
                        }
                    }

                    if (!process)
                    {
                        cove.MultipleInvoice = true;
                        cove.IsAdenda = false;
                        cove.RecibirCoveServicio(objHeaderInvoiceForCove, out errorMessage);
                        break;
                    }
                }
                else
                {
                    #region Recibir COVE
                    // bConsulta makes the service call once per distinct invoice. Entries for
                    // invoices 7, 7 and 9 produce two calls. Each call replaces errorMessage.
                    if (!(invoiceCove.IdFactura == iIdFactura))
                    {
                        iIdFactura = invoiceCove.IdFactura;
                        bConsulta = false;
                    }

                    if (!bConsulta)
                    {
                        cove.idFactura = invoiceCove.IdFactura;
                        cove.IsAdenda = false;
                        cove.RecibirCoveServicio(objHeaderInvoiceForCove, out errorMessage);
                        bConsulta = true;

                        // Actualizar el contador de solicitud de Cove
                        if (invoiceCove.RequestNewCove)
                        {
                            // For new requests, the invoice-level counter goes up once per invoice
                            // when the request is not by detail.
                            if (!objHeaderInvoiceForCove.RequestCoveByDetail)
                            {
                                UpdateRequestQuantity(invoiceCove.IdFactura);
                            }
                        }
                    }

                    // Actualizar el contador de solicitud de Cove del detalle de factura
                    if (invoiceCove.RequestNewCove)
                    {
                        // In by-detail mode, each detail entry of a new request raises its own
                        // counter, even when the invoice was sent only once.
                        if (objHeaderInvoiceForCove.RequestCoveByDetail)
                        {
                            UpdateRequestQuantityByDetail(invoiceCove.IdDetalleFactura);
                        }
                    }
                    #endregion
                }
            }

            #region Respuesta Cove
            // Answer queries run after all requests. Each one reloads broker data for its entry
            // and appends its message with "<br>".
            foreach (InvoiceRowForCove row in objHeaderInvoiceForCove.lstInvoiceForActions.Where(x => x.Accion == InvoiceRowForCove.EnumAccion.RespuestaCove))
            {
                InvoiceRowForCove invoiceCove = row;

                cove.getInformation(invoiceCove.IdPatente, invoiceCove.IdFiel, invoiceCove.IdCompany);
                cove.idFactura = invoiceCove.IdFactura;

                string mensajeRespuesta;
                // RequestCOVE holds the value of the earlier request being queried.
                cove.ConsultarRespuestaCoveServicio(invoiceCove.RequestCOVE, out mensajeRespuesta);
                errorMessage += mensajeRespuesta + "<br>";
            }
            #endregion
        }

        /// <summary>
        /// Returns true as soon as any distinct prepedimento linked to the invoice is reported
        /// paid. It returns false when none is found or none is paid.
        /// </summary>
        private bool PedimentoIsPaid(int IdFactura)
        {
            LoginInfo loginInfo = this.getLoginInfo();

            PedimentoBLL pedimentoBLL = new PedimentoBLL(loginInfo);
            IList<Pedimento> lstPedimento = pedimentoBLL.SelectDetallePrepedimentoByInvoiceDistinct(new PedimentoFinder() { IdFactura = IdFactura });
            if (lstPedimento.Count > 0)
            {
                foreach (Pedimento row in lstPedimento)
                {
                    Pedimento prePedimentoEntity = pedimentoBLL.Select(row.IdPrepedimento);
                    if (prePedimentoEntity != null)
                    {
                        if (pedimentoBLL.PedimentoIsPaid(prePedimentoEntity))
                            return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Reads the invoice, adds 1 to CoveReqQty and saves it through UpdateCoveReqQty. A missing
        /// invoice is ignored.
        /// </summary>
        private void UpdateRequestQuantity(int IdFactura)
        {
            FacturaBLL objFacturaBll = new FacturaBLL(getLoginInfo());
            Factura objFactura = objFacturaBll.Select(IdFactura);
            if (objFactura != null)
            {
                objFactura.CoveReqQty += 1;
                objFacturaBll.UpdateCoveReqQty(objFactura);
            }
        }

        /// <summary>
        /// Same read, add one and save as UpdateRequestQuantity, but on one invoice detail.
        /// </summary>
        private void UpdateRequestQuantityByDetail(int IdDetalleFactura)
        {
            FacturaDetalleBLL objFacturaDetalleBLL = new FacturaDetalleBLL(getLoginInfo());
            FacturaDetalle objFacturaDetalle = objFacturaDetalleBLL.Select(IdDetalleFactura);
            if (objFacturaDetalle != null)
            {
                objFacturaDetalle.CoveReqQty += 1;
                objFacturaDetalleBLL.UpdateCoveReqQtyByDetail(objFacturaDetalle);
            }
        }

        /// <summary>
        /// Walks the sorted ids and returns true when a second distinct IdFactura appears. [3, 3]
        /// gives false, [3, 5] gives true, and an empty list gives false.
        /// </summary>
        private bool MultipleInvoices(List<InvoiceRowForCove> lstInvoices)
        {
            bool primero = false;
            int idF = -1;
            foreach (InvoiceRowForCove invoiceCove in lstInvoices.OrderBy(x => x.IdFactura))
            {
                if (!(invoiceCove.IdFactura == idF))
                {
                    idF = invoiceCove.IdFactura;
                    if (primero)
                        return true;
                    primero = true;
                }
            }

            return false;
        }
        // Carga informacion del grid con los datos de la Remesa
        private void Fill_grdAsignarAgenteAduanalByIdRemesa(int IdRemesa)
        {
            // Remesa mode hides the search filters, shows the close button and the related-invoice
            // panel, and fills its dropdowns from the static lists loaded in Page_Load.
            LoginInfo loginInfo = getLoginInfo();
            phOptionsFilters.Visible = false;
            phSerieFilters.Visible = false;
            phDateFilters.Visible = false;
            phOthersFilters.Visible = false;
            btnClearFields.Visible = false;
            btnRequestCOVE.CausesValidation = true;
            btnCloseWindow.Visible = true;

            phRelatedInvoices.Visible = true;
            Fill_ddlCustomBrokerForRelatedInvoices();
            Fill_ddlRFCFielForRelatedInvoices();
            UpdatePanel1.Update();

            FacturaBLL objInvoiceBll = new FacturaBLL(loginInfo);
            FacturaDetalleBLL objFacturaDetalleBLL = new FacturaDetalleBLL(loginInfo);

            FacturaFinder objInvoiceFinder = new FacturaFinder();
            objInvoiceFinder.IdCompania = loginInfo.IdCompany;
            IList<FacturaDetalle> objGeneric = new List<FacturaDetalle>();
            RemesaBLL remesabll = new RemesaBLL(loginInfo);
            Remesa objRemesa = remesabll.Select(IdRemesa);
            PedimentoBLL objPedimentoBLL = new PedimentoBLL(loginInfo);
            Pedimento objPedimento = objPedimentoBLL.Select(objRemesa.IdPrepedimento);
            RemesaDetailBLL objRemesaDetailBLL = new RemesaDetailBLL(loginInfo);
            IList<RemesaDetail> objRemesaDetail = objRemesaDetailBLL.Select(new RemesaDetail() { IdRemesa = IdRemesa });

            // Sets both the finder and the local flag. A prepedimento TipoOperacion of 1 means
            // purchase invoices, and any other value means customer invoices.
            bool Compra = objInvoiceFinder.Compra = (objPedimento.TipoOperacion == 1);

            SettingsBLL objSettingsBLL = new SettingsBLL(loginInfo);
            // Stored in ViewState, so later postbacks read it while chkByInvoiceDetail is hidden.
            RequestByInvoiceDetail = objSettingsBLL.GetEnableCOVEByDetail();
            
            if (Compra)
            {
                hdnExportImport.Value = "5";
                grdAsignarAgenteAduanal.Columns[5].HeaderText = Resources.SupplyTrack.SupplierNumber;
                grdAsignarAgenteAduanal.Columns[6].HeaderText = Resources.SupplyTrack.SupplierName;
            }
            else
            {
                hdnExportImport.Value = "4";
                grdAsignarAgenteAduanal.Columns[5].HeaderText = Resources.SupplyTrack.CustomerNumber;
                grdAsignarAgenteAduanal.Columns[6].HeaderText = Resources.SupplyTrack.CustomerName;
            }



            //Cargando informacion de la(s) factura(s) que se encuentran relacionados en la Remesa
            IList<FacturaDetalle> lstinvoicesForCOVE;
            // Runs one SelectInvoicesForCOVE query per remesa detail and concatenates the results
            // into a single list for the grid.
            foreach (RemesaDetail remesaDetail in objRemesaDetail)
            {
                objInvoiceFinder.IdFactura = remesaDetail.IdInvoice;
                lstinvoicesForCOVE = objInvoiceBll.SelectInvoicesForCOVE(objInvoiceFinder);

                foreach (FacturaDetalle fac in lstinvoicesForCOVE)
                {
                    objGeneric.Add(fac);
                }
            }


            bool ExitsInvoices = objGeneric.Count > 0;

            grdAsignarAgenteAduanal.DataSource = objGeneric;
            grdAsignarAgenteAduanal.DataBind();

            //Seleccionando el header del row
            CheckBox SelectAll = (CheckBox)grdAsignarAgenteAduanal.HeaderRow.FindControl("SelectAll");
            // The header SelectAll is checked and locked to match the forced row checkboxes set in
            // RowDataBound.
            if (SelectAll != null)
            {
                SelectAll.Checked = true;
                SelectAll.Enabled = false;
            }

            if (ExitsInvoices)
            {
                enableSatSetting();
                enableRequestCove();
                enableDeleteCOVE();
            }
            else
            {
                disableSatSetting();
                disableDeleteCOVE();
                disableRequestCove();
            }
        }

        /// <summary>
        /// The value field differs by user type: IdEntity for patent rows ("A") and IdEntidad for
        /// broker rows ("C"). Any other Tipo leaves DataSource unset. The "-1" placeholder is
        /// inserted after binding so it stays at index 0.
        /// </summary>
        private void Fill_ddlCustomBrokerForRelatedInvoices()
        {
            if (Session["Tipo"].ToString() == "A")
            {
                ddlCustomBrokerForRelatedInvoices.DataSource = lstPatentesXEntidad;
                ddlCustomBrokerForRelatedInvoices.DataValueField = "IdEntity";
            }
            else if (Session["Tipo"].ToString() == "C")
            {
                ddlCustomBrokerForRelatedInvoices.DataSource = lstCustomsBrokers;
                ddlCustomBrokerForRelatedInvoices.DataValueField = "IdEntidad";
            }
            ddlCustomBrokerForRelatedInvoices.DataTextField = "RazonSocial";
            ddlCustomBrokerForRelatedInvoices.DataBind();
            ddlCustomBrokerForRelatedInvoices.Items.Insert(0, new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));
        }

        /// <summary>
        /// Binds FIEL RFCs with IdFIEL values from the static list, with a "(---)" placeholder
        /// valued "-1".
        /// </summary>
        private void Fill_ddlRFCFielForRelatedInvoices()
        {
            ddlRFCFielForRelatedInvoices.DataSource = lstFiels;
            ddlRFCFielForRelatedInvoices.DataTextField = "RFC";
            ddlRFCFielForRelatedInvoices.DataValueField = "IdFIEL";
            ddlRFCFielForRelatedInvoices.DataBind();
            ddlRFCFielForRelatedInvoices.Items.Insert(0, new ListItem("(---)", "-1"));
        }

        /// <summary>
        /// Checked rows with status "2" or "4" lose their COVE at once when the invoice has neither
        /// a remesa nor a pedimento. Rows with either link and the same statuses are collected for
        /// the confirmation dialog, and all other rows are ignored.
        /// </summary>
        protected void btnDeleteCOVE_Click(object sender, EventArgs e)
        {
            LoginInfo loginInfo = this.getLoginInfo();

            bool requestByInvoiceDetail = RequestByInvoiceDetail && grdAsignarAgenteAduanal.Columns[10].Visible;

            FacturaBLL facturaBLL = new FacturaBLL(loginInfo);
            IList<Factura> lstInvoices = new List<Factura>();

            #region Objeto Grid
            foreach (GridViewRow row in grdAsignarAgenteAduanal.Rows)
            {
                // The grid is rebound by operation radio after the loop, so the deleted rows show
                // their new status.
                if (((CheckBox)row.FindControl("chkDeleteCOVE")).Checked)
                {
                    bool CheckRemesa = false;
                    Label lblStatusCOVE = (Label)row.FindControl("lblStatusCOVE");
                    Label lblIdFactura = row.FindControl("lblIdFactura") as Label;
                    int IdFactura = -1;

                    Label lblIdDetalleFactura = row.FindControl("lblIdDetalleFactura") as Label;
                    int IdDetalleFactura = -1;
                    if (requestByInvoiceDetail)
                    {
                        if (lblIdDetalleFactura != null && !string.IsNullOrEmpty(lblIdDetalleFactura.Text))
                        {
                            IdDetalleFactura = int.Parse(lblIdDetalleFactura.Text);
                        }
                    }

                    if (lblIdFactura != null)
                    {
                        if (!int.TryParse(lblIdFactura.Text.Trim(), out IdFactura))
                        {
                            IdFactura = -1;
                        }
                    }

                    Remesa objRemesa = new Remesa();
                    RemesaBLL objRemesaBLL = new RemesaBLL(loginInfo);
                    objRemesa = objRemesaBLL.SelectInvoiceRemesa(IdFactura);
                    IList<Pedimento> lstPedimentos = new List<Pedimento>();
                    lstPedimentos = new PedimentoBLL(loginInfo).SelectPedimentoByIdFacturaIdDetalleFactura(IdFactura);
                    if (objRemesa != null || lstPedimentos.Count > 0)
                    {
                        CheckRemesa = true;
                    }

                    if (!CheckRemesa)
                    {
                        if (lblStatusCOVE.Text == "2" || lblStatusCOVE.Text == "4")
                        {
                            facturaBLL.DeleteCOVEFromInvoice(IdFactura);
                        }
                    }
                    else
                    {
                        if (lblStatusCOVE.Text == "2" || lblStatusCOVE.Text == "4")
                        {
                            Factura objFactura = new Factura();
                            objFactura = new FacturaBLL(loginInfo).Select(IdFactura);

                            lstInvoices.Add(objFactura);
                        }
                    }
                }
            }
            #endregion

            switch (radioImpExp.SelectedValue)
            {
                case "5":
                    hdnExportImport.Value = "5";
                    Fill_grdAsignarAgenteAduanal(true);
                    break;
                case "4":
                    hdnExportImport.Value = "4";
                    Fill_grdAsignarAgenteAduanal(false);
                    break;
            }

            if (lstInvoices.Count > 0)
            {
                grdFacturasXRemesa.DataSource = lstInvoices;
                grdFacturasXRemesa.DataBind();
                dlgFacturasXRemesa.VisibleOnLoad = true;
                udpFacturasXRemesa.Update();
                // The dialog grows 30 pixels per listed invoice on a 100-pixel base. Three
                // invoices give 190.
                dlgFacturasXRemesa.Height = 100 + (30 * lstInvoices.Count);
            }

            UpdatePanel1.Update();
        }

        private void enableDeleteCOVE()
        {
            SecurityBLL objSecurityBLL = new SecurityBLL(getLoginInfo());
            if (objSecurityBLL.IsInRole("1629"))
            {
                btnDeleteCOVE.Visible = true;
                btnDeleteCOVE.Enabled = true;
            }
        }

        private void disableDeleteCOVE()
        {
            btnDeleteCOVE.Visible = false;
            btnDeleteCOVE.Enabled = false;
        }

        /// <summary>
        /// Deletes the COVE of each invoice checked in the confirmation dialog, unless it has a
        /// remesa and its first pedimento has status 'C'. Blocked invoices are listed in idlabel.
        /// </summary>
        public void btnConfirmDelete_Click(object sender, EventArgs e)
        {
            LoginInfo loginInfo = this.getLoginInfo();

            bool requestByInvoiceDetail = RequestByInvoiceDetail && grdAsignarAgenteAduanal.Columns[10].Visible;

            FacturaBLL facturaBLL = new FacturaBLL(loginInfo);
            IList<Factura> lstInvoices = new List<Factura>();

            // The label text is reset on every call but shown only when at least one invoice is
            // blocked. Each blocked invoice appends its invoice, remesa and pedimento numbers.
            idlabel.Text = "Los COVE's No se eliminaron, porque estan relacionados a un pedimento pagado.";
            foreach (GridViewRow row in grdFacturasXRemesa.Rows)
            {
                if (((CheckBox)row.FindControl("grdChkFacturasXRemesa")).Checked)
                {
                    #region Obtener IDFactura
                    Label lblIdFactura = row.FindControl("grdLblIdFactura") as Label;
                    int IdFactura = -1;
                    if (lblIdFactura != null)
                    {
                        if (!int.TryParse(lblIdFactura.Text.Trim(), out IdFactura))
                        {
                            IdFactura = -1;
                        }
                    }
                    #endregion
                    bool CheckRemesa = false;

                    #region Si la factura tiene remesa y su primer pedimento tiene estatus C, no se elimina el COVE
                    Remesa objRemesa = new Remesa();
                    RemesaBLL objRemesaBLL = new RemesaBLL(loginInfo);
                    objRemesa = objRemesaBLL.SelectInvoiceRemesa(IdFactura);

                    IList<Pedimento> lstPedimentos = new List<Pedimento>();
                    lstPedimentos = new PedimentoBLL(loginInfo).SelectPedimentoByIdFacturaIdDetalleFactura(IdFactura);

                    // Both a remesa and at least one pedimento are needed for the block. Only the
                    // first pedimento's status is checked.
                    if (objRemesa != null && lstPedimentos.Count > 0)
                    {
                        if (lstPedimentos[0].Estatus == 'C')
                        {
                            CheckRemesa = true;
                        }
                    }
                    #endregion

                    if (!CheckRemesa)
                    {
                        facturaBLL.DeleteCOVEFromInvoice(IdFactura);
                    }
                    else
                    {
                        idlabel.Visible = true;

                        Factura objFactura = new Factura();
                        objFactura = new FacturaBLL(loginInfo).Select(IdFactura);

                        idlabel.Text += "<br/> Factura: " + objFactura.NumeroFactura;

                        if (objRemesa != null)
                        {
                            idlabel.Text += " Remesa: " + objRemesa.Number;
                        }

                        idlabel.Text += " Pedimento: " + lstPedimentos[0].NumeroPedimento;
                    }
                }
            }

            switch (radioImpExp.SelectedValue)
            {
                case "5":
                    hdnExportImport.Value = "5";
                    Fill_grdAsignarAgenteAduanal(true);
                    break;
                case "4":
                    hdnExportImport.Value = "4";
                    Fill_grdAsignarAgenteAduanal(false);
                    break;
            }

            dlgFacturasXRemesa.VisibleOnLoad = false;
            udpFacturasXRemesa.Update();

            UpdatePanel1.Update();
        }

        /// <summary>
        /// Closes the confirmation dialog without deleting anything.
        /// </summary>
        public void btnCancelDelete_Click(object sender, EventArgs e)
        {
            dlgFacturasXRemesa.VisibleOnLoad = false;
            udpFacturasXRemesa.Update();
        }
        //Agente Aduanal Grid Arguments from Buttons
        protected void grdAsignarAgenteAduanal_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // The command argument is parsed as an int and passed as Id to Pag_DownloadFile, with
            // the command name as Tipo. The script key "me" is shared by all three commands.
            if (e.CommandName == "DownloadResponse" || e.CommandName == "DownloadRequest")
                ScriptManager.RegisterStartupScript(this, this.GetType(), "me", "javascript:window.open('Pag_DownloadFile.aspx?Tipo=" + e.CommandName + "&Id=" + int.Parse(e.CommandArgument.ToString()) + "','XMLCOVE','width=800,height=600,top=20,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');", true);
            // Acknowledgment and COVE info both attach their file on demand before opening the
            // download window.
            if(e.CommandName == "AcknowledgmentCOVE")
            {
                AcknowledgmentCOVE(int.Parse(e.CommandArgument.ToString()), e.CommandName);
            }
            //COVEInfo
            if (e.CommandName == "DownloadCOVEInfo")
            {
                COVEInfo(int.Parse(e.CommandArgument.ToString()), e.CommandName);
            }
        }

        /// <summary>
        /// When no acknowledgment file is attached yet, it is attached from the acknowledgment
        /// record before the download window opens. The document string depends on Compra. An
        /// IdFactura of 0 or less does nothing, and any exception becomes lblMessages text.
        /// </summary>
        public void AcknowledgmentCOVE(int IdFactura, string CommandName)
        {
            try
            {
                AcuseCOVEBLL objAcuseCOVEBLL = new AcuseCOVEBLL(getLoginInfo());
                AcuseCOVE objAcuseCOVET = new AcuseCOVE();
                AttachedFileBLL objAttachedFileBLL = new AttachedFileBLL(getLoginInfo());
                AttachedFile objAttachedFileFind = new AttachedFile();
                AttachedFile objattachedFile = new AttachedFile();
                FacturaBLL objInvoiceBLL = new FacturaBLL(getLoginInfo());
                Factura objInvoice = new Factura();
                BinaryFileBLL objBinaryBLL = new BinaryFileBLL(getLoginInfo());
                BinaryFile objBinaryFind = new BinaryFile();
                BinaryFile objBinaryFile = new BinaryFile();

                if (IdFactura > 0)
                {
                    objInvoice = objInvoiceBLL.Select(IdFactura);

                    string DocumentString = objInvoice.Compra ? "PIN" : "SEI";

                    objAttachedFileFind.DocumentID = IdFactura;
                    objAttachedFileFind.DocumentString = DocumentString;
                    objattachedFile = objAttachedFileBLL.SelectAttachFileAcuseCOVE(objAttachedFileFind);
                    if(objattachedFile == null)
                    {
                        objAcuseCOVET = objAcuseCOVEBLL.SearchAcuseCOVEbyIdInvoice(IdFactura);
                        objAcuseCOVEBLL.AdjuntarAcuseCOVE(objAcuseCOVET.IdAcuseCOVE);
                    }
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "me", "javascript:window.open('Pag_DownloadFile.aspx?Tipo=" + CommandName + "&Id=" + IdFactura + "','AcuseCOVE','width=800,height=600,top=20,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');", true);
                }
            }
            catch (Exception ex)
            {
                lblMessages.Text = ex.Message;
            }
        }

        /// <summary>
        /// When no COVE info file is attached yet, every COVEInfo row of the invoice is attached
        /// before the download window opens. Non-positive ids do nothing, and exceptions go to
        /// lblMessages.
        /// </summary>
        public void COVEInfo(int IdFactura, string CommandName)
        {
            try
            {
                COVEInfoBLL objCOVEInfoBLL = new COVEInfoBLL(getLoginInfo());
                COVEInfo objCOVEInfo = new COVEInfo();

                IList<COVEInfo> lstCOVEInfo = new List<COVEInfo>();

                AttachedFileBLL objAttachedFileBLL = new AttachedFileBLL(getLoginInfo());
                AttachedFile objAttachedFileFind = new AttachedFile();
                AttachedFile objattachedFile = new AttachedFile();

                FacturaBLL objInvoiceBLL = new FacturaBLL(getLoginInfo());
                Factura objInvoice = new Factura();

                BinaryFileBLL objBinaryBLL = new BinaryFileBLL(getLoginInfo());
                BinaryFile objBinaryFind = new BinaryFile();
                BinaryFile objBinaryFile = new BinaryFile();

                if (IdFactura > 0)
                {
                    objInvoice = objInvoiceBLL.Select(IdFactura);
                    string DocumentString = objInvoice.Compra ? "PIN" : "SEI";
                    objAttachedFileFind.DocumentID = IdFactura;
                    objAttachedFileFind.DocumentString = DocumentString;
                    objattachedFile = objAttachedFileBLL.SelectAttachFileCOVEInfo(objAttachedFileFind);
                    if (objattachedFile == null)
                    {
                        objCOVEInfo.IdFactura = IdFactura;
                        lstCOVEInfo = objCOVEInfoBLL.Select(objCOVEInfo);                        
                        foreach (COVEInfo row in lstCOVEInfo)
                        {
                            objCOVEInfoBLL.AttachCOVEInfo(row.IdCOVEInfo);                            
                        }                       
                    }
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "me", "javascript:window.open('Pag_DownloadFile.aspx?Tipo=" + CommandName + "&Id=" + IdFactura + "','COVEDetail','width=800,height=600,top=20,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');", true);
                }
            }
            catch (Exception ex)
            {
                lblMessages.Text = ex.Message;
            }
        }

        // Inicio  relacion de facturas 
        protected void btnRelacionFacturas_Click(object sender, EventArgs e)
        {
            // "Nuevo" makes the check read the request checkboxes. Any other value reads the
            // adenda checkboxes.
            ValidarDatosGrid("Nuevo");
        }

        /// <summary>
        /// Checks that each checked row has a broker and a FIEL chosen and collects the ids of the
        /// valid rows into stringIdFacturas. It then opens the observations dialog, or runs the
        /// client function clickBtn when there was an error or nothing was checked.
        /// </summary>
        public void ValidarDatosGrid(string tipoCove)
        {
            bool cbAgenteAduanalValido = false;
            bool cbRFCConsultaValido = false;
            int Errores = 0;
            int NoSeleccionado = 0;
            txtObservaciones.Text = string.Empty;
            stringIdFacturas = string.Empty;

            if (tipoCove == "Nuevo")
            {
                btnRatioInvoices.Visible = true;
            }
            else
            {
                btnRatioInvoices.Visible = false;
            }

            foreach (GridViewRow row in grdAsignarAgenteAduanal.Rows)
            {
                cbAgenteAduanalValido = false;
                cbRFCConsultaValido = false;
                CheckBox chkRequestCOVE;

                if (tipoCove == "Nuevo")
                {
                    chkRequestCOVE = row.FindControl("chkRequestCOVE") as CheckBox;
                }
                else
                {
                    chkRequestCOVE = row.FindControl("chkAdendaCove") as CheckBox;
                }

                // The broker and FIEL dropdowns belong to the page, not the row, so all checked
                // rows pass or fail together. The validator visibility set by the last checked row
                // is what renders.
                if (chkRequestCOVE.Checked)
                {
                    if (!string.IsNullOrEmpty(ddlAgenteAduanal.SelectedValue) && ddlAgenteAduanal.SelectedValue != "-1")
                    {
                        CompareValidatorCB.Visible = false;
                        cbAgenteAduanalValido = true;
                    }
                    else
                    {
                        CompareValidatorCB.Visible = true;
                    }

                    if (!string.IsNullOrEmpty(ddlFiel.SelectedValue) && ddlFiel.SelectedValue != "-1")
                    {
                        CompareValidatorRFCFiel.Visible = false;
                        cbRFCConsultaValido = true;
                    }
                    else
                    {
                        CompareValidatorRFCFiel.Visible = true;
                    }

                    if (!cbAgenteAduanalValido || !cbRFCConsultaValido)
                    {
                        Errores++;
                    }
                    else
                    {
                        Label lblIdFactura = row.FindControl("lblIdFactura") as Label;
                        if (lblIdFactura != null)
                        {
                            stringIdFacturas = stringIdFacturas + ", " + lblIdFactura.Text;
                        }
                    }
                }
                else
                {
                    CompareValidatorCB.Visible = false;
                    CompareValidatorRFCFiel.Visible = false;
                    NoSeleccionado++;
                }
            }
            // Opens the dialog only with no errors and at least one checked row.
            if (Errores == 0 && NoSeleccionado != grdAsignarAgenteAduanal.Rows.Count)
            {
                // Removes the leading ", " so ", 12, 15" becomes "12, 15".
                stringIdFacturas = stringIdFacturas.Remove(0, 2);
                txtObservaciones.Text = GetObservaciones(stringIdFacturas);
                dlgObservaciones.VisibleOnLoad = true;
                ScriptManager.RegisterStartupScript(this.Page, this.Page.ClientScript.GetType(), "OpenDlgObservaciones", "javascript:dlgObservaciones.Open();", true);
            }
            else
            {
                // Any other outcome hands control to the client function clickBtn.
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "text", "clickBtn();", true);
            }
        }

        /// <summary>
        /// Prefers observations from existing COVE info for the listed invoices, and otherwise
        /// takes them from the invoices. The "&amp;#x0D;" entity becomes a carriage return, and
        /// null becomes empty.
        /// </summary>
        public string GetObservaciones(string idFacturas)
        {
            string mensaje = string.Empty;

            COVEInfoBLL objCoveInfoBLL = new COVEInfoBLL(getLoginInfo());
            if (objCoveInfoBLL.HasCOVEInfo(idFacturas))
            {
                mensaje = objCoveInfoBLL.GetObservacionesFromCoveInfo(idFacturas);
            }
            else
            {
                FacturaBLL objFacturaBLL = new FacturaBLL(getLoginInfo());
                mensaje = objFacturaBLL.GetObservacionesFromFacturas(idFacturas);
            }
            //Cuando esta vacio agrega este caracter, hay que qutarselo
            if (mensaje != null)
                mensaje = mensaje.Replace("&#x0D;", "\r");
            else
                mensaje = string.Empty;

            return mensaje;
        }

        /// <summary>
        /// Always reloads observations from the invoices, replacing whatever the user typed in the
        /// dialog.
        /// </summary>
        protected void btnObservacionesFromInvoices_Click(object sender, EventArgs e)
        {
            string mensaje = string.Empty;

            FacturaBLL objFacturaBLL = new FacturaBLL(getLoginInfo());
            mensaje = objFacturaBLL.GetObservacionesFromFacturas(stringIdFacturas);

            //Cuando esta vacio agrega este caracter, hay que qutarselo
            if (mensaje != null)
                txtObservaciones.Text = mensaje.Replace("&#x0D;", "\r");
            else
                txtObservaciones.Text = string.Empty;
        }

        /// <summary>
        /// Same as btnRequestCOVE_Click except that stringIdFacturas is kept, so RequestCOVEForm
        /// writes the relation-of-invoices log for the listed ids.
        /// </summary>
        protected void btnRatioInvoices_Click(object sender, EventArgs e)
        {
            lblMsgRequestedCOVE.Text = "";
            SettingsBLL objSettingsBLL = new SettingsBLL(getLoginInfo());
            Settings objSettings = new Settings();
            objSettings = objSettingsBLL.SelectColumnValueFromSettinsByColumnNameBool("Contingencia");
            if (!objSettings.BoolResult)
            {
                RequestCOVEForm();
            }
            else
            {
                lblMsgRequestedCOVE.Text = Resources.LogMessages.CoveContingencia;
                lblMsgRequestedCOVE.Visible = true;
            }
            dlgObservaciones.VisibleOnLoad = false;
            ScriptManager.RegisterStartupScript(this.Page, this.Page.ClientScript.GetType(), "CloseDlgObservaciones", "javascript:dlgObservaciones.Close();", true);
        }

        /// <summary>
        /// Writes one header log with the login, the current time and the COVE info observations.
        /// When the insert returns an id above 0, one detail per COVEInfo of stringIdFacturas is
        /// written.
        /// </summary>
        public void InsertLogRelacionFacturas()
        {
            COVEInfoBLL objCOVEInfoBLL = new COVEInfoBLL(getLoginInfo());
            LogCOVERelacionFacturasBLL objLogCOVERelacionFacturasBLL = new LogCOVERelacionFacturasBLL(getLoginInfo());
            LogCOVERelacionFacturas logRelacionFacturas = new LogCOVERelacionFacturas();

            string Observaciones = objCOVEInfoBLL.GetObservacionesFromCoveInfo(stringIdFacturas);

            if (Observaciones != null)
                Observaciones = Observaciones.Replace("&#x0D;", "\r");

            logRelacionFacturas.Login = getLoginInfo().Login;
            logRelacionFacturas.DateLog = DateTime.Now;
            logRelacionFacturas.Comments = Observaciones;

            int IdLogRelacionFacturas = objLogCOVERelacionFacturasBLL.InsertLogCoveRelacionFacturas(logRelacionFacturas);

            if (IdLogRelacionFacturas > 0)
            {
                IList<COVEInfo> lstCoveInfo = objCOVEInfoBLL.GetCoveInfoForLog(stringIdFacturas);

                if (lstCoveInfo.Count > 0)
                {
                    LogCOVERelacionFacturaDetailsBLL objLogCOVERelacionFacturaDetailsBLL = new LogCOVERelacionFacturaDetailsBLL(getLoginInfo());

                    LogCOVERelacionFacturasDetails logRelacionFacturasDetail;

                    foreach (COVEInfo row in lstCoveInfo)
                    {
                        logRelacionFacturasDetail = new LogCOVERelacionFacturasDetails();
                        logRelacionFacturasDetail.IdLogCoveRelacionFacturas = IdLogRelacionFacturas;
                        logRelacionFacturasDetail.IdCoveInfo = row.IdCOVEInfo;
                        logRelacionFacturasDetail.IdFactura = row.IdFactura;
                        objLogCOVERelacionFacturaDetailsBLL.InsertLogCoveRelacionFacturasDetails(logRelacionFacturasDetail);
                    }
                }
            }
        }
        // Fin Relacion de facturas

        //inicio UM To COVE
        protected void btnUM_Click(object sender, CommandEventArgs e)
        {
            // The invoice id is kept in a hidden field so later postbacks of the dialog know which
            // invoice they edit.
            int idFactura = int.Parse(e.CommandArgument.ToString());
            hdnFacturaActual.Value = idFactura.ToString();

            dlgUMtoCOVE.VisibleOnLoad = true;

            // A fresh dictionary drops choices left from a previously opened invoice.
            SeleccionesUMtoCOVE = new Dictionary<int, string>();

            LoadGridUMtoCOVE();
        }

        /// <summary>
        /// Binds the unit-of-measure details of the current invoice and saves the same list in
        /// ViewState for paging and saving.
        /// </summary>
        private void LoadGridUMtoCOVE()
        {
            LoginInfo loginInfo = this.getLoginInfo();
            Factura objFactura = new Factura();
            FacturaBLL objInvoiceBLL = new FacturaBLL(loginInfo);

            int idFactura = int.Parse(hdnFacturaActual.Value);
            objFactura = objInvoiceBLL.SelectfacturaById(idFactura);

            lblInvoiceNumber.Text = Resources.SupplyTrack.InvoiceNumber + ": " + objFactura.NumeroFactura;//number factura

            IList<FacturaDetalle> objFacturaListaDetalles = new FacturaDetalleBLL(loginInfo).SelectInvoiceDetailUMtoCOVEbyIdInvoice(idFactura);

            grdUMtoCOVE.DataSource = objFacturaListaDetalles;
            grdUMtoCOVE.DataBind();

            dtDetallesUMtoCOVE = objFacturaListaDetalles;

            updUMtoCOVE.Update();
        }

        /// <summary>
        ///  funcion que guarda en la base lo seleccionado previamente
        ///  *detallesSeleccionados
        /// </summary>
        protected void btnContinuarUMtoCOVE_OnClick(object sender, EventArgs e)
        {
            LoginInfo loginInfo = this.getLoginInfo();
            // The visible page is saved first so edits on the last page shown count. Details in
            // the list with no dictionary entry are left untouched.
            GuardarSeleccion(grdUMtoCOVE);
            Dictionary<int, string> detallesSeleccionados = SeleccionesUMtoCOVE;
            IList<FacturaDetalle> dtDetallesUMtoCOVE2 = dtDetallesUMtoCOVE;
            foreach (FacturaDetalle row in dtDetallesUMtoCOVE2)
            {
                if (detallesSeleccionados.ContainsKey(row.IdDetalleFactura))
                {
                    // "UMT" stores true. Every other stored value stores false, including "-1" if
                    // the header placeholder was applied.
                    if (detallesSeleccionados[row.IdDetalleFactura] == "UMT")
                    {
                        new FacturaDetalleBLL(loginInfo).ActualizaSendUMTtoCOVE(true, row.IdDetalleFactura);
                    }
                    else
                    {
                        new FacturaDetalleBLL(loginInfo).ActualizaSendUMTtoCOVE(false, row.IdDetalleFactura);
                    }
                }
            }
            dlgUMtoCOVE.VisibleOnLoad = false;
            updUMtoCOVE.Update();
        }

        protected void btnClosedlgUMtoCOVE_Click(object sender, EventArgs e)
        {
            dlgUMtoCOVE.VisibleOnLoad = false;
            updUMtoCOVE.Update();
        }

        /// <summary>
        /// Each call creates new list items. The header dropdown ends up ordered "(---)", UMC, UMT,
        /// and row dropdowns get UMC and UMT only.
        /// </summary>
        protected void grdUMtoCOVE_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            Dictionary<int, string> seleccionados = SeleccionesUMtoCOVE;
            LoginInfo loginInfo = this.getLoginInfo();
            ListItem itmCVU = new ListItem("(---)", "-1");
            ListItem itmCUM = new ListItem(Resources.SupplyTrack.CUM, "UMC");
            ListItem itmUMT = new ListItem(Resources.SupplyTrack.UMT, "UMT");
            if (e.Row.RowType == DataControlRowType.Header)
            {// aqui se agregan los items de control UMT/CVU
                DropDownList ddlUMCOVE = (DropDownList)e.Row.FindControl("ddlUMCOVE");
                ddlUMCOVE.Items.Insert(0, itmUMT);
                ddlUMCOVE.Items.Insert(0, itmCUM);
                ddlUMCOVE.Items.Insert(0, itmCVU);
            }
            if (e.Row.RowType == DataControlRowType.DataRow)
            { //aqui se agregan los items del control UMT/CVU para cada registro
                DropDownList ddlUMCOVERegistro = (DropDownList)e.Row.FindControl("ddlUMCOVERegistro");
                ddlUMCOVERegistro.Items.Insert(0, itmUMT);
                ddlUMCOVERegistro.Items.Insert(0, itmCUM);
                Label lblIdDetalleFacturaUMCOVE = (Label)e.Row.FindControl("lblIdDetalleFacturaUMCOVE");//valor del label con el identificador del factura detalle
                // The first time a detail is bound, its saved database flag picks the value and is
                // recorded. On later binds, such as paging, the dictionary value is restored
                // instead.
                if (new FacturaDetalleBLL(loginInfo).SelectSendUMTtoCOVE(int.Parse(lblIdDetalleFacturaUMCOVE.Text)))
                    ddlUMCOVERegistro.SelectedValue = "UMT";
                else
                    ddlUMCOVERegistro.SelectedValue = "UMC";
                if (!seleccionados.ContainsKey(int.Parse(lblIdDetalleFacturaUMCOVE.Text)))
                    seleccionados.Add(int.Parse(lblIdDetalleFacturaUMCOVE.Text), ddlUMCOVERegistro.SelectedValue);
                else
                    ddlUMCOVERegistro.SelectedValue = seleccionados[int.Parse(lblIdDetalleFacturaUMCOVE.Text)];
            }
            SeleccionesUMtoCOVE = seleccionados;
        }

        /// <summary>
        /// Saves the current page before moving, then rebinds from the ViewState list. Validation
        /// exceptions are swallowed.
        /// </summary>
        protected void grdUMtoCOVE_OnPageIndexChanging(Object sender, GridViewPageEventArgs e)
        {
            try
            {
                GuardarSeleccion((GridView)sender);
                grdUMtoCOVE.PageIndex = e.NewPageIndex;
                grdUMtoCOVE.DataSource = dtDetallesUMtoCOVE;
                grdUMtoCOVE.DataBind();
                updUMtoCOVE.Update();
            }
            catch (SupplyTrackValidationException)
            {
            }
        }

        protected void btnUMCOVECabecera_Click(object sender, EventArgs e)
        {
            DropDownList ddlUMCOVE = (DropDownList)grdUMtoCOVE.HeaderRow.FindControl("ddlUMCOVE");
            // A header choice other than the placeholder is copied to every row on the visible
            // page. The dictionary is then updated for every detail on all pages.
            if (ddlUMCOVE != null && ddlUMCOVE.SelectedIndex > 0)
            {
                for (int i = 0; i < grdUMtoCOVE.Rows.Count; i++)
                {
                    DropDownList ddlUMCOVERegistro = (DropDownList)grdUMtoCOVE.Rows[i].FindControl("ddlUMCOVERegistro");
                    if (ddlUMCOVERegistro != null)
                    {
                        ddlUMCOVERegistro.SelectedValue = ddlUMCOVE.SelectedValue;
                    }
                }
            }
            ActualizaTablaCompleta(ddlUMCOVE.SelectedValue);
            updUMtoCOVE.Update();
        }

        /// <summary>
        /// Sets every detail id in the ViewState list to the same choice, adding missing keys.
        /// </summary>
        private void ActualizaTablaCompleta(string Seleccion)
        {
            Dictionary<int, string> detallesSeleccionados = SeleccionesUMtoCOVE;
            IList<FacturaDetalle> dtDetallesUMtoCOVE2 = dtDetallesUMtoCOVE;
            foreach (FacturaDetalle FacturaDetalle in dtDetallesUMtoCOVE2)
            {
                if (detallesSeleccionados.ContainsKey(FacturaDetalle.IdDetalleFactura))
                {
                    detallesSeleccionados[FacturaDetalle.IdDetalleFactura] = Seleccion;
                }
                else
                {
                    detallesSeleccionados.Add(FacturaDetalle.IdDetalleFactura, Seleccion);
                }
            }
            SeleccionesUMtoCOVE = detallesSeleccionados;
        }

        #region funciones privadas
        /// <summary>
        /// Reads each visible row's dropdown and stores "UMT" or "UMC" under the row's DataKeys
        /// value converted to int. Rows on other pages keep their earlier entries.
        /// </summary>
        private void GuardarSeleccion(GridView grid)
        {
            Dictionary<int, string> detallesSeleccionados = SeleccionesUMtoCOVE;
            Func<GridViewRow, DropDownList> fd = item => (DropDownList)item.FindControl("ddlUMCOVERegistro");
            List<int> seleccionAgregados = grid.Rows.Cast<GridViewRow>()
                                                    .Select(item => new { item, check = fd(item) })
                                                    .Where(a => a.check.SelectedValue == "UMT")
                                                    .Select(sel => Convert.ToInt32(grid.DataKeys[sel.item.RowIndex].Value))
                                                    .ToList();
            List<int> seleccionQuitados = grid.Rows.Cast<GridViewRow>()
                                                    .Select(item => new { item, check = fd(item) })
                                                    .Where(a => a.check.SelectedValue == "UMC")
                                                    .Select(sel => Convert.ToInt32(grid.DataKeys[sel.item.RowIndex].Value))
                                                    .ToList();

            int id;
            foreach (int i in seleccionAgregados)
            {
                id = i;
                detallesSeleccionados[id] = "UMT";
            }

            foreach (int i in seleccionQuitados)
            {
                id = i;
                detallesSeleccionados[id] = "UMC";
            }

            SeleccionesUMtoCOVE = detallesSeleccionados;
        }
        #endregion
        //Final UM To COVE
        public void fillAgenteAduanal()
        {
            // Same source and value-field split as Fill_ddlCustomBrokerForRelatedInvoices, but for
            // the invoice-mode dropdown.
            if (Session["Tipo"].ToString() == "A")
            {
                ddlAgenteAduanal.DataSource = lstPatentesXEntidad;
                ddlAgenteAduanal.DataValueField = "IdEntity";
            }
            else if (Session["Tipo"].ToString() == "C")
            {
                ddlAgenteAduanal.DataSource = lstCustomsBrokers;
                ddlAgenteAduanal.DataValueField = "IdEntidad";
            }
            ddlAgenteAduanal.DataTextField = "RazonSocial";

            ddlAgenteAduanal.DataBind();
            ddlAgenteAduanal.Items.Insert(0, new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));
        }

        /// <summary>
        /// Binds the invoice-mode FIEL dropdown from the static list, with "(---)" valued "-1" at
        /// index 0.
        /// </summary>
        public void fillRFCFiel()
        {
            ddlFiel.DataSource = lstFiels;
            ddlFiel.DataTextField = "RFC";
            ddlFiel.DataValueField = "IdFIEL";
            ddlFiel.DataBind();
            ddlFiel.Items.Insert(0, new ListItem("(---)", "-1"));
        }

        #region RFC Consultat
        /// <summary>
        /// Fills the query-RFC repeater with "RFC / Name" rows, the text that RecibirCove later
        /// splits on '/'.
        /// </summary>
        public void fillRFCsConsulta()
        {
            //Populando RFCs Consulta
            IList<RFCConsultXUser> lstRfcConsult = new RFCConsultXUserBLL(getLoginInfo()).SelectRFCConsultActive(getLoginInfo().IdCompany);
            // With no active RFC records, it falls back to the company settings. Missing settings
            // or empty settings lists show NoRFCConsultConfiguration in idlabel.
            if (lstRfcConsult.Count == 0)
            {
                Settings objSettings = new Settings();
                SettingsBLL objSttingsBLL = new SettingsBLL(getLoginInfo());
                objSettings = objSttingsBLL.SelectCompany(getLoginInfo().IdCompany);
                if (objSettings != null)
                {
                    if (!string.IsNullOrEmpty(objSettings.RFCqueryCOVE) && !string.IsNullOrEmpty(objSettings.NameQueryCOVE))
                    {                              
                        DataTable RFCCOnsulta = new DataTable();                        
                        RFCCOnsulta.Columns.AddRange(new DataColumn[] { new DataColumn("RFC", typeof(string)) });                                  
                        string[] RFCQueryCOVE = objSettings.RFCqueryCOVE.Split('|'); //RFCs Consulta
                        string[] NameQueryCOVE = objSettings.NameQueryCOVE.Split('|'); //Name RFCs Consulta

                        if (RFCQueryCOVE.Count() >= 1)
                        {
                            // Pairs RFCs and names by position. "R1|R2" with "N1" gives "R1 / N1"
                            // and "R2".
                            for (int i = 0; i < RFCQueryCOVE.Count(); i++)
                            {       
                                if (i < NameQueryCOVE.Count())
                                {
                                    RFCCOnsulta.Rows.Add(RFCQueryCOVE[i] + " / " + NameQueryCOVE[i]);
                                }
                                else
                                {
                                    RFCCOnsulta.Rows.Add(RFCQueryCOVE[i]);
                                }
                            }
                        }
                        repeaterRFCConsulta.DataSource = RFCCOnsulta;
                        repeaterRFCConsulta.DataBind();
                    }
                    else
                    {
                        idlabel.Text = Resources.SupplyTrack.NoRFCConsultConfiguration;
                        idlabel.Visible = true;
                    }
                }
                else
                {
                    idlabel.Text = Resources.SupplyTrack.NoRFCConsultConfiguration;
                    idlabel.Visible = true;
                }
            }
            else if (lstRfcConsult.Count > 0)
            {
                DataTable RFCCOnsulta = new DataTable();                
                RFCCOnsulta.Columns.Add("RFC");        
                // Active records take priority over the settings, and each one becomes one
                // repeater row.
                foreach (RFCConsultXUser row in lstRfcConsult)
                {
                    RFCCOnsulta.Rows.Add(row.RFC + " / " + row.Name);
                }
                repeaterRFCConsulta.DataSource = RFCCOnsulta;
                repeaterRFCConsulta.DataBind();
            }
            else
            {
                idlabel.Text = Resources.SupplyTrack.NoRFCConsultConfiguration;
                idlabel.Visible = true;
            }
        }
        #endregion
        #endregion
    }
}
