using IBatisNet.DataMapper;


namespace SupplyTrack.DAL
{
    /// <summary>
    /// Part of the Data Access Layer that contains the insert, delete, update and select 
    /// methods to the database
    /// </summary>
    public class CatPaymentConditionDAL : GenericCatalogDAL<SupplyTrack.Objects.CatPaymentCondition,
        int, SupplyTrack.Objects.CatalogFinder>
    {
        public CatPaymentConditionDAL()
        {
            selectString = "SelectPaymentCondition";
            selectObjectString = "SelectObjectPaymentCondition";
            insertString = "InsertObjectPaymentCondition";
            updateString = "UpdateObjectPaymentCondition";
            logicalDeleteString = "LogicalDeleteObjectPaymentCondition";
            selectAsCatalogue = "SelectAutoCompletePaymentTerm";
        }

        public int SelectIdPaymentTermByNombre(SupplyTrack.Objects.CatalogFinder param)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();
            return this.mapper.QueryForObject<int>("SelectIdPaymentTermByNombre", param);
        }
    }
}
