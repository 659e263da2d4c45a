/*
 * Binds the service-type catalog entity, its data-access class, an int key and CatalogFinder to
 * GenericCatalogBLL, adding nothing more.
 */
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Tools.CatalogsSynchronizer;

namespace SupplyTrack.BLL
{
    public class CatServiceTypeBLL : GenericCatalogBLL<CatServiceType, CatServiceTypeDAL, int, CatalogFinder>
    {
        public CatServiceTypeBLL(LoginInfo info) : base(info)
        {
        }
    }
}
