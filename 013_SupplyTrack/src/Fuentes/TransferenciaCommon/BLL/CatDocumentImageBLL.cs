/*
 * Catalog business class for CatDocumentImage records: all of its behaviour comes from
 * GenericCatalogBLL, given the login info.
 */
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;

namespace SupplyTrack.BLL
{
    public class CatDocumentImageBLL : GenericCatalogBLL<CatDocumentImage, CatDocumentImageDAL, int, CatalogFinder>
    {
        public CatDocumentImageBLL(LoginInfo info)
            : base(info)
        { 
        }
    }
}
