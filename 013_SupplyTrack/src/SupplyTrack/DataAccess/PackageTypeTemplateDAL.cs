/*
 * Catalog data access for package type templates: besides the select, insert, update and logical
 * delete statement names, it names separate translation statements for insert and update.
 */
using IBatisNet.DataMapper;
using SupplyTrack.Common;
using CustomerCatalogsObjects = SupplyTrack.Objects;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class PackageTypeTemplateDAL : GenericCatalogDAL<PackageTypeTemplate, int, PackageTypeTemplateFinder>
    {
        public PackageTypeTemplateDAL()
        {
            selectString = "SelectPackageTypeTemplate";
            selectObjectString = "SelectObjectPackageTypeTemplate";
            insertString = "InsertObjectPackageTypeTemplate";
            // Translation statements are named only for insert and update; select and logical
            // delete each have a single statement.
            insertStringTranslation = "InsertObjectPackageTypeTemplateTranslation";
            logicalDeleteString = "LogicalDeleteObjectPackageTypeTemplate";
            updateString = "UpdateObjectPackageTypeTemplate";
            updateStringTranslation = "UpdateObjectPackageTypeTemplateTranslation";
        }
    }
}
