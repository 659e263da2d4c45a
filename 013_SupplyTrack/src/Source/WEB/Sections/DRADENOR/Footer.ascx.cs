/*
 * Empty footer user control for this section; its page load handler does nothing.
 */
#region Imports

using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

#endregion

namespace SupplyTrack.WEB.Sections.DRADENOR
{
    public class Footer : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
