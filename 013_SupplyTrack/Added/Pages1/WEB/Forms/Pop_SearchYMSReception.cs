// Written for the build: the search popup that ~/WEB/Forms/Pop_SearchYMSReception.aspx answers and no first-commit file holds, opened by
// the yard reception search control (SupplyTrackSearchYMSReception: Pag_Comment, Pag_EventManagement, Pag_MaxMinConsole, Reportes): the company's yard receptions (YMSReceptionBLL.Select), by the number typed (the reception's id), handing back IdYMSReception (SearchPopupPage).
using System.Collections;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_SearchYMSReception : SearchPopupPage<YMSReceptionFinder>
    {
        protected override string IdField { get { return "IdYMSReception"; } }
        protected override string NumberField { get { return "IdYMSReception"; } }

        protected override IEnumerable Search(LoginInfo p_LoginInfo, YMSReceptionFinder p_Finder)
        {
            return new YMSReceptionBLL(p_LoginInfo).Select(p_Finder);
        }
    }
}
