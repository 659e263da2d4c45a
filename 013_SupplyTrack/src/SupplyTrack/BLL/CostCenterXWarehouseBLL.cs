/*
 * Business access for cost-center-to-warehouse links that adds nothing to GenericBLL beyond
 * passing the login to its constructor.
 */
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class CostCenterXWarehouseBLL : GenericBLL<CostCenterXWarehouse, CostCenterXWarehouseDAL, int, CostCenterXWarehouseFinder>
    {
        public CostCenterXWarehouseBLL(LoginInfo loginInfo)
            : base(loginInfo)
        {
        }
    }
}
