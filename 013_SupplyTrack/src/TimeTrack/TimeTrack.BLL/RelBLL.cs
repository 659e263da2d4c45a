/*
 * Exposes incoterm-insurance relations through the generic business layer, adding no members.
 */
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class IncotermXInsuranceBLL : GenericBLL<IncotermXInsurance, IncotermXInsuranceDAL, int, RelFinder>
    {
        public IncotermXInsuranceBLL(LoginInfo li) : base(li) { }
    }
}
