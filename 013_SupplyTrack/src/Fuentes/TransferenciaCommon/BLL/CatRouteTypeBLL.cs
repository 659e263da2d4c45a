/*
 * Catalog business class for CatRouteType records; it adds nothing beyond GenericCatalogBLL and
 * only passes on the login info.
 */
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;

namespace SupplyTrack.BLL
{
    public class CatRouteTypeBLL : GenericCatalogBLL<CatRouteType, CatRouteTypeDAL, int, CatalogFinder>
    {
        public CatRouteTypeBLL(LoginInfo info)
            : base(info)
        { 
        }
    }
}
