/*
 * Business-logic class for CatStatusWMS catalog entries; all of its behavior comes from
 * GenericCatalogBLL, searched with a CatalogFinder.
 */
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.BLL;

namespace SupplyTrack.BLL
{
    public class CatStatusWMSBLL : GenericCatalogBLL<CatStatusWMS, CatStatusWMSDAL, int, CatalogFinder>
    {
        public CatStatusWMSBLL(LoginInfo info)
            : base(info)
        {
        }
    }
}
