/*
 * Binds the transport-mode catalog entity, its data-access class, an int key and CatalogFinder to
 * GenericCatalogBLL, adding nothing more.
 */
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Tools.CatalogsSynchronizer;

namespace SupplyTrack.BLL
{
    public class CatTransportModeBLL : GenericCatalogBLL<CatTransportMode, CatTransportModeDAL,int, CatalogFinder>
    {
        public CatTransportModeBLL(LoginInfo info) : base(info)
        {
        }
    }
}
