/*
 * Configures a catalog DAL for the listed concepts by naming the iBATIS statements for select,
 * insert, update and logical delete, with separate insert and update statements for translations.
 */
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class CatLORMETOConceptDAL : GenericCatalogDAL<CatLORMETOConcept, int, CatalogFinder>
    {

        public CatLORMETOConceptDAL()
            : base()
        {

            selectString = "SelectCatLORMETOConcept";
            selectObjectString = "SelectObjectCatLORMETOConcept";
            insertString = "InsertObjectCatLORMETOConcept";
            insertStringTranslation = "InsertObjectCatLORMETOConceptTranslation";
            updateString = "UpdateObjectCatLORMETOConcept";
            updateStringTranslation = "UpdateObjectCatLORMETOConceptTranslation";
            logicalDeleteString = "LogicalDeleteObjectCatLORMETOConcept";
        }
    }
}
