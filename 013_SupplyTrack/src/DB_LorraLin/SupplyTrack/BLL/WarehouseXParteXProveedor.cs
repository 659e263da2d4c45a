/*
 * Binds the generic base logic to warehouse, part and supplier records, adding nothing beyond
 * passing the login to the base.
 */
namespace SupplyTrack.BLL
{
    using SupplyTrack.Objects;
    using SupplyTrack.DAL;
    public class WarehouseXParteXProveedorBLL: GenericBLL<WarehouseXParteXProveedor, WarehouseXParteXProveedorDAL, int, WarehouseXParteXProveedorFinder>
    {
        public WarehouseXParteXProveedorBLL(LoginInfo loginInfo): base(loginInfo)
        {
        }
    }
}
