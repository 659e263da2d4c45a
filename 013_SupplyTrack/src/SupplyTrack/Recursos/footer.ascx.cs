/*
 * Sets up the support button in a page-footer user control. On each load it gives the button its
 * localized text. It then gathers configuration values, the request URL, the application path and
 * three session values into a BTSSite. If any of the three session values is missing, it hides the
 * button. Otherwise it asks BTSSiteBLL for a bug-tracker URL and makes the button open that URL in
 * a new window.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace SupplyTrack.Recursos
{
    public class footer : System.Web.UI.UserControl
    {
        protected System.Web.UI.WebControls.Button btnSupport;

        protected void Page_Load(object sender, EventArgs e)
        {
            btnSupport.Text = Resources.SupplyTrack.ButtonSupportBTS;
            string iGUID = Session["GD"] != null ? Session["GD"].ToString() : string.Empty;
            string sessionMacro = Session["SessionBrimeLor"] != null ? Session["SessionBrimeLor"].ToString() : string.Empty;
            SupplyTrack.Objects.BTSSite site = new SupplyTrack.Objects.BTSSite();
            SupplyTrack.BLL.BTSSiteBLL btssitebll = new SupplyTrack.BLL.BTSSiteBLL();
            site.Site = System.Configuration.ConfigurationSettings.AppSettings["BugTrackerSite"];
            site.ProjectName = System.Configuration.ConfigurationSettings.AppSettings["ProjectName"];
            site.CurrentURL = Context.Request.Url.AbsoluteUri;
            site.ImplementationURL = Context.Request.ApplicationPath;
            site.GUID = iGUID;
            site.SessionBrimeLor = sessionMacro;
            site.CurrentSiteURL = Session["BrimeLorImplementation"] != null ? Session["BrimeLorImplementation"].ToString() : string.Empty;
            // The GD, SessionBrimeLor and BrimeLorImplementation session values must all be
            // non-empty. One missing value hides the button instead of building a link.
            if (string.IsNullOrEmpty(iGUID) || string.IsNullOrEmpty(sessionMacro) || string.IsNullOrEmpty(site.CurrentSiteURL))
                btnSupport.Visible = false;
            else
            {
                string url = btssitebll.GenerateUrlBugTrackerSite(site);
                // The returned false stops the button's postback, so a click only opens the new
                // window.
                btnSupport.Attributes.Add("onclick", "window.open('" + url + "', '_blank' );return false;");
            }
        }
    }
}
