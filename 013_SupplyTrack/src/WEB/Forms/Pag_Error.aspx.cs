#region "Libraries"

using System;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;

#endregion

namespace SupplyTrack.WEB.Forms
{
    /// <summary>
    /// Page that contains internal server errors details.
    /// </summary>
    public partial class Pag_Error : SupplyTrackPage
    {
        #region Properties

        /// <summary>
        /// Gets the Error Id.
        /// </summary>
        public int IdError
        {
            get
            {
                return int.Parse(Request.QueryString["IdError"] ?? "-1");
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// This function overrides the OnError base function.
        /// </summary>
        /// <param name="e">Inherited from base.</param>
        protected override void OnError(EventArgs e)
        {
            // Not to do anything in the current page.
            // The error was raised at the current page, we cannot just redirect the user to it, because it would create an infinite loop.
        }

        /// <summary>
        /// This function Load Page
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // If it's not PostBack, ...
                if (!IsPostBack)
                {
                    if (Session["LastPageURL"] != null)
                    {
                        btnReturn.Attributes["onclick"] = "location.href = '" + HttpUtility.JavaScriptStringEncode(Session["LastPageURL"].ToString()) + "';";
                    }

                    // If the IdError is missing
                    if (IdError < 1)
                        lblError.Text = Resources.Errors.ErrorRegisteringErrorLog;
                    else
                    {
                        lblError.Text = Resources.Errors.AnErrorOccurredWithTheId + IdError + ".";

                        sendNotification();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// This function retries sending the notification.
        /// </summary>
        protected void lkbNotifySupport_Click(object sender, EventArgs e)
        {
            try
            {
                sendNotification();
                ScriptManager.RegisterStartupScript(udpNotify, typeof(UpdatePanel), DateTime.Now.ToString(), "notificationSuccessAlert();", true);
            }
            catch
            {
                ScriptManager.RegisterStartupScript(udpNotify, typeof(UpdatePanel), DateTime.Now.ToString(), "notificationFailureAlert();", true);
            }
        }

        /// <summary>
        /// This function sends the notification.
        /// </summary>
        private bool sendNotification()
        {
            string SupportEmail = ConfigurationSettings.AppSettings["SupportEMail"];

            if (SupportEmail != null)
            {
                ErrorLogBLL oErrorLogBLL = new ErrorLogBLL(SupplyTrackPage.getLoginInfo());
                oErrorLogBLL.SendNotification(IdError, SupportEmail);
                return true;
            }

            return false;

        }

        #endregion Methods
    }
}
