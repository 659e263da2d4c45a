// Written for the build: where a landed-cost charge arises, as LandedCostBLL (src/Project_Root/SupplyTrack/BLL/
// LandedCostBLL.cs) keys its per-origin sums by LandedCost.OriginCharge. No first-commit file holds it; the numbers are
// the ones Pop_LandedCost.aspx.cs shows: 1 foreign materials, 2 foreign (origin) charges, 3 domestic (destination) charges.
namespace SupplyTrack.Objects
{
    public enum OriginCharge
    {
        All = 1,
        Origin = 2,
        Destination = 3
    }
}
