/*
 * Catalog data access for PPM concepts with int ids. The constructor only names the mapped
 * statements, including separate insert and update statements for translations and a logical
 * delete.
 */
namespace SupplyTrack.DAL
{
    public class CatPPMConceptDAL : GenericCatalogDAL<Objects.CatPPMConcept, int, SupplyTrack.Objects.CatalogFinder>
    {
        public CatPPMConceptDAL()
        {
            selectString = "SelectCatPPMConcept";
            selectObjectString = "SelectObjectCatPPMConcept";
            insertString = "InsertObjectCatPPMConcept";
            insertStringTranslation = "InsertObjectCatPPMConceptTranslation";
            updateString = "UpdateObjectCatPPMConcept";
            updateStringTranslation = "UpdateObjectCatPPMConceptTranslation";
            logicalDeleteString = "LogicalDeleteObjectCatPPMConcept";
        }
    }
}
