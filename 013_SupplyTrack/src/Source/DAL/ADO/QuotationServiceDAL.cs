using IBatisNet.DataMapper;


namespace SupplyTrack.DAL
{
    /// <summary>
    /// Part of the DataBase Access Layer that contains the insert, delete, update and select methods to the database
    /// </summary>
    public class QuotationServiceDAL : GenericDAL<SupplyTrack.Objects.QuotationService, int,  SupplyTrack.Objects.QuotationServiceFinder>
    { 


        public QuotationServiceDAL()
        {
            selectString = "SelectQuotationService";
            selectObjectString = "SelectObjectQuotationService";
            insertString = "InsertObjectQuotationService";
            updateString = "UpdateObjectQuotationService";
            physicalDeleteString = "PhysicalDeleteQuotationService";
            physicalDeleteObjectString = "PhysicalDeleteObjectQuotationService";
        }

        

        
    }
}
