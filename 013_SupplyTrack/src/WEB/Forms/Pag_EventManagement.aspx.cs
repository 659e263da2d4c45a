/*
 * Code-behind for a search page that finds event records for one chosen document (order, invoice,
 * release, BL, YMS or WMS reception, pedimento, cargo release, withdrawal, SCM invoice or BL
 * master), a part or model, and a date range, and shows them in grdEventManagement. Criteria flow
 * from the search controls into an EventManagementFinder built by the eventManagementFinder
 * property, which Buscar hands to EventManagementBLL.Select before binding the grid. The page can
 * also open pre-filled from a query-string id, with the filter table hidden. It can also restore
 * criteria that the full-screen button placed in Session["EventManagementFinder"]. Row binding
 * shades the cells of the linked document and turns nested invoice grids into text, links or
 * flyouts, and row commands stream a PDF report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Resources;
using System.Reflection;
using System.Threading;
using System.Globalization;
using System.Configuration;

using SupplyTrack.Optimization;
using SupplyTrack.Objects;
using SupplyTrack.WEB.UserControls;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using System.Collections.Generic;
using System.Web;

using System.Security;
using System.Web.Services;
using System.Web.Configuration;
using System.Data;
using System.IO;
using System.Collections;
using System.Xml.Linq;
using System.Drawing;

using System.Net.Mail;
using SupplyTrack.Formas;

using System.Security.Cryptography;
using System.Text;
using System.Globalization;


namespace SupplyTrack.WEB.Forms
{
    public class Pag_EventManagement : SupplyTrackPage
    {
        /// <summary>
        /// Created anew in every Page_Load from the resource base name in AppSettings["AppStrings"]
        /// over the executing assembly; the grid header texts read from it, so it must exist before
        /// the first-load block runs.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;
        /// <summary>
        /// Each protected control field is bound by ID to the server control of the same ID in the
        /// page markup, so renaming one needs the same change in the markup.
        /// </summary>
        protected ScriptManager ScriptManager1;
        protected UpdatePanel udpEventManagment;
        protected Button btnClearFields;
        protected Button btnFullScreen;
        protected HtmlInputButton btnExitFullScreen;
        protected HtmlInputButton btnClose;
        protected HtmlTable tblCtl;
        /// <summary>
        /// Its Value carries the document code as a string: "1" order, "2" invoice, "3" release,
        /// "4" BL, "5" YMS reception, "6" WMS reception, "7" pedimento, "8" cargo release, "9"
        /// withdrawal, "10" SCM invoice, "11" BL master, and "-1" after the filters are cleared.
        /// </summary>
        protected DrameTec.Combobox.Combobox cmbDocumentType;
        /// <summary>
        /// Each search control below serves one document code, and its ObjectId holds the chosen
        /// record's id; siInvoice serves both code "2" and code "10", told apart by its Type.
        /// </summary>
        protected SupplyTrackSearchOrder soOrder;
        protected SupplyTrackSearchInvoice siInvoice;
        protected SupplyTrackSearchBL sbBL;
        protected SupplyTrackSearchWMSReception srReception;
        protected SupplyTrackSearchYMSReception syYMSReception;
        protected SupplyTrackSearchCargoRelease scCargoRelease;
        protected SupplyTrackSearchPedimento spPedimento;
        protected SupplyTrackSearchRelease srRelease;
        protected SupplyTrackSearchWWithdrawal swWithdrawal;
        protected SupplyTrackSearchBLMaster sbBLMaster;
        protected RadioButtonList rblOptions;
        /// <summary>
        /// Searches a part or a model depending on rblOptions; an ObjectId above zero adds a
        /// part/model filter and is enough on its own to make a search valid in Buscar.
        /// </summary>
        protected SupplyTrackSearchPartModel searchPartModelNo;
        protected TextBox txtInitialDate;
        protected AjaxControlToolkit.MaskedEditExtender mskInitialDate;
        protected AjaxControlToolkit.MaskedEditValidator vldInitialDate;
        protected DrameTec.Calendar2.Calendar cldrInitialDate;
        protected TextBox txtFinalDate;
        protected AjaxControlToolkit.MaskedEditExtender mskFinalDate;
        protected AjaxControlToolkit.MaskedEditValidator vldFinalDate;
        protected DrameTec.Calendar2.Calendar cldrFinalDate;
        protected Button btnBuscar;
        protected HtmlGenericControl divHere;
        /// <summary>
        /// Its columns 0 to 24 get localized headers in Page_Load, RowDataBound addresses cells by
        /// the same positions, and RowCommand reads ids from cells 25 and 26, so reordering columns
        /// in the markup means updating every index in this class.
        /// </summary>
        protected GridView grdEventManagement;
        /// <summary>
        /// Its ClientID is passed into the client-side cambia_hover calls built by FlyOutAttribute
        /// and FlyOutAttribute2, which pop panels out on mouse-over.
        /// </summary>
        protected DrameTec.Flyout2.Flyout Flyout;
        protected AjaxControlToolkit.ModalPopupExtender ModalProgress;
        protected Panel pnlPopup;
        protected UpdatePanel udpMessages;
        /// <summary>
        /// Emptied at the top of every Page_Load, so a message only lasts for the request that set
        /// it.
        /// </summary>
        protected Label lblErrors;

        /// <summary>
        /// Each read returns a new finder. When Session holds no saved finder, it is built from the
        /// current control values. Otherwise the saved one is returned and removed from Session, so
        /// saved criteria are served exactly once and later reads go back to the controls.
        /// </summary>
        protected SupplyTrack.Objects.EventManagementFinder eventManagementFinder
        {
            get
            {
                EventManagementFinder eventManagementFinder = new EventManagementFinder();
                if (Session["EventManagementFinder"] == null)
                {
                    // IdDoc keeps the raw combo code so setParameters can later select the same
                    // combo item again.
                    eventManagementFinder.IdDoc = cmbDocumentType.Value;
                    // Only the id of the control matching the chosen code is copied; codes "2" and
                    // "10" both read siInvoice but fill different finder properties, and "-1" or
                    // any unknown code copies no document id.
                    switch (cmbDocumentType.Value)
                    {
                        case ("1"):
                            eventManagementFinder.Order = true;
                            eventManagementFinder.IdOrder = soOrder.ObjectId;
                            break;
                        case "2":
                            eventManagementFinder.Invoice = true;
                            eventManagementFinder.IdInvoice = siInvoice.ObjectId;
                            break;
                        case "3":
                            eventManagementFinder.IdRelease = srRelease.ObjectId;
                            break;
                        case ("4"):
                            eventManagementFinder.IdBL = sbBL.ObjectId;
                            break;
                        case ("5"):
                            eventManagementFinder.IdYMS = syYMSReception.ObjectId;
                            break;
                        case ("6"):
                            eventManagementFinder.IdWMS = srReception.ObjectId;
                            break;
                        case ("7"):
                            eventManagementFinder.IdPrepedimento = spPedimento.ObjectId;
                            break;
                        case ("8"):
                            eventManagementFinder.IdCargoRelease = scCargoRelease.ObjectId;
                            break;
                        case ("9"):
                            eventManagementFinder.IdWWithdrawal = swWithdrawal.ObjectId;
                            break;
                        case ("10"):
                            eventManagementFinder.IdInvoiceSCM = siInvoice.ObjectId;
                            break;
                        case ("11"):
                            eventManagementFinder.IdBLMaster = sbBLMaster.ObjectId;
                            break;
                    }
                    // A part/model id of zero or less leaves IdPartModel at whatever the finder
                    // holds by default.
                    if (searchPartModelNo.ObjectId > 0)
                        eventManagementFinder.IdPartModel = searchPartModelNo.ObjectId;
                    // Dates count only when a document type is chosen or a part/model is set, so
                    // with code "-1" and no part typed dates are ignored. DateTime.Parse reads the
                    // text with the thread culture set in Page_Load, and text it cannot parse
                    // throws FormatException.
                    if (txtInitialDate.Text != string.Empty && (cmbDocumentType.Value != "-1" || searchPartModelNo.ObjectId > 0))
                    {
                        eventManagementFinder.InitialDate = DateTime.Parse(txtInitialDate.Text);
                    }
                    if (txtFinalDate.Text != string.Empty && (cmbDocumentType.Value != "-1" || searchPartModelNo.ObjectId > 0))
                    {
                        eventManagementFinder.EndDate = DateTime.Parse(txtFinalDate.Text);
                    }
                }
                else
                {
                    // The full-screen popup depends on this branch: its first read returns the
                    // criteria copied by btnFullScreen_Click in the opener.
                    eventManagementFinder = (EventManagementFinder)Session["EventManagementFinder"];
                    Session.Remove("EventManagementFinder");
                }
                return eventManagementFinder;
            }
        }

        /// <summary>
        /// Reads IdOrder from the query string; a missing, non-numeric, zero or negative value all
        /// become -1, e.g. "IdOrder=25" gives 25 and "IdOrder=abc" gives -1. The other query-string
        /// id properties below follow the same rule with their own keys.
        /// </summary>
        public int IdOrder
        {
            get
            {
                int idOrder;
                int.TryParse(this.Request.QueryString["IdOrder"], out idOrder);
                return idOrder > 0 ? idOrder : -1;
            }
        }

        public int IdBL
        {
            get
            {
                int idBL;
                int.TryParse(this.Request.QueryString["IdBL"], out idBL);
                return idBL > 0 ? idBL : -1;
            }
        }

        public int IdRelease
        {
            get
            {
                int idRelease;
                int.TryParse(this.Request.QueryString["IdRelease"], out idRelease);
                return idRelease > 0 ? idRelease : -1;
            }
        }

        /// <summary>
        /// Id of an SCM purchase invoice; Page_Load opens code "10" with it, and RowDataBound
        /// shades each SCM column whose invoice list contains this id.
        /// </summary>
        public int IdSCM
        {
            get
            {
                int idSCM;
                int.TryParse(this.Request.QueryString["IdSCM"], out idSCM);
                return idSCM > 0 ? idSCM : -1;
            }
        }

        public int IdInvoice
        {
            get
            {
                int idInvoice;
                int.TryParse(this.Request.QueryString["IdInvoice"], out idInvoice);
                return idInvoice > 0 ? idInvoice : -1;
            }
        }

        public int IdYMS
        {
            get
            {
                int idYMS;
                int.TryParse(this.Request.QueryString["IdYMS"], out idYMS);
                return idYMS > 0 ? idYMS : -1;
            }
        }

        public int IdCargoRelease
        {
            get
            {
                int idCargoRelease;
                int.TryParse(this.Request.QueryString["IdCargoRelease"], out idCargoRelease);
                return idCargoRelease > 0 ? idCargoRelease : -1;
            }
        }

        public int IdWMS
        {
            get
            {
                int idWMS;
                int.TryParse(this.Request.QueryString["IdWMS"], out idWMS);
                return idWMS > 0 ? idWMS : -1;
            }
        }

        /// <summary>
        /// The query-string key is "IdPrepediment", spelled differently from the finder's
        /// IdPrepedimento property.
        /// </summary>
        public int IdPrepediment
        {
            get
            {
                int idPrepediment;
                int.TryParse(this.Request.QueryString["IdPrepediment"], out idPrepediment);
                return idPrepediment > 0 ? idPrepediment : -1;
            }
        }

        public int IdWWithdrawal
        {
            get
            {
                int idWWithdrawal;
                int.TryParse(this.Request.QueryString["IdWWithdrawal"], out idWWithdrawal);
                return idWWithdrawal > 0 ? idWWithdrawal : -1;
            }
        }

        public int IdBLMaster
        {
            get
            {
                int idBLMaster;
                int.TryParse(this.Request.QueryString["IdBLMaster"], out idBLMaster);
                return idBLMaster > 0 ? idBLMaster : -1;
            }
        }

        /// <summary>
        /// Sets the culture, checks the role and toggles the full-screen buttons on every request.
        /// On first load only, it prepares the grid and options, restores saved criteria and
        /// applies any query-string deep link. Only SupplyTrackValidationException is caught and
        /// shown in lblErrors; other exceptions leave the method.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Both cultures come from Session["culture"], and CreateSpecificCulture turns a
                // neutral name into one usable for formatting; this culture also governs
                // DateTime.Parse of the date boxes later in the same request.
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);

                this.LocRM = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"],
                        System.Reflection.Assembly.GetExecutingAssembly());

                this.lblErrors.Text = string.Empty;

                // Users without role "1165" are sent to the no-access page; Response.Redirect with
                // one argument ends the current request, so nothing below runs for them.
                SecurityBLL securityBll = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
                if (!securityBll.IsInRole("1165"))
                    Response.Redirect("~/Formas/noacceso.aspx");

                // fullscreen=1 marks the popup opened by btnFullScreen_Click; there only the exit
                // button shows, and on a normal view only the full-screen button shows.
                if (Request.QueryString["fullscreen"] != null && Request.QueryString["fullscreen"].Equals("1"))
                {
                    this.btnExitFullScreen.Visible = true;
                    this.btnFullScreen.Visible = false;
                }
                else
                {
                    this.btnExitFullScreen.Visible = false;
                    this.btnFullScreen.Visible = true;
                }

                if (!IsPostBack)
                {
                    // The part/model search starts in part mode to match the "S" item selected
                    // just below.
                    this.searchPartModelNo.Type = SupplyTrackSearchPartModelType.Part;
                    // Headers mix LocRM strings with the strongly typed Resources.SupplyTrack
                    // class, and several columns share the "TT" and "FacturasCompraSCM" texts.
                    this.grdEventManagement.Columns[0].HeaderText = LocRM.GetString("NoOrden");
                    this.grdEventManagement.Columns[1].HeaderText = LocRM.GetString("TT");
                    this.grdEventManagement.Columns[2].HeaderText = Resources.SupplyTrack.Release;
                    this.grdEventManagement.Columns[3].HeaderText = Resources.SupplyTrack.PickupAdvice;
                    this.grdEventManagement.Columns[4].HeaderText = LocRM.GetString("TT");
                    this.grdEventManagement.Columns[5].HeaderText = LocRM.GetString("Invoice");
                    this.grdEventManagement.Columns[6].HeaderText = LocRM.GetString("FacturasCompraSCM");
                    this.grdEventManagement.Columns[7].HeaderText = LocRM.GetString("TT");
                    this.grdEventManagement.Columns[8].HeaderText = LocRM.GetString("DocumentoTransporte");
                    this.grdEventManagement.Columns[9].HeaderText = Resources.SupplyTrack.BLMasterNumber;
                    this.grdEventManagement.Columns[10].HeaderText = LocRM.GetString("FacturasCompraSCM");
                    this.grdEventManagement.Columns[11].HeaderText = LocRM.GetString("TT");
                    this.grdEventManagement.Columns[12].HeaderText = LocRM.GetString("YMSRecepcion");
                    this.grdEventManagement.Columns[13].HeaderText = LocRM.GetString("TT");
                    this.grdEventManagement.Columns[14].HeaderText = LocRM.GetString("WMSRecepcion");
                    this.grdEventManagement.Columns[15].HeaderText = LocRM.GetString("FacturasCompraSCM");
                    this.grdEventManagement.Columns[16].HeaderText = LocRM.GetString("TT");
                    this.grdEventManagement.Columns[17].HeaderText = LocRM.GetString("CargoRelease");
                    this.grdEventManagement.Columns[18].HeaderText = Resources.SupplyTrack.PickupAdvice;
                    this.grdEventManagement.Columns[19].HeaderText = LocRM.GetString("FacturasCompraSCM");
                    this.grdEventManagement.Columns[20].HeaderText = LocRM.GetString("TT");
                    this.grdEventManagement.Columns[21].HeaderText = LocRM.GetString("SalidaAlmacen");
                    this.grdEventManagement.Columns[22].HeaderText = LocRM.GetString("Prepedimento");
                    this.grdEventManagement.Columns[23].HeaderText = LocRM.GetString("FacturasCompraSCM");
                    this.grdEventManagement.Columns[24].HeaderText = LocRM.GetString("Total");
                    
                    // Binding an empty list gives the grid a defined empty state before any search
                    // has run.
                    this.grdEventManagement.DataSource = new List<EventManagement>();
                    this.grdEventManagement.DataBind();

                    this.btnBuscar.Text = Resources.SupplyTrack.Search;

                    // Items are added only on first load and view state keeps them across
                    // postbacks; selecting "S" before "C" is added keeps part mode as the default.
                    this.rblOptions.Items.Add(new ListItem(Resources.SupplyTrack.PartSupplier, "S"));
                    this.rblOptions.SelectedValue = "S";
                    this.rblOptions.Items.Add(new ListItem(Resources.SupplyTrack.ModelCustomer, "C"));

                    // Saved criteria from the full-screen button are restored into the controls
                    // and searched at once; setParameters must run first because Buscar reads the
                    // controls.
                    if (Session["EventManagementFinder"] != null)
                    {
                        this.setParameters();
                        this.Buscar();
                    }
                    // Only the first positive id in this order is used: IdOrder, IdBL, IdInvoice,
                    // IdRelease, IdYMS, IdWMS, IdPrepediment, IdCargoRelease, IdWWithdrawal,
                    // IdSCM, IdBLMaster. Each branch hides the filter table and search button,
                    // shows the close button and divHere, sets the combo code, fills the matching
                    // search control and searches. A saved finder and a deep link can both run
                    // Buscar on the same first load.
                    if (this.IdOrder > 0)
                    {
                        this.tblCtl.Visible = false;
                        this.btnBuscar.Visible = false;
                        this.cmbDocumentType.Value = "1";
                        this.btnClose.Visible = true;
                        this.divHere.Visible = true;
                        // WithDetails is turned off before filling, the same setting ShowDocument
                        // applies for code "1".
                        this.soOrder.FilterParameters["WithDetails"] = false;
                        this.soOrder.ValidateAndFill(IdOrder);
                        this.Buscar();
                    }
                    else if (this.IdBL > 0)
                    {
                        this.tblCtl.Visible = false;
                        this.btnBuscar.Visible = false;
                        this.cmbDocumentType.Value = "4";
                        this.btnClose.Visible = true;
                        this.divHere.Visible = true;
                        this.sbBL.ValidateAndFill(IdBL);
                        this.Buscar();
                    }
                    else if (this.IdInvoice > 0)
                    {
                        this.tblCtl.Visible = false;
                        this.btnBuscar.Visible = false;
                        this.cmbDocumentType.Value = "2";
                        this.btnClose.Visible = true;
                        this.divHere.Visible = true;
                        this.siInvoice.ValidateAndFill(IdInvoice);
                        this.Buscar();
                    }
                    else if (this.IdRelease > 0)
                    {
                        this.tblCtl.Visible = false;
                        this.btnBuscar.Visible = false;
                        this.cmbDocumentType.Value = "3";
                        this.btnClose.Visible = true;
                        this.divHere.Visible = true;
                        this.srRelease.ValidateAndFill(IdRelease);
                        this.Buscar();
                    }
                    else if (this.IdYMS > 0)
                    {
                        this.tblCtl.Visible = false;
                        this.btnBuscar.Visible = false;
                        this.cmbDocumentType.Value = "5";
                        this.btnClose.Visible = true;
                        this.divHere.Visible = true;
                        this.syYMSReception.ValidateAndFill(IdYMS);
                        this.Buscar();
                    }
                    else if (this.IdWMS > 0)
                    {
                        this.tblCtl.Visible = false;
                        this.btnBuscar.Visible = false;
                        this.cmbDocumentType.Value = "6";
                        this.btnClose.Visible = true;
                        this.divHere.Visible = true;
                        this.srReception.ValidateAndFill(IdWMS);
                        this.Buscar();
                    }
                    else if (this.IdPrepediment > 0)
                    {
                        this.tblCtl.Visible = false;
                        this.btnBuscar.Visible = false;
                        this.cmbDocumentType.Value = "7";
                        this.btnClose.Visible = true;
                        this.divHere.Visible = true;
                        this.spPedimento.ValidateAndFill(IdPrepediment);
                        this.Buscar();
                    }
                    else if (this.IdCargoRelease > 0)
                    {
                        this.tblCtl.Visible = false;
                        this.btnBuscar.Visible = false;
                        this.cmbDocumentType.Value = "8";
                        this.btnClose.Visible = true;
                        this.divHere.Visible = true;
                        this.scCargoRelease.ValidateAndFill(IdCargoRelease);
                        this.Buscar();
                    }
                    else if (this.IdWWithdrawal > 0)
                    {
                        this.tblCtl.Visible = false;
                        this.btnBuscar.Visible = false;
                        this.cmbDocumentType.Value = "9";
                        this.btnClose.Visible = true;
                        this.divHere.Visible = true;
                        this.swWithdrawal.ValidateAndFill(IdWWithdrawal);
                        this.Buscar();
                    }
                    else if (this.IdSCM > 0)
                    {
                        this.tblCtl.Visible = false;
                        this.btnBuscar.Visible = false;
                        this.cmbDocumentType.Value = "10";
                        this.btnClose.Visible = true;
                        // siInvoice is switched to SCM type before ValidateAndFill because code
                        // "10" shares this control with plain invoices.
                        this.siInvoice.Type = SupplyTrackInvoiceType.SCM;
                        this.siInvoice.ValidateAndFill(IdSCM);
                        this.divHere.Visible = true;
                        this.Buscar();
                    }
                    else if (this.IdBLMaster > 0)
                    {
                        this.tblCtl.Visible = false;
                        this.btnBuscar.Visible = false;
                        this.cmbDocumentType.Value = "11";
                        this.btnClose.Visible = true;
                        this.sbBLMaster.ValidateAndFill(IdBLMaster);
                        this.Buscar();
                        this.divHere.Visible = true;
                    }
                }
            }
            catch (SupplyTrackValidationException stv)
            {
                this.lblErrors.Text = getSupplyTrackErrorMessage(stv.Message);
            }
        }

        /// <summary>
        /// Copies the finder saved in Session back into the controls without removing it, so the
        /// first finder read in the following Buscar still consumes it.
        /// </summary>
        private void setParameters()
        {
            SupplyTrack.Objects.EventManagementFinder eventManagementFinder = (SupplyTrack.Objects.EventManagementFinder)Session["EventManagementFinder"];
            // The combo item index is taken to equal the numeric document code, e.g. IdDoc "4"
            // selects item 4; int.Parse throws on a non-numeric code.
            this.cmbDocumentType.SelectedIndex = int.Parse(eventManagementFinder.IdDoc);
            this.cmbDocumentType.Value = eventManagementFinder.IdDoc;

            // ShowDocument clears every search control, so it has to run before the
            // ValidateAndFill calls below or the restored values would be wiped.
            this.ShowDocument();
            switch (cmbDocumentType.Value)
            {
                case ("1"):
                    this.soOrder.ValidateAndFill(eventManagementFinder.IdOrder);
                    break;
                case "2":
                    this.siInvoice.ValidateAndFill(eventManagementFinder.IdInvoice);
                    break;
                case "3":
                    this.srRelease.ValidateAndFill(eventManagementFinder.IdRelease);
                    break;
                case ("4"):
                    this.sbBL.ValidateAndFill(eventManagementFinder.IdBL);
                    break;
                case ("5"):
                    this.syYMSReception.ValidateAndFill(eventManagementFinder.IdYMS);
                    break;
                case ("6"):
                    this.srReception.ValidateAndFill(eventManagementFinder.IdWMS);
                    break;
                case ("7"):
                    this.spPedimento.ValidateAndFill(eventManagementFinder.IdPrepedimento);
                    break;
                case ("8"):
                    this.scCargoRelease.ValidateAndFill(eventManagementFinder.IdCargoRelease);
                    break;
                case ("9"):
                    this.swWithdrawal.ValidateAndFill(eventManagementFinder.IdWWithdrawal);
                    break;
                case ("10"):
                    this.siInvoice.ValidateAndFill(eventManagementFinder.IdInvoiceSCM);
                    break;
                case ("11"):
                    this.sbBLMaster.ValidateAndFill(eventManagementFinder.IdBLMaster);
                    break;
            }

            eventManagementFinder.IdPartModel = eventManagementFinder.IdPartModel;
            // The part/model control is filled with the saved id whether or not one was ever set.
            this.searchPartModelNo.ValidateAndFill(eventManagementFinder.IdPartModel);

            // A date equal to DateTime.MinValue is shown as an empty box; other dates are
            // formatted with Resources.SupplyTrack.DateFormat so Buscar can parse them back.
            this.txtInitialDate.Text = eventManagementFinder.InitialDate == DateTime.MinValue ? string.Empty : eventManagementFinder.InitialDate.Value.ToString(Resources.SupplyTrack.DateFormat);
            this.txtFinalDate.Text = eventManagementFinder.EndDate == DateTime.MinValue ? string.Empty : eventManagementFinder.EndDate.Value.ToString(Resources.SupplyTrack.DateFormat);
        }

        /// <summary>
        /// Saves the current criteria in Session and opens this page again as a full-screen popup,
        /// whose first load restores and runs them through setParameters and Buscar.
        /// </summary>
        protected void btnFullScreen_Click(object sender, EventArgs e)
        {
            try
            {
                Session.Add("EventManagementFinder", eventManagementFinder);
                // DateTime.Now.ToString() serves as the script key, so each click registers a new
                // startup script instead of being skipped as a repeat of an earlier key.
                ScriptManager.RegisterStartupScript(this.Page, GetType(), DateTime.Now.ToString(), "var console_window = window.open('Pag_EventManagement.aspx?fullscreen=1&&MasterType=pop', 'eventManagementPopUp', 'fullscreen=yes,scrollbars=yes');", true);
            }
            catch (SupplyTrackValidationException stv)
            {
                this.lblErrors.Text = getSupplyTrackErrorMessage(stv.Message);
            }
        }

        /// <summary>
        /// Clearing first drops any item picked in the other mode; "S" selects part search and the
        /// part label, and any other value selects model search and the model label.
        /// </summary>
        protected void rblOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.searchPartModelNo.Clear();
                this.searchPartModelNo.Type = rblOptions.SelectedValue.Equals("S") ? SupplyTrackSearchPartModelType.Part : SupplyTrackSearchPartModelType.Model;
                this.searchPartModelNo.ReferenceNumberLabelText = rblOptions.SelectedValue.Equals("S") ? Resources.SupplyTrack.Part : Resources.SupplyTrack.Model;
            }
            catch (SupplyTrackValidationException stv)
            {
                this.lblErrors.Text = getSupplyTrackErrorMessage(stv.Message);
            }
        }

        /// <summary>
        /// Returns the filters to the empty state: hides the listed search controls, rebinds an
        /// empty grid, sets the combo to item 0 with code "-1", and empties part/model and both
        /// dates. Calendar dates become DateTime.MinValue, the same value udpEventManagment_Load
        /// derives from an empty text box.
        /// </summary>
        protected void btnClearFields_Click(object sender, EventArgs e)
        {
            try
            {
                this.soOrder.Visible = false;
                this.siInvoice.Visible = false;
                this.srRelease.Visible = false;
                this.sbBL.Visible = false;
                this.syYMSReception.Visible = false;
                this.srReception.Visible = false;
                this.spPedimento.Visible = false;
                this.scCargoRelease.Visible = false;
                this.swWithdrawal.Visible = false;

                this.grdEventManagement.DataSource = new List<EventManagement>();
                this.grdEventManagement.DataBind();

                this.cmbDocumentType.SelectedIndex = 0;
                this.cmbDocumentType.Value = "-1";
                this.searchPartModelNo.Clear();
                this.cldrFinalDate.SelectedDate = DateTime.MinValue;
                this.cldrInitialDate.SelectedDate = DateTime.MinValue;
                this.txtFinalDate.Text = string.Empty;
                this.txtInitialDate.Text = string.Empty;

            }
            catch (SupplyTrackValidationException stv)
            {
                this.lblErrors.Text = getSupplyTrackErrorMessage(stv.Message);
            }
        }

        /// <summary>
        /// The Validated handlers share one pattern: an exception message is mapped through
        /// getSupplyTrackErrorMessage, a lookup with no match shows the resource text, and a found
        /// object leaves lblErrors as Page_Load left it.
        /// </summary>
        protected void swWithdrawal_Validated(object sender, SupplyTrackSearchControlEventArgs<WWithdrawal> e)
        {
            try
            {
                if (e.Exception != null || !e.ObjectFound)
                {
                    if (e.Exception != null)
                        this.lblErrors.Text = this.getSupplyTrackErrorMessage(e.Exception.Message);
                    else
                        this.lblErrors.Text = Resources.Errors.WWithdrawalNotFound;
                }
            }
            catch (SupplyTrackValidationException stv)
            {
                this.lblErrors.Text = getSupplyTrackErrorMessage(stv.Message);
            }
        }

        /// <summary>
        /// Same pattern for the part/model search; no match shows PartNotFound.
        /// </summary>
        protected void partModel_Validated(object sender, SupplyTrackSearchControlEventArgs<ParteModelo> e)
        {
            try
            {
                if (e.Exception != null || !e.ObjectFound)
                {
                    if (e.Exception != null)
                        this.lblErrors.Text = this.getSupplyTrackErrorMessage(e.Exception.Message);
                    else
                        this.lblErrors.Text = Resources.Errors.PartNotFound;
                }
            }
            catch (SupplyTrackValidationException stv)
            {
                this.lblErrors.Text = getSupplyTrackErrorMessage(stv.Message);
            }
        }

        /// <summary>
        /// Same pattern for cargo release; no match shows CargoReleaseNotFound.
        /// </summary>
        protected void scCargoRelease_Validated(object sender, SupplyTrackSearchControlEventArgs<CargoRelease> e)
        {
            try
            {
                if (e.Exception != null || !e.ObjectFound)
                {
                    if (e.Exception != null)
                        this.lblErrors.Text = this.getSupplyTrackErrorMessage(e.Exception.Message);
                    else
                    this.lblErrors.Text = Resources.Errors.CargoReleaseNotFound;
                }
            }
            catch (SupplyTrackValidationException stv)
            {
                this.lblErrors.Text = getSupplyTrackErrorMessage(stv.Message);
            }
        }

        /// <summary>
        /// Same pattern for pedimento; no match shows PedimentNotFound.
        /// </summary>
        protected void spPedimento_Validated(object sender, SupplyTrackSearchControlEventArgs<Pedimento> e)
        {
            try
            {
                if (e.Exception != null || !e.ObjectFound)
                {
                    if (e.Exception != null)
                        this.lblErrors.Text = this.getSupplyTrackErrorMessage(e.Exception.Message);
                    else
                        this.lblErrors.Text = Resources.Errors.PedimentNotFound;
                }
            }
            catch (SupplyTrackValidationException stv)
            {
                this.lblErrors.Text = getSupplyTrackErrorMessage(stv.Message);
            }
        }

        /// <summary>
        /// Same pattern for WMS reception; no match shows ReceptionNotFound.
        /// </summary>
        protected void srReception_Validated(object sender, SupplyTrackSearchControlEventArgs<Reception> e)
        {
            try
            {
                if (e.Exception != null || !e.ObjectFound)
                {
                    if (e.Exception != null)
                        this.lblErrors.Text = this.getSupplyTrackErrorMessage(e.Exception.Message);
                    else
                        this.lblErrors.Text = Resources.Errors.ReceptionNotFound;
                }
            }
            catch (SupplyTrackValidationException stv)
            {
                this.lblErrors.Text = getSupplyTrackErrorMessage(stv.Message);
            }
        }

        /// <summary>
        /// Same pattern for YMS reception; no match shows YMSReceptionNotFound.
        /// </summary>
        protected void syYMSReception_Validated(object sender, SupplyTrackSearchControlEventArgs<YMSReception> e)
        {
            try
            {
                if (e.Exception != null || !e.ObjectFound)
                {
                    if (e.Exception != null)
                        this.lblErrors.Text = this.getSupplyTrackErrorMessage(e.Exception.Message);
                    else
                        this.lblErrors.Text = Resources.Errors.YMSReceptionNotFound;
                }
            }
            catch (SupplyTrackValidationException stv)
            {
                this.lblErrors.Text = getSupplyTrackErrorMessage(stv.Message);
            }
        }

        /// <summary>
        /// Same pattern for BL; no match shows BLNotFound.
        /// </summary>
        protected void sbBL_Validated(object sender, SupplyTrackSearchControlEventArgs<Objects.DocumentoTransporte> e)
        {
            try
            {
                if (e.Exception != null || !e.ObjectFound)
                {
                    if (e.Exception != null)
                        this.lblErrors.Text = this.getSupplyTrackErrorMessage(e.Exception.Message);
                    else
                        this.lblErrors.Text = Resources.Errors.BLNotFound;
                }
            }
            catch (SupplyTrackValidationException stv)
            {
                this.lblErrors.Text = getSupplyTrackErrorMessage(stv.Message);
            }
        }

        /// <summary>
        /// Same pattern for release; no match shows ReleaseNotFound.
        /// </summary>
        protected void srRelease_Validated(object sender, SupplyTrackSearchControlEventArgs<Release> e)
        {
            try
            {
                if (e.Exception != null || !e.ObjectFound)
                {
                    if (e.Exception != null)
                        this.lblErrors.Text = this.getSupplyTrackErrorMessage(e.Exception.Message);
                    else
                        this.lblErrors.Text = Resources.Errors.ReleaseNotFound;

                }
            }
            catch (SupplyTrackValidationException stv)
            {
                this.lblErrors.Text = getSupplyTrackErrorMessage(stv.Message);
            }
        }

        /// <summary>
        /// Same pattern for siInvoice, which serves both plain and SCM invoices; no match shows
        /// InvoiceNotFound.
        /// </summary>
        protected void siInvoice_Validated(object sender, SupplyTrackSearchControlEventArgs<Factura> e)
        {
            try
            {
                if (e.Exception != null || !e.ObjectFound)
                {
                    if (e.Exception != null)
                        this.lblErrors.Text = this.getSupplyTrackErrorMessage(e.Exception.Message);
                    else
                        this.lblErrors.Text = Resources.Errors.InvoiceNotFound;
                    
                }
            }
            catch (SupplyTrackValidationException stv)
            {
                this.lblErrors.Text = getSupplyTrackErrorMessage(stv.Message);
            }
        }

        /// <summary>
        /// Unlike the other handlers, the not-found text here comes from Resources.SupplyTrack
        /// rather than Resources.Errors.
        /// </summary>
        protected void sbBLMaster_Validated(object sender, SupplyTrackSearchControlEventArgs<BLMaster> e)
        {
            try
            {
                if (e.Exception != null || !e.ObjectFound)
                {
                    if (e.Exception != null)
                        this.lblErrors.Text = this.getSupplyTrackErrorMessage(e.Exception.Message);
                    else
                    this.lblErrors.Text = Resources.SupplyTrack.BLMasterNotFound;
                }
            }
            catch (SupplyTrackValidationException stv)
            {
                this.lblErrors.Text = getSupplyTrackErrorMessage(stv.Message);
            }
        }

        protected void soOrder_Validated(object sender, SupplyTrackSearchControlEventArgs<Orden> e)
        {
            try
            {
                if (e.Exception != null || !e.ObjectFound)
                {
                    if (e.Exception != null)
                        this.lblErrors.Text = this.getSupplyTrackErrorMessage(e.Exception.Message);
                    else
                        this.lblErrors.Text = Resources.Errors.OrderNotFound;
                }
            }
            catch (SupplyTrackValidationException stv)
            {
                this.lblErrors.Text = getSupplyTrackErrorMessage(stv.Message);
            }
        }

        /// <summary>
        /// Decides from the controls whether there are enough criteria, then runs
        /// EventManagementBLL.Select and binds the results. Each this.eventManagementFinder access
        /// goes through the property getter. The earlier reads here therefore take any saved finder
        /// out of Session, and Select receives a finder freshly built from the controls.
        /// </summary>
        protected void Buscar()
        {
            try 
	        {
                FacturaCompraBLL bllFacturasCompraSCM = new FacturaCompraBLL(SupplyTrackPage.getLoginInfo());
                EventManagementBLL bll = new EventManagementBLL(SupplyTrackPage.getLoginInfo());

                // valid becomes true when the chosen document control has an id above zero, when a
                // part/model is set, or when a date is filled while a document or part/model is
                // chosen. Example: code "-1", no part and a filled initial date gives false, so no
                // query runs and the grid keeps its rows.
                bool valid = false;

                switch (this.cmbDocumentType.Value)
                {
                    case ("1"):
                        this.eventManagementFinder.Order = true;
                        this.eventManagementFinder.IdOrder = soOrder.ObjectId;
                        valid = soOrder.ObjectId > 0;
                        break;
                    case ("2"):
                        this.eventManagementFinder.Invoice = true;
                        this.eventManagementFinder.IdInvoice = siInvoice.ObjectId;
                        valid = siInvoice.ObjectId > 0;
                        break;
                    case ("3"):
                        this.eventManagementFinder.IdRelease = srRelease.ObjectId;
                        valid = srRelease.ObjectId > 0;
                        break;
                    case ("4"):
                        this.eventManagementFinder.IdBL = sbBL.ObjectId;
                        valid = sbBL.ObjectId > 0;
                        break;
                    case ("5"):
                        this.eventManagementFinder.IdYMS = syYMSReception.ObjectId;
                        valid = syYMSReception.ObjectId >0;
                        break;
                    case ("6"):
                        this.eventManagementFinder.IdWMS = srReception.ObjectId;
                        valid = srReception.ObjectId > 0;
                        break;
                    case ("7"):
                        this.eventManagementFinder.IdPrepedimento = spPedimento.ObjectId;
                        valid = spPedimento.ObjectId > 0;
                        break;
                    case ("8"):
                        this.eventManagementFinder.IdCargoRelease = scCargoRelease.ObjectId;
                        valid = scCargoRelease.ObjectId > 0;
                        break;
                    case ("9"):
                        this.eventManagementFinder.IdWWithdrawal = swWithdrawal.ObjectId;
                        valid = swWithdrawal.ObjectId > 0;
                        break;
                    case ("10"):
                        this.eventManagementFinder.IdInvoiceSCM = siInvoice.ObjectId;
                        valid = siInvoice.ObjectId > 0;
                        break;
                    case ("11"):
                        this.eventManagementFinder.IdBLMaster = sbBLMaster.ObjectId;
                        valid = sbBLMaster.ObjectId > 0;
                        break;
                }
                this.eventManagementFinder.IdDoc = this.cmbDocumentType.Value;
                if (searchPartModelNo.ObjectId > 0)
                {
                    this.eventManagementFinder.IdPartModel = searchPartModelNo.ObjectId;
                    valid = true;
                }
                // The date condition mirrors the getter's, and a date text that does not parse in
                // the current culture throws FormatException, which the catch below does not
                // handle.
                if (txtInitialDate.Text != string.Empty && (cmbDocumentType.Value != "-1" || searchPartModelNo.ObjectId > 0))
                {
                    this.eventManagementFinder.InitialDate = DateTime.Parse(txtInitialDate.Text);
                    valid = true;
                }
                if (txtFinalDate.Text != string.Empty && (cmbDocumentType.Value != "-1" || searchPartModelNo.ObjectId > 0))
                {
                    this.eventManagementFinder.EndDate = DateTime.Parse(txtFinalDate.Text);
                    valid = true;
                }
                // With no valid criteria the method returns without a message and leaves the grid
                // unchanged.
                if (valid)
                {
                    IList<EventManagement> results = bll.Select(this.eventManagementFinder);
                    // When the finder's IdBL is not -1, each result row is looked up by its own
                    // IdBL for service purchase invoices, one call per row; LstBLSCM is replaced
                    // only when the lookup returns at least one invoice.
                    if (this.eventManagementFinder.IdBL != -1)
                    {
                        IList<FacturaCompra> small = new List<FacturaCompra>();
                        for (int j = 0; j < results.Count; j++)
                        {
                            small = bllFacturasCompraSCM.GetDetalleFacturaServicio(results[j].IdBL);
                            if (small.Count > 0)
                                results[j].LstBLSCM = small;
                        }
                    }
                    this.grdEventManagement.DataSource = results;
                    this.grdEventManagement.DataBind();
                }
            }
            catch (SupplyTrackValidationException stv)
            {
                this.lblErrors.Text = getSupplyTrackErrorMessage(stv.Message);

                // A "TooManyRecords" message brings back the filter table and search button, which
                // deep links hide, so the user can narrow the search; the document-type combo is
                // hidden in that case.
                if (stv.Message == "TooManyRecords")
                {
                    this.tblCtl.Visible = true;
                    this.btnBuscar.Visible = true;
                    cmbDocumentType.Visible = false;
                }
            }
        }

        protected void btnBuscar_Click(object sender, EventArgs e)
        {
            try
            {
                this.Buscar();
            }
            catch (SupplyTrackValidationException stv)
            {
                this.lblErrors.Text = getSupplyTrackErrorMessage(stv.Message);
            }
        }

        /// <summary>
        /// Hides and clears all ten document search controls, then shows only the one for the
        /// chosen code; "-1" or an unknown code leaves them all hidden.
        /// </summary>
        private void ShowDocument()
        {
            this.soOrder.Visible = false;
            this.soOrder.Clear();
            this.siInvoice.Visible = false;
            this.siInvoice.Clear();
            this.srRelease.Visible = false;
            this.srRelease.Clear();
            this.sbBL.Visible = false;
            this.sbBL.Clear();
            this.syYMSReception.Visible = false;
            this.syYMSReception.Clear();
            this.srReception.Visible = false;
            this.srReception.Clear();
            this.spPedimento.Visible = false;
            this.spPedimento.Clear();
            this.scCargoRelease.Visible = false;
            this.scCargoRelease.Clear();
            this.swWithdrawal.Visible = false;
            this.swWithdrawal.Clear();
            this.sbBLMaster.Visible = false;
            this.sbBLMaster.Clear();

            switch (this.cmbDocumentType.Value)
            {
                case ("1"):
                    this.soOrder.Visible = true;
                    this.soOrder.FilterParameters["WithDetails"] = false;
                    break;
                case "2":
                    this.siInvoice.Visible = true;
                    // Code "2" searches every invoice type with the Tipo filter set to the char
                    // 'F', while code "10" below limits the same control to SCM invoices.
                    this.siInvoice.Type = SupplyTrackInvoiceType.All;
                    this.siInvoice.FilterParameters["Tipo"] = 'F';
                    break;
                case "3":
                    this.srRelease.Visible = true;
                    break;
                case ("4"):
                    this.sbBL.Visible = true;
                    break;
                case ("5"):
                    this.syYMSReception.Visible = true;
                    break;
                case ("6"):
                    this.srReception.Visible = true;
                    break;
                case ("7"):
                    this.spPedimento.Visible = true;
                    break;
                case ("8"):
                    this.scCargoRelease.Visible = true;
                    break;
                case ("9"):
                    this.swWithdrawal.Visible = true;
                    break;
                case ("10"):
                    this.siInvoice.Visible = true;
                    this.siInvoice.Type = SupplyTrackInvoiceType.SCM;
                    break;
                case ("11"):
                    this.sbBLMaster.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Changing the document type discards any document already chosen, because ShowDocument
        /// clears every search control.
        /// </summary>
        protected void cmbDocumentType_Change(object sender, EventArgs e)
        {
            try
            {
                this.ShowDocument();
            }
            catch (SupplyTrackValidationException stv)
            {
                this.lblErrors.Text = getSupplyTrackErrorMessage(stv.Message);
            }
        }

        /// <summary>
        /// Turns cell ini of a grid row into a merged cell with ColumnSpan noColumns, after
        /// removing cells that follow it. The merged cell holds a small bordered table: a "YOU ARE
        /// HERE" row over one cell per merged position.
        /// </summary>
        private void Colspan(int ini, int noColumns, GridViewRowEventArgs e, int idDoc)
        {
            int j = ini + 1;
            for (; j < noColumns; j++)
            {
                TableCell cell = e.Row.Cells[j];
                e.Row.Cells.Remove(cell);
            }
            e.Row.Cells[ini].ColumnSpan = noColumns;
            Table table = new Table();
            table.CssClass = "headerTable";
            table.Attributes.Add("border", "1");
            table.CellSpacing = 0;
            TableRow row = new TableRow();
            TableCell cell2 = new TableCell();
            cell2.ColumnSpan = 2;
            cell2.Style.Add("border-bottom-color", "#FFFFFF");
            cell2.Style.Add("border-right-color", "#FFFFFF");
            cell2.Text = "YOU ARE HERE";
            row.Cells.Add(cell2);
            table.Rows.Add(row);
            row = new TableRow();
            j = ini;
            for (; j < noColumns; j++)
            {
                cell2 = new TableCell();
                cell2.Style.Add("border-right-color", "#FFFFFF");
                // Only positions 0 and 1 get text and width. Position 0 names the document by
                // idDoc at 70 pixels, and idDoc values 1, 2, 7 and 11 have names while any other
                // leaves it blank. Position 1 reads "TT" at 10 pixels, and other positions stay
                // empty.
                switch (j)
                {
                    case 0:
                        switch (idDoc)
                        {
                            case 1:
                                cell2.Text = Resources.SupplyTrack.Order;
                                break;
                            case 2:
                                cell2.Text = Resources.SupplyTrack.Release;
                                break;
                            case 7:
                                cell2.Text = Resources.SupplyTrack.Pediment;
                                break;
                            case 11:
                                cell2.Text = Resources.SupplyTrack.BLMaster;
                                break;
                        }
                        cell2.Width = new Unit(70, UnitType.Pixel);
                        break;
                    case 1:
                        cell2.Text = "TT";
                        cell2.Width = new Unit(10, UnitType.Pixel);
                        break;
                }
                row.Cells.Add(cell2);
            }
            table.Rows.Add(row);
            e.Row.Cells[ini].Controls.Add(table);
            // Padding and margin are added as HTML attributes of the cell, not as style entries.
            e.Row.Cells[ini].Attributes.Add("padding", "0px");
            e.Row.Cells[ini].Attributes.Add("margin", "0px");
          }

        /// <summary>
        /// For each data row, shades the cells of the deep-linked document, turns the nested SCM
        /// invoice grids into text, links or flyouts, and swaps links for plain labels where a
        /// number is empty. Header, footer and pager rows are left as they are.
        /// </summary>
        protected void grdEventManagement_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // lblDate and text are used only for the prepedimento multi-location label below.
            Label lblDate;
            string text;
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    // The shading priority differs from Page_Load's: IdOrder, IdInvoice,
                    // IdBLMaster, IdBL, IdRelease, IdYMS, IdWMS, IdPrepediment, IdCargoRelease,
                    // IdWWithdrawal, IdSCM, and only the first positive id shades.
                    if (this.IdOrder > 0)
                    {
                        e.Row.Cells[0].BackColor = Color.LightGray;
                        e.Row.Cells[1].BackColor = Color.LightGray;
                    }
                    else if (this.IdInvoice > 0)
                    {
                        e.Row.Cells[5].BackColor = Color.LightGray;
                        e.Row.Cells[6].BackColor = Color.LightGray;
                        e.Row.Cells[7].BackColor = Color.LightGray;
                    }
                    else if (this.IdBLMaster > 0)
                    {
                        e.Row.Cells[9].BackColor = Color.LightGray;
                    }
                    else if (this.IdBL > 0)
                    {
                        e.Row.Cells[8].BackColor = Color.LightGray;
                        e.Row.Cells[10].BackColor = Color.LightGray;
                        e.Row.Cells[11].BackColor = Color.LightGray;
                    }
                    else if (this.IdRelease > 0)
                    {
                        e.Row.Cells[2].BackColor = Color.LightGray;
                        e.Row.Cells[4].BackColor = Color.LightGray;
                    }
                    else if (this.IdYMS > 0)
                    {
                        e.Row.Cells[12].BackColor = Color.LightGray;
                        e.Row.Cells[13].BackColor = Color.LightGray;
                    }
                    else if (this.IdWMS > 0)
                    {
                        e.Row.Cells[14].BackColor = Color.LightGray;
                        e.Row.Cells[15].BackColor = Color.LightGray;
                        e.Row.Cells[16].BackColor = Color.LightGray;
                    }
                    else if (this.IdPrepediment > 0)
                    {
                        // Cells 21 and 22 are shaded for IdPrepediment and for IdWWithdrawal
                        // alike.
                        e.Row.Cells[21].BackColor = Color.LightGray;
                        e.Row.Cells[22].BackColor = Color.LightGray;
                    }
                    else if (this.IdCargoRelease > 0)
                    {
                        e.Row.Cells[17].BackColor = Color.LightGray;
                        e.Row.Cells[19].BackColor = Color.LightGray;
                        e.Row.Cells[20].BackColor = Color.LightGray;
                    }
                    else if (this.IdWWithdrawal > 0)
                    {
                        e.Row.Cells[21].BackColor = Color.LightGray;
                        e.Row.Cells[22].BackColor = Color.LightGray;
                    }
                    else if (this.IdSCM > 0)
                    {
                        // For an SCM invoice link, each SCM column is shaded only in rows whose
                        // list holds that invoice id: cell 6 for invoices, 10 for BL, 15 for WMS,
                        // 19 for cargo release and 23 for pedimento.
                        if ((e.Row.DataItem as EventManagement).LstInvoiceSCM.Any(f => f.IdFactura == this.IdSCM))
                            e.Row.Cells[6].BackColor = Color.LightGray;

                        if ((e.Row.DataItem as EventManagement).LstBLSCM.Any(f => f.IdFactura == this.IdSCM))
                            e.Row.Cells[10].BackColor = Color.LightGray;

                        if ((e.Row.DataItem as EventManagement).LstWMSSCM.Any(f => f.IdFactura == this.IdSCM))
                            e.Row.Cells[15].BackColor = Color.LightGray;

                        if ((e.Row.DataItem as EventManagement).LstCargoReleaseSCM.Any(f => f.IdFactura == this.IdSCM))
                            e.Row.Cells[19].BackColor = Color.LightGray;

                        if ((e.Row.DataItem as EventManagement).LstPedimentoSCM.Any(f => f.IdFactura == this.IdSCM))
                            e.Row.Cells[23].BackColor = Color.LightGray;
                    }

                    // Each call passes the controls of the cell that hosts that nested grid (cells
                    // 5, 9, 14, 17 and 21). That collection is never null, so a single nested row
                    // always becomes a hyperlink rather than plain label text.
                    this.FlyOutAttribute2((GridView)e.Row.FindControl("grdInvoiceSCM"), (Label)e.Row.FindControl("lblInvoiceSCM"), (Button)e.Row.FindControl("btnInvoiceSCM"), (Panel)e.Row.FindControl("pnlInvoiceSCM"), false, e.Row.Cells[5].Controls, (Panel)e.Row.FindControl("pnlInvoiceSCMServices"), (HyperLink)e.Row.FindControl("hlkInvoiceSCMNumber"));
                    this.FlyOutAttribute2((GridView)e.Row.FindControl("grdBLSCM"), (Label)e.Row.FindControl("lblBLSCM"), (Button)e.Row.FindControl("btnBLSCM"), (Panel)e.Row.FindControl("pnlBLSCM"), false, e.Row.Cells[9].Controls, (Panel)e.Row.FindControl("pnlBLSCMServices"), (HyperLink)e.Row.FindControl("hlkBLSCMNumber"));
                    this.FlyOutAttribute2((GridView)e.Row.FindControl("grdWMSSCM"), (Label)e.Row.FindControl("lblWMSSCM"), (Button)e.Row.FindControl("btnWMSSCM"), (Panel)e.Row.FindControl("pnlWMSSCM"), false, e.Row.Cells[14].Controls, (Panel)e.Row.FindControl("pnlWMSSCMServices"), (HyperLink)e.Row.FindControl("hlkWMSSCMNumber"));
                    this.FlyOutAttribute2((GridView)e.Row.FindControl("grdCargoReleaseSCM"), (Label)e.Row.FindControl("lblCargoReleaseSCM"), (Button)e.Row.FindControl("btnCargoReleaseSCM"), (Panel)e.Row.FindControl("pnlCargoReleaseSCM"), false, e.Row.Cells[17].Controls, (Panel)e.Row.FindControl("pnlCargoReleaseSCMServices"), (HyperLink)e.Row.FindControl("hlkCargoReleaseSCMNumber"));
                    this.FlyOutAttribute2((GridView)e.Row.FindControl("grdPrepedimentoSCM"), (Label)e.Row.FindControl("lblPrepedimentoSCM"), (Button)e.Row.FindControl("btnPrepedimentoSCM"), (Panel)e.Row.FindControl("pnlPrepedimentoSCM"), false, e.Row.Cells[21].Controls, (Panel)e.Row.FindControl("pnlPrepedimentoSCMServices"), (HyperLink)e.Row.FindControl("hlkPrepedimentoSCMNumber"));

                    // An empty number hides the anchor and shows the label in its place; the
                    // blocks below do the same for BL, BL master, YMS, WMS, cargo release,
                    // withdrawal and prepedimento.
                    if (string.IsNullOrEmpty((e.Row.DataItem as EventManagement).InvoiceNumber))
                    {
                        (e.Row.Cells[5].FindControl("lnkInvoice") as HtmlAnchor).Visible = false;
                        (e.Row.Cells[5].FindControl("lblInvoice") as Label).Visible = true;
                    }

                    if (string.IsNullOrEmpty((e.Row.DataItem as EventManagement).BLNumber))
                    {
                        (e.Row.Cells[8].FindControl("lnkBL") as HtmlAnchor).Visible = false;
                        (e.Row.Cells[8].FindControl("lblBL") as Label).Visible = true;
                    }

                    if (string.IsNullOrEmpty((e.Row.DataItem as EventManagement).BLMasterNumber))
                    {
                        (e.Row.Cells[9].FindControl("lnkBLMaster") as HtmlAnchor).Visible = false;
                        (e.Row.Cells[9].FindControl("lblBLMaster") as Label).Visible = true;
                    }

                    if (string.IsNullOrEmpty((e.Row.DataItem as EventManagement).YMSNumber))
                    {
                        (e.Row.Cells[12].FindControl("lnkYMS") as HtmlAnchor).Visible = false;
                        (e.Row.Cells[12].FindControl("lblYMS") as Label).Visible = true;
                    }

                    if (string.IsNullOrEmpty((e.Row.DataItem as EventManagement).WMSNumber))
                    {
                        (e.Row.Cells[14].FindControl("lnkWMS") as HtmlAnchor).Visible = false;
                        (e.Row.Cells[14].FindControl("lblWMS") as Label).Visible = true;
                    }

                    if (string.IsNullOrEmpty((e.Row.DataItem as EventManagement).CargoReleaseNumber))
                    {
                        (e.Row.Cells[17].FindControl("lnkCR") as HtmlAnchor).Visible = false;
                        (e.Row.Cells[17].FindControl("lblCR") as Label).Visible = true;
                    }

                    if (string.IsNullOrEmpty((e.Row.DataItem as EventManagement).WWithdrawalNumber))
                    {
                        (e.Row.Cells[21].FindControl("lnkWW") as HtmlAnchor).Visible = false;
                        (e.Row.Cells[21].FindControl("lblWW") as Label).Visible = true;
                    }

                    if (string.IsNullOrEmpty((e.Row.DataItem as EventManagement).PrepedimentNumber))
                    {
                        (e.Row.Cells[22].FindControl("lnkPrepedimento") as HtmlAnchor).Visible = false;
                        (e.Row.Cells[22].FindControl("lblPrepedimento") as Label).Visible = true;
                    }
                    else
                    {
                        //Multilocacion
                        lblDate = (Label)e.Row.Cells[22].FindControl("lbllnkPrepedimento");
                        // A label ending in "|ML" marks multi-location. For example, "123|ML"
                        // splits into "123" and "ML" and becomes "123 " followed by the
                        // MultiLocationPrefix setting and " (ML)". The setting is fetched from
                        // SettingsBLL once for each such row.
                        if (lblDate.Text.EndsWith("|ML"))
                        {
                            text = lblDate.Text;
                            lblDate.Text = text.Split('|')[0] + " " + (new SettingsBLL(SupplyTrackPage.getLoginInfo())).SelectColumnValueFromSettinsByColumnNameString("MultiLocationPrefix").StringResult + " (" + text.Split('|')[1] + ")";
                        }
                    }

                    // Rows without a pickup number show "--" for the pickup date and hide the
                    // pickup button; the next block does the same for the cargo pickup in cell 18.
                    if (string.IsNullOrEmpty((e.Row.DataItem as EventManagement).PickupNumber))
                    {
                        (e.Row.Cells[3].FindControl("lnkPickupDateRelease") as Label).Text = "--";
                        (e.Row.Cells[3].FindControl("lnkPickupRelease") as Button).Visible = false;
                    }

                    if (string.IsNullOrEmpty((e.Row.DataItem as EventManagement).PickupCargoNumber))
                    {
                        (e.Row.Cells[18].FindControl("lnkPickupDateCargoRelease") as Label).Text = "--";
                        (e.Row.Cells[18].FindControl("lnkPickupCargoRelease") as Button).Visible = false;
                    }

                }
            }
            catch (SupplyTrackValidationException stv)
            {
                this.lblErrors.Text = getSupplyTrackErrorMessage(stv.Message);
            }
        }

        /// <summary>
        /// Shows a nested grid in one of three ways. No rows gives "--". Several rows hide the
        /// label and show a button whose mouse-over pops pnl out in the flyout. One row moves the
        /// first control of its first cell into controls at position 0, or copies that cell's text
        /// to lbl when controls is null. When two is set, the second cell's text is appended after
        /// " / ".
        /// </summary>
        private void FlyOutAttribute(GridView grd, Label lbl, Button btn, Panel pnl, bool two, ControlCollection controls)
        {
            if (grd.Rows.Count == 0)
                lbl.Text = "--";
            else
                if (grd.Rows.Count > 1)
                {
                    lbl.Visible = false;
                    btn.Visible = true;
                    // The hover script passes the button id, the panel to show, the string
                    // 'FContent' and the flyout's client id, and shows any script error in an
                    // alert.
                    btn.Attributes.Add("onmouseover", "try{cambia_hover('" + btn.ClientID + "','" + pnl.ClientID + "','FContent'," + Flyout.ClientID + ");}catch(ex){alert(ex.message);}");
                }
                else
                {
                    if (controls != null)
                    {
                        // Adding the control to another collection takes it out of the nested
                        // grid's cell, so after this the grid row no longer holds it.
                        controls.AddAt(0, grd.Rows[0].Cells[0].Controls[0]);
                        lbl.Visible = false;
                    }
                    else
                        lbl.Text = grd.Rows[0].Cells[0].Text;

                    if (two)
                        lbl.Text += " / " + grd.Rows[0].Cells[1].Text;
                }
        }

        /// <summary>
        /// Same three cases as FlyOutAttribute, but a single row with non-null controls is shown
        /// through hlkBtn. Its text is the nested row's invoice number, a click opens the invoice
        /// page for lblIdInvoice in a 700 by 500 window, and mouse-over pops pnl2 out in the
        /// flyout.
        /// </summary>
        private void FlyOutAttribute2(GridView grd, Label lbl, Button btn, Panel pnl, bool two, ControlCollection controls, Panel pnl2, HyperLink hlkBtn)
        {
            if (grd.Rows.Count == 0)
                lbl.Text = "--";
            else
                if (grd.Rows.Count > 1)
                {
                    lbl.Visible = false;
                    btn.Visible = true;
                    btn.Attributes.Add("onmouseover", "try{cambia_hover('" + btn.ClientID + "','" + pnl.ClientID + "','FContent'," + Flyout.ClientID + ");}catch(ex){alert(ex.message);}");
                }
                else
                {
                    if (controls != null)
                    {
                        // Expects lblInvoiceNumber and lblIdInvoice in the nested grid's second
                        // cell; if either is missing the as-cast yields null and reading Text
                        // throws.
                        hlkBtn.Text = (grd.Rows[0].Cells[1].FindControl("lblInvoiceNumber") as Label).Text;
                        hlkBtn.Attributes.Add("onclick", "javascript:my_window=window.open('../../formas/Facturas.aspx?Menu=0&idFactura=" + (grd.Rows[0].Cells[1].FindControl("lblIdInvoice") as Label).Text + "',null,'width=700,height=500,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');my_window.focus();");
                        hlkBtn.Attributes.Add("onmouseover", "javascript:try{cambia_hover('" + hlkBtn.ClientID + "','" + pnl2.ClientID + "','FContent'," + Flyout.ClientID + ");}catch(ex){alert(ex.message);}");
                        hlkBtn.Visible = true;
                        lbl.Visible = false;
                    }
                    else
                        lbl.Text = grd.Rows[0].Cells[0].Text;

                    if (two)
                        lbl.Text += " / " + grd.Rows[0].Cells[1].Text;
                }
        }

        /// <summary>
        /// On postbacks, keeps the calendars in step with the typed dates; a box that is empty or
        /// does not parse gives DateTime.MinValue, the same value btnClearFields uses as its reset.
        /// </summary>
        protected void udpEventManagment_Load(object sender, EventArgs e)
        {
            try
            {
                if (this.IsPostBack)
                {
                    DateTime dt;
                    DateTime.TryParse(this.txtInitialDate.Text, out dt);
                    DateTime dt2;
                    DateTime.TryParse(this.txtFinalDate.Text, out dt2);
                    if (dt != cldrInitialDate.SelectedDate)
                        cldrInitialDate.SelectedDate = dt;
                    if (dt2 != cldrFinalDate.SelectedDate)
                        cldrFinalDate.SelectedDate = dt2;
                }
            }
            catch (SupplyTrackValidationException stv)
            {
                this.lblErrors.Text = getSupplyTrackErrorMessage(stv.Message);
            }
        }

        /// <summary>
        /// Handles the two report commands: it asks Formas.Reportes for a report on the row's
        /// release or cargo release detail and, when the expected PDF exists afterwards, streams it
        /// as a download.
        /// </summary>
        protected void grdEventManagement_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            try
            {
                LoginInfo log = SupplyTrackPage.getLoginInfo();
                string IdCompanyReport = log.IdCompany.ToString();
                string culture = string.Empty;
                // Only en-US and es-MX map to a report language ("en" and "es"); any other culture
                // sends an empty cParam2.
                switch (log.Culture)
                {
                    case "en-US":
                        {
                            culture = "en";
                            break;
                        }
                    case "es-MX":
                        {
                            culture = "es";
                            break;
                        }
                }

                // Release
                if (e.CommandName == "loadReport")
                {

                    // CommandArgument is taken as the row index within the grid's current rows;
                    // int.Parse throws on anything that is not an integer.
                    int rowIndex = int.Parse(e.CommandArgument.ToString());
                    GridViewRow row = grdEventManagement.Rows[rowIndex];
                    // Cell 25 lies past the 25 headed columns and holds the label with the release
                    // detail id.
                    Label lblIdReleaseDetail = (Label)row.Cells[25].FindControl("lblIdReleaseDetail");
                    string ReleaseDetail = lblIdReleaseDetail.Text;
                    string ReportFileName = "Reportes_CarrierAndTrafficNotification.pdf";

                    DateTime date = DateTime.Today;
                    LoginInfo login = SupplyTrackPage.getLoginInfo();
                    // The expected file is ReportPath, then the base name, "_", the login, "_",
                    // today's date as ddMMyyyy, and ".pdf", so each user gets one file name per
                    // day.
                    string myReportFileName = ConfigurationSettings.AppSettings["ReportPath"] + "Reportes_CarrierAndTrafficNotification" + '_' + login.Login + '_' + date.ToString("ddMMyyyy") + ".pdf";
                    // A file left from an earlier run is deleted so that only a file produced by
                    // this LoadReport call can be sent.
                    if (System.IO.File.Exists(myReportFileName))
                    {
                        System.IO.File.Delete(myReportFileName);
                    }

                    Formas.Reportes reportes = new Formas.Reportes();
                    // Report 48 receives the company id, the language, the
                    // CarrierTrafficNotificationDays setting and the release detail in cP5, with
                    // cP6 left empty.
                    string Destination = "tipo=0&Reporte=48&cParam1=" + IdCompanyReport + "&cParam2=" + culture + "&cP3=&cP4=" + ConfigurationSettings.AppSettings["CarrierTrafficNotificationDays"] + "&cP5=" + ReleaseDetail + "&cP6=&rP7=" + ConfigurationSettings.AppSettings["DirSitio"];

                    reportes.LoadReport(Destination, true, string.Empty);
                    if (System.IO.File.Exists(myReportFileName))
                    {
                        // Clearing the buffer and headers keeps page output out of the PDF, and
                        // Response.End stops the request once the file is sent, so the page does
                        // not render afterwards.
                        Response.Clear();
                        Response.ClearContent();
                        Response.ClearHeaders();
                        Response.AddHeader("Content-Disposition", "attachment; filename=" + ReportFileName);
                        Response.ContentType = "application/pdf";
                        Response.TransmitFile(myReportFileName);
                        Response.End();
                    }
                }

                // Cargo release
                if (e.CommandName == "loadCargoReport")
                {

                    int rowIndex = int.Parse(e.CommandArgument.ToString());
                    GridViewRow row = grdEventManagement.Rows[rowIndex];
                    Label lblIdReleaseDetail = (Label)row.Cells[26].FindControl("lblIdCargoReleaseDetail");
                    string CargoReleaseDetail = lblIdReleaseDetail.Text;
                    string ReportFileName = "Reportes_CarrierAndTrafficNotification.pdf";

                    // For cargo release the expected path is ReportPath plus the fixed base name,
                    // with no login or date part, and the detail goes in cP6 instead of cP5.
                    string myReportFileName = ConfigurationSettings.AppSettings["ReportPath"] + ReportFileName;
                    if (System.IO.File.Exists(myReportFileName))
                    {
                        System.IO.File.Delete(myReportFileName);
                    }

                    Formas.Reportes reportes = new Formas.Reportes();
                    string Destination = "tipo=0&Reporte=48&cParam1=" + IdCompanyReport + "&cParam2=" + culture + "&cP3=&cP4=" + ConfigurationSettings.AppSettings["CarrierTrafficNotificationDays"] + "&cP5=&cP6=" + CargoReleaseDetail + "&rP7=" + ConfigurationSettings.AppSettings["DirSitio"];

                    reportes.LoadReport(Destination, true, string.Empty);
                    // If no file is found at that path, the postback ends normally with no
                    // download and no message.
                    if (System.IO.File.Exists(myReportFileName))
                    {
                        Response.Clear();
                        Response.ClearContent();
                        Response.ClearHeaders();
                        Response.AddHeader("Content-Disposition", "attachment; filename=" + ReportFileName);
                        Response.ContentType = "application/pdf";
                        Response.TransmitFile(myReportFileName);
                        Response.End();
                    }
                }
            }
            catch (SupplyTrackValidationException stv)
            {
                this.lblErrors.Text = getSupplyTrackErrorMessage(stv.Message);
            }
        }
    }
}
