/*
 * Offers GenericBLL operations for GlobalLandedCostAccumulated records, passing the login info to
 * the base. It adds no logic of its own.
 */
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class GlobalLandedCostAccumulatedBLL : GenericBLL<GlobalLandedCostAccumulated, GlobalLandedCostAccumulatedDAL, int, GlobalLandedCostAccumulatedFinder>
    {
        public GlobalLandedCostAccumulatedBLL(LoginInfo info):base(info) { }
    }
}
