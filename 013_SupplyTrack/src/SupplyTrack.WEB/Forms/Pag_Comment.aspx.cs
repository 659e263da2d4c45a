/*
 * Lets a user choose a document type, find one document of that type through the matching search
 * control, list its comments in a grid, add a comment or delete one. The combobox value, "1" to
 * "11", decides three things: which search control ShowDocument makes visible, which control's id
 * Search, commentFinder and btnAddComment read, and whether Search queries at all, since it only
 * does so when that control's ObjectId is positive. A request whose query string carries a
 * positive document id preselects the type, fills the control and searches at once. The
 * full-screen view passes its state through the session key "CommentFinder": setParameters reads
 * it and the commentFinder getter removes it, so the page must read it before searching. The
 * static docType carries the last selected type into that next request.
 */
#region Directivas

using System;
using System.Collections.Generic;
using SupplyTrack.Exceptions;
using System.Data;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Configuration;
using System.Security.Principal;
using System.Threading;
using System.Globalization;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using DrameTec.Splitter2;
using DrameTec;
using System.Resources;
using Resources;
using SupplyTrack.Objects;
using AjaxControlToolkit;
using SupplyTrack.WEB.UserControls;

#endregion

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_Comment : SupplyTrackPage
    {
        #region Attributes

        /// <summary>
        /// Resource manager to localize in multi language sites
        /// </summary>
        protected System.Resources.ResourceManager LocRM;
        /// <summary>
        /// Holds the combobox value last recorded by Search or ShowDocument; being static it is not
        /// tied to one page instance and keeps its value across requests, which setParameters
        /// relies on when the full-screen window loads.
        /// </summary>
        protected static string docType;
        /// <summary>
        /// Set to true in Page_Load only when the user does not hold role "1187";
        /// btnAddComment_Click uses it to decide whether to re-search and show the success message
        /// after an insert.
        /// </summary>
        private bool delete = false;

        #endregion

        #region Controls

        protected System.Web.UI.ScriptManager ScriptManager1;
        protected System.Web.UI.UpdatePanel udpComment;
        protected System.Web.UI.WebControls.Button btnClearFields;
        protected System.Web.UI.WebControls.Button btnFullScreen;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnExitFullScreen;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnClose;
        protected System.Web.UI.HtmlControls.HtmlTable tblCtl;
        /// <summary>
        /// Its value is the document type code compared as a string in every switch of this page;
        /// clearFields sets it to "-1", which matches no case.
        /// </summary>
        protected DrameTec.Combobox.Combobox cmbDocumentType;
        protected DrameTec.Combobox.Option Option1;
        protected DrameTec.Combobox.Option Option2;
        protected DrameTec.Combobox.Option Option3;
        protected DrameTec.Combobox.Option Option4;
        protected DrameTec.Combobox.Option Option5;
        protected DrameTec.Combobox.Option Option6;
        protected DrameTec.Combobox.Option Option7;
        protected DrameTec.Combobox.Option Option8;
        protected DrameTec.Combobox.Option Option9;
        protected DrameTec.Combobox.Option Option10;
        protected DrameTec.Combobox.Option Option11;
        protected DrameTec.Combobox.Option Option12;
        /// <summary>
        /// Each search control exposes ObjectId and ReferenceNumber; throughout the page an
        /// ObjectId greater than zero is what counts as a found document.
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
        protected System.Web.UI.WebControls.Label lblComment;
        /// <summary>
        /// Text and checkbox state are copied into the new Comment by btnAddComment_Click and
        /// restored from the session finder by setParameters.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox txtComment;
        protected System.Web.UI.WebControls.CheckBox chbOutdatedPackaging;
        protected System.Web.UI.WebControls.Button btnAddComment;
        protected System.Web.UI.WebControls.Button btnBuscar;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divHere;
        protected System.Web.UI.WebControls.GridView grdComments;
        protected DrameTec.Flyout2.Flyout Flyout;
        protected System.Web.UI.UpdatePanel udpMessages;
        /// <summary>
        /// Shows both validation errors and the success message; Page_Load empties it on every
        /// request, so a message lasts for one response only.
        /// </summary>
        protected System.Web.UI.WebControls.Label lblErrors;

        #endregion

        #region Attributes
        /// <summary>
        /// Builds the search criteria for CommentBLL.Select: a finder saved in the session wins and
        /// is consumed on first read; otherwise a new finder gets the id and reference number of
        /// the control chosen by the combobox. Calling the getter twice in one request can
        /// therefore return two different finders.
        /// </summary>
        protected CommentFinder commentFinder
        {
            get
            {
                CommentFinder finder = new CommentFinder();
                // No saved finder: fill only the id field that matches the selected type, so the
                // finder carries one document id plus its DocumentNumber.
                if (Session["CommentFinder"] == null)
                {
                    // Types "2" and "10" both read siInvoice and set IdFactura; they differ only
                    // in the invoice type ShowDocument configured. A value such as "-1" matches no
                    // case and returns a finder with no id set.
                    switch (cmbDocumentType.Value)
                    {
                        case "1":
                            finder.IdOrdenCompra = soOrder.ObjectId; finder.DocumentNumber = soOrder.ReferenceNumber; break;
                        case "2":
                            finder.IdFactura = siInvoice.ObjectId; finder.DocumentNumber = siInvoice.ReferenceNumber; break;
                        case "3":
                            finder.IdRelease = srRelease.ObjectId; finder.DocumentNumber = srRelease.ReferenceNumber; break;
                        case "4":
                            finder.IdDocumentoTransporte = sbBL.ObjectId; finder.DocumentNumber = sbBL.ReferenceNumber; break;
                        case "5":
                            finder.IdYMSReception = syYMSReception.ObjectId; finder.DocumentNumber = syYMSReception.ReferenceNumber; break;
                        case "6":
                            finder.IdReception = srReception.ObjectId; finder.DocumentNumber = srReception.ReferenceNumber; break;
                        case "7":
                            finder.IdPrepedimento = spPedimento.ObjectId; finder.DocumentNumber = spPedimento.ReferenceNumber; break;
                        case "8":
                            finder.IdCargoRelease = scCargoRelease.ObjectId; finder.DocumentNumber = scCargoRelease.ReferenceNumber; break;
                        case "9":
                            finder.IdWWithdrawal = swWithdrawal.ObjectId; finder.DocumentNumber = swWithdrawal.ReferenceNumber; break;
                        case "10":
                            finder.IdFactura = siInvoice.ObjectId; finder.DocumentNumber = siInvoice.ReferenceNumber; break;
                        case "11":
                            finder.IdBLMaster = sbBLMaster.ObjectId; finder.DocumentNumber = sbBLMaster.ReferenceNumber; break;
                    }
                }
                else
                {
                    // The saved finder is removed right after it is read, so the hand-off from the
                    // full-screen button works for a single request.
                    finder = (CommentFinder)Session["CommentFinder"];
                    Session.Remove("CommentFinder");
                }
                return finder;
            }
        }

        /// <summary>
        /// Returns the positive integer in the query string, or -1 otherwise: "42" gives 42, while
        /// "0", "-5", "abc" or a missing key make TryParse leave 0 or a non-positive value, which
        /// becomes -1. Each of the following id properties applies the same rule to its own key.
        /// </summary>
        public int IdOrder
        {
            get
            {
                int idOrder;
                int.TryParse(Request.QueryString["IdOrder"], out idOrder);
                return idOrder > 0 ? idOrder : -1;
            }
        }

        public int IdBL
        {
            get
            {
                int idOrder;
                int.TryParse(Request.QueryString["IdBL"], out idOrder);
                return idOrder > 0 ? idOrder : -1;
            }
        }

        public int IdRelease
        {
            get
            {
                int idOrder;
                int.TryParse(Request.QueryString["IdRelease"], out idOrder);
                return idOrder > 0 ? idOrder : -1;
            }
        }

        /// <summary>
        /// Page_Load treats a positive value here as document type "10" and switches siInvoice to
        /// the SCM invoice type before filling it.
        /// </summary>
        public int IdSCM
        {
            get
            {
                int idOrder;
                int.TryParse(Request.QueryString["IdSCM"], out idOrder);
                return idOrder > 0 ? idOrder : -1;
            }
        }

        public int IdInvoice
        {
            get
            {
                int idOrder;
                int.TryParse(Request.QueryString["IdInvoice"], out idOrder);
                return idOrder > 0 ? idOrder : -1;
            }
        }

        public int IdYMS
        {
            get
            {
                int idOrder;
                int.TryParse(Request.QueryString["IdYMS"], out idOrder);
                return idOrder > 0 ? idOrder : -1;
            }
        }

        public int IdCargoRelease
        {
            get
            {
                int idOrder;
                int.TryParse(Request.QueryString["IdCargoRelease"], out idOrder);
                return idOrder > 0 ? idOrder : -1;
            }
        }

        public int IdWMS
        {
            get
            {
                int idOrder;
                int.TryParse(Request.QueryString["IdWMS"], out idOrder);
                return idOrder > 0 ? idOrder : -1;
            }
        }

        public int IdPrepediment
        {
            get
            {
                int idOrder;
                int.TryParse(Request.QueryString["IdPrepediment"], out idOrder);
                return idOrder > 0 ? idOrder : -1;
            }
        }

        public int IdWWithdrawal
        {
            get
            {
                int idOrder;
                int.TryParse(Request.QueryString["IdWWithdrawal"], out idOrder);
                return idOrder > 0 ? idOrder : -1;
            }
        }

        public int IdBLMaster
        {
            get
            {
                int idOrder;
                int.TryParse(Request.QueryString["IdBLMaster"], out idOrder);
                return idOrder > 0 ? idOrder : -1;
            }
        }

        #endregion

        #region Main

        /// <summary>
        /// Main Method
        /// </summary>
        /// <param name="sender">object: The object that calls the method</param>
        /// <param name="e">EventArgs: The arguments from the method that calls this method</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Only SupplyTrackValidationException is caught and shown in lblErrors; any other
            // exception leaves the method.
            try
            {
                #region Localization
                //--------------------------------Localization------------------------------             
                System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(((string)Session["culture"])); // culture is a string and it can be: "en", "es", etc...
                // CurrentCulture formats numbers and dates, while CurrentUICulture decides which
                // satellite resources the Resources classes and LocRM return.
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);
                // The resource base name comes from the "AppStrings" app setting and is resolved
                // against the executing assembly.
                LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
                //--------------------------------Localization------------------------------
                #endregion Localization

                lblErrors.Text = string.Empty;

                #region Security

                // Permissions come from the LoginInfo stored in the session under "objLoginInfo".
                SecurityBLL objSecurityBLL = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
                // Without role "1200" the user is redirected away before any control is prepared.
                if (!objSecurityBLL.IsInRole("1200")) Response.Redirect("~/Formas/noacceso.aspx");
                // Holding role "1187" hides and disables the search button and leaves delete
                // false; lacking it shows the button and sets delete to true.
                if (objSecurityBLL.IsInRole("1187"))
                {
                    btnBuscar.Visible = false;
                    btnBuscar.Enabled = false;
                }
                else
                {
                    btnBuscar.Visible = true; btnBuscar.Enabled = true;
                    delete = true;
                }

                #endregion Security

                #region FullScreen

                // The full-screen window is opened with fullscreen=1, so it shows the exit button
                // and hides the full-screen button; any other or missing value does the opposite.
                if (Request.QueryString["fullscreen"] != null && Request.QueryString["fullscreen"].Equals("1"))
                {
                    btnExitFullScreen.Visible = true; btnFullScreen.Visible = false;

                }
                else
                {
                    btnExitFullScreen.Visible = false; btnFullScreen.Visible = true;
                }
                #endregion FullScreen              

                // All set-up below runs on the first request only; postbacks keep control state
                // from view state and act through the event handlers.
                if (!this.IsPostBack)
                {


                    // Binding an empty list makes the grid render with no rows before any search
                    // has run.
                    grdComments.DataSource = new List<Comment>();
                    grdComments.DataBind();

                    txtComment.Text = "";
                    chbOutdatedPackaging.Checked = false;

                    // setParameters must run before Search: Search reads the commentFinder getter,
                    // which takes the session finder and removes it, so the order lets both steps
                    // see the same saved criteria.
                    if (Session["CommentFinder"] != null) // coming back after viewing the full screen comment
                    {

                        setParameters();
                        Search();

                    }
                    // A page opened with an id hides the type selector and search button, shows
                    // the close button and searches for that document. Only the first positive id
                    // in this chain is used: with both IdOrder and IdBL positive, only the order
                    // branch runs.
                    if (IdOrder > 0)// coming from another window (open in pop up window)
                    {
                        tblCtl.Visible = false;
                        btnBuscar.Visible = false;
                        cmbDocumentType.Value = "1";
                        btnClose.Visible = true;
                        divHere.Visible = true;
                        // The order lookup is told not to load details.
                        this.soOrder.FilterParameters["WithDetails"] = false;
                        // Search lists comments only if this fill leaves soOrder.ObjectId greater
                        // than zero; otherwise the grid stays empty.
                        this.soOrder.ValidateAndFill(IdOrder);
                        Search();

                    }
                    else if (IdBL > 0)// coming from another window (open in pop up window)
                    {
                        tblCtl.Visible = false;
                        btnBuscar.Visible = false;
                        cmbDocumentType.Value = "4";
                        btnClose.Visible = true;
                        divHere.Visible = true;
                        this.sbBL.ValidateAndFill(IdBL);
                        Search();

                    }
                    else if (IdInvoice > 0)// coming from another window (open in pop up window)
                    {
                        tblCtl.Visible = false;
                        btnBuscar.Visible = false;
                        cmbDocumentType.Value = "2";
                        btnClose.Visible = true;
                        divHere.Visible = true;
                        this.siInvoice.ValidateAndFill(IdInvoice);
                        Search();
                    }
                    else if (IdRelease > 0)// coming from another window (open in pop up window)
                    {
                        tblCtl.Visible = false;
                        btnBuscar.Visible = false;
                        cmbDocumentType.Value = "3";
                        btnClose.Visible = true;
                        divHere.Visible = true;
                        this.srRelease.ValidateAndFill(IdRelease);
                        Search();
                    }
                    else if (IdYMS > 0)// coming from another window (open in pop up window)
                    {
                        tblCtl.Visible = false;
                        btnBuscar.Visible = false;
                        cmbDocumentType.Value = "5";
                        btnClose.Visible = true;
                        divHere.Visible = true;
                        this.syYMSReception.ValidateAndFill(IdYMS);
                        Search();
                    }
                    else if (IdWMS > 0)// coming from another window (open in pop up window)
                    {
                        tblCtl.Visible = false;
                        btnBuscar.Visible = false;
                        cmbDocumentType.Value = "6";
                        btnClose.Visible = true;
                        divHere.Visible = true;
                        this.srReception.ValidateAndFill(IdWMS);
                        Search();
                    }
                    else if (IdPrepediment > 0)// coming from another window (open in pop up window)
                    {
                        tblCtl.Visible = false;
                        btnBuscar.Visible = false;
                        cmbDocumentType.Value = "7";
                        btnClose.Visible = true;
                        divHere.Visible = true;
                        this.spPedimento.ValidateAndFill(IdPrepediment);
                        Search();
                    }
                    else if (IdCargoRelease > 0)// coming from another window (open in pop up window)
                    {
                        tblCtl.Visible = false;
                        btnBuscar.Visible = false;
                        cmbDocumentType.Value = "8";
                        btnClose.Visible = true;
                        divHere.Visible = true;
                        this.scCargoRelease.ValidateAndFill(IdCargoRelease);
                        Search();
                    }
                    else if (IdWWithdrawal > 0)// coming from another window (open in pop up window)
                    {
                        tblCtl.Visible = false;
                        btnBuscar.Visible = false;
                        cmbDocumentType.Value = "9";
                        btnClose.Visible = true;
                        divHere.Visible = true;
                        this.swWithdrawal.ValidateAndFill(IdWWithdrawal);
                        Search();
                    }
                    else if (IdSCM > 0)// coming from another window (open in pop up window)
                    {
                        tblCtl.Visible = false;
                        btnBuscar.Visible = false;
                        cmbDocumentType.Value = "10";
                        btnClose.Visible = true;
                        // The SCM invoice type is set before the fill so the invoice control looks
                        // up the id under that type.
                        this.siInvoice.Type = SupplyTrackInvoiceType.SCM;
                        this.siInvoice.ValidateAndFill(IdSCM);
                        divHere.Visible = true;
                        Search();
                    }
                    else if (IdBLMaster > 0)// coming from another window (open in pop up window)
                    {
                        tblCtl.Visible = false;
                        btnBuscar.Visible = false;
                        cmbDocumentType.Value = "11";
                        btnClose.Visible = true;
                        this.sbBLMaster.ValidateAndFill(IdBLMaster);
                        Search();
                        divHere.Visible = true;
                    }

                }


            }
            catch (SupplyTrackValidationException ex)
            {
                // Turns the exception message into a user-facing text through the base page.
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Restores the state saved by btnFullScreen_Click: selects the document type, re-shows and
        /// refills the matching search control, then copies the checkbox and comment text from the
        /// saved finder.
        /// </summary>
        private void setParameters()
        {
            CommentFinder commentFinder = (CommentFinder)Session["CommentFinder"];
            cmbDocumentType.SelectedIndex = int.Parse(commentFinder.DocumentNumber);
            // The type comes from the static docType rather than from the finder, which holds no
            // type field.
            cmbDocumentType.Value = docType;
            // ShowDocument clears every search control, so it has to run before ValidateAndFill or
            // the fill would be wiped.
            ShowDocument();
            switch (cmbDocumentType.Value)
            {
                case "1":
                    this.soOrder.ValidateAndFill(commentFinder.IdOrdenCompra); break;
                case "2":
                    this.siInvoice.ValidateAndFill(commentFinder.IdFactura); break;
                case "3":
                    this.srRelease.ValidateAndFill(commentFinder.IdRelease); break;
                case "4":
                    this.sbBL.ValidateAndFill(commentFinder.IdDocumentoTransporte); break;
                case "5":
                    this.syYMSReception.ValidateAndFill(commentFinder.IdYMSReception); break;
                case "6":
                    this.srReception.ValidateAndFill(commentFinder.IdReception); break;
                case "7":
                    this.spPedimento.ValidateAndFill(commentFinder.IdPrepedimento); break;
                case "8":
                    this.scCargoRelease.ValidateAndFill(commentFinder.IdCargoRelease); break;
                case "9":
                    this.swWithdrawal.ValidateAndFill(commentFinder.IdWWithdrawal); break;
                case "10":
                    this.siInvoice.ValidateAndFill(commentFinder.IdFactura); break;
                case "11":
                    this.sbBLMaster.ValidateAndFill(commentFinder.IdBLMaster); break;

            }
            // A finder built by the getter from the controls leaves these two fields at their
            // defaults, so that is what gets restored in that case.
            this.chbOutdatedPackaging.Checked = commentFinder.OutdatedPackaging;
            this.txtComment.Text = commentFinder.CommentText;
        }

        #endregion Main

        #region Events

        /// <summary>
        /// Saves the current criteria in the session and opens this same page in a full-screen
        /// window, whose Page_Load picks them up through setParameters.
        /// </summary>
        protected void btnFullScreen_Click(object sender, EventArgs e)
        {
            try
            {
                // Session.Add replaces any value already stored under the key.
                Session.Add("CommentFinder", commentFinder);
                // The script key is taken from the current time, so each click registers a new
                // startup script instead of being skipped as a duplicate key.
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), DateTime.Now.ToString(), "var console_window = window.open('Pag_Comment.aspx?fullscreen=1&&MasterType=pop', 'commentPopUp', 'fullscreen=yes,scrollbars=yes');", true);

            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Hides the search controls, empties the grid and resets the type, checkbox and comment
        /// text; it does not clear the search controls' contents.
        /// </summary>
        private void clearFields()
        {
            soOrder.Visible = false;
            siInvoice.Visible = false;
            srRelease.Visible = false;
            sbBL.Visible = false;
            syYMSReception.Visible = false;
            srReception.Visible = false;
            spPedimento.Visible = false;
            scCargoRelease.Visible = false;
            swWithdrawal.Visible = false;
            grdComments.DataSource = new List<Comment>();
            grdComments.DataBind();
            // Index 0 and value "-1" put the combobox back to its first entry, and the value
            // matches no document case in Search or btnAddComment_Click.
            cmbDocumentType.SelectedIndex = 0;
            cmbDocumentType.Value = "-1";
            chbOutdatedPackaging.Checked = false;
            txtComment.Text = "";
        }

        /// <summary>
        /// Resets the form through clearFields, sharing the page's error display.
        /// </summary>
        protected void btnClearFields_Click(object sender, EventArgs e)
        {
            try
            {
                clearFields();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// This handler and each _Validated handler below report an exception message if the
        /// control raised one, otherwise a not-found text when nothing matched, and only search for
        /// comments when a document was found.
        /// </summary>
        protected void swWithdrawal_Validated(object sender, SupplyTrackSearchControlEventArgs<WWithdrawal> e)
        {
            try
            {
                if (e.Exception != null || !e.ObjectFound)
                {
                    if (e.Exception != null)
                        lblErrors.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                    else
                        lblErrors.Text = Resources.Errors.WWithdrawalNotFound;
                }
                else
                {
                    Search();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void scCargoRelease_Validated(object sender, SupplyTrackSearchControlEventArgs<CargoRelease> e)
        {
            try
            {
                if (e.Exception != null || !e.ObjectFound)
                {
                    if (e.Exception != null)
                        lblErrors.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                    else
                        lblErrors.Text = Resources.Errors.CargoReleaseNotFound;
                }
                else
                {
                    Search();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void spPedimento_Validated(object sender, SupplyTrackSearchControlEventArgs<Pedimento> e)
        {
            try
            {
                if (e.Exception != null || !e.ObjectFound)
                {
                    if (e.Exception != null)
                        lblErrors.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                    else
                        lblErrors.Text = Resources.Errors.PedimentNotFound;
                }
                else
                {
                    Search();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void srReception_Validated(object sender, SupplyTrackSearchControlEventArgs<Reception> e)
        {
            try
            {
                if (e.Exception != null || !e.ObjectFound)
                {
                    if (e.Exception != null)
                        lblErrors.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                    else
                        lblErrors.Text = Resources.Errors.ReceptionNotFound;
                }
                else
                {
                    Search();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void syYMSReception_Validated(object sender, SupplyTrackSearchControlEventArgs<YMSReception> e)
        {
            try
            {
                if (e.Exception != null || !e.ObjectFound)
                {
                    if (e.Exception != null)
                        lblErrors.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                    else
                        lblErrors.Text = Resources.Errors.YMSReceptionNotFound;
                }
                else
                {
                    Search();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void sbBL_Validated(object sender, SupplyTrackSearchControlEventArgs<DocumentoTransporte> e)
        {
            try
            {
                if (e.Exception != null || !e.ObjectFound)
                {
                    if (e.Exception != null)
                        lblErrors.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                    else
                        lblErrors.Text = Resources.Errors.BLNotFound;
                }
                else
                {
                    Search();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void srRelease_Validated(object sender, SupplyTrackSearchControlEventArgs<Release> e)
        {
            try
            {
                if (e.Exception != null || !e.ObjectFound)
                {
                    if (e.Exception != null)
                        lblErrors.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                    else
                        lblErrors.Text = Resources.Errors.ReleaseNotFound;
                }
                else
                {
                    Search();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Serves both type "2" and type "10", since both use siInvoice.
        /// </summary>
        protected void siInvoice_Validated(object sender, SupplyTrackSearchControlEventArgs<Factura> e)
        {
            try
            {
                if (e.Exception != null || !e.ObjectFound)
                {
                    if (e.Exception != null)
                        lblErrors.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                    else
                        lblErrors.Text = Resources.Errors.InvoiceNotFound;
                }
                else
                {
                    Search();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Its not-found text comes from Resources.SupplyTrack rather than Resources.Errors like
        /// the other handlers.
        /// </summary>
        protected void sbBLMaster_Validated(object sender, SupplyTrackSearchControlEventArgs<BLMaster> e)
        {
            try
            {
                if (e.Exception != null || !e.ObjectFound)
                {
                    if (e.Exception != null)
                        lblErrors.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                    else
                        lblErrors.Text = Resources.SupplyTrack.BLMasterNotFound;
                }
                else
                {
                    Search();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void soOrder_Validated(object sender, SupplyTrackSearchControlEventArgs<Orden> e)
        {
            try
            {
                if (e.Exception != null || !e.ObjectFound)
                {
                    if (e.Exception != null)
                        lblErrors.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                    else
                        lblErrors.Text = Resources.Errors.OrderNotFound;
                }
                else
                {
                    Search();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Checks that the control chosen by the combobox holds a document, records the type in
        /// docType and binds the comments returned by CommentBLL.Select for the commentFinder
        /// criteria.
        /// </summary>
        protected void Search()
        {
            try
            {
                CommentBLL commentBLL = new CommentBLL(SupplyTrackPage.getLoginInfo());
                bool found = false;
                // An unmatched type such as "-1" leaves found false, so the grid keeps whatever
                // was bound before.
                switch (cmbDocumentType.Value)
                {
                    case "1":
                        found = (soOrder.ObjectId > 0); break;
                    case "2":
                        found = (siInvoice.ObjectId > 0); break;
                    case "3":
                        found = (srRelease.ObjectId > 0); break;
                    case "4":
                        found = (sbBL.ObjectId > 0); break;
                    case "5":
                        found = (syYMSReception.ObjectId > 0); break;
                    case "6":
                        found = (srReception.ObjectId > 0); break;
                    case "7":
                        found = (spPedimento.ObjectId > 0); break;
                    case "8":
                        found = (scCargoRelease.ObjectId > 0); break;
                    case "9":
                        found = (swWithdrawal.ObjectId > 0); break;
                    case "10":
                        found = (siInvoice.ObjectId > 0); break;
                    case "11":
                        found = (sbBLMaster.ObjectId > 0); break;
                }

                // docType is updated even when nothing was found, so a later full-screen request
                // uses the type selected here.
                docType = cmbDocumentType.Value;
                if (found)
                {
                    // Reading commentFinder here consumes any session finder, which is why
                    // Page_Load calls setParameters first.
                    grdComments.DataSource = commentBLL.Select(commentFinder);
                    grdComments.DataBind();
                }

            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
                // When the lookup reports "TooManyRecords", the selector table and search button
                // are shown again while the type combobox is hidden.
                if (ex.Message == "TooManyRecords") // Too many records?
                {
                    tblCtl.Visible = true; btnBuscar.Visible = true;
                    cmbDocumentType.Visible = false;

                }
            }
        }

        /// <summary>
        /// Runs Search with the current selection.
        /// </summary>
        protected void btnBuscar_Click(object sender, EventArgs e)
        {
            try
            {
                Search();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Builds a Comment for the selected document from the search control, the comment text,
        /// the checkbox and the current login, and inserts it only if that control's ObjectId is
        /// positive; otherwise nothing is written and no message is shown.
        /// </summary>
        protected void btnAddComment_Click(object sender, EventArgs e)
        {
            try
            {
                CommentBLL commentBLL = new CommentBLL(SupplyTrackPage.getLoginInfo());
                Comment comment = new Comment();
                bool foundDocument = false;
                switch (cmbDocumentType.Value)
                {
                    case "1":
                        // Each case sets the matching id field, the reference number and the found
                        // flag; types "2" and "10" both set IdFactura from siInvoice.
                        comment.IdOrdenCompra = soOrder.ObjectId; foundDocument = (soOrder.ObjectId > 0); comment.DocumentNumber = soOrder.ReferenceNumber; break;
                    case "2":
                        comment.IdFactura = siInvoice.ObjectId; foundDocument = (siInvoice.ObjectId > 0); comment.DocumentNumber = siInvoice.ReferenceNumber; break;
                    case "3":
                        comment.IdRelease = srRelease.ObjectId; comment.DocumentNumber = srRelease.ReferenceNumber; foundDocument = (srRelease.ObjectId > 0); break;
                    case "4":
                        comment.IdDocumentoTransporte = sbBL.ObjectId; comment.DocumentNumber = sbBL.ReferenceNumber; foundDocument = (sbBL.ObjectId > 0); break;
                    case "5":
                        comment.IdYMSReception = syYMSReception.ObjectId; comment.DocumentNumber = syYMSReception.ReferenceNumber; foundDocument = (syYMSReception.ObjectId > 0); break;
                    case "6":
                        comment.IdReception = srReception.ObjectId; comment.DocumentNumber = srReception.ReferenceNumber; foundDocument = (srReception.ObjectId > 0); break;
                    case "7":
                        comment.IdPrepedimento = spPedimento.ObjectId; comment.DocumentNumber = spPedimento.ReferenceNumber; foundDocument = (spPedimento.ObjectId > 0); break;
                    case "8":
                        comment.IdCargoRelease = scCargoRelease.ObjectId; comment.DocumentNumber = scCargoRelease.ReferenceNumber; foundDocument = (scCargoRelease.ObjectId > 0); break;
                    case "9":
                        comment.IdWWithdrawal = swWithdrawal.ObjectId; comment.DocumentNumber = swWithdrawal.ReferenceNumber; foundDocument = (swWithdrawal.ObjectId > 0); break;
                    case "10":
                        comment.IdFactura = siInvoice.ObjectId; comment.DocumentNumber = siInvoice.ReferenceNumber; foundDocument = (siInvoice.ObjectId > 0); break;
                    case "11":
                        comment.IdBLMaster = sbBLMaster.ObjectId; comment.DocumentNumber = sbBLMaster.ReferenceNumber; foundDocument = (sbBLMaster.ObjectId > 0); break;
                }
                comment.CommentText = txtComment.Text;
                comment.OutdatedPackaging = chbOutdatedPackaging.Checked;

                // The login is taken from the base page's login info, not from the session value
                // used in Page_Load.
                string login = ((LoginInfo)SupplyTrackPage.getLoginInfo()).Login;
                comment.Login = login;                        
                // if there's a document in field, proceed and insert
                if (foundDocument)
                {
                    // After a successful insert the form is reset, which hides the search controls
                    // and empties the grid and text box.
                    commentBLL.Insert(comment);
                    clearFields();
                    // The re-search and success message run only for users without role "1187".
                    if (delete)
                    {
                        Search();
                        lblErrors.Text = Resources.SupplyTrack.SuccessfullyAddedComment;
                    }

                }

            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Hides and clears all ten search controls, records the selection in docType, then shows
        /// only the control for the selected type and configures it. Every path through the page
        /// that changes the type goes through here.
        /// </summary>
        private void ShowDocument()
        {

            soOrder.Visible = false;
            soOrder.Clear(); //Clear textbox and associated Orden
            siInvoice.Visible = false;
            siInvoice.Clear();
            srRelease.Visible = false;
            srRelease.Clear();
            sbBL.Visible = false;
            sbBL.Clear();
            syYMSReception.Visible = false;
            syYMSReception.Clear();
            srReception.Visible = false;
            srReception.Clear();
            spPedimento.Visible = false;
            spPedimento.Clear();
            scCargoRelease.Visible = false;
            scCargoRelease.Clear();
            swWithdrawal.Visible = false;
            swWithdrawal.Clear();
            sbBLMaster.Visible = false; // BLMaster
            sbBLMaster.Clear();
            // Recording here lets the full-screen window restore the selection even before any
            // search has run.
            docType = cmbDocumentType.Value;
            switch (cmbDocumentType.Value)
            {
                case "1":
                    soOrder.Visible = true;
                    this.soOrder.FilterParameters["WithDetails"] = false;
                    break;
                case "2":
                    // Type "2" uses the invoice control with the All type and adds a 'F' value to
                    // its "Tipo" filter.
                    siInvoice.Visible = true;
                    this.siInvoice.Type = SupplyTrackInvoiceType.All;
                    this.siInvoice.FilterParameters["Tipo"] = 'F';
                    break;
                case "3":
                    srRelease.Visible = true; break;
                case "4":
                    sbBL.Visible = true; break;
                case "5":
                    syYMSReception.Visible = true; break;
                case "6":
                    srReception.Visible = true; break;
                case "7":
                    spPedimento.Visible = true; break;
                case "8":
                    scCargoRelease.Visible = true; break;
                case "9":
                    swWithdrawal.Visible = true; break;
                case "10":
                    // Type "10" reuses the same invoice control but sets the SCM type, which is
                    // what makes it a separate document kind.
                    siInvoice.Visible = true;
                    this.siInvoice.Type = SupplyTrackInvoiceType.SCM; 
                    break;
                case "11":
                    sbBLMaster.Visible = true; break;
            }
        }

        /// <summary>
        /// Runs on every change of the document type, so a different search control appears,
        /// emptied.
        /// </summary>
        protected void cmbDocumentType_Change(object sender, EventArgs e)
        {
            try
            {
                ShowDocument();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }

        }


        /// <summary>
        /// Shades the first five cells of each data row; header and footer rows are left alone. The
        /// grid must have at least five columns or the indexing fails.
        /// </summary>
        protected void grdComment_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    e.Row.Cells[0].BackColor = Color.LightGray;
                    e.Row.Cells[1].BackColor = Color.LightGray;
                    e.Row.Cells[2].BackColor = Color.LightGray;
                    e.Row.Cells[3].BackColor = Color.LightGray;
                    e.Row.Cells[4].BackColor = Color.LightGray;

                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        #endregion Events

        #region Functions

        /// <summary>
        /// Fills a summary label from a grid: no rows gives "--"; more than one row hides the label
        /// and shows a button whose mouse-over opens a flyout with the panel; one row moves the
        /// row's first control into controls, or copies the first cell's text when controls is
        /// null.
        /// </summary>
        private void FlyOutAttribute(GridView grd, Label lbl, Button btn, Panel pnl, bool two, ControlCollection controls)
        {
            // No Rows found?
            if (grd.Rows.Count == 0)
                lbl.Text = "--";
            else
                // More than 1 row?
                if (grd.Rows.Count > 1)
                {
                    lbl.Visible = false;
                    btn.Visible = true;
                    // The client ids of the button, the panel and the flyout are baked into the
                    // script, so they must be read after the controls are in their final naming
                    // container.
                    btn.Attributes.Add("onmouseover", "try{cambia_hover('" + btn.ClientID + "','" + pnl.ClientID + "','FContent'," + this.Flyout.ClientID + ");}catch(ex){alert(ex.message);}");
                }
                else
                {
                    // No Link?
                    if (controls != null)
                    {
                        // Adding the cell's control to another collection removes it from the grid
                        // cell, since an ASP.NET control has one parent.
                        controls.AddAt(0, (grd.Rows[0].Cells[0].Controls[0] as Control));
                        lbl.Visible = false;
                    }
                    else
                    {
                        lbl.Text = grd.Rows[0].Cells[0].Text;
                    }

                    if (two)
                    {
                        // With two set, a row whose cells read "A1" and "B2" gives the label "A1 /
                        // B2"; when the control was moved, the hidden label's own text is used
                        // before the separator.
                        lbl.Text = lbl.Text + " / " + grd.Rows[0].Cells[1].Text;
                    }
                }
        }

        /// <summary>
        /// Same row-count rules as FlyOutAttribute, but for one row with controls given it fills a
        /// hyperlink from labels in the row's second cell instead of moving a control.
        /// </summary>
        private void FlyOutAttribute2(GridView grd, Label lbl, Button btn, Panel pnl, bool two, ControlCollection controls, Panel pnl2, HyperLink hlkBtn)
        {
            // No Rows found?
            if (grd.Rows.Count == 0)
                lbl.Text = "--";
            else
                // More than 1 row?
                if (grd.Rows.Count > 1)
                {
                    lbl.Visible = false;
                    btn.Visible = true;
                    btn.Attributes.Add("onmouseover", "try{cambia_hover('" + btn.ClientID + "','" + pnl.ClientID + "','FContent'," + this.Flyout.ClientID + ");}catch(ex){alert(ex.message);}");
                }
                else
                {
                    if (controls != null)
                    {
                        // The second cell must contain the "lblInvoiceNumber" and "lblIdInvoice"
                        // labels, or the cast returns null and the Text access throws.
                        hlkBtn.Text = (grd.Rows[0].Cells[1].FindControl("lblInvoiceNumber") as Label).Text;
                        // Clicking opens the invoice page for the id in "lblIdInvoice" in a 700 by
                        // 500 window; hovering shows the second panel in the flyout.
                        hlkBtn.Attributes.Add("onclick", "javascript:my_window=window.open('../../formas/Facturas.aspx?Menu=0&idFactura=" + (grd.Rows[0].Cells[1].FindControl("lblIdInvoice") as Label).Text + "',null,'width=700,height=500,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');my_window.focus();");
                        hlkBtn.Attributes.Add("onmouseover", "javascript:try{cambia_hover('" + hlkBtn.ClientID + "','" + pnl2.ClientID + "','FContent'," + this.Flyout.ClientID + ");}catch(ex){alert(ex.message);}");
                        hlkBtn.Visible = true;
                        lbl.Visible = false;
                    }
                    else
                    {
                        lbl.Text = grd.Rows[0].Cells[0].Text;
                    }

                    if (two)
                    {
                        lbl.Text = lbl.Text + " / " + grd.Rows[0].Cells[1].Text;
                    }
                }
        }
        #endregion

        /// <summary>
        /// On every postback the grid is reset to an empty list when the update panel loads, so
        /// after a postback rows appear only if an event handler calls Search and binds again.
        /// </summary>
        protected void udpComment_Load(object sender, EventArgs e)
        {
            try
            {
                if (IsPostBack)
                {
                    grdComments.DataSource = new List<Comment>();
                    grdComments.DataBind();
                }

            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void grdComments_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            CommentBLL commentBLL = new CommentBLL(SupplyTrackPage.getLoginInfo());
            try
            {
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }

        }

        /// <summary>
        /// Deletes the comment whose id is in the clicked button's CommandArgument, then searches
        /// again to refresh the grid.
        /// </summary>
        protected void btnDeleteComment_Click(object sender, EventArgs e)
        {
            CommentBLL commentBLL = new CommentBLL(SupplyTrackPage.getLoginInfo());
            try
            {
                // A non-numeric CommandArgument makes int.Parse throw a FormatException, which the
                // catch below does not handle.
                int commentId = int.Parse((sender as Button).CommandArgument);
                commentBLL.PhysicalDelete(commentId);
                Search();
            }

            catch (SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
    }
}
