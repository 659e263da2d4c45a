/*
 * Records a case against one exception, whose id comes from the IDExc query value: the page shows
 * the exception's cause data, lets users add, edit and delete process rows and their solution rows
 * with involved users, and notifies those users. Saving the first process creates the case and
 * deleting the last one removes it. Page state lives in ViewState, except a static solution id
 * that the static GetWasteList page method reads. Closing runs a two-step wizard for the
 * exception's own user, and marks the case solved once each process in step two has a checked
 * solution with its cost.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Configuration;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.Script.Serialization;
using System.Web.Script.Services;

using System.Data.SqlClient;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Tools;
using SupplyTrack.Objects;
using SupplyTrack.WEB.UserControls;
using MELTEMEX.SupplyTrack.Clases;

namespace SupplyTrack.WEB.Forms
{
    /// <summary>
    /// Page class for the case popup; every business-layer object it builds receives the LoginInfo
    /// returned by SupplyTrackPage.getLoginInfo, which also supplies the culture used for localized
    /// lookups and the login compared when closing the case.
    /// </summary>
    public class Pop_6sPKYK : SupplyTrackPage 
    {
        #region Controls

        protected ScriptManager scriptM;
        protected HtmlInputButton btnClose;
        protected Label lblCause;
        protected Label lblDescription;
        protected Label lblCauseFactor;
        protected Label lblInfo;
        protected UpdatePanel pnlProcessSolution;
        protected HtmlTable tblProcessSolution;
        protected GridView grdProcess;
        protected Button btnNewProcess;
        protected Label lblSolutionG;
        protected HtmlTable tblSolution;
        protected GridView grdSolutions;
        protected Button btnUpdate;
        protected Button btnCloseCase;
        protected HtmlTable tblCloseCase;
        protected Label lblTilteCloseCase;
        protected HtmlGenericControl PaddingClosProcess;
        protected HtmlTable tblCloseProcess;
        protected GridView grdCloseProcess;
        protected HtmlGenericControl paddingCloseSolution;
        protected HtmlTable tblCloseSolution;
        protected GridView grdCloseSolution;
        protected Label lblExceptions;
        protected Button btnBack;
        protected Button btnNext;
        protected Button btnFinish;
        protected HtmlTable tblCloseCaseSolved;
        protected AjaxControlToolkit.ModalPopupExtender ModalProgress;
        protected Panel pnlPopup;
        /// <summary>
        /// Holds the id of the process row chosen for deletion; btnDeleteProcess_Click parses it
        /// with int.Parse, so it must contain a number when that button posts back.
        /// </summary>
        protected HiddenField hdfIDProcessDel;
        protected DrameTec.Window.Dialog dlgDeleteProcess;
        protected Button btnDeleteProcess;
        protected Button ClosePro;
        /// <summary>
        /// Alert dialog made visible by btnDeleteProcess_Click when the chosen process still has
        /// solutions; Page_Load hides it again on the next request.
        /// </summary>
        protected DrameTec.Window.Dialog dlgAlertProcessSol;
        /// <summary>
        /// Holds the solution row id that btnDeleteSolution_Click parses and deletes.
        /// </summary>
        protected HiddenField hdfIDSolutionDel;
        protected DrameTec.Window.Dialog dlgDeleteSolution;
        protected Button btnDeleteSolution;
        protected Button CloseSol;
        /// <summary>
        /// Page_Load turns VisibleOnLoad off on every request, and nothing else in this class turns
        /// it on.
        /// </summary>
        protected DrameTec.Window.Dialog dlgUserInvalid;
        protected Label lblInfoUser;

        #endregion

       #region Ajuste a la pagina

        /// <summary>
        /// The master page can only be changed before initialization, so the switch happens here;
        /// the presence of a "popup" query key, whatever its value, selects the popup master, and
        /// without it the page keeps its default master.
        /// </summary>
        protected override void OnPreInit(EventArgs e)
        {
            if (Request.QueryString["popup"] != null)
                this.MasterPageFile = "~/WEB/Masters/pop_MasterDefault.Master";

            base.OnPreInit(e);
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Case id for the current exception, kept in ViewState across postbacks; null means no
        /// case exists yet. SearchCase fills it on first load, btnSaveProcess_Click sets it when
        /// the first process creates a case, and DeleteCase sets it back to null when the last
        /// process is removed.
        /// </summary>
        public int? IDCase
        {
            get { return (int?)ViewState["idCase"]; }
            set { ViewState["idCase"] = value; }
        }
        /// <summary>
        /// Set once from the IDExc query value on the first load and read by nearly every lookup
        /// afterwards; the int cast throws if ViewState has no entry, so GeneralDataLoad must run
        /// before any other reader.
        /// </summary>
        public int IDException
        {
            get { return (int)ViewState["idException"]; }
            set { ViewState["idException"] = value; }
        }
        /// <summary>
        /// Display label chosen by GetDocument; GetInfoActor, CreateUpdateException and txtTypeDoc
        /// all switch on this exact text, so a label changed in GetDocument must be changed in
        /// those switches too.
        /// </summary>
        private string TypeDoc
        {
            get { return (string)ViewState["typeDoc"]; }
            set { ViewState["typeDoc"] = value; }
        }
        /// <summary>
        /// Actor code returned for the selected SCM process; the recipient queries receive it
        /// wrapped in commas, for example "UD" becomes ",UD,".
        /// </summary>
        private string Actor
        {
            get { return (string)ViewState["actor"]; }
            set { ViewState["actor"] = value; }
        }
        /// <summary>
        /// Static, so one value is shared by every request and user served by the same application
        /// domain rather than kept per page; LoadWaste resets it to 0, AutocompleteSolution_Select
        /// sets it from the chosen solution, and the static GetWasteList page method reads it
        /// because a static method has no page instance or ViewState to read from.
        /// </summary>
        private static int idsolution = 0;
        private static int idSolution
        {
            get { return Pop_6sPKYK.idsolution; }
            set { Pop_6sPKYK.idsolution = value; }
        }
        /// <summary>
        /// Document number shown in notifications; the GetInfo helpers set it while resolving an
        /// owner, and SendNotification passes whatever value ViewState holds, which stays null
        /// until one of those helpers has run on this page.
        /// </summary>
        private string NumberDoc
        {
            get { return (string)ViewState["numberdoc"]; }
            set { ViewState["numberdoc"] = value; }
        }
        /// <summary>
        /// LoadProcess sets it to false when no case exists and to true once one does;
        /// btnUpdate_Click reads it to decide whether the alert also reports that a case was
        /// created. The bool cast would throw if it were never set, which LoadProcess on first load
        /// prevents.
        /// </summary>
        private bool NewCase
        {
            get { return (bool)ViewState["newcase"]; }
            set { ViewState["newcase"] = value; }
        }
        /// <summary>
        /// Link placed in notifications; each CreateUpdate builder overwrites it before returning,
        /// and SendNotification reads it afterwards.
        /// </summary>
        private string URLUpdateML
        {
            get { return (string)ViewState["urlupdateml"]; }
            set { ViewState["urlupdateml"] = value; }
        }

        #endregion

        #region Load

        /// <summary>
        /// On first load the order matters: GeneralDataLoad sets IDException and IDCase, GetTypeDoc
        /// needs IDException, LoadProcess needs IDCase, and LoadDropDown fills dropdowns in the
        /// footer row that LoadProcess's DataBind creates.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                GeneralDataLoad();
                GetTypeDoc();
                LoadProcess(false);
                LoadDropDown(false, null, null, null);
            }

            // Both dialogs are hidden at the start of every request; event handlers run after
            // Page_Load, so a handler that sets VisibleOnLoad to true shows its dialog for that
            // response only.
            dlgAlertProcessSol.VisibleOnLoad = false;
            dlgUserInvalid.VisibleOnLoad = false;
        }

        /// <summary>
        /// Reads the raw document type of the exception and turns it into the label stored in
        /// TypeDoc.
        /// </summary>
        protected void GetTypeDoc()
        {
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();
            string Doc = string.Empty;

            ExceptionTrackBLL exceptBLL = new ExceptionTrackBLL(oLoginInfo);
            ExceptionTrackFinder exceptF = new ExceptionTrackFinder();
            IList<ExceptionTrack> list = new List<ExceptionTrack>();

            exceptF.IdException = IDException;
            list = exceptBLL.Select(exceptF);
            // The loop keeps the last row's type; when the query returns nothing, Doc stays empty
            // and GetDocument falls to its default.
            foreach (ExceptionTrack exc in list)
            {
                Doc = exc.TipoDocumento;
            }

            GetDocument(Doc);

        }

        /// <summary>
        /// Several raw names share one label: "DetalleFactura", "PurchaseInvoice" and
        /// "PurchaseInvoiceDetail" all become "Purchase Invoices". Names not listed leave TypeDoc
        /// empty, which later makes GetInfoActor return an empty login, CreateUpdateException
        /// return an empty array and txtTypeDoc an empty string.
        /// </summary>
        protected void GetDocument(string Doc)
        {
            switch (Doc)
            {
                //Ware
                case "WMSReception":
                    TypeDoc = "Warehouse Reception";
                    break;
                //Import Export
                case "PrepedimentoDetail":
                    TypeDoc = "Operation: Import/Export";
                    break;
                //Release
                case "ReleaseEvent":
                    TypeDoc = "Release Purchase";
                    break;
                //Invoice
                case "DetalleFactura":
                case "PurchaseInvoice":
                case "PurchaseInvoiceDetail":
                    TypeDoc = "Purchase Invoices";
                    break;
                //InvoiceService
                case "DetalleFacturaServicio":
                case "PurchaseServiceInvoice":
                    TypeDoc = "Invoices SCM";
                    break;
                //BL
                case "TransportDocument":
                case "DocumentoTransporte":
                    TypeDoc = "Transportation Document";
                    break;
                //Max_Min
                case "MaxMinEvent":
                    TypeDoc = "Maximum and Minimum Console";
                    break;
                default:
                    TypeDoc = string.Empty;
                    break;
            }
        }
        #endregion

        #region Load Process, Solution, Parties

        /// <summary>
        /// Rebinds the process grid and, through the helpers, the solution grid from the database;
        /// almost every handler calls it after a change, with Edit true only when one process row
        /// is in edit mode.
        /// </summary>
        protected void LoadProcess(bool Edit)
        {
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();
            bool Solved = false;
            SsPKYKProcessBLL proBLL = new SsPKYKProcessBLL(oLoginInfo);
            SsPKYKProcessFinder proFnd = new SsPKYKProcessFinder();
            IList<SsPKYKProcess> ListPro = new List<SsPKYKProcess>();
            SsPKYKProcess ssCase = new SsPKYKProcess();

            proFnd.IDException = IDException;
            // The case row is read only to learn whether it is already solved; a missing case
            // leaves Solved false.
            ssCase = proBLL.SelectCase(proFnd);
            // Culture is assigned after SelectCase, so only the later SelectProcess call receives
            // it.
            proFnd.Culture = oLoginInfo.Culture;
            if (ssCase!=null)
	        {
                 Solved = ssCase.Solved;
	        }
            // With no case, a single blank row is bound and then hidden so the grid still renders
            // a footer where the first process can be typed; the solution grid is emptied.
            if (!IDCase.HasValue)
            {
                ShowNoResultFoundProcess(ListPro, this.grdProcess);
                grdProcess.Rows[0].Visible = false;
                grdSolutions.DataSource = null;
                grdSolutions.DataBind();
                NewCase = false;
            }
            else
            {
                // The cast is guarded by the HasValue test above.
                proFnd.IDCase = (int)IDCase;
                ListPro = proBLL.SelectProcess(proFnd);

                grdProcess.DataSource = ListPro;
                grdProcess.DataBind();

                // A solved case is shown read-only: columns are switched and the footer hidden,
                // and the add, update and close buttons are not made visible.
                if (Solved)
                {
                    LoadProcessSolved();
                    LoadSolutionSolved(ListPro);
                }
                else
                {
                    // Party lists must be loaded after DataBind because they are read from
                    // controls in the bound rows.
                    LoadPartyInvolvedProcess(Edit);

                    LoadSolution(ListPro, false);
                    // New process entry stays hidden until btnNewProcess_Click shows the footer.
                    grdProcess.FooterRow.Visible = false;
                    btnNewProcess.Visible = true;
                    btnUpdate.Visible = true;
                }
                NewCase = true;
            }
        }

        /// <summary>
        /// Fills each process row's involved-users autocomplete with the logins stored for that
        /// process; with Edit true only the row at EditIndex is filled.
        /// </summary>
        protected void LoadPartyInvolvedProcess(bool Edit)
        {
            SupplyTrackAutoCompleteUserNameList AutoCompProcess = new SupplyTrackAutoCompleteUserNameList();
            IList<PartyInvolvedSsPKYK> list = new List<PartyInvolvedSsPKYK>();
            Label id = new Label();
            IList<string> users;
            PartyInvolvedSsPKYK partyInv;

            if (Edit)
            {
                users = new List<string>();
                id = (Label)(grdProcess.Rows[grdProcess.EditIndex].FindControl("lblID"));
                AutoCompProcess = (SupplyTrackAutoCompleteUserNameList)(grdProcess.Rows[grdProcess.EditIndex].FindControl("AutoComInvolvedProcess"));

                // The process id comes from the row's lblID label text, so that label must hold an
                // integer or int.Parse throws.
                list = GetPartiInvolvedProcess(int.Parse(id.Text));

                    foreach (PartyInvolvedSsPKYK party in list)
                    {
                        partyInv = party;

                        users.Add(partyInv.UserInvolved);

                        // ListLogin receives the same growing list on each pass, so it ends up
                        // holding every login; a process without parties never assigns it and the
                        // control keeps whatever value it already had.
                        AutoCompProcess.ListLogin = users;
                    }
            }
            else
            {
                // Rows are matched to their ids one by one, giving one party query per rendered
                // process row.
                for (int i = 0; i < grdProcess.Rows.Count; i++)
                {
                    users = new List<string>();
                    id = (Label)(grdProcess.Rows[i].FindControl("lblID"));
                    AutoCompProcess = (SupplyTrackAutoCompleteUserNameList)(grdProcess.Rows[i].FindControl("AutoComInvolvedProcess"));
                    list = GetPartiInvolvedProcess(int.Parse(id.Text));
                    foreach (PartyInvolvedSsPKYK party in list)
                    {
                        partyInv = party;

                        users.Add(partyInv.UserInvolved);

                        AutoCompProcess.ListLogin = users;
                    }
                }
            }
        }

        /// <summary>
        /// The argument is used as the IDCaseProcess filter, so callers pass a process row id taken
        /// from the grid.
        /// </summary>
        protected IList<PartyInvolvedSsPKYK> GetPartiInvolvedProcess(int IdCase)
        {
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();
            PartyInvolvedSsPKYK partyinvO = new PartyInvolvedSsPKYK();
            PartyInvolvedSsPKYKBLL partyBLL = new PartyInvolvedSsPKYKBLL(oLoginInfo);
            IList<PartyInvolvedSsPKYK> list = new List<PartyInvolvedSsPKYK>();

            partyinvO.IDCaseProcess = IdCase;

            list = partyBLL.SelectPartyInvolvedProcess(partyinvO);

            return list;
        }

        /// <summary>
        /// Collects the solutions of every given process with one SelectSolution query per process
        /// and concatenates them in process order; for process A with two solutions and B with one,
        /// the grid shows three rows, A's two first.
        /// </summary>
        protected void LoadSolution(IList<SsPKYKProcess> ListProcess, bool Edit)
        {
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();
            SsPKYKSolutionBLL solBLL = new SsPKYKSolutionBLL(oLoginInfo);
            SsPKYKSolutionFinder solFnd = new SsPKYKSolutionFinder();
            IList<SsPKYKSolution> ListSolution = new List<SsPKYKSolution>();
            IList<SsPKYKSolution> listSL = new List<SsPKYKSolution>();

            // The same finder object is reused, with only IDCaseProcess changing on each pass.
            solFnd.Culture = oLoginInfo.Culture;

            foreach (SsPKYKProcess process in ListProcess)
            {
                solFnd.IDCaseProcess = process.IDCaseProcess;
                listSL = solBLL.SelectSolution(solFnd);

                foreach (SsPKYKSolution sol in listSL)
                {
                    ListSolution.Add(sol);
                }
            }

            grdSolutions.DataSource = ListSolution;
            grdSolutions.DataBind();

            // Called after DataBind because it reads the bound solution rows.
            LoadPartyInvolvedSolution(Edit);
            // This method only ever shows the close button once a solution exists; hiding it is
            // done by hideButtons.
            if (ListSolution.Count > 0)
            {
                btnCloseCase.Visible = true;
            }
        }

        /// <summary>
        /// Same pattern as LoadPartyInvolvedProcess for solution rows, except the id is read from
        /// the row's hfdIDProcess hidden field and used as the IDCaseSolution filter.
        /// </summary>
        protected void LoadPartyInvolvedSolution(bool Edit)
        {
            SupplyTrackAutoCompleteUserNameList AutoCompProcess = new SupplyTrackAutoCompleteUserNameList();
            IList<PartyInvolvedSsPKYK> list = new List<PartyInvolvedSsPKYK>();
            HiddenField id = new HiddenField();
            IList<string> users;
            PartyInvolvedSsPKYK partyInv;

            if (Edit)
            {
                users = new List<string>();
                id = (HiddenField)(grdSolutions.Rows[grdSolutions.EditIndex].FindControl("hfdIDProcess"));
                AutoCompProcess = (SupplyTrackAutoCompleteUserNameList)(grdSolutions.Rows[grdSolutions.EditIndex].FindControl("AutoComInvolvedSolution"));

                list = GetPartyInvolvedSolution(int.Parse(id.Value));

                foreach (PartyInvolvedSsPKYK party in list)
                {
                    partyInv = party;

                    users.Add(partyInv.UserInvolved);

                    AutoCompProcess.ListLogin = users;
                }
            }
            else
            {
                for (int i = 0; i < grdSolutions.Rows.Count; i++)
                {
                    users = new List<string>();
                    id = (HiddenField)(grdSolutions.Rows[i].FindControl("hfdIDProcess"));
                    AutoCompProcess = (SupplyTrackAutoCompleteUserNameList)(grdSolutions.Rows[i].FindControl("AutoComInvolvedSolution"));
                    list = GetPartyInvolvedSolution(int.Parse(id.Value));
                    foreach (PartyInvolvedSsPKYK party in list)
                    {
                        partyInv = party;

                        users.Add(partyInv.UserInvolved);

                        AutoCompProcess.ListLogin = users;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the involved users stored for one solution row.
        /// </summary>
        protected IList<PartyInvolvedSsPKYK> GetPartyInvolvedSolution(int idSolution)
        {
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();
            PartyInvolvedSsPKYK partyinvO = new PartyInvolvedSsPKYK();
            PartyInvolvedSsPKYKBLL partyBLL = new PartyInvolvedSsPKYKBLL(oLoginInfo);
            IList<PartyInvolvedSsPKYK> list = new List<PartyInvolvedSsPKYK>();

            partyinvO.IDCaseSolution = idSolution;

            list = partyBLL.SelectPartyInvolvedSolution(partyinvO);

            return list;
        }

        /// <summary>
        /// Binds one blank SsPKYKProcess appended to the caller's list, which changes that list,
        /// then collapses the single row into one empty cell spanning every column so nothing
        /// shows; columns 7 and 9 are hidden, and btnSaveProcess_Click shows them again after a
        /// save.
        /// </summary>
        protected void ShowNoResultFoundProcess(IList<SsPKYKProcess> List, GridView grd)
        {
            SsPKYKProcess f = new SsPKYKProcess();
            List.Add(f);

            grd.DataSource = List;
            grd.DataBind();
            int TotalColumns = grd.Columns.Count;
            TableCell c = new TableCell();
            c.Width = 0;
            grd.Rows[0].Cells.Clear();
            grd.Rows[0].Cells.Add(c);
            grd.Rows[0].Cells[0].ColumnSpan = TotalColumns;
            grd.Rows[0].Cells[0].HorizontalAlign = HorizontalAlign.Center;
            // Reset clears the grid's RowStyle settings for this request.
            grd.RowStyle.Reset();
            grd.Rows[0].Cells[0].Width = 0;
            grd.Rows[0].Cells[0].Text = string.Empty;
            grd.Columns[7].Visible = false;
            grd.Columns[9].Visible = false;
        }

        /// <summary>
        /// Same single-blank-row binding for the solution grid, used when a solution is about to be
        /// added and the grid has no rows; here only column 7 is hidden.
        /// </summary>
        protected void ShowNoResultFoundSolutions()
        {
            IList<SsPKYKSolution> List = new List<SsPKYKSolution>();
            SsPKYKSolution f = new SsPKYKSolution();
            List.Add(f);
            grdSolutions.DataSource = List;
            grdSolutions.DataBind();
            int TotalColumns = grdSolutions.Columns.Count;

            TableCell c = new TableCell();
            c.Width = 0;

            grdSolutions.Rows[0].Cells.Clear();
            grdSolutions.Rows[0].Cells.Add(c);
            grdSolutions.Rows[0].Cells[0].ColumnSpan = TotalColumns;
            grdSolutions.Rows[0].Cells[0].HorizontalAlign = HorizontalAlign.Center;
            grdSolutions.RowStyle.Reset();
            grdSolutions.Rows[0].Cells[0].Width = 0;
            grdSolutions.Rows[0].Cells[0].Text = string.Empty;
            grdSolutions.Columns[7].Visible = false;
        }

        #endregion

        #region General Case Data

        /// <summary>
        /// Runs on first load only: reads the exception id from the IDExc query value, fills the
        /// cause, cause factor and description labels, then looks up the case. int.Parse throws
        /// when IDExc is missing or not a number.
        /// </summary>
        protected void GeneralDataLoad()
        {
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();

            IDException = int.Parse(Request.QueryString["IDExc"]);
            ExceptionTrackBLL ExBLL = new ExceptionTrackBLL(oLoginInfo);
            ExceptionTrackFinder exFnd = new ExceptionTrackFinder();
            ExceptionTrack exc = new ExceptionTrack();

            exFnd.IdException = IDException;
            exc = ExBLL.SelectExceptionByID(exFnd);

            CausaBLL causaBLL = new CausaBLL(oLoginInfo);
            Causa causa = new Causa();
            causa.IdCausa = exc.IdCausa;
            causa.Culture = oLoginInfo.Culture;
            // The cause description comes back in the user's culture because Culture is set on the
            // request object before the call.
            causa = causaBLL.SelectCausaLng(causa);

            lblCause.Text = causa.Description;

            CauseFactorDAL causeFactorDA = new CauseFactorDAL();
            CauseFactor factor = new CauseFactor();
            IList<CauseFactor> Factorlist = new List<CauseFactor>();
            factor.IdCauseFactor = exc.IdFactorActor;
            factor.Culture = oLoginInfo.Culture;
            // Read through the data layer directly; if several factors come back the last one's
            // description wins, and none leaves the label unchanged.
            Factorlist = causeFactorDA.Select(factor);


            foreach (CauseFactor f in Factorlist)
            {
                lblCauseFactor.Text = f.Description;
            }

            lblDescription.Text = exc.Observaciones;
            // Must follow the IDException assignment, since SearchCase filters on that property.
            SearchCase(IDException);
        }

        /// <summary>
        /// Looks up the case attached to the current IDException and stores its id in IDCase, or
        /// null when none exists.
        /// </summary>
        protected void SearchCase(int Exception)
        {
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();
            SsPKYKProcessBLL proBLL = new SsPKYKProcessBLL(oLoginInfo);
            SsPKYKProcessFinder case_fnd = new SsPKYKProcessFinder();
            SsPKYKProcess Case = new SsPKYKProcess();

            case_fnd.IDException = IDException;

            Case = proBLL.SelectCase(case_fnd);

            if (Case != null)
                IDCase = Case.IDCase;
            else
                IDCase = null;

        }

        #endregion

        #region Executions

        /// <summary>
        /// Switches the process grid to its solved layout by hiding columns 7 to 9 and showing
        /// column 10, and hides the footer so no process can be added.
        /// </summary>
        private void LoadProcessSolved()
        {

            grdProcess.Columns[9].Visible = false;
            grdProcess.Columns[8].Visible = false;
            grdProcess.Columns[7].Visible = false;
            grdProcess.Columns[10].Visible = true;

            grdProcess.FooterRow.Visible = false;
        }

        /// <summary>
        /// Gathers solutions exactly as LoadSolution does, then switches the solution grid to its
        /// solved layout by hiding columns 6 and 7 and showing 8 and 9; unlike LoadSolution it does
        /// not make the close button visible.
        /// </summary>
        private void LoadSolutionSolved(IList<SsPKYKProcess> ListProcess)
        {
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();
            SsPKYKSolutionBLL solBLL = new SsPKYKSolutionBLL(oLoginInfo);
            SsPKYKSolutionFinder solFnd = new SsPKYKSolutionFinder();
            IList<SsPKYKSolution> ListSolution = new List<SsPKYKSolution>();
            IList<SsPKYKSolution> listSL = new List<SsPKYKSolution>();

            solFnd.Culture = oLoginInfo.Culture;

            foreach (SsPKYKProcess process in ListProcess)
            {
                solFnd.IDCaseProcess = process.IDCaseProcess;
                listSL = solBLL.SelectSolution(solFnd);

                foreach (SsPKYKSolution sol in listSL)
                {
                    ListSolution.Add(sol);
                }
            }

            grdSolutions.DataSource = ListSolution;
            grdSolutions.DataBind();

            LoadPartyInvolvedSolution(false);

            grdSolutions.Columns[7].Visible = false;
            grdSolutions.Columns[6].Visible = false;
            grdSolutions.Columns[9].Visible = true;
            grdSolutions.Columns[8].Visible = true;
        }

        
        /// <summary>
        /// Fills the three process dropdowns either in the row being edited (Edit true, selecting
        /// the given ids) or in the footer (Edit false, ids ignored).
        /// </summary>
        protected void LoadDropDown(bool Edit, string IDSCMProcess, string IDOcurrenceProb, string IDImpact)
        {
            LoadSCMProcess(Edit, IDSCMProcess);
            LoadOcurrenceProbability(Edit, IDOcurrenceProb);
            LoadImpact(Edit, IDImpact);
        }

        /// <summary>
        /// Resets the two solution autocompletes in the edit row or footer; passing null names
        /// clears them.
        /// </summary>
        protected void LoadDropDownSolution(bool Edit, string Waste, string CaseSolution)
        {
            LoadWaste(Edit, Waste);
            LoadCaseSolution(Edit, CaseSolution);
        }
        
        /// <summary>
        /// Binds the localized SCM process list and then appends the AllItemsCmb entry with value
        /// "-1" at the end; the footer starts on "-1", which CalculeteRisk and
        /// ddlProcess_SelectedIndexChange treat as nothing chosen.
        /// </summary>
        protected void LoadSCMProcess(bool Edit, string IDSCMProcess)
        {
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();
            IList<SCMProcess> List = new List<SCMProcess>();
            SCMProcessBLL solBLL = new SCMProcessBLL(oLoginInfo);
            SCMProcess sol = new SCMProcess();
            DropDownList ddlList = new DropDownList();

            sol.Culture = oLoginInfo.Culture;
            List = solBLL.SelectSCMProcess(sol);

            if (Edit)
            {
                ddlList = (DropDownList)grdProcess.Rows[grdProcess.EditIndex].FindControl("ddlProcess");
            }
            else
            {
                ddlList = (DropDownList)grdProcess.FooterRow.FindControl("ddlProcess");
            }

            ddlList.DataSource = List;
            ddlList.DataTextField = "DisplayName";
            ddlList.DataValueField = "IDSCMProcess";
            ddlList.DataBind();

            ddlList.Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));

            if (Edit)
            {
                // The id comes from the row's hidden field; ASP.NET throws if SelectedValue names
                // a value that is not in the bound list.
                ddlList.SelectedValue = IDSCMProcess;
            }
            else
            {
                ddlList.SelectedValue = "-1";
            }
        }

        /// <summary>
        /// Same pattern as LoadSCMProcess for occurrence probabilities, keyed by
        /// IDOcurrenceProbability, with "-1" as the unchosen entry.
        /// </summary>
        protected void LoadOcurrenceProbability(bool Edit, string IDOcerenceProb)
        {
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();
            IList<OcurrenceProbability> List = new List<OcurrenceProbability>();
            OcurrenceProbabilityBLL ocurrenceProbBLL = new OcurrenceProbabilityBLL(oLoginInfo);
            OcurrenceProbability ocurrenceProb = new OcurrenceProbability();
            DropDownList ddlList = new DropDownList();

            ocurrenceProb.Culture = oLoginInfo.Culture;
            List = ocurrenceProbBLL.SelectOcurrenceProbability(ocurrenceProb);

            if (Edit)
            {
                ddlList = (DropDownList)grdProcess.Rows[grdProcess.EditIndex].FindControl("ddlOccrrProb");
            }
            else
            {
                ddlList = (DropDownList)grdProcess.FooterRow.FindControl("ddlOccrrProb");
            }

            ddlList.DataSource = List;
            ddlList.DataTextField = "DisplayName";
            ddlList.DataValueField = "IDOcurrenceProbability";
            ddlList.DataBind();

            ddlList.Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));

            if (Edit)
            {
                ddlList.SelectedValue = IDOcerenceProb;
            }
            else
            {
                ddlList.SelectedValue = "-1";
            }
        }

        /// <summary>
        /// Same pattern for impacts, keyed by IDImpact, again with "-1" appended as the unchosen
        /// entry.
        /// </summary>
        protected void LoadImpact(bool Edit, string IDImpact)
        {
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();
            IList<Impact> List = new List<Impact>();
            ImpactBLL impactBLL = new ImpactBLL(oLoginInfo);
            Impact impact = new Impact();
            DropDownList ddlList = new DropDownList();

            impact.Culture = oLoginInfo.Culture;
            List = impactBLL.SelectImpact(impact);

            if (Edit)
            {
                ddlList = (DropDownList)grdProcess.Rows[grdProcess.EditIndex].FindControl("ddlImpact");
            }
            else
            {
                ddlList = (DropDownList)grdProcess.FooterRow.FindControl("ddlImpact");
            }

            ddlList.DataSource = List;
            ddlList.DataTextField = "DisplayName";
            ddlList.DataValueField = "IDImpact";
            ddlList.DataBind();

            ddlList.Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));

            if (Edit)
            {
                ddlList.SelectedValue = IDImpact;
            }
            else
            {
                ddlList.SelectedValue = "-1";
            }
        }

        /// <summary>
        /// Puts a waste name and its id into the waste autocomplete of the edit row or footer, or
        /// clears both when no name is given.
        /// </summary>
        protected void LoadWaste(bool Edit, string Waste)
        {

            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();
            WasteBLL wasteBLL = new WasteBLL(oLoginInfo);
            Waste waste = new Waste();
            SupplyTrackAutocompleteAdd AutoCompDisplayName = new SupplyTrackAutocompleteAdd();
            if (Edit)
            {
                AutoCompDisplayName = (SupplyTrackAutocompleteAdd)grdSolutions.Rows[grdSolutions.EditIndex].FindControl("AutocompleteWaste");
            }
            else
            {
                AutoCompDisplayName = (SupplyTrackAutocompleteAdd)grdSolutions.FooterRow.FindControl("AutocompleteWaste");
            }

            // Resetting the shared solution id here means waste suggestions from GetWasteList use
            // 0 until AutocompleteSolution_Select sets a chosen solution.
            idSolution = 0;

            if (Waste != null)
            {
                waste.DisplayName = Waste;
                // The id is found by display name, so the label text shown in the grid must match
                // the stored name for the lookup to find it.
                waste = wasteBLL.SelectWasteByDisplayName(waste);
                AutoCompDisplayName.Text = Waste;
                AutoCompDisplayName.valueID = waste.IDWaste.ToString();
            }
            else
            {
                AutoCompDisplayName.Text = string.Empty;
                AutoCompDisplayName.valueID = string.Empty;
            }
        }

        /// <summary>
        /// Same as LoadWaste for the case-solution autocomplete, without touching the shared
        /// solution id.
        /// </summary>
        protected void LoadCaseSolution(bool Edit, string CaseSolution)
        {
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();
            CaseSolutionBLL CaseSolBLL = new CaseSolutionBLL(oLoginInfo);
            CaseSolution CaseSol = new CaseSolution();
            SupplyTrackAutocompleteAdd AutoCompDisplayName = new SupplyTrackAutocompleteAdd();

            if (Edit)
            {
                AutoCompDisplayName = (SupplyTrackAutocompleteAdd)grdSolutions.Rows[grdSolutions.EditIndex].FindControl("AutocompleteSolution");
            }
            else
            {
                AutoCompDisplayName = (SupplyTrackAutocompleteAdd)grdSolutions.FooterRow.FindControl("AutocompleteSolution");
            }

            if (CaseSolution != null)
            {
                CaseSol.DisplayName = CaseSolution;
                CaseSol = CaseSolBLL.SelectCaseSolutionByDisplayName(CaseSol);
                AutoCompDisplayName.Text = CaseSolution;
                AutoCompDisplayName.valueID = CaseSol.IDCaseSolution.ToString();
            }
            else
            {
                AutoCompDisplayName.Text = string.Empty;
                AutoCompDisplayName.valueID = string.Empty;
            }
        }

        /// <summary>
        /// Loads the close-wizard grids: with Solution false the processes for step one go to
        /// grdCloseProcess, with Solution true the processes for step two go to grdCloseSolution.
        /// The IDCase cast requires a case to exist.
        /// </summary>
        protected void LoadProcessCloseCase(bool Solution)
        {
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();
            SsPKYKProcessBLL proBLL = new SsPKYKProcessBLL(oLoginInfo);
            SsPKYKProcessFinder procFnd = new SsPKYKProcessFinder();
            IList<SsPKYKProcess> list = new List<SsPKYKProcess>();

            procFnd.Culture = oLoginInfo.Culture;
            procFnd.IDCase = (int)IDCase;
            if (!Solution)
            {
                list = proBLL.SelectSsPKYKProcessForCloseCase(procFnd);

                grdCloseProcess.DataSource = list;
                grdCloseProcess.DataBind();
            }
            else
            {
                list = proBLL.SelectSsPKYKProcessForCloseSolution(procFnd);

                grdCloseSolution.DataSource = list;
                grdCloseSolution.DataBind();
            }
        }

        protected void LoadSolutionCloseCase()
        {
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();
            SsPKYKProcessBLL proBLL = new SsPKYKProcessBLL(oLoginInfo);
            SsPKYKProcessFinder procFnd = new SsPKYKProcessFinder();
            IList<SsPKYKProcess> list = new List<SsPKYKProcess>();

            procFnd.Culture = oLoginInfo.Culture;
            procFnd.IDCase = (int)IDCase;
            list = proBLL.SelectProcess(procFnd);
        }

        #endregion

        #region Process

        #region General Buttons


        /// <summary>
        /// Shows the footer row, already filled by LoadDropDown, and hides the main buttons while a
        /// new process is being entered.
        /// </summary>
        protected void btnNewProcess_Click(object sender, EventArgs e)
        {
            grdProcess.FooterRow.Visible = true;
            hideButtons();
        }

        /// <summary>
        /// Saves the process typed into the footer, creating the case first when the exception has
        /// none, then saves its involved users and rebinds everything.
        /// </summary>
        protected void btnSaveProcess_Click(object sender, EventArgs e)
        {
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();
            int AIDCase;
            SsPKYKProcessBLL proBLL = new SsPKYKProcessBLL(oLoginInfo);
            SsPKYKProcess process = new SsPKYKProcess();
            //Process Task
            DropDownList ddlProcess = new DropDownList();
            ddlProcess = (DropDownList)grdProcess.FooterRow.FindControl("ddlProcess");

            //Ocurrence Probability
            DropDownList ddlOccProb = new DropDownList();
            ddlOccProb = (DropDownList)grdProcess.FooterRow.FindControl("ddlOccrrProb");

            //Impact
            DropDownList ddlImpact = new DropDownList();
            ddlImpact = (DropDownList)grdProcess.FooterRow.FindControl("ddlImpact");

            //Process Owner
            SupplyTrackAutoCompleteUserName txtProOw = new SupplyTrackAutoCompleteUserName();
            txtProOw = (SupplyTrackAutoCompleteUserName)grdProcess.FooterRow.FindControl("txtProceOw");

            // The first process of an exception creates the case; the new id is kept in IDCase so
            // later saves reuse it.
            if (!IDCase.HasValue)
            {
                process.IDException = IDException;
                IDCase = proBLL.InsertExceptionCase(process);
            }
            process.IDCase = (int)IDCase;

            // Selected values are parsed as integers; an unchosen dropdown still parses, as -1.
            process.IDSCMProcess = int.Parse(ddlProcess.SelectedValue);
            process.IDOcurrenceProbability = int.Parse(ddlOccProb.SelectedValue);
            process.IDImpact = int.Parse(ddlImpact.SelectedValue);
            process.UserOwner = txtProOw.Login;

            // InsertProcess returns the new process row id, which links the involved users saved
            // next.
            AIDCase = proBLL.InsertProcess(process);
            SavePartyInvolvedProcess(AIDCase, false, ddlProcess.SelectedItem.Text);

            // Rebinding hides the footer again, and LoadDropDown refills the new footer's
            // dropdowns.
            LoadProcess(false);
            LoadDropDown(false, null, null, null);
            // These columns were hidden by ShowNoResultFoundProcess when the grid had no rows, so
            // they are shown again once a process exists.
            grdProcess.Columns[7].Visible = true;
            grdProcess.Columns[9].Visible = true;
        }

        /// <summary>
        /// Replaces the involved users of one process with the logins in the edit row's or footer's
        /// autocomplete; each login becomes one PartyInvolvedSsPKYK and the whole list goes to
        /// UpdatePartyInvolvedProcess with the process id.
        /// </summary>
        protected void SavePartyInvolvedProcess(int IDProcess, bool Edit, string SCMProcess)
        {
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();
            SupplyTrackAutoCompleteUserNameList AutoCompuserList = new SupplyTrackAutoCompleteUserNameList();
            IList<string> list = new List<string>();
            IList<PartyInvolvedSsPKYK> users = new List<PartyInvolvedSsPKYK>();
            PartyInvolvedSsPKYKBLL partyInvBLL = new PartyInvolvedSsPKYKBLL(oLoginInfo);
            if (Edit)
            {
                AutoCompuserList = (SupplyTrackAutoCompleteUserNameList)grdProcess.Rows[grdProcess.EditIndex].FindControl("AutoComInvolvedProcess");
            }
            else
            {
                AutoCompuserList = (SupplyTrackAutoCompleteUserNameList)grdProcess.FooterRow.FindControl("AutoComInvolvedProcess");
            }
            list = AutoCompuserList.ListLogin;

            // When the control reports no list, nothing is sent and the stored parties are left as
            // they were.
            if (list != null)
            {

                foreach (string login in list)
                {
                    PartyInvolvedSsPKYK party = new PartyInvolvedSsPKYK();

                    party.UserInvolved = login;

                    users.Add(party);
                }

                partyInvBLL.UpdatePartyInvolvedProcess(users, IDProcess);
            }
        }
        #endregion

        #region Solution Buttons

        /// <summary>
        /// Opens the solution footer for the process whose id arrives as the button's
        /// CommandArgument.
        /// </summary>
        protected void btnAddSolution_Click(object sender, CommandEventArgs e)
        {
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();

            // An empty grid renders no footer, so a single blank row is bound and hidden first.
            if (grdSolutions.Rows.Count == 0)
            {
                ShowNoResultFoundSolutions();
                grdSolutions.Rows[0].Visible = false;
            }

            // int.Parse throws if the command argument is not a number.
            int IDCaseProcess = int.Parse((e.CommandArgument).ToString());

            SsPKYKProcessBLL proBLL = new SsPKYKProcessBLL(oLoginInfo);
            SsPKYKProcess proc = new SsPKYKProcess();
            SsPKYKProcessFinder proFinder = new SsPKYKProcessFinder();

            proFinder.Culture = oLoginInfo.Culture;
            proFinder.IDCaseProcess = IDCaseProcess;

            proc = proBLL.SelectProcessObject(proFinder);

            Label lblSCMPro = new Label();
            HiddenField IDProcess = new HiddenField();

            // The footer shows the process's SCM display name and keeps its process id in
            // hfdIDProcess, which btnSaveSolution_Click reads as the IDCaseProcess of the new
            // solution.
            lblSCMPro = (Label)grdSolutions.FooterRow.FindControl("lblSCMProcesFooter");
            IDProcess = (HiddenField)grdSolutions.FooterRow.FindControl("hfdIDProcess");

            lblSCMPro.Text = proc.DisplayNameSCMProcess;
            IDProcess.Value = proc.IDCaseProcess.ToString();

            // An open edit in either grid is abandoned by resetting its EditIndex to -1 and
            // rebinding.
            if (grdSolutions.EditIndex != -1)
            {
                grdSolutions.EditIndex = -1;
                LoadProcess(false);
            }

            if (grdProcess.EditIndex != -1)
            {
                grdProcess.EditIndex = -1;
                LoadProcess(false);
            }

            // Process entry and solution entry are not offered together, so the process footer is
            // hidden.
            grdProcess.FooterRow.Visible = false;

            grdSolutions.FooterRow.Visible = true;
            
            // Clears both solution autocompletes and resets the shared solution id.
            LoadDropDownSolution(false, null, null);

            grdSolutions.Columns[7].Visible = true;

            hideButtons();
        }

      

        #endregion

        #region Editing Process

        /// <summary>
        /// Puts one process row into edit mode. The current ids and owner name are read from the
        /// displayed row first, since the rebind that follows rebuilds that row's controls.
        /// </summary>
        protected void btnEditProcess_Click(object sender, GridViewEditEventArgs e)
        {
            HiddenField IDProcess = new HiddenField();
            IDProcess = (HiddenField)this.grdProcess.Rows[e.NewEditIndex].FindControl("hfdIDSCMProcess");

            HiddenField IDOcurrProb = new HiddenField();
            IDOcurrProb = (HiddenField)this.grdProcess.Rows[e.NewEditIndex].FindControl("hfdIDOcurrenceProbability");

            HiddenField IDImpac = new HiddenField();
            IDImpac = (HiddenField)this.grdProcess.Rows[e.NewEditIndex].FindControl("hfdIDImpact");

            Label UserProcess = new Label();
            UserProcess = (Label)this.grdProcess.Rows[e.NewEditIndex].FindControl("lblProcessOwner");

            grdProcess.EditIndex = e.NewEditIndex;
            // Only one grid is in edit mode at a time.
            grdSolutions.EditIndex = -1;

            // Edit true makes LoadPartyInvolvedProcess fill only the row being edited.
            LoadProcess(true);

            grdProcess.FooterRow.Visible = false;

            // The ids read above preselect the edit row's dropdowns.
            LoadDropDown(true, IDProcess.Value, IDOcurrProb.Value, IDImpac.Value);

            LoadOwnerUserProcess(UserProcess.Text);

            hideButtons();
        }

        /// <summary>
        /// Fills the edit row's owner autocomplete by looking the user up from the display name
        /// shown in the grid; if several users match the last one wins, and no match leaves the
        /// control unchanged.
        /// </summary>
        protected void LoadOwnerUserProcess(string UserName)
        {
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();
            SupplyTrackAutoCompleteUserName txtUserName = new SupplyTrackAutoCompleteUserName();
            txtUserName = (SupplyTrackAutoCompleteUserName)grdProcess.Rows[grdProcess.EditIndex].FindControl("txtProceOw");


            UserBLL userBLL = new UserBLL(oLoginInfo);
            UserFinder user = new UserFinder();
            IList<User> list = new List<User>();

            user.UserName = UserName;
            list = userBLL.SelectByUserName(user);

            foreach (User us in list)
            {
                txtUserName.Login = us.Login;
                txtUserName.UserName = us.Name;
            }
        }

        /// <summary>
        /// Writes the edited row's dropdown values, owner and process id back, replaces its
        /// involved users, then leaves edit mode and rebinds.
        /// </summary>
        protected void btnUpdateProcess_Click(object sender, GridViewUpdateEventArgs e)
        {
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();

            SsPKYKProcessBLL proBLL = new SsPKYKProcessBLL(oLoginInfo);
            SsPKYKProcess process = new SsPKYKProcess();

            //Process Task
            DropDownList ddlProcess = new DropDownList();
            ddlProcess = (DropDownList)grdProcess.Rows[grdProcess.EditIndex].FindControl("ddlProcess");

            //Ocurrence Probability
            DropDownList ddlOccProb = new DropDownList();
            ddlOccProb = (DropDownList)grdProcess.Rows[grdProcess.EditIndex].FindControl("ddlOccrrProb");

            //Impact
            DropDownList ddlImpact = new DropDownList();
            ddlImpact = (DropDownList)grdProcess.Rows[grdProcess.EditIndex].FindControl("ddlImpact");

            //Process Owner
            SupplyTrackAutoCompleteUserName txtProOw = new SupplyTrackAutoCompleteUserName();
            txtProOw = (SupplyTrackAutoCompleteUserName)grdProcess.Rows[grdProcess.EditIndex].FindControl("txtProceOw");

            Label lblID = new Label();
            lblID = (Label)grdProcess.Rows[grdProcess.EditIndex].FindControl("lblID");

            process.IDSCMProcess = int.Parse(ddlProcess.SelectedValue);
            process.IDOcurrenceProbability = int.Parse(ddlOccProb.SelectedValue);
            process.IDImpact = int.Parse(ddlImpact.SelectedValue);
            process.UserOwner = txtProOw.Login;
            // The process row id comes from the lblID label of the edit row.
            process.IDCaseProcess = int.Parse(lblID.Text);

            proBLL.UpdateProcess(process);

            // Parties are saved while EditIndex still points at the row, because
            // SavePartyInvolvedProcess reads the edit row's control.
            SavePartyInvolvedProcess(int.Parse(lblID.Text), true, ddlProcess.SelectedItem.Text);
            grdProcess.EditIndex = -1;
            LoadProcess(false);
            LoadDropDown(false, null, null, null);
        }

        /// <summary>
        /// Leaves edit mode without saving and rebinds both grids and the footer dropdowns.
        /// </summary>
        protected void btnCancelProcess_Click(object sender, GridViewCancelEditEventArgs e)
        {
            grdProcess.EditIndex = -1;
            LoadProcess(false);
            LoadDropDown(false, null, null, null);
        }
        #endregion

        #region Delete Process

        /// <summary>
        /// Deletes the process whose id is in hdfIDProcessDel unless it still has solutions, in
        /// which case only the alert dialog is shown.
        /// </summary>
        protected void btnDeleteProcess_Click(object sender, CommandEventArgs e)
        {
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();
            int IDCaseProcess = int.Parse(hdfIDProcessDel.Value);
            string CaseProcess = string.Empty;

            SsPKYKSolutionBLL solutBLL = new SsPKYKSolutionBLL(oLoginInfo);
            SsPKYKSolutionFinder solutFind = new SsPKYKSolutionFinder();
            IList<SsPKYKSolution> ListSolut = new List<SsPKYKSolution>();

            SsPKYKProcessBLL proBLL = new SsPKYKProcessBLL(oLoginInfo);
            SsPKYKProcessFinder proc = new SsPKYKProcessFinder();

            PartyInvolvedSsPKYKBLL PartyInvolvBLL = new PartyInvolvedSsPKYKBLL(oLoginInfo);
            PartyInvolvedSsPKYK PartyInvolv = new PartyInvolvedSsPKYK();

            solutFind.IDCaseProcess = IDCaseProcess;
            ListSolut = solutBLL.SelectSolution(solutFind);

            if (ListSolut.Count > 0)
            {
                dlgAlertProcessSol.VisibleOnLoad = true;
            }
            else
            {
                // Involved users are deleted before the process row itself, then DeleteCase
                // removes the case if this was its last process.
                proc.IDCaseProcess = IDCaseProcess;
                PartyInvolv.IDCaseProcess = IDCaseProcess;
                PartyInvolvBLL.DeleteAllPartyInvolvedProcess(PartyInvolv);
                proBLL.DeleteProcess(proc);
                DeleteCase();
            }
            // Rebinding runs in both branches, so the grid reflects the database either way.
            LoadProcess(false);
            LoadDropDown(false, null, null, null);
        }

        /// <summary>
        /// Removes the case when no process rows remain and sets IDCase to null, so the next saved
        /// process creates a new case through btnSaveProcess_Click. The IDCase cast requires a case
        /// to exist.
        /// </summary>
        private void DeleteCase()
        {
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();

            SsPKYKProcessBLL proc_bll = new SsPKYKProcessBLL(oLoginInfo);
            SsPKYKProcessFinder proc_fnd = new SsPKYKProcessFinder();
            IList<SsPKYKProcess> list = new List<SsPKYKProcess>();

            proc_fnd.IDCase = (int)IDCase;

            list = proc_bll.SelectProcess(proc_fnd);

            if (list.Count == 0)
            {
                proc_bll.DeleteSsPKYKCase(proc_fnd);
                IDCase = null;
            }
        }

        #endregion

        #region EvenetChanged

        /// <summary>
        /// When an SCM process is chosen in the edit row or footer, proposes its owner: the actor
        /// code for that process is stored in Actor, GetInfoActor turns it into a login for the
        /// exception's document, and the owner autocomplete is filled with that user; "-1" or no
        /// login clears the owner.
        /// </summary>
        protected void ddlProcess_SelectedIndexChange(object sender, EventArgs e)
        {
            string login;
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();

            UserBLL userBLL = new UserBLL(oLoginInfo);
            UserFinder userParam = new UserFinder();
            IList<global::SupplyTrack.Objects.User> userList = new List<User>();

            SCMProcessBLL procBLL = new SCMProcessBLL(oLoginInfo);
            SCMProcess proc = new SCMProcess();

            SupplyTrackAutoCompleteUserName UserName = new SupplyTrackAutoCompleteUserName();

            DropDownList ddl_proc = new DropDownList();
            //Text box fixer
            CompareValidator CompVal = new CompareValidator();

            // An EditIndex above -1 means a row is being edited, so its controls are used;
            // otherwise the footer's.
            if (grdProcess.EditIndex > -1)
            {
                //Fixer
                UserName = (SupplyTrackAutoCompleteUserName)(grdProcess.Rows[grdProcess.EditIndex].FindControl("txtProceOw"));
                ddl_proc = (DropDownList)(grdProcess.Rows[grdProcess.EditIndex].FindControl("ddlProcess"));
                //COmpare fixer
                CompVal = (CompareValidator)grdProcess.Rows[grdProcess.EditIndex].FindControl("vldProcess");
            }
            else
            {
                //Fixer
                UserName = (SupplyTrackAutoCompleteUserName)(grdProcess.FooterRow.FindControl("txtProceOw"));
                ddl_proc = (DropDownList)(grdProcess.FooterRow.FindControl("ddlProcess"));
                //Compare fixer
                CompVal = (CompareValidator)grdProcess.FooterRow.FindControl("vldProcess");
            }

            if (ddl_proc.SelectedValue != "-1")
            {
                proc.IDSCMProcess = int.Parse(ddl_proc.SelectedValue);
                proc = procBLL.SelectActorSCMProcessByID(proc);
                // Actor must be set before GetInfoActor, whose helpers pass it to the recipient
                // queries.
                Actor = proc.Actor;

                login = GetInfoActor();

                if (login != string.Empty)
                {
                    userParam.Login = login;
                    userList = userBLL.SelectByLogin(userParam);
                    // When several users share the login the last one fills the control; none
                    // leaves it unchanged.
                    foreach (User user in userList)
                    {
                        UserName.Login = user.Login;
                        UserName.UserName = user.Name;
                    }
                }
                else
                {
                    UserName.Login = string.Empty;
                    UserName.UserName = string.Empty;
                }
            }
            else
            {
                UserName.Login = string.Empty;
                UserName.UserName = string.Empty;
            }
        }
        #endregion

        #region get Info notifcaction

        /// <summary>
        /// Resolves a login for the current Actor by running the recipient query that matches
        /// TypeDoc and taking the Login column of its first row; a result with no rows, or an
        /// unknown TypeDoc, gives an empty string. The helpers also set NumberDoc as a side effect.
        /// </summary>
        private string GetInfoActor()
        {
            string cNet = ApplicationSettings.ConnectionString;
            DataSet ds = new DataSet();
            DataTable dtFac;
            DataRow drFac = null;
            string login = string.Empty;

            // Case labels must match those produced by GetDocument.
            switch (TypeDoc)
            {
                //Compra
                case "Purchase Invoices":
                    ds = GetInfoWMS(cNet);
                    // Only the first row is used even when the query returns several recipients.
                    if (ds.Tables[0].Rows.Count >= 1)
                    {
                        drFac = ds.Tables[0].Rows[0];

                        login = Convert.ToString(drFac["Login"]);

                    }
                    return login;
                //Service
                case "Invoices SCM":
                    ds = GetInfoWMS(cNet);
                    if (ds.Tables[0].Rows.Count >= 1)
                    {
                        drFac = ds.Tables[0].Rows[0];

                        login = Convert.ToString(drFac["Login"]);
                    }
                    return login;
                //Warehouse
                case "Warehouse Reception":
                    ds = GetInfoWMS(cNet);
                    if (ds.Tables[0].Rows.Count >= 1)
                    {
                        drFac = ds.Tables[0].Rows[0];

                        login = Convert.ToString(drFac["Login"]);
                    }
                    return login;
                //Release
                case "Release Purchase":
                    ds = GetInfoRelease(cNet);
                    if (ds.Tables[0].Rows.Count >= 1)
                    {
                        drFac = ds.Tables[0].Rows[0];

                        login = Convert.ToString(drFac["Login"]);
                    }
                    return login;
                //BL
                case "Transportation Document":
                    ds = GetInfoBL(cNet);
                    if (ds.Tables[0].Rows.Count >= 1)
                    {
                        drFac = ds.Tables[0].Rows[0];

                        login = Convert.ToString(drFac["Login"]);
                    }
                    return login;
                //Max Min
                case "Maximum and Minimum Console":
                    ds = GetInfoMaxMin(cNet);
                    if (ds.Tables[0].Rows.Count >= 1)
                    {
                        drFac = ds.Tables[0].Rows[0];

                        login = Convert.ToString(drFac["Login"]);
                    }
                    return login;
                //Import/Export
                case "Operation: Import/Export":
                    ds = GetInfoPrepedimento(cNet);
                    if (ds.Tables[0].Rows.Count >= 1)
                    {
                        drFac = ds.Tables[0].Rows[0];

                        login = Convert.ToString(drFac["Login"]);
                    }
                    return login;
 
                default:
                    return string.Empty;
            }
        }

        private DataSet GetInfoPurcaseInvoice(string cNet, char TypeFactura)
        {
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();
            int idFactura = 0;
            DataSet dsNoti = new DataSet();

            ExceptionTrackBLL exceptioBLL = new ExceptionTrackBLL(oLoginInfo);
            ExceptionTrackFinder excepFin = new ExceptionTrackFinder();
            IList<ExceptionTrack> lista = new List<ExceptionTrack>();

            excepFin.IdException = IDException;
            lista = exceptioBLL.Select(excepFin);

            foreach (ExceptionTrack exc in lista)
            {
                if (TypeFactura == 'C')
                {
                    FacturaDetalleBLL factDetBLL = new FacturaDetalleBLL(oLoginInfo);
                    FacturaDetalle factDet = new FacturaDetalle();

                    factDet = factDetBLL.Select((int)exc.IdDetalleFactura);

                    idFactura = factDet.IdFactura;
                }
                else
                {
                    FacturaDetalleServicioBLL factDetServBLL = new FacturaDetalleServicioBLL(oLoginInfo);
                    FacturaDetalleServicio factDetServ = new FacturaDetalleServicio();

                    factDetServ = factDetServBLL.Select((int)exc.IdDetalleFacturaServicio);

                    idFactura = factDetServ.IdFactura;
                }
            }

            dsNoti = clsNotificaciones.ConsultarDatosNotificacionFacturas(cNet, idFactura, oLoginInfo.Login,oLoginInfo.Culture);

            return dsNoti;

        }

        private string getLoginPurchaseInvoice(DataSet InfoInvoice)
        {
            string login = string.Empty;
            DataRow drFac = InfoInvoice.Tables[0].Rows[0];

            switch (Actor)
            {
                case "P":
                case "CL":
                    login = drFac["PC_Login"].ToString();
                    break;
                case "C":
                case "V":
                    login = drFac["CV_Login"].ToString();
                    break;
                case "UD":
                    login = drFac["UD_Login"].ToString();
                    break;

                case "AUD":
                    //Este metodo agrega la ubicacion por destino y el login  obtiene el login de uno de los usuarios 
                    DataTable dtAdm = clsUbicacion.ConsultarAdministradores(ApplicationSettings.ConnectionString,int.Parse(drFac["IdUbicacionDestino"].ToString())).Tables[0];
                    foreach (DataRow fila in dtAdm.Rows)
                    {
                        login = fila["Login"].ToString();
                    }    
                    break;
                case "COM":
                    login = drFac["COM_Login"].ToString();
                    break;
                case "PLN":
                    IList<Planner> lisGest = new List<Planner>();

                    PlannerDAL planner = new PlannerDAL();
                    lisGest = planner.GetPlannersOfInvoice(int.Parse(drFac["IdFactura"].ToString()));
                    if (lisGest != null)
                    {
                        foreach (Planner pln in lisGest)
                        {
                            login = pln.Login;
                        }
                    }
                    break;

                default:
                    break;
            }

            NumberDoc = drFac["Numero"].ToString();

            if (login == null)
                login = string.Empty;

            return login;
        }

        /// <summary>
        /// Finds the reception of the exception, stores its number in NumberDoc and asks for
        /// notification recipients filtered by the comma-wrapped actor code, the current login and
        /// company.
        /// </summary>
        private DataSet GetInfoWMS(string cNet)
        {
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();
            DataSet ds = new DataSet();
            int? IDRecepcion = null;

            ExceptionTrackBLL exceptioBLL = new ExceptionTrackBLL(oLoginInfo);
            ExceptionTrackFinder excepFin = new ExceptionTrackFinder();
            IList<ExceptionTrack> lista = new List<ExceptionTrack>();

            excepFin.IdException = IDException;
            lista = exceptioBLL.Select(excepFin);

            foreach (ExceptionTrack exc in lista)
            {
                // The last exception row's reception id wins; the later cast throws if it is still
                // null, so the exception must be tied to a reception.
                IDRecepcion = exc.IdWMSReception;
            }

            RecepcionUbicacionBLL recepBLL = new RecepcionUbicacionBLL(oLoginInfo);
            RecepcionUbicacion rep = new RecepcionUbicacion();

            rep = recepBLL.Select((int)IDRecepcion);

            NumberDoc = rep.Numero;

            // The actor is wrapped in commas; with Actor "UD" the query receives ",UD,".
            ds = clsNotificaciones.ConsultarDestinatariosRecepcionUbicacion(cNet, (int)IDRecepcion, "," + Actor + ",", oLoginInfo.Login, oLoginInfo.IdCompany);

            return ds;
        }

        /// <summary>
        /// Goes from the exception's release detail to its release, storing the release number in
        /// NumberDoc, then queries that release's recipients.
        /// </summary>
        private DataSet GetInfoRelease(string cNet)
        {
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();
            DataSet ds = new DataSet();
            int IDReleaseDetail = 0;
            int IDRelease = 0;

            ExceptionTrackBLL exceptioBLL = new ExceptionTrackBLL(oLoginInfo);
            ExceptionTrackFinder excepFin = new ExceptionTrackFinder();
            IList<ExceptionTrack> lista = new List<ExceptionTrack>();

            excepFin.IdException = IDException;
            lista = exceptioBLL.Select(excepFin);

            foreach (ExceptionTrack exc in lista)
            {
               // The cast throws when the exception has no release detail.
               IDReleaseDetail = (int)exc.IdReleaseDetail;
            }

            ReleaseDetailBLL releaseDetailBLL = new ReleaseDetailBLL(oLoginInfo);
            ReleaseDetailFinder releaseDet = new ReleaseDetailFinder();
            IList<ReleaseDetail> list = new List<ReleaseDetail>();

            releaseDet.IdReleaseDetail = IDReleaseDetail;
            list = releaseDetailBLL.SelectReleaseDetailSearch(releaseDet);

            // When the search returns several details, the last one sets both the release id and
            // the number; none leaves the id at 0.
            foreach (ReleaseDetail release in list)
            {
                IDRelease = release.IdRelease;
                NumberDoc = release.ReleaseNumber;
            }
            ds = clsNotificaciones.SelectReleaseNotificationRecipients(cNet, (int)IDRelease, "," + Actor
                                                                        + ",", oLoginInfo.Login, oLoginInfo.IdCompany, null);
            return ds;
        }

        /// <summary>
        /// Reads the transport document of the exception, stores its guides in NumberDoc and
        /// queries its recipients.
        /// </summary>
        private DataSet GetInfoBL(string cNet)
        {
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();
            DataSet ds = new DataSet();
            int IDBL = 0;

            ExceptionTrackBLL exceptioBLL = new ExceptionTrackBLL(oLoginInfo);
            ExceptionTrackFinder excepFin = new ExceptionTrackFinder();
            IList<ExceptionTrack> lista = new List<ExceptionTrack>();

            excepFin.IdException = IDException;
            lista = exceptioBLL.Select(excepFin);

            foreach (ExceptionTrack exc in lista)
            {
                IDBL = (int)exc.IdDocumentoTransporte;
            }

            DocumentoTransporteBLL documentoBLL = new DocumentoTransporteBLL(oLoginInfo);
            DocumentoTransporte BL = new DocumentoTransporte();
            BL = documentoBLL.Select(IDBL);

            // NumberDoc joins the three guide fields with single spaces; guides "A", "B" and an
            // empty third give "A B " with a trailing space.
            NumberDoc = BL.Guia1 + " " + BL.Guia2 + " " + BL.Guia3;
            ds = clsNotificaciones.ConsultarDestinatariosNotificacionDocumentoTransporte(cNet, IDBL, "," + Actor + ",", oLoginInfo.Login, oLoginInfo.IdCompany);
            return ds;
        }

        /// <summary>
        /// Runs a stored procedure directly; its parameter array is positional, so the order event
        /// id, comma-wrapped actor, login, company must match the procedure's parameters.
        /// </summary>
        private DataSet GetInfoMaxMin(string cNet)
        {
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();
            DataSet ds = new DataSet();
            clsObtenDS clsObtenDatos = new clsObtenDS();

            int IDMaxMin = 0;

            ExceptionTrackBLL exceptioBLL = new ExceptionTrackBLL(oLoginInfo);
            ExceptionTrackFinder excepFin = new ExceptionTrackFinder();
            IList<ExceptionTrack> lista = new List<ExceptionTrack>();

            excepFin.IdException = IDException;
            lista = exceptioBLL.Select(excepFin);

            foreach (ExceptionTrack exc in lista)
            {
                IDMaxMin = (int)exc.IdMaxMinEvent;
                // The event id itself serves as the document number.
                NumberDoc = exc.IdMaxMinEvent.ToString();
            }
            ArrayList parametros = new ArrayList();
            parametros.Add(IDMaxMin);
            parametros.Add("," + Actor + ",");
            parametros.Add(oLoginInfo.Login);
            parametros.Add(oLoginInfo.IdCompany);
            ds = clsObtenDatos.LeerSPEnDataSet("ST_SelectMaxMinConfirmationRecipients", cNet, parametros.ToArray());

            return ds;
        }

        /// <summary>
        /// Follows the exception's invoice detail to its prepedimento detail and then to the
        /// pedimento, whose number goes to NumberDoc, and queries recipients by the prepedimento
        /// id.
        /// </summary>
        private DataSet GetInfoPrepedimento(string cNet)
        {
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();
            DataSet ds = new DataSet();
            int IDPre = 0;

            ExceptionTrackBLL exceptioBLL = new ExceptionTrackBLL(oLoginInfo);
            ExceptionTrackFinder excepFin = new ExceptionTrackFinder();
            IList<ExceptionTrack> lista = new List<ExceptionTrack>();

            excepFin.IdException = IDException;
            lista = exceptioBLL.Select(excepFin);

            PrepedimentoDetailBLL preDetBLL = new PrepedimentoDetailBLL(oLoginInfo);
            PrepedimentoDetailFinder PreDetFind = new PrepedimentoDetailFinder();

            PrepedimentoDetail PreDet = new PrepedimentoDetail();

            foreach (ExceptionTrack exc in lista)
            {
                // The cast throws when the exception has no invoice detail; with several exception
                // rows the last one's detail is used.
                PreDetFind.IdDetalleFactura = (int)exc.IdDetalleFactura;
            }

            PreDet = preDetBLL.SelectPrepedimentoDetailByDetalleFactura(PreDetFind);

            IDPre = PreDet.IdPrepedimento;

            PedimentoBLL pedBLL = new PedimentoBLL(oLoginInfo);
            Pedimento ped = new Pedimento();

            ped = pedBLL.Select(IDPre);

            NumberDoc = ped.NumeroPedimento;

            ds = clsNotificaciones.ConsultarDestinatariosNotificacionPrepedimento(cNet, (int)IDPre, "," + Actor + ",", oLoginInfo.Login, oLoginInfo.IdCompany);

            return ds;
        }
        #endregion

        #endregion

        #region Risk
        /// <summary>
        /// Recomputes the risk image of the edit row or footer when the impact or occurrence
        /// probability changes; the image changes only when both dropdowns hold a real value, since
        /// -1 is the unchosen entry.
        /// </summary>
        protected void CalculeteRisk(object sender, EventArgs e)
        {
            Image imgSem = new Image();
            DropDownList ddlImpact = new DropDownList();
            DropDownList ddlOccProb = new DropDownList();
            SsPKYKProcess pro = new SsPKYKProcess();

            if (grdProcess.EditIndex > -1)
            {
                imgSem = (Image)grdProcess.Rows[grdProcess.EditIndex].FindControl("imgSemaphore");
                ddlImpact = (DropDownList)grdProcess.Rows[grdProcess.EditIndex].FindControl("ddlImpact");
                ddlOccProb = (DropDownList)grdProcess.Rows[grdProcess.EditIndex].FindControl("ddlOccrrProb");
            }
            else
            {
                imgSem = (Image)grdProcess.FooterRow.FindControl("imgSemaphore");
                ddlImpact = (DropDownList)grdProcess.FooterRow.FindControl("ddlImpact");
                ddlOccProb = (DropDownList)grdProcess.FooterRow.FindControl("ddlOccrrProb");
            }

            int IDOcurrenceProb = int.Parse(ddlOccProb.SelectedValue);
            int IDImpact = int.Parse(ddlImpact.SelectedValue);

            if (IDImpact > -1 && IDOcurrenceProb > -1)
            {
                pro.IDOcurrenceProbability = IDOcurrenceProb;
                pro.IDImpact = IDImpact;

                // CalculateRisk on the process object returns the image URL for the two ids.
                imgSem.ImageUrl = pro.CalculateRisk();
            }
        }
        #endregion

        #region Solution

        #region General Buttons

        /// <summary>
        /// Saves the solution typed into the footer for the process stored in its hfdIDProcess
        /// field, creating new case-solution and waste entries when the typed text was not picked
        /// from suggestions.
        /// </summary>
        protected void btnSaveSolution_Click(object sender, EventArgs e)
        {
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();
            int IDCaseSolution;
            int IDWaste;
            int IDCasSol;

            SsPKYKSolutionBLL solBLL = new SsPKYKSolutionBLL(oLoginInfo);
            SsPKYKSolution sol = new SsPKYKSolution();

            CaseSolutionBLL caseBLL = new CaseSolutionBLL(oLoginInfo);
            CaseSolution caseSol = new CaseSolution();

            WasteBLL waBLL = new WasteBLL(oLoginInfo);
            Waste waste = new Waste();

            SupplyTrackAutocompleteAdd txt_CaseSol = new SupplyTrackAutocompleteAdd();
            txt_CaseSol = (SupplyTrackAutocompleteAdd)grdSolutions.FooterRow.FindControl("AutocompleteSolution");

            SupplyTrackAutocompleteAdd txt_Waste = new SupplyTrackAutocompleteAdd();
            txt_Waste = (SupplyTrackAutocompleteAdd)grdSolutions.FooterRow.FindControl("AutocompleteWaste");

            HiddenField IDProces = new HiddenField();
            IDProces = (HiddenField)grdSolutions.FooterRow.FindControl("hfdIDProcess");

            SupplyTrackAutoCompleteUserName txtCaharge = new SupplyTrackAutoCompleteUserName();
            txtCaharge = (SupplyTrackAutoCompleteUserName)grdSolutions.FooterRow.FindControl("txtCharge");

            SupplyTrackAutoCompleteUserName txtProcessOw = new SupplyTrackAutoCompleteUserName();
            txtProcessOw = (SupplyTrackAutoCompleteUserName)grdSolutions.FooterRow.FindControl("txtProcessOwner");
            // A valueID of "0" or empty means the text was typed rather than chosen, so a new case
            // solution is inserted with that text and its new id is used.
            if ((txt_CaseSol.valueID != "0") && (txt_CaseSol.valueID != string.Empty))
                IDCasSol = int.Parse(txt_CaseSol.valueID);
            else
            {
                caseSol.DisplayName = txt_CaseSol.Text;
                IDCasSol = caseBLL.InsertCaseSolution(caseSol);
            }

            // Waste follows the same rule: an unmatched text is inserted as a new waste.
            if ((txt_Waste.valueID != "0") && (txt_Waste.valueID != string.Empty))
                IDWaste = int.Parse(txt_Waste.valueID);
            else
            {
                waste.DisplayName = txt_Waste.Text;
                IDWaste = waBLL.InsertWaste(waste);
            }
            //Checar Duplicado
            waBLL.CheckRelationWasteSolution(IDCasSol, IDWaste);

            sol.IDCaseProcess = int.Parse(IDProces.Value);
            sol.IDCaseSolution = IDCasSol;
            sol.ChargeToUser = txtCaharge.Login;
            sol.OwnerUser = txtProcessOw.Login;
            sol.IDWaste = IDWaste;
            // InsertSsPKYKSolution returns the new solution row id that links the involved users
            // saved next.
            IDCaseSolution = solBLL.InsertSsPKYKSolution(sol);

            SavePartyInvolvedSolution(IDCaseSolution, false);
            LoadProcess(false);
            LoadDropDown(false, null, null, null);

            // Column 7 is shown again because ShowNoResultFoundSolutions hides it when the grid
            // had no rows.
            grdSolutions.Columns[7].Visible = true;
        }

        /// <summary>
        /// Puts one solution row into edit mode; the names shown in the row are read first, since
        /// the rebind rebuilds the row's controls, and then used to fill the edit autocompletes.
        /// </summary>
        protected void btnEditSolution_Click(object sender, GridViewEditEventArgs e)
        {
            Label lblCaseSol = new Label();
            lblCaseSol = (Label)this.grdSolutions.Rows[e.NewEditIndex].FindControl("lblCaseSolution");

            Label lblwaste = new Label();
            lblwaste = (Label)this.grdSolutions.Rows[e.NewEditIndex].FindControl("lblWaste");

            Label lblProOw = new Label();
            lblProOw = (Label)this.grdSolutions.Rows[e.NewEditIndex].FindControl("ProcessOwner");

            Label lblCharge = new Label();
            lblCharge = (Label)this.grdSolutions.Rows[e.NewEditIndex].FindControl("ChargeTo");

            grdSolutions.EditIndex = e.NewEditIndex;
            // The process grid leaves edit mode, so only one grid is edited at a time.
            grdProcess.EditIndex = -1;
            LoadProcess(false);

            LoadDropDownSolution(true, lblwaste.Text, lblCaseSol.Text);

            LoadOwnerUserSolution(lblProOw.Text);

            LoadChargeToSolution(lblCharge.Text);
            hideButtons();
        }

        /// <summary>
        /// Same lookup as LoadOwnerUserProcess, filling the solution edit row's owner control.
        /// </summary>
        protected void LoadOwnerUserSolution(string UserName)
        {
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();
            SupplyTrackAutoCompleteUserName txtUserName = new SupplyTrackAutoCompleteUserName();
            txtUserName = (SupplyTrackAutoCompleteUserName)grdSolutions.Rows[grdSolutions.EditIndex].FindControl("txtProcessOwner");

            UserBLL userBLL = new UserBLL(oLoginInfo);
            UserFinder user = new UserFinder();
            IList<User> list = new List<User>();

            user.UserName = UserName;
            list = userBLL.SelectByUserName(user);

            foreach (User us in list)
            {
                txtUserName.Login = us.Login;
                txtUserName.UserName = us.Name;
            }
        }

        /// <summary>
        /// Same lookup for the solution edit row's charge-to user.
        /// </summary>
        protected void LoadChargeToSolution(string UserName)
        {
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();
            SupplyTrackAutoCompleteUserName txtUserName = new SupplyTrackAutoCompleteUserName();
            txtUserName = (SupplyTrackAutoCompleteUserName)grdSolutions.Rows[grdSolutions.EditIndex].FindControl("txtCharge");

            UserBLL userBLL = new UserBLL(oLoginInfo);
            UserFinder user = new UserFinder();
            IList<User> list = new List<User>();

            user.UserName = UserName;
            list = userBLL.SelectByUserName(user);

            foreach (User us in list)
            {
                txtUserName.Login = us.Login;
                txtUserName.UserName = us.Name;
            }
        }

        /// <summary>
        /// Saves an edited solution row. Unlike btnSaveSolution_Click it ignores the autocompletes'
        /// valueID and looks the typed texts up by display name, inserting a new entry with the
        /// user's culture when the lookup returns 0.
        /// </summary>
        protected void btnUpdateSolution_Click(object sender, GridViewUpdateEventArgs e)
        {
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();

            int IDCaseSolution;
            int IDWaste;

            SsPKYKSolutionBLL solBLL = new SsPKYKSolutionBLL(oLoginInfo);
            SsPKYKSolution sol = new SsPKYKSolution();

            CaseSolutionBLL caseBLL = new CaseSolutionBLL(oLoginInfo);
            CaseSolution caseSol = new CaseSolution();

            WasteBLL waBLL = new WasteBLL(oLoginInfo);
            Waste waste = new Waste();

            SupplyTrackAutocompleteAdd txt_CaseSol = new SupplyTrackAutocompleteAdd();
            txt_CaseSol = (SupplyTrackAutocompleteAdd)grdSolutions.Rows[grdSolutions.EditIndex].FindControl("AutocompleteSolution");

            SupplyTrackAutoCompleteUserName txtCaharge = new SupplyTrackAutoCompleteUserName();
            txtCaharge = (SupplyTrackAutoCompleteUserName)grdSolutions.Rows[grdSolutions.EditIndex].FindControl("txtCharge");

            SupplyTrackAutoCompleteUserName txtProcessOw = new SupplyTrackAutoCompleteUserName();
            txtProcessOw = (SupplyTrackAutoCompleteUserName)grdSolutions.Rows[grdSolutions.EditIndex].FindControl("txtProcessOwner");

            SupplyTrackAutocompleteAdd txt_Waste = new SupplyTrackAutocompleteAdd();
            txt_Waste = (SupplyTrackAutocompleteAdd)grdSolutions.Rows[grdSolutions.EditIndex].FindControl("AutocompleteWaste");

            HiddenField id = new HiddenField();
            id = (HiddenField)grdSolutions.Rows[grdSolutions.EditIndex].FindControl("hfdIDProcess");

            IDCaseSolution = caseBLL.CheckExistDisplayName(txt_CaseSol.Text);

            if (IDCaseSolution == 0)
            {
                caseSol.DisplayName = txt_CaseSol.Text;
                caseSol.Culture = oLoginInfo.Culture;
                IDCaseSolution = caseBLL.InsertCaseSolution(caseSol);
            }

            IDWaste = waBLL.CheckExistDisplayName(txt_Waste.Text);
            if ((IDWaste == 0))
            {
                waste.DisplayName = txt_Waste.Text;
                waste.Culture = oLoginInfo.Culture;
                IDWaste = waBLL.InsertWaste(waste);
            }
            waBLL.CheckRelationWasteSolution(IDCaseSolution, IDWaste);

            sol.IDCaseSolution = IDCaseSolution;
            sol.ChargeToUser = txtCaharge.Login;
            sol.OwnerUser = txtProcessOw.Login;
            sol.IDWaste = IDWaste;
            // In the edit row hfdIDProcess is read as the solution row id, while in the footer
            // btnAddSolution_Click fills the same field with the process id.
            sol.IDCaseProcessSolution = int.Parse(id.Value);

            solBLL.UpdateSsPKYSolution(sol);

            // Parties are saved before EditIndex is reset, because SavePartyInvolvedSolution reads
            // the edit row.
            SavePartyInvolvedSolution(int.Parse(id.Value), true);
            grdSolutions.EditIndex = -1;
            LoadProcess(false);
            LoadDropDown(false, null, null, null);

        }

        /// <summary>
        /// Leaves solution edit mode without saving and rebinds.
        /// </summary>
        protected void btnCancelSolution_Click(object sender, GridViewCancelEditEventArgs e)
        {
            grdSolutions.EditIndex = -1;
            LoadProcess(false);
            LoadDropDown(false, null, null, null);
        }
        

        /// <summary>
        /// Deletes the solution row whose id is in hdfIDSolutionDel, removing its involved users
        /// first, then rebinds the grids.
        /// </summary>
        protected void btnDeleteSolution_Click(object sender, EventArgs e)
        {
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();

            int IDCaseProcessSolution = int.Parse(hdfIDSolutionDel.Value);

            SsPKYKSolutionBLL solBLL = new SsPKYKSolutionBLL(oLoginInfo);
            SsPKYKSolutionFinder sol = new SsPKYKSolutionFinder();

            PartyInvolvedSsPKYKBLL PartyInvBLL = new PartyInvolvedSsPKYKBLL(oLoginInfo);
            PartyInvolvedSsPKYK PartyInv = new PartyInvolvedSsPKYK();

            sol.IDCaseProcessSolution = IDCaseProcessSolution;
            
            PartyInv.IDCaseSolution = IDCaseProcessSolution;
            PartyInvBLL.DeleteAllPartyInvolvedSolution(PartyInv);

            solBLL.DeleteSsPKYKSolution(sol);
            LoadProcess(false);
        }

        #endregion

        #region Party Involved

        /// <summary>
        /// Same as SavePartyInvolvedProcess for a solution row: the autocomplete's logins replace
        /// the stored parties, and a missing list leaves them as they were.
        /// </summary>
        protected void SavePartyInvolvedSolution(int IdCaseSolution, bool Edit)
        {
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();
            SupplyTrackAutoCompleteUserNameList AutoCompuserList = new SupplyTrackAutoCompleteUserNameList();
            PartyInvolvedSsPKYKBLL partyBLL = new PartyInvolvedSsPKYKBLL(oLoginInfo);
            IList<PartyInvolvedSsPKYK> user = new List<PartyInvolvedSsPKYK>();
            IList<string> users = new List<string>();


            if (Edit)
            {
                AutoCompuserList = (SupplyTrackAutoCompleteUserNameList)grdSolutions.Rows[grdSolutions.EditIndex].FindControl("AutoComInvolvedSolution");
            }
            else
            {
                AutoCompuserList = (SupplyTrackAutoCompleteUserNameList)grdSolutions.FooterRow.FindControl("AutoComInvolvedSolution");
            }
            users = AutoCompuserList.ListLogin;

            if (users != null)
            {
                foreach (string login in users)
                {
                    PartyInvolvedSsPKYK party = new PartyInvolvedSsPKYK();

                    party.UserInvolved = login;
                    user.Add(party);
                }
                partyBLL.UpdatePartyInvolvedSolution(user, IdCaseSolution);
            }
        }

        #region Auto Complete SCM Process

        /// <summary>
        /// When a solution is picked, stores its id in the shared static field so GetWasteList can
        /// filter waste suggestions by it, and points the waste autocomplete at that page method.
        /// int.Parse throws if valueID is empty.
        /// </summary>
        protected void AutocompleteSolution_Select(object sender, EventArgs e)
        {

            SupplyTrackAutocompleteAdd AutoCompWaste = new SupplyTrackAutocompleteAdd();
            SupplyTrackAutocompleteAdd AutoCompDisplayName = new SupplyTrackAutocompleteAdd();

            if (grdSolutions.EditIndex > -1)
            {
                AutoCompWaste = (SupplyTrackAutocompleteAdd)grdSolutions.Rows[grdSolutions.EditIndex].FindControl("AutocompleteWaste");
                AutoCompDisplayName = (SupplyTrackAutocompleteAdd)grdSolutions.Rows[grdSolutions.EditIndex].FindControl("AutocompleteSolution");
            }
            else
            {
                AutoCompWaste = (SupplyTrackAutocompleteAdd)grdSolutions.FooterRow.FindControl("AutocompleteWaste");
                AutoCompDisplayName = (SupplyTrackAutocompleteAdd)grdSolutions.FooterRow.FindControl("AutocompleteSolution");
            }

            idSolution = int.Parse( AutoCompDisplayName.valueID );
            AutoCompWaste.URLWebService = "Pop_6sPKYK.aspx/GetWasteList";
        }
        #endregion
        #endregion

        #region Close Case

        #region General Buttons

        /// <summary>
        /// Only the user recorded on the exception enters the close wizard, starting at the step
        /// that asks which processes happened; anyone else sees the solved panel while the
        /// exception's user receives a "Feedback" notification with no subject links.
        /// </summary>
        protected void btnCloseCase_Click(object sender, EventArgs e)
        {
            LoginInfo oLogin = SupplyTrackPage.getLoginInfo();

            ExceptionTrackBLL expBLL = new ExceptionTrackBLL(oLogin);
            ExceptionTrackFinder expFind = new ExceptionTrackFinder();
            ExceptionTrack exTrack = new ExceptionTrack();

            expFind.IdException = IDException;
            exTrack = expBLL.SelectExceptionByID(expFind);

            if (oLogin.Login == exTrack.Login)
            {

                // Step one binds grdCloseProcess and swaps the main table for the close-case
                // table.
                LoadProcessCloseCase(false);
                tblProcessSolution.Visible = false;
                tblCloseCase.Visible = true;
                tblCloseSolution.Visible = false;
                lblTilteCloseCase.Text = Resources.SupplyTrack.ProcessAffected;
            }
            else
            {
                tblProcessSolution.Visible = false;
                tblCloseCaseSolved.Visible = true;

                SendNotification(oLogin.Login, exTrack.Login, "Feedback", null);
            }
        }

        /// <summary>
        /// Moves the wizard one step back, judged by which table is visible: from step one to the
        /// main view, from step two to step one with the title, message and buttons restored.
        /// </summary>
        protected void btnBack_Click(object sender, EventArgs e)
        {
            if (tblCloseProcess.Visible)
            {
                tblProcessSolution.Visible = true;
                tblCloseCase.Visible = false;
            }
            else if (tblCloseSolution.Visible)
            {
                tblCloseProcess.Visible = true;
                PaddingClosProcess.Style.Add("display", "block");
                tblCloseSolution.Visible = false;
                paddingCloseSolution.Style.Add("display", "none");
                lblTilteCloseCase.Text = Resources.SupplyTrack.ProcessAffected;
                lblExceptions.Text = string.Empty;
                btnNext.Visible = true;
                btnFinish.Visible = false;
            }
        }

        //Case update happened with next click
        protected void btnNext_Click(object sender, EventArgs e)
        {

            LoginInfo oLogin = SupplyTrackPage.getLoginInfo();

            SsPKYKSolutionBLL SolutionBLL = new SsPKYKSolutionBLL(oLogin);
            SsPKYKSolutionFinder SolutionFinder = new SsPKYKSolutionFinder();
            IList<SsPKYKSolution> list = new List<SsPKYKSolution>();

            // Step two starts only if UpdateProcessHappened saved the answers; otherwise its
            // message stays on the label and step one remains.
            if (UpdateProcessHappened())
            {
                //Llenar GridView Solution
                LoadProcessCloseCase(true);

                GridView grd = new GridView();
                HiddenField id = new HiddenField();
                TextBox txt = new TextBox();
                DateTime fhNow = System.DateTime.Now;



                // Each process row gets its nested grdCloseSolutionCost bound with that process's
                // solutions, one query per row.
                for (int i = 0; i < grdCloseSolution.Rows.Count; i++)
                {
                    id = (HiddenField)grdCloseSolution.Rows[i].FindControl("hfdIDProcess");
                    grd = (GridView)grdCloseSolution.Rows[i].FindControl("grdCloseSolutionCost");

                    SolutionFinder.IDCaseProcess = int.Parse(id.Value);
                    SolutionFinder.Culture = oLogin.Culture;
                    list = SolutionBLL.SelectSolution(SolutionFinder);
                    grd.DataSource = list;
                    grd.DataBind();

                    foreach (GridViewRow rowG in grd.Rows)
                    {
                        txt = (TextBox)rowG.FindControl("txtCost");
                    }

                }

                // The padding elements are toggled through the display style so the layout follows
                // the visible table.
                tblCloseProcess.Visible = false;
                PaddingClosProcess.Style.Add("display", "none");
                tblCloseSolution.Visible = true;
                paddingCloseSolution.Style.Add("display", "block");

                btnNext.Visible = false;
                btnFinish.Visible = true;

                lblTilteCloseCase.Text = Resources.SupplyTrack.SolutionsApplied;
            }
        }

        /// <summary>
        /// Saves the yes or no answer of every row in grdCloseProcess and returns false, with a
        /// message, when no process would be left as happened.
        /// </summary>
        protected bool UpdateProcessHappened()
        {
            LoginInfo oLogin = SupplyTrackPage.getLoginInfo();
            HiddenField id = new HiddenField();
            RadioButton rbtYes = new RadioButton();
            RadioButton rbtNo = new RadioButton();
            lblExceptions.Text = string.Empty;

            SsPKYKProcessBLL procBLL = new SsPKYKProcessBLL(oLogin);
            SsPKYKProcess proc = new SsPKYKProcess();
            int numbYes;

            // numbYes starts at the row count and drops by one for each No. Three rows answered
            // No, Yes, No take it from 3 to 2, keep 2, then reach 1, and all rows are saved; two
            // rows both No reach 0 on the second and stop with SsPKYKCloseCasePro.
            numbYes = grdCloseProcess.Rows.Count;
            foreach (GridViewRow row in grdCloseProcess.Rows)
            {
                id = (HiddenField)row.FindControl("hfdIDProcess");
                rbtYes = (RadioButton)row.FindControl("rbtYes");
                rbtNo = (RadioButton)row.FindControl("rbtNo");

                proc.IDCaseProcess = int.Parse(id.Value);

                if (rbtYes.Checked)
                {
                    proc.Happened = true;
                }
                else if (rbtNo.Checked)
                {
                    numbYes -= 1;

                    // A single process answered No is refused outright with its own message.
                    if (grdCloseProcess.Rows.Count == 1)
                    {
                        lblExceptions.Text = Resources.LogMessages.SsPKYKCloseCase;
                        return false;

                    }

                    if (numbYes > 0)
                    {
                        proc.Happened = false;
                    }
                    else
                    {
                        lblExceptions.Text = Resources.LogMessages.SsPKYKCloseCasePro;
                        return false;
                    }
                }

                // Rows are written one at a time, so rows before the one that triggers a false
                // return stay saved.
                procBLL.UpdateSsPKYKPorcessHappened(proc);
            }
            return true;
        }
        #endregion

        #region Solution Happened Method's
        /// <summary>
        /// Walks every nested cost row, not only the one whose box changed: a checked solution
        /// enables its cost box and required validator and moves focus there, an unchecked one
        /// clears and disables them.
        /// </summary>
        protected void chkSolution_CheckedChanged(object sender, EventArgs e)
        {
            GridView grd = new GridView();
            CheckBox chk = new CheckBox();
            HtmlTable tbl = new HtmlTable();
            TextBox txt = new TextBox();
            RequiredFieldValidator rfv = new RequiredFieldValidator();

            foreach (GridViewRow row in grdCloseSolution.Rows)
            {
                grd = (GridView)row.FindControl("grdCloseSolutionCost");


                foreach (GridViewRow rowG in grd.Rows)
                {
                    chk = (CheckBox)rowG.FindControl("chkSolution");
                    txt = (TextBox)rowG.FindControl("txtCost");
                    rfv = (RequiredFieldValidator)rowG.FindControl("rfvRequiredQty");

                    if (chk.Checked)
                    {
                        txt.CssClass = "RightText";
                        txt.Enabled = true;
                        // When several boxes are checked, the focus ends on the last checked row
                        // visited.
                        txt.Focus();
                        rfv.Enabled = true;
                    }
                    else
                    {
                        txt.Text = string.Empty;
                        txt.CssClass = "";
                        txt.Enabled = false;
                        rfv.Enabled = false;
                    }
                }

            }
            
        }

        /// <summary>
        /// Saves the cost of every checked solution and closes the case when each process in step
        /// two has at least one checked solution; otherwise SelectOptionProcess is shown.
        /// </summary>
        protected void btnFinish_Click(object sender, EventArgs e)
        {
            LoginInfo oLogin = SupplyTrackPage.getLoginInfo();
            lblExceptions.Text = string.Empty;
            SsPKYKProcessBLL procBLL = new SsPKYKProcessBLL(oLogin);
            SsPKYKProcess proc = new SsPKYKProcess();

            SsPKYKSolutionBLL solBLL = new SsPKYKSolutionBLL(oLogin);
            SsPKYKSolution sol = new SsPKYKSolution();

            GridView grd = new GridView();
            
            CheckBox chk = new CheckBox();
            string script;
            int OwnersSolutions;
            HiddenField id = new HiddenField();
            TextBox txtCost = new TextBox();
              

            // OwnersSolutions starts at the number of process rows and drops by one for each
            // process with any checked solution; with two processes where only the first has a
            // check, it ends at 1 and the case stays open.
            OwnersSolutions = grdCloseSolution.Rows.Count;
            int UpdateSol;

            foreach (GridViewRow row in grdCloseSolution.Rows)
            {
                grd = (GridView)row.FindControl("grdCloseSolutionCost");

                UpdateSol = 0;
                foreach (GridViewRow rowG in grd.Rows)
                {
                    chk = (CheckBox)rowG.FindControl("chkSolution");


                    if (chk.Checked)
                    {
                        id = (HiddenField)rowG.FindControl("hfdIDProcess");
                        txtCost = (TextBox)rowG.FindControl("txtCost");

                        sol.Cost = Convert.ToDouble(txtCost.Text);
                        sol.IsSolution = true;
                        sol.IDCaseProcessSolution = int.Parse(id.Value);
                        // Costs are written as they are found, so they stay saved even when the
                        // case is not closed afterwards.
                        solBLL.UpdateSsPKYKSolutionCost(sol);
                        UpdateSol += 1;
                    }

                }
                
                if (UpdateSol > 0)
                {
                    OwnersSolutions -= 1;
                }

            }

            //Correo de que se ha resuelto el caso

            if (OwnersSolutions == 0)
            {
                // The case is marked solved through the exception id, and every involved user of
                // the case then gets a "Close" notification.
                proc.Solved = true;
                proc.IDException = IDException;
                procBLL.UpdateSsPKYKCase(proc);
                script = "window.close();";

                PartyInvolvedSsPKYKBLL PartyInvolBLL = new PartyInvolvedSsPKYKBLL(oLogin);
                PartyInvolvedSsPKYK PartyInv = new PartyInvolvedSsPKYK();
                IList<PartyInvolvedSsPKYK> list = new List<PartyInvolvedSsPKYK>();

                PartyInv.IDCase = (int)IDCase;
                list = PartyInvolBLL.SelectPartyInvolvedAllByIdCase(PartyInv);

                foreach (PartyInvolvedSsPKYK party in list)
                {
                    // CreateUpdateException runs again for each recipient, repeating its lookups
                    // and refreshing URLUpdateML.
                    SendNotification(oLogin.Login, party.UserInvolved, "Close", CreateUpdateException());
                }

                // The startup script closes the popup window once the response reaches the
                // browser.
                ScriptManager.RegisterStartupScript(this, this.GetType(), "Close", script, true);
            }
            else
                lblExceptions.Text = Resources.LogMessages.SelectOptionProcess;
        }

        #endregion
        #endregion

        #region Hide Buttons
        /// <summary>
        /// Hides the add, update and close buttons while a row is being entered or edited;
        /// LoadProcess shows the first two again, and the close button when solutions exist, while
        /// the case is not solved.
        /// </summary>
        private void hideButtons()
        {
            btnNewProcess.Visible = false;
            btnUpdate.Visible = false;
            btnCloseCase.Visible = false;
        }

        private void showButons()
        {
            btnNewProcess.Visible = true;
            btnUpdate.Visible = true;
            btnCloseCase.Visible = true;
        }

        #endregion

        #region Notifications

        /// <summary>
        /// Sends an "Involved" notification to every involved user of the case, then shows a
        /// browser alert; the IDCase cast needs a case to exist.
        /// </summary>
        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();

            PartyInvolvedSsPKYKBLL partBLL = new PartyInvolvedSsPKYKBLL(oLoginInfo);
            PartyInvolvedSsPKYK partyInv = new PartyInvolvedSsPKYK();
            IList<PartyInvolvedSsPKYK> list = new List<PartyInvolvedSsPKYK>();

            partyInv.IDCase = (int)IDCase;
            list = partBLL.SelectPartyInvolvedAllByIdCase(partyInv);

            foreach (PartyInvolvedSsPKYK party in list)
            {   
               // The arguments are evaluated before SendNotification runs, so
               // CreateUpdateException sets URLUpdateML before SendNotification reads it.
               SendNotification(oLoginInfo.Login, party.UserInvolved , "Involved", CreateUpdateException());
            }

            // NewCase false adds the CaseCreated text before NotificationSent.
            if (NewCase == false)
                ScriptManager.RegisterStartupScript(this, this.GetType(), "alertNotif", "alert('"+ Resources.LogMessages.CaseCreated +". "+ Resources.LogMessages.NotificationSent +"');", true);
            else
                ScriptManager.RegisterStartupScript(this, this.GetType(), "alertNotif", "alert('" + Resources.LogMessages.NotificationSent + "');", true);
        }

        /// <summary>
        /// Builds the three notification strings for TypeDoc: index 0 the subject text, 1 the link,
        /// 2 the document number; an unknown type returns an empty array.
        /// </summary>
        private string[] CreateUpdateException()
        {
            switch (TypeDoc)
            {
                //Compra
                case "Purchase Invoices":
                    return CreateUpdateInvoice();
                //Service
                case "Invoices SCM":
                    return CreateUpdateInvoiceService();
                //Warehouse
                case "Warehouse Reception":
                    return CreateUpdateWMS();
                //Release
                case "Release Purchase":
                    return CreateUpdateRelease();
                //BL
                case "Transportation Document":
                    return CreateUpdateBL();
                //Max Min
                case "Maximum and Minimum Console":
                    return CreateUpdateMaxMin();
                //Import/Export
                case "Operation: Import/Export":
                    return CreateUpdatePrepedimento();
                default:
                    return new string[0];
            }
                

        }

        /// <summary>
        /// Builds the purchase invoice strings from the exception's cause, the part on its invoice
        /// detail and the invoice itself.
        /// </summary>
        private string[] CreateUpdateInvoice()
        {
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();
            int idFactura;
            ExceptionTrackBLL exceptioBLL = new ExceptionTrackBLL(oLoginInfo);
            ExceptionTrackFinder excepFin = new ExceptionTrackFinder();

            ExceptionTrack etrack = new ExceptionTrack();

            excepFin.IdException = IDException;
            etrack = exceptioBLL.SelectExceptionByID(excepFin);

            CausaBLL causaBLL = new CausaBLL(oLoginInfo);
            Causa causa = new Causa();
            causa.IdCausa = etrack.IdCausa;
            causa.Culture = oLoginInfo.Culture;
            causa = causaBLL.SelectCausaLng(causa);
                
            ParteBLL ParBLL = new ParteBLL(oLoginInfo) ;
            FacturaDetalleBLL factDetBLL = new FacturaDetalleBLL(oLoginInfo);
            FacturaDetalle factDet = new FacturaDetalle();

            Parte par = new Parte();

            factDet = factDetBLL.Select((int)etrack.IdDetalleFactura);

            par = ParBLL.Select(factDet.IdParte);

            FacturaCompraBLL factBLL = new FacturaCompraBLL(oLoginInfo);
            FacturaCompra fact = new FacturaCompra();

            fact = factBLL.Select(factDet.IdFactura);
            idFactura = fact.IdFactura;

            // The link is three app settings followed by a login page whose ReturnUrl is
            // URL-encoded; for invoice 42 the ReturnUrl decodes to
            // WEB/Forms/Pag_AddPurchaseInvoice.aspx?IdInvoice=42.
            URLUpdateML = ConfigurationSettings.AppSettings["BRIMELORSite"] + ConfigurationSettings.AppSettings["ValidationPageBRIMELOR"] + ConfigurationSettings.AppSettings["DirSitio"] + "/Login.aspx?ReturnUrl=WEB%2fForms%2fPag_AddPurchaseInvoice.aspx%3fIdInvoice%3d" + idFactura;

            string Causa = causa.Description;
            
            string[] InfoNotif = new string[3];
            // Subject is the cause description, the Part label and the company part number.
            InfoNotif[0] = Causa +" "+ Resources.SupplyTrack.Part +"  "+ par.NumeroParteCompania +" ";
            InfoNotif[1] = URLUpdateML;
            InfoNotif[2] = fact.NumeroFactura;

            return InfoNotif;
        }

        /// <summary>
        /// Same shape for service invoices: the service number replaces the part number and the
        /// link points at the same invoice page.
        /// </summary>
        private string[] CreateUpdateInvoiceService()
        {
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();
            int idFactura;

            ExceptionTrackBLL exceptioBLL = new ExceptionTrackBLL(oLoginInfo);
            ExceptionTrackFinder excepFin = new ExceptionTrackFinder();
            IList<ExceptionTrack> lista = new List<ExceptionTrack>();

            excepFin.IdException = IDException;
            lista = exceptioBLL.Select(excepFin);

            CausaBLL causaBLL = new CausaBLL(oLoginInfo);
            Causa causa = new Causa();

            // The last exception row's cause and service detail are used.
            foreach (ExceptionTrack exc in lista)
            {
                causa.IdCausa = exc.IdCausa;
            }
            causa.Culture = oLoginInfo.Culture;
            causa = causaBLL.SelectCausaLng(causa);

            FacturaDetalleServicioBLL factDetBLL = new FacturaDetalleServicioBLL(oLoginInfo);
            FacturaDetalleServicio factDet = new FacturaDetalleServicio();

            foreach (ExceptionTrack exc in lista)
            {
                factDet = factDetBLL.Select((int)exc.IdDetalleFacturaServicio);
            }
            
            Factura factO = new Factura();
            FacturaBLL factBLL = new FacturaBLL(oLoginInfo);
            factO = factBLL.Select(factDet.IdFactura);
            idFactura = factO.IdFactura;

            ServiceBLL ServBLL = new ServiceBLL(oLoginInfo);
            Service serv = new Service();
            serv = ServBLL.Select(factDet.IdServicio);
            URLUpdateML = ConfigurationSettings.AppSettings["BRIMELORSite"] + ConfigurationSettings.AppSettings["ValidationPageBRIMELOR"] + ConfigurationSettings.AppSettings["DirSitio"] + "/Login.aspx?ReturnUrl=WEB%2fForms%2fPag_AddPurchaseInvoice.aspx%3fIdInvoice%3d" + idFactura;

            string Causa = causa.Description;
            string[] InfoNotif = new string[3];
            InfoNotif[0] = Causa + " " + Resources.SupplyTrack.Service +"  "+ serv.NumeroServicio +" ";
            InfoNotif[1] = URLUpdateML;
            InfoNotif[2] = factO.NumeroFactura;
            return InfoNotif;
        }

        /// <summary>
        /// Uses the exception's reception; the subject is just the cause and the number is the
        /// reception number.
        /// </summary>
        private string[] CreateUpdateWMS()
        {
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();

            int IDRecepcion = 0;
            ExceptionTrackBLL exceptioBLL = new ExceptionTrackBLL(oLoginInfo);
            ExceptionTrackFinder excepFin = new ExceptionTrackFinder();
            IList<ExceptionTrack> lista = new List<ExceptionTrack>();

            excepFin.IdException = IDException;
            lista = exceptioBLL.Select(excepFin);

            CausaBLL causaBLL = new CausaBLL(oLoginInfo);
            Causa causa = new Causa();

            foreach (ExceptionTrack exc in lista)
            {
                causa.IdCausa = exc.IdCausa;
            }
            causa.Culture = oLoginInfo.Culture;
            causa = causaBLL.SelectCausaLng(causa);

            ReceptionBLL recepBLL = new ReceptionBLL(oLoginInfo);
            Reception rep = new Reception();

            foreach (ExceptionTrack exc in lista)
            {
                IDRecepcion = (int)exc.IdWMSReception;
            }

            rep = recepBLL.Select((int)IDRecepcion);
             URLUpdateML = ConfigurationSettings.AppSettings["BRIMELORSite"] + ConfigurationSettings.AppSettings["ValidationPageBRIMELOR"] + ConfigurationSettings.AppSettings["DirSitio"] + "/Login.aspx?ReturnUrl=WEB%2fForms%2fPag_WMSReception.aspx%3fidReception%3d" + rep.IdReception;
           
            string Causa = causa.Description;

            string[] InfoNotif = new string[3];
            InfoNotif[0] = Causa;
            InfoNotif[1] = URLUpdateML;
            InfoNotif[2] = rep.Number;

            return InfoNotif;
        }

        /// <summary>
        /// Subject adds the release's confirmed date to the cause: FinalConfirmedDate when present,
        /// otherwise ConfirmedDate.
        /// </summary>
        private string[] CreateUpdateRelease()
        {
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();

            int IDRelease = 0;
            ExceptionTrackBLL exceptioBLL = new ExceptionTrackBLL(oLoginInfo);
            ExceptionTrackFinder excepFin = new ExceptionTrackFinder();
            IList<ExceptionTrack> lista = new List<ExceptionTrack>();

            excepFin.IdException = IDException;
            lista = exceptioBLL.Select(excepFin);

            CausaBLL causaBLL = new CausaBLL(oLoginInfo);
            Causa causa = new Causa();

            foreach (ExceptionTrack exc in lista)
            {
                causa.IdCausa = exc.IdCausa;
            }
            causa.Culture = oLoginInfo.Culture;
            causa = causaBLL.SelectCausaLng(causa);

            ReleaseDetail det = new ReleaseDetail();
            ReleaseDetailBLL detBLL = new ReleaseDetailBLL(oLoginInfo);

            foreach (ExceptionTrack exc in lista)
            {
                IDRelease = (int)exc.IdReleaseDetail;
            }

            det = detBLL.Select(IDRelease);

            Release rel = new Release();
            ReleaseBLL relBLL = new ReleaseBLL(oLoginInfo);

            rel = relBLL.Select(det.IdRelease);

            string Causa = causa.Description;
            string strConfirmedDate = string.Empty;
            DateTime confirmedDate;

            // Both values go through ToString and back through Convert.ToDateTime, so the text
            // must parse in the current culture.
            if (det.FinalConfirmedDate == null)
                confirmedDate = Convert.ToDateTime(det.ConfirmedDate.ToString());
            else
                confirmedDate = Convert.ToDateTime(det.FinalConfirmedDate.ToString());

            // en-US gets the month first, any other culture the day first.
            if (oLoginInfo.Culture.Equals("en-US"))
            {
                strConfirmedDate = Resources.SupplyTrack.Date.ToLower() + " " + confirmedDate.ToString("MM/dd/yyyy") + " " + Resources.SupplyTrack.Release +" ";
            }
            else
            {
                strConfirmedDate = Resources.SupplyTrack.Date.ToLower() + " " + confirmedDate.ToString("dd/MM/yyyy") + " " + Resources.SupplyTrack.Release + " ";
            }

            string[] InfoNotif = new string[3];
            InfoNotif[0] = Causa + ", " + strConfirmedDate;
            URLUpdateML = ConfigurationSettings.AppSettings["BRIMELORSite"] + ConfigurationSettings.AppSettings["ValidationPageBRIMELOR"] + ConfigurationSettings.AppSettings["DirSitio"] + "/Login.aspx?ReturnUrl=web%2fforms%2fPag_AddRelease.aspx%3fIdRelease%3d" + rel.IdRelease;
            
            InfoNotif[1] = URLUpdateML;
            InfoNotif[2] = rel.Number;

            return InfoNotif;
        }

        /// <summary>
        /// Uses the data layer directly for the transport document; the number sent is only the
        /// first guide field.
        /// </summary>
        private string[] CreateUpdateBL()
        {
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();
            int IDBL = 0;
            ExceptionTrackBLL exceptioBLL = new ExceptionTrackBLL(oLoginInfo);
            ExceptionTrackFinder excepFin = new ExceptionTrackFinder();
            IList<ExceptionTrack> lista = new List<ExceptionTrack>();

            excepFin.IdException = IDException;
            lista = exceptioBLL.Select(excepFin);

            CausaBLL causaBLL = new CausaBLL(oLoginInfo);
            Causa causa = new Causa();

            foreach (ExceptionTrack exc in lista)
            {
                causa.IdCausa = exc.IdCausa;
            }
            causa.Culture = oLoginInfo.Culture;
            causa = causaBLL.SelectCausaLng(causa);

            DocumentoTransporteDAL docDAL = new DocumentoTransporteDAL();
            DocumentoTransporte doct = new DocumentoTransporte();

            foreach (ExceptionTrack exc in lista)
            {
                IDBL = (int)exc.IdDocumentoTransporte;
            }

            doct = docDAL.Select(IDBL);
            
            URLUpdateML = ConfigurationSettings.AppSettings["BRIMELORSite"] + ConfigurationSettings.AppSettings["ValidationPageBRIMELOR"] 
                + ConfigurationSettings.AppSettings["DirSitio"] + "/Login.aspx?ReturnUrl=Formas%2fDocumentoTransporte.aspx%3fIdDocumentoTransporte%3d" + doct.IdDocumentoTransporte;

            string Causa = causa.Description;
            string[] InfoNotif = new string[3];
            InfoNotif[0] = Causa;
            InfoNotif[1] = URLUpdateML;
            InfoNotif[2] = doct.Guia1;

            return InfoNotif;
        }

        /// <summary>
        /// The event id serves as both the link parameter and the document number.
        /// </summary>
        private string[] CreateUpdateMaxMin()
        {
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();
            int IDMaxMin = 0;
            ExceptionTrackBLL exceptioBLL = new ExceptionTrackBLL(oLoginInfo);
            ExceptionTrackFinder excepFin = new ExceptionTrackFinder();
            IList<ExceptionTrack> lista = new List<ExceptionTrack>();

            excepFin.IdException = IDException;
            lista = exceptioBLL.Select(excepFin);

            CausaBLL causaBLL = new CausaBLL(oLoginInfo);
            Causa causa = new Causa();

            foreach (ExceptionTrack exc in lista)
            {
                causa.IdCausa = exc.IdCausa;
            }
            causa.Culture = oLoginInfo.Culture;
            causa = causaBLL.SelectCausaLng(causa);

            foreach (ExceptionTrack exc in lista)
            {
                IDMaxMin = (int)exc.IdMaxMinEvent;
            }
            
            SupplyTrack.Objects.MaxMinEvent mxmn = new SupplyTrack.Objects.MaxMinEvent();
            SupplyTrack.BLL.MaxMinEventBLL mxmnBLL = new SupplyTrack.BLL.MaxMinEventBLL(oLoginInfo);

            mxmn = mxmnBLL.Select(IDMaxMin);

            DateTime? date = mxmn.Date;

            URLUpdateML = ConfigurationSettings.AppSettings["BRIMELORSite"] + ConfigurationSettings.AppSettings["ValidationPageBRIMELOR"] + ConfigurationSettings.AppSettings["DirSitio"] + "/Login.aspx?ReturnUrl=web%2fforms%2fPag_MaxMinConfirmation.aspx%3fId%3d" + IDMaxMin.ToString();
            
            string[] InfoNotif = new string[3];
            InfoNotif[0] = causa.Description;
            InfoNotif[1] = URLUpdateML;
            InfoNotif[2] = IDMaxMin.ToString();

            return InfoNotif;
        }

        /// <summary>
        /// Subject is the cause with the part number of the prepedimento detail, and the number
        /// sent is the pedimento's Referencia.
        /// </summary>
        private string[] CreateUpdatePrepedimento()
        {
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();
            ExceptionTrackBLL exceptioBLL = new ExceptionTrackBLL(oLoginInfo);
            ExceptionTrackFinder excepFin = new ExceptionTrackFinder();
            IList<ExceptionTrack> lista = new List<ExceptionTrack>();

            excepFin.IdException = IDException;
            lista = exceptioBLL.Select(excepFin);

            CausaBLL causaBLL = new CausaBLL(oLoginInfo);
            Causa causa = new Causa();

            foreach (ExceptionTrack exc in lista)
            {
                causa.IdCausa = exc.IdCausa;
            }
            causa.Culture = oLoginInfo.Culture;
            causa = causaBLL.SelectCausaLng(causa);

            PrepedimentoDetailBLL preDetBLL = new PrepedimentoDetailBLL(oLoginInfo);
            PrepedimentoDetailFinder PreDetFind = new PrepedimentoDetailFinder();

            PrepedimentoDetail PreDet = new PrepedimentoDetail();

            foreach (ExceptionTrack exc in lista)
            {
                PreDetFind.IdDetalleFactura = (int)exc.IdDetalleFactura;
            }

            PreDet = preDetBLL.SelectPrepedimentoDetailByDetalleFactura(PreDetFind);
            PedimentoBLL pedBLL = new PedimentoBLL(oLoginInfo);
            Pedimento ped = new Pedimento();

            ped = pedBLL.Select(PreDet.IdPrepedimento);

            ParteBLL parteBLL = new ParteBLL(oLoginInfo);
            Parte parte = new Parte();

            parte = parteBLL.Select(PreDet.IdParte);

            URLUpdateML = ConfigurationSettings.AppSettings["BRIMELORSite"] + ConfigurationSettings.AppSettings["ValidationPageBRIMELOR"] + ConfigurationSettings.AppSettings["DirSitio"] + "/Login.aspx?ReturnUrl=formas%2fForms%2fPrepedimento.aspx%3fIdPrepedimento%3d" + PreDet.IdPrepedimento;
            
            string Causa = causa.Description;

            string[] InfoNotif = new string[3];
            InfoNotif[0] = Causa + " "+ Resources.SupplyTrack.Part +"  "+ parte.NumeroParteCompania;
            InfoNotif[1] = URLUpdateML;
            InfoNotif[2] = ped.Referencia;
            return InfoNotif;
        }

        #endregion

        /// <summary>
        /// Page method called by the waste autocomplete as a JSON POST: value is a JSON ObjectWS
        /// whose Value is the search text, and the query also gets the culture and the shared
        /// static solution id. At most ten matches are returned.
        /// </summary>
        [WebMethod]
       
        [ScriptMethod(UseHttpGet = false, ResponseFormat = ResponseFormat.Json)]
        public static List<ObjectWS> GetWasteList(string value)
        {
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();
            WasteBLL wasteBLL = new WasteBLL(oLoginInfo);
            Waste waste = new Waste();

            waste.strSearch = Newtonsoft.Json.JsonConvert.DeserializeObject<ObjectWS>(value).Value;
            waste.Culture = oLoginInfo.Culture;
            waste.IDCaseSolution = idSolution;
            IList<ObjectWS> list = wasteBLL.SelectWasteWS(waste);

            return list.Take(10).ToList();
        }

        /// <summary>
        /// Sends one notification through SsPKYKProcessBLL using the page's XSLT template, the
        /// localized document type, and NumberDoc and URLUpdateML as currently held; Type is
        /// "Feedback", "Involved" or "Close" in the calls above.
        /// </summary>
        public void SendNotification(string login,string userIn ,string Type, string[] SubjectLinks)
        {
            
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();

            SsPKYKProcessBLL prokBLL = new SsPKYKProcessBLL(oLoginInfo);

            string XsltFile = Server.MapPath("~/Recursos/Plantillas/NotificacionSsPKYK.xslt");
            
            prokBLL.EnviarNotificacion(Type, login, XsltFile, oLoginInfo.Culture, oLoginInfo.IdCompany, ConfigurationSettings.AppSettings["DirSitio"], userIn, (int)IDException,
                txtTypeDoc(TypeDoc), SubjectLinks, true ,NumberDoc , URLUpdateML);
        }

        /// <summary>
        /// Returns the es-MX text only when the culture is exactly "es-MX" and the English text for
        /// any other culture; the switch reads TypeDoc.
        /// </summary>
        private string txtTypeDoc(string typedoc)
        {
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();

            switch (TypeDoc)
            {
                //Compra
                case "Purchase Invoices":
                    if (oLoginInfo.Culture == "es-MX")
                        return "Factura de compra";
                    else
                        return "Purchase invoce";
                //Service
                case "Invoices SCM":
                    if (oLoginInfo.Culture == "es-MX")
                        return "Factura SCM";
                    else
                        return "Invoice SCM";
                //Warehouse
                case "Warehouse Reception":
                    if (oLoginInfo.Culture == "es-MX")
                        return "Recepción en almacén";
                    else
                        return "Warehouse reception";
                //Release
                case "Release Purchase":
                    if (oLoginInfo.Culture == "es-MX")
                        return "Release Purchase";
                    else
                        return "Release purchase";
                //BL
                case "Transportation Document":
                    if (oLoginInfo.Culture == "es-MX")
                        return "Documento de transporte";
                    else
                        return "Transportation document";
                //Max Min
                case "Maximum and Minimum Console":
                    if (oLoginInfo.Culture == "es-MX")
                        return "Maximos y minimos";
                    else
                        return "Maximum and minimum";
                //Import/Export
                case "Operation: Import/Export":
                    if (oLoginInfo.Culture == "es-MX")
                        return "Importacion/Exportacion";
                    else
                        return "Import/Export";
                default:
                    return string.Empty;
            }
        }
        #endregion
    }
}
