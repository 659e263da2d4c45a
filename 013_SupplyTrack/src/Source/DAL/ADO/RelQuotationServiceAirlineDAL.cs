using IBatisNet.DataMapper;


namespace SupplyTrack.DAL
{
    /// <summary>
    /// Part of the Data Access Layer that contains the insert, delete, update and select methods to the database.
    /// </summary>
    public class RelQuotationServiceAirlineDAL : GenericDAL<SupplyTrack.Objects.RelQuotationServiceAirline, int, SupplyTrack.Objects.RelFinder>
    {
        public RelQuotationServiceAirlineDAL()
        {
            insertString = "InsertObjectRelQuotationServiceAirline";
            physicalDeleteObjectString = "PhysicalDeleteObjectRelQuotationServiceAirline";
            physicalDeleteString = "PhysicalDeleteRelQuotationServiceAirline";
            selectString = "SelectRelQuotationServiceAirline";
            selectObjectString = "SelectObjectRelQuotationServiceAirline";
        }
    }
}
