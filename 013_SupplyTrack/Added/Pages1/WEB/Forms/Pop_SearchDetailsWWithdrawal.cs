// Written for the build: the popup that ~/WEB/Forms/Pop_SearchDetailsWWithdrawal.aspx answers and no first-commit file holds, opened by
// the See details button of a saved packing list group of Pag_AddWWithdrawal (IdPackingList, IdWWithdrawal): the withdrawal's lines of
// that packing list (WWithdrawalDetailsBLL.Select, as WWithdrawalBLL.Select fills the group's), shown; nothing is handed back.
using System;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_SearchDetailsWWithdrawal : SupplyTrackPage
    {
        protected System.Web.UI.WebControls.Label lblMessages;
        protected System.Web.UI.WebControls.GridView grdDetails;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (IsPostBack)
                return;
            try
            {
                LoginInfo v_LoginInfo = getLoginInfo();
                WWithdrawalDetailFinder v_Finder = new WWithdrawalDetailFinder();
                v_Finder.IdWWithdrawal = int.Parse(Request.QueryString["IdWWithdrawal"]);
                v_Finder.IdPackingList = int.Parse(Request.QueryString["IdPackingList"]);
                v_Finder.Culture = v_LoginInfo.Culture;
                grdDetails.DataSource = new WWithdrawalDetailsBLL(v_LoginInfo).Select(v_Finder);
                grdDetails.DataBind();
            }
            catch (Exceptions.SupplyTrackValidationException x)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(x.Message);
            }
        }
    }
}
