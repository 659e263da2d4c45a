/*
 * Catalog data access for languages keyed by string ids, naming the insert and update statements
 * for both the language row and its translation.
 */
namespace SupplyTrack.DAL
{
    public class CatLanguageDAL : GenericCatalogDAL<Objects.CatLanguage, string, SupplyTrack.Objects.CatalogFinder>
    {
        /// <summary>
        /// No selectObjectString or physical-delete name is set here.
        /// </summary>
        public CatLanguageDAL()
        {
            selectString = "SelectLanguage";
            insertString = "InsertObjectLanguage";
            insertStringTranslation = "InsertObjectLanguageTranslation";
            updateString = "UpdateObjectLanguage";
            updateStringTranslation = "UpdateObjectLanguageTranslation";
            logicalDeleteString = "LogicalDeleteObjectLanguage";
        }
    }
}
