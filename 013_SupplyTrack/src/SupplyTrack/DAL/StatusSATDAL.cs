using System.Web;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// DAL of Table StatusSAT
    /// </summary>
    public class StatusSATDAL : GenericDAL<SupplyTrack.Objects.StatusSAT, int, SupplyTrack.Objects.StatusSAT>
    {
        /// <summary>
        /// Select Idstatus sat by substatus code.
        /// </summary>
        /// <param name="SubStatusCode">The sub status code.</param>
        public Objects.StatusSAT SelectIdStatusSATBySubStatusCode(int SubStatusCode)
        {
            if (mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<Objects.StatusSAT>("SelectIdStatusSATBySubStatusCode", SubStatusCode);
        }

        public Objects.StatusSAT SelectIdStatusSATClaveBanco()
        {
            if (mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<Objects.StatusSAT>("SelectIdStatusSATClaveBanco", null);
        }
    }
}
