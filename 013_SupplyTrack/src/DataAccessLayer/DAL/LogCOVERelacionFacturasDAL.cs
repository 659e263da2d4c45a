/*
 * Writes a COVE invoice-relation log entry through iBATIS and returns the int that the insert
 * statement produces.
 */
namespace SupplyTrack.DAL
{
    using SupplyTrack.Objects;
    using IBatisNet.DataMapper;

    public class LogCOVERelacionFacturasDAL : GenericDAL<LogCOVERelacionFacturas, int, LogCOVERelacionFacturas>
    {
        
        public LogCOVERelacionFacturasDAL()
        {
            
        }
        public int InsertLogCoveRelacionFacturas(LogCOVERelacionFacturas obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

           // Runs the insert as a query so the statement's selected value comes back as an int,
           // instead of Insert's untyped result.
           return mapper.QueryForObject<int>("InsertLogCoveRelacionFacturas", obj);
        }


    }
}
