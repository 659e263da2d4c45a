/*
 * Handles the route type catalog. The constructor only sets the five statement ids that
 * GenericCatalogDAL runs for list, single-object, insert, update and logical delete.
 */
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class CatRouteTypeDAL : GenericCatalogDAL<CatRouteType, int, CatalogFinder>
    {
        public CatRouteTypeDAL()
        {
            selectString = "SelectRouteType";
            selectObjectString = "SelectObjectRouteType";
            insertString = "InsertObjectRouteType";
            updateString = "UpdateObjectRouteType";
            logicalDeleteString = "LogicalDeleteObjectRouteType";
        }
    }
}
