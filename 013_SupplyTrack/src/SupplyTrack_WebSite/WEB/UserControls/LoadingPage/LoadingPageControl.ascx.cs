/*
 * Code-behind for a user control that adds no server-side logic: its Page_Load handler is empty.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SupplyTrack.WEB.UserControls
{
    public partial class LoadingPageControl : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }        
    }
}
