/*
 * Code-behind for a header user control. Page_Load has no statements, so the control adds no
 * server-side behaviour beyond UserControl itself.
 */
namespace SupplyTrack.WEB.Sections.DRADENOR
{
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;

    public partial class Header : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
