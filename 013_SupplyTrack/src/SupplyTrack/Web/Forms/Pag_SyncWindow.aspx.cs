/*
 * The code-behind does no server-side work. Page_Load is empty, so the page shows only what its
 * markup holds.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml.Xsl;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Common;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_SyncWindow : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
