// Written for the build: the search popup that ~/WEB/Forms/Pop_SearchPedimento.aspx answers and no first-commit file holds, opened by
// the pedimento search control (SupplyTrackSearchPedimento: Pag_Comment, Pag_EventManagement, the pedimento service detail popups, ...): the company's pedimentos (PedimentoBLL.Select), by number, handing back IdPrepedimento (SearchPopupPage).
using System.Collections;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_SearchPedimento : SearchPopupPage<PedimentoFinder>
    {
        protected override string IdField { get { return "IdPrepedimento"; } }
        protected override string NumberField { get { return "NumeroPedimento"; } }

        protected override IEnumerable Search(LoginInfo p_LoginInfo, PedimentoFinder p_Finder)
        {
            return new PedimentoBLL(p_LoginInfo).Select(p_Finder);
        }
    }
}
