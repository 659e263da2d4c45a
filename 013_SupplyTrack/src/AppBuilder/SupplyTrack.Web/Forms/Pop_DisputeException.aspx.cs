/*
 * Serves either a review request for an exception or a reviewer's decision on an existing dispute,
 * with the mode chosen by whether IdDispute resolves above -1. The Id properties read ViewState
 * first and otherwise parse the query string, so callers pass IdException, IdDispute, IdDocument
 * and DocType in the URL. In review mode loadInfo copies the stored dispute into the
 * exceptionUpdate user control, and btnModifyDispute_Click later sends that control's values to
 * ApproveDispute. The request, approve and close handlers each register a script that reloads the
 * opener's grid and closes the popup.
 */
using System;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using System.Resources;
using System.Reflection;

using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_DisputeException : SupplyTrackPage
    {
        /// <summary>
        /// Rebuilt on each Page_Load from the resource base name in the AppStrings setting and used
        /// for the title text.
        /// </summary>
        protected ResourceManager LocRM;

        /// <summary>
        /// Falls back to the query string when ViewState has no value; missing or empty gives -1,
        /// and any result of 0 or less becomes -1, so "IdException=0" yields -1. A non-numeric
        /// value makes Int32.Parse throw.
        /// </summary>
        protected int IdException
        {
            get
            {
                string idException = Request.QueryString["IdException"];
                object iCException = ViewState["IdException"];
                if (iCException == null)
                    iCException = Int32.Parse(!string.IsNullOrEmpty(idException) ? idException : "-1");
                int value = (int)iCException;

                return value > 0 ? value : -1;
            }
            set
            {
                ViewState["IdException"] = value > 0 ? value : -1;
            }
        }

        /// <summary>
        /// Unlike the other ids, the getter keeps 0: "IdDispute=0" returns 0, which viewControls
        /// treats as review mode, while the setter stores 0 as -1.
        /// </summary>
        protected int IdDispute
        {
            get
            {
                string stringIdDispute = Request.QueryString["IdDispute"];
                object iCDispute = ViewState["IdDispute"];
                if (iCDispute == null)
                    iCDispute = Int32.Parse(!string.IsNullOrEmpty(stringIdDispute) ? stringIdDispute : "-1");
                int value = (int)iCDispute;

                return value >= 0 ? value : -1;
            }
            set
            {
                ViewState["IdDispute"] = value > 0 ? value : -1;
            }
        }

        /// <summary>
        /// Same ViewState-then-query-string lookup as IdException; only positive ids survive,
        /// everything else becomes -1.
        /// </summary>
        protected int IdDocument
        {
            get
            {
                string idDoc = Request.QueryString["IdDocument"];
                object iCDoc = ViewState["IdDocument"];
                if (iCDoc == null)
                    iCDoc = Int32.Parse(!string.IsNullOrEmpty(idDoc) ? idDoc : "-1");
                int value = (int)iCDoc;

                return value > 0 ? value : -1;
            }
            set
            {
                ViewState["IdDocument"] = value > 0 ? value : -1;
            }
        }

        public string DocType
        {
            get
            {
                // A missing parameter yields an empty string rather than null.
                return Request.QueryString["DocType"] ?? String.Empty;
            }
        }



        protected void Page_Load(object sender, EventArgs e)
        {
            LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

            if (!IsPostBack)
            {
                // Setup runs on the first load only; postbacks go straight to the button handlers.
                exceptionUpdate.DocType = this.DocType;
                viewControls();
            }
        }

        protected void viewControls()
        {
            // Any dispute id above -1 selects review mode, where the reason becomes read-only and
            // the approve and close buttons stay visible.
            if (IdDispute > -1)
            {
                lblTitulo.InnerText = LocRM.GetString("ReviewRequest");
                loadInfo();
                btnAddDispute.Visible = false;
                exceptionUpdate.Hide = false;
                txtreason.Enabled = false;
                exceptionUpdate.HideBtnApply = true;
            }
            else
            {
                lblTitulo.InnerText = LocRM.GetString("DisputeReason");
                btnModifyDispute.Visible = false;
                btnCloseDispute.Visible = false;
                exceptionUpdate.Hide = true;
            }
        }

        protected void loadInfo()
        {
            // Reads the dispute through the DAL, keyed by IdDispute, and pushes its review fields
            // into exceptionUpdate.
            ExceptionTrackFinder finder = new ExceptionTrackFinder();
            ExceptionTrack ex = new ExceptionTrack();
            ExceptionsTrackDAL DalDispute = new ExceptionsTrackDAL();

            finder.IdExceptionDispute = IdDispute;
            ex = DalDispute.SelectDispute(finder);

            txtreason.Text = ex.DisputeReason;
            exceptionUpdate.IdDocument = IdDocument;
            exceptionUpdate.Comments = ex.ReviewComment;
            exceptionUpdate.Critical = ex.Critico;
            exceptionUpdate.IdCausa = ex.IdCausa;
            exceptionUpdate.IdCausative = ex.IdFactorActor;
            exceptionUpdate.IdEntity = ex.IdFactorEntity;
        }

        protected void btnAddDispute_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo login = getLoginInfo();
                ExceptionDisputeBLL disputeBLL = new ExceptionDisputeBLL(login);


                // Sends the exception id and the typed reason as a review request.
                Object returnValue = disputeBLL.RequestReview(IdException, txtreason.Text);

                // Reloads the parent window's grid and closes this popup when the script runs on
                // the client.
                ScriptManager.RegisterStartupScript(
                    udpPage,
                    this.GetType(),
                    "disputes",
                    "window.opener.ReloadGrid();window.close();",
                    true);


            }
            catch (SupplyTrackValidationException ex)
            {
                ScriptManager.RegisterStartupScript(
                udpPage,
                this.GetType(),
                "disputes",
                "window.opener.ReloadGrid();window.close();",
                true);


                // The validation message is mapped for display through getSupplyTrackErrorMessage.
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void btnModifyDispute_Click(object sender, EventArgs e)
        {
            LoginInfo _LoginIn = SupplyTrackPage.getLoginInfo();
            ExceptionDisputeBLL disputeBLL = new ExceptionDisputeBLL(_LoginIn);

            // The control's IdCausative is passed as the reply-by id and its IdEntity as the
            // causative id, in that argument order to ApproveDispute.
            int IdCausa = exceptionUpdate.IdCausa;
            int IdReplyBy = exceptionUpdate.IdCausative;
            int IdCausative = exceptionUpdate.IdEntity;

            // The approver name is the current login, not a field on the form.
            string replybyName = _LoginIn.Login;
            Boolean Critical = exceptionUpdate.Critical;

            int retval = disputeBLL.ApproveDispute(IdException,
                            exceptionUpdate.Comments,
                            IdCausa,
                            IdReplyBy,
                            IdCausative,
                            replybyName,
                            Critical);

            ScriptManager.RegisterStartupScript(
                udpPage,
                this.GetType(),
                "disputes",
                "window.opener.ReloadGrid();window.close();",
                true);
        }

        protected void btnCloseDispute_Click(object sender, EventArgs e)
        {
            LoginInfo _LoginIn = SupplyTrackPage.getLoginInfo();
            ExceptionDisputeBLL disputeBLL = new ExceptionDisputeBLL(_LoginIn);

            // Closing only marks the dispute inactive by its id; nothing else on the form is
            // saved.
            ExceptionDispute exceptionsDispute = new ExceptionDispute();
            exceptionsDispute.IdExceptionDispute = IdDispute;
            exceptionsDispute.Active = false;

            disputeBLL.UpdateSolvedExceptionDispute(exceptionsDispute);

            ScriptManager.RegisterStartupScript(
                udpPage,
                this.GetType(),
                "disputes",
                "window.opener.ReloadGrid();window.close();",
                true);

        }
    }
}
