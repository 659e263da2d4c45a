/*
 * Page code-behind whose load handler is empty, so this class runs no server-side logic on first
 * load or on postbacks.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SupplyTrack.BLL;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_GeneralContentAdmin : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
