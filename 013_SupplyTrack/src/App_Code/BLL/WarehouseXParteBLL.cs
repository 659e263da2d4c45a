/*
 * Binds the WarehouseXParte object, DAL and finder types to the generic business layer, adding
 * only a constructor.
 */
using System.Web;

namespace SupplyTrack.BLL
{
    public class WarehouseXParteBLL : GenericBLL<SupplyTrack.Objects.WarehouseXParte, SupplyTrack.DAL.WarehouseXParteDAL, int, SupplyTrack.Objects.WarehouseXParteFinder>
    {
        public WarehouseXParteBLL(SupplyTrack.Objects.LoginInfo loginInfo) : base(loginInfo) { }
    }
}
