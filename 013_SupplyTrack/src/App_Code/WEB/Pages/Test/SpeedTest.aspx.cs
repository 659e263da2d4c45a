/*
 * Code-behind for a test page whose load handler is empty, so the page renders only its markup.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.Test
{
    public partial class SpeedTest : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
