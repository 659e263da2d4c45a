/*
 * Gives railroad lines a business class by binding the generic BLL to their object, DAL, int keys
 * and catalog finder.
 */
namespace SupplyTrack.BLL
{
    public class RailroadLineBLL : GenericBLL<Objects.RailroadLine, SupplyTrack.DAL.RailroadLineDAL, int, SupplyTrack.Objects.CatalogFinder>
    {
        public RailroadLineBLL(Objects.LoginInfo info)
            : base(info) { }
    }
}
