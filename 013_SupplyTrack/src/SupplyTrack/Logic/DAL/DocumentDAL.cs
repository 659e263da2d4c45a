/*
 * Catalog data access for DocumentGeneric. All of its behaviour comes from GenericCatalogDAL.
 */
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;


namespace SupplyTrack.DAL
{
    public class DocumentDAL : GenericCatalogDAL<DocumentGeneric, int, DocumentFinder>
    {
        public DocumentDAL()
        {

        }       
    }
}
