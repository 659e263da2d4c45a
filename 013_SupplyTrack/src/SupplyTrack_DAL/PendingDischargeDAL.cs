/*
 * DAL for pending discharges, with insert, query, update, status check and a company-level sync
 * window update. The insert and the updates use the shared mapper, created on first use. The
 * select and status-check methods each get a local mapper on every call and leave the shared field
 * untouched.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using Microsoft.ApplicationBlocks.Data;

namespace SupplyTrack.DAL
{
    public class PendingDischargeDAL : GenericDAL<PendingDischarge, int, PendingDischargeFinder>
    {

        # region Public Methods

        public int InsertPendingDischarge(PendingDischarge ObjPD)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            // Returns the int result of the insert statement to the caller.
            return mapper.QueryForObject<int>("insertPendingDischarge", ObjPD);
        }

        public IList<PendingDischarge> SelectPendingDischarge(PendingDischargeFinder finder)
        {
            // This local variable hides the shared mapper field, so this method never sets or
            // reads it.
            IBatisNet.DataMapper.ISqlMapper mapper = null;

            mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForList<PendingDischarge>("selectPendingDischarge", finder);
        }

        public void UpdatePendingDischarge(PendingDischarge Discharge)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            mapper.Update("updatePendingDischarge", Discharge);
        }

        public void OpenSyncWindowUpdate(int IdCompany)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            mapper.Update("openSyncWindowUpdate", IdCompany);
        }

        public int CheckDischargeStatus(PendingDischargeFinder finder)
        {
            IBatisNet.DataMapper.ISqlMapper mapper = null;

            mapper = IBatisNet.DataMapper.Mapper.Instance();

            // The status is returned as a plain int, and its meaning is defined by the mapped
            // statement.
            return mapper.QueryForObject<int>("checkDischargeStatus", finder);
            
        }
        # endregion
    }
}
