/*
 * Configures the generic catalog data access for documents by naming its select, insert, update
 * and logical-delete statements, together with the insert and update statements for translations.
 */
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class CatDocumentDAL : GenericCatalogDAL<
        CatDocument,
            int,
               CatalogFinder>
    {
        public CatDocumentDAL()
        {
            base.selectString = "SelectDocument";
            base.selectObjectString = "SelectObjectDocument";
            base.insertString = "InsertObjectDocument";
            base.insertStringTranslation = "InsertObjectDocumentTranslation";
            base.updateString = "UpdateObjectDocument";
            base.updateStringTranslation = "UpdateObjectDocumentTranslation";
            base.logicalDeleteString = "LogicalDeleteObjectDocument";
        }
    }
}
