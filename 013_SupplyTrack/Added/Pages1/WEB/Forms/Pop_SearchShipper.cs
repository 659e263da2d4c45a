// Written for the build: the search popup that ~/WEB/Forms/Pop_SearchShipper.aspx answers and no first-commit file holds, opened by
// Pag_SearchYMSReception's shipper button with the location chosen (idLocation): the shippers it finds (ShipperBLL.Select), by number, handing back IdShipper, which its btnValidateShipper reads (SearchPopupPage).
using System.Collections;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_SearchShipper : SearchPopupPage<ShipperFinder>
    {
        protected override string IdField { get { return "IdShipper"; } }
        protected override string NumberField { get { return "Number"; } }

        protected override IEnumerable Search(LoginInfo p_LoginInfo, ShipperFinder p_Finder)
        {
            return new ShipperBLL(p_LoginInfo).Select(p_Finder);
        }
    }
}
