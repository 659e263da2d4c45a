using IBatisNet.DataMapper;


namespace SupplyTrack.DAL
{
    /// <summary>
    /// Part of the Data Access Layer that contains the insert, delete, update and select methods to the database.
    /// </summary>
    public class CatServiceDAL : GenericCatalogDAL<SupplyTrack.Objects.CatService, int, SupplyTrack.Objects.CatalogFinder>
    {
        public CatServiceDAL()
        {
            selectString = "SelectService";
            selectObjectString = "SelectObjectService";
            insertString = "InsertObjectService";
            insertStringTranslation = "InsertObjectServiceTranslation";
            updateString = "UpdateObjectService";
            updateStringTranslation = "UpdateObjectServiceTranslation";
            logicalDeleteString = "LogicalDeleteObjectService";
        }
    }
}
