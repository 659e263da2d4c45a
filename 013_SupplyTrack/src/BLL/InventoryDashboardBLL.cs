/*
 * Declares the inventory dashboard business class through the generic base with an int key and its
 * finder type, adding nothing else.
 */
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Resources;

namespace SupplyTrack.BLL
{
    public class InventoryDashboardBLL : GenericBLL<InventoryDashboard, InventoryDashboardDAL, int, InventoryDashboardFinder>
    {

        public InventoryDashboardBLL(LoginInfo info)
            : base(info)
        {
        }

    }
}
