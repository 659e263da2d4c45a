/*
 * Business-layer catalog class for CatDocument; all behaviour is inherited from GenericCatalogBLL.
 */
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using System.Web;

namespace SupplyTrack.BLL
{
    public class CatDocumentBLL : GenericCatalogBLL<CatDocument, CatDocumentDAL, int, CatalogFinder>
    {
        public CatDocumentBLL(LoginInfo info) : base(info)
        {
        }
    }
}
