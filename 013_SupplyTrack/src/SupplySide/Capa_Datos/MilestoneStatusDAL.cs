/*
 * Looks up milestone status records through iBATIS.NET, using a string as the key type. Each
 * method fetches the shared mapper on first use. It then runs one mapped statement with the passed
 * status object as its parameter, returning a single status, a DataCatalog or a list.
 */
using System.Data.SqlClient;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using System.Collections.Generic;
using SupplyTrack.Exceptions;

namespace SupplyTrack.DAL
{
    public class MilestoneStatusDAL : GenericDAL<MilestoneStatus, string, MilestoneStatus>
    {
        public MilestoneStatusDAL()
        {
            // Only the catalogue statement is named here; the other lookups pass their statement
            // names directly to the mapper.
            selectAsCatalogue = "SelectAutoCompleteOrderStatus";
        }

        public MilestoneStatus SelectMilestoneStatus(MilestoneStatus param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<MilestoneStatus>("SelectMilestoneStatus", param);
        }

        public DataCatalog SelectMilestoneStatusFull(MilestoneStatus param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<DataCatalog>("SelectMilestoneStatusFull", param);
        }

        public IList<MilestoneStatus> SelectOrderStatusWId(MilestoneStatus param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<MilestoneStatus>("SelectOrderStatusWId", param);
        }
    }
}
