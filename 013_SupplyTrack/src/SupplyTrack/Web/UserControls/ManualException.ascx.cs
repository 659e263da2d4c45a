/*
 * Shows an exception button whose style reflects the document's exception state, plus a critical
 * button that opens the exception view in the browser. Settings are kept in ViewState with
 * defaults, and the URLs default to paths under the site address. Page_Load applies them on every
 * request.
 */
using System;
using Brimelor.Shared.Enums;
using System.Web.UI;

namespace SupplyTrack.WEB.UserControls
{
    public partial class ManualException : System.Web.UI.UserControl
    {
        #region Custom fields

        public SupplyTrack.Tools.WebService clsWebService = new SupplyTrack.Tools.WebService();

        #endregion

        #region Custom Properties

        public int IdDocument
        {
            get { if (ViewState["IdDocument"] != null) return (Int32)ViewState["IdDocument"]; else return Int32.MinValue; }
            set { ViewState["IdDocument"] = value; }
        }

        public int IdException
        {
            get { if (ViewState["IdException"] != null)return (Int32)ViewState["IdException"];else return Int32.MinValue; }
            set { ViewState["IdException"] = value;}
        }

        public bool HideLabel
        {
            get { return (ViewState["HideLabel"] != null) ? (bool)ViewState["HideLabel"] : false; }
            set { ViewState["HideLabel"] = value; }
        }

        public string DocType
        {
            get { return (string)ViewState["DocType"] != null ? (string)ViewState["DocType"] : string.Empty; }
            set { ViewState["DocType"] = value; }
        }

        public bool MarkException
        {
            // The `is bool` test makes a missing or non-bool entry read as false.
            get { return ViewState["MarkException"] is bool ? (bool)ViewState["MarkException"] : false; }
            set { ViewState["MarkException"] = value; }
        }

        public bool MarkExceptionCritical
        {
            get { return ViewState["MarkExceptionCritical"] is bool ? (bool)ViewState["MarkExceptionCritical"] : false; }
            set { ViewState["MarkExceptionCritical"] = value; }
        }

        public string CssClass
        {
            get { return ((string)ViewState["CssClass"]) != null ? (string)ViewState["CssClass"] : string.Empty; }
            set { ViewState["CssClass"] = value; }
        }

        public string ToolTip
        {
            // Falls back to a resource string when no tooltip has been set.
            get { return ((string)ViewState["ToolTip"]) != null ? (string)ViewState["ToolTip"] : Resources.SupplyTrack.ShowExceptionInfo; }
            set { ViewState["ToolTip"] = value; }
        }

        public string URLWebService
        {
            // Stored under "urlwebservice"; when it is unset, the site address plus a fixed
            // service path is returned.
            get { return ((string)ViewState["urlwebservice"]) == null ? Tools.ApplicationSettings.SiteAddress + "/Servicios/WSEvents.asmx/SelectMilestoneConfigByBusinessEvent" : (string)ViewState["urlwebservice"]; }
            set { ViewState["urlwebservice"] = value; }
        }

        public string URLViewException
        {
            // The ViewState key "URLExceptionDetail" differs from the property name; the unset
            // default is a popup page under the site address.
            get { return ((string)ViewState["URLExceptionDetail"]) == null ? Tools.ApplicationSettings.SiteAddress + "/WEB/Forms/Pop_ViewExceptions.aspx" : (string)ViewState["URLExceptionDetail"]; }
            set { ViewState["URLExceptionDetail"] = value; }
        }

        public bool Hide
        {
            get { return ViewState["Hide"] is bool ? (bool)ViewState["Hide"] : false; }
            // Setting true hides btnCritical at once; setting false does not show it again.
            set
            {
                ViewState["Hide"] = value;
                if (Hide)
                    btnCritical.Visible = false;
            }
        }

        #endregion

        #region Page Events

        /// <summary>
        /// There is no IsPostBack check, so the styles are recomputed on every request.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Critical takes priority over MarkException, and the plain style is used when neither
            // is set.
            if (MarkExceptionCritical)
                btnException.CssClass = "ExceptionCriticalButton";
            else if (MarkException)
                btnException.CssClass = "ExceptionOnButton";
            else
                btnException.CssClass = "ExceptionButton";

            if (CssClass != string.Empty)
                divException.Attributes.Add("class", CssClass);

            btnException.ToolTip = ToolTip;

            if (HideLabel)
                TextLabel.Visible = false;

            // Calls a client function named from this control's ClientID, so several instances on
            // one page each call their own, and returns false so the click does not post back.
            btnCritical.OnClientClick = "openException_" + this.ClientID + "(); return false;";

        }
        #endregion
      
    }
}
