// Written for the build: the layout section of the pages (PageLayout.ascx) that frames their content; no first-commit
// file holds it. PopupMode tells its markup to show the page alone, without the frame's header and menu.
using System.Web.UI;

namespace SupplyTrack.WEB.Sections
{
    [ParseChildren(false)]
    public class PageLayout : System.Web.UI.UserControl
    {
        public bool PopupMode
        {
            get { return ViewState["PopupMode"] is bool && (bool)ViewState["PopupMode"]; }
            set { ViewState["PopupMode"] = value; }
        }
    }
}
