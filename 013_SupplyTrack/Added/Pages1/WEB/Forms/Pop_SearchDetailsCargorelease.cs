// Written for the build: the popup that ~/WEB/Forms/Pop_SearchDetailsCargorelease.aspx answers and no first-commit file holds, opened by
// the See details button of a packing list group with equipment of Pag_AddCargoRelease (IdPackingList, IdCargoRelease): the cargo
// release's lines of that packing list (CargoReleaseDetailsBLL.Select, as CargoReleaseBLL.Select fills the group's), shown; nothing is
// handed back. Its sibling is Pop_SearchDetailsWWithdrawal.
using System;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_SearchDetailsCargorelease : SupplyTrackPage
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
                CargoReleaseDetailFinder v_Finder = new CargoReleaseDetailFinder();
                v_Finder.IdCargoRelease = int.Parse(Request.QueryString["IdCargoRelease"]);
                v_Finder.IdPackingList = int.Parse(Request.QueryString["IdPackingList"]);
                v_Finder.Culture = v_LoginInfo.Culture;
                grdDetails.DataSource = new CargoReleaseDetailsBLL(v_LoginInfo).Select(v_Finder);
                grdDetails.DataBind();
            }
            catch (Exceptions.SupplyTrackValidationException x)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(x.Message);
            }
        }
    }
}
