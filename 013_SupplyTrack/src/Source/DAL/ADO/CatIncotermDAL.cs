using IBatisNet.DataMapper;


namespace SupplyTrack.DAL
{
    /// <summary>
    /// Part of the Data Access Layer that contains the insert, delete, update and select 
    /// methods to the database
    /// </summary>
    public class CatIncotermDAL : GenericCatalogDAL<SupplyTrack.Objects.CatIncoterm,
        int, SupplyTrack.Objects.CatalogFinder>
    {

        public CatIncotermDAL()
        {
            selectString = "SelectIncoterm";
            selectObjectString = "SelectObjectIncoterm";
            insertString = "InsertObjectIncoterm";
            updateString = "UpdateObjectIncoterm";
            logicalDeleteString = "LogicalDeleteObjectIncoterm";
            selectAsCatalogue = "SelectAutoCompleteIncoterm";
        }

        public int SelectIncotermNotApply()
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("SelectIncotermNotApply", null);
        }
    }
}
