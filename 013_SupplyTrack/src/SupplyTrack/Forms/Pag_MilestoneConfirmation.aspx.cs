/*
 * Code-behind for a page with an empty load handler and a static helper, GenerateUrl, that takes a
 * milestone confirmation object and returns null.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_MilestoneConfirmation : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
        #region WEBMethods
        public static string GenerateUrl(MilestoneConfirmation objMilestoneConfirmation)
        {  
            return null;
        }
        #endregion
    }
}
