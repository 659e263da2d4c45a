/*
 * Writes one log row of COVE invoice relation details through an IBatisNet statement, taking the
 * mapper on first use.
 */
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class LogCOVERelacionFacturasDetailsDAL : GenericDAL<LogCOVERelacionFacturasDetails, int, LogCOVERelacionFacturasDetails>
    {
        public LogCOVERelacionFacturasDetailsDAL()
        {
        }

        /// <summary>
        /// Inserts the log of the COVE invoice relation details
        /// </summary>
        /// <param name="obj">LogCOVERelacionFacturasDetails</param>
        public void InsertLogCoveRelacionFacturasDetails(LogCOVERelacionFacturasDetails obj)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            // The insert statement runs through QueryForObject<int>, so the int the statement
            // returns is read and then dropped, and the caller gets nothing back.
            mapper.QueryForObject<int>("InsertLogCoveRelacionFacturasDetails", obj);
        }
    }
}
