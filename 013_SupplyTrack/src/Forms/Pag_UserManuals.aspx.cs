/*
 * Code-behind for a page derived from SupplyTrackPage. Its Page_Load is empty, so the page shows
 * only its markup and whatever the base class adds.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.BLL;
using SupplyTrack.DAL;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_UserManuals : SupplyTrackPage
    {


        protected void Page_Load(object sender, EventArgs e)
        {


        }

    }
}
