// Written for the build: the search popup that ~/WEB/Forms/Pop_SearchWWithdrawal.aspx answers and no first-commit file holds, opened by
// the warehouse withdrawal search control (SupplyTrackSearchWWithdrawal: Pag_Comment, Pag_EventManagement): the company's warehouse withdrawals (WWithdrawalBLL.Select), by number, handing back IdWWithdrawal (SearchPopupPage).
using System.Collections;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_SearchWWithdrawal : SearchPopupPage<WWithdrawalFinder>
    {
        protected override string IdField { get { return "IdWWithdrawal"; } }
        protected override string NumberField { get { return "Number"; } }

        protected override IEnumerable Search(LoginInfo p_LoginInfo, WWithdrawalFinder p_Finder)
        {
            return new WWithdrawalBLL(p_LoginInfo).Select(p_Finder);
        }
    }
}
