/*
 * Business layer for InsuranceXBillLading that adds nothing to GenericBLL and only forwards the
 * caller's LoginInfo to the base constructor.
 */
using System.Web;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class InsuranceXBillLadingBLL : GenericBLL<InsuranceXBillLading, InsuranceXBillLadingDAL, int, InsuranceXBillLadingFinder>
    {
        public InsuranceXBillLadingBLL(LoginInfo info)
            : base(info)
        {}
    }
}
