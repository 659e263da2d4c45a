/*
 * Data access for schedule parameters. The constructor sets the names of the mapped statements
 * that the inherited GenericDAL methods use for insert, select, update and physical delete. The
 * two extra methods run their own named statements directly through the IBatisNet mapper.
 */
namespace SupplyTrack.DAL
{
   using SupplyTrack.Objects;
   using System.Collections.Generic;
   public class ScheduleParametersDAL : GenericDAL<ScheduleParameters, int, ScheduleParameters>
    {
        public ScheduleParametersDAL()
        {
            this.insertString = "InsertScheduleParameter";
            this.selectObjectString = "SelectScheduleParameterbyId";
            this.selectString = "SelectScheduleParameters";
            this.updateString = "UpdateScheduleParameter";
            this.physicalDeleteString = "DeleteScheduleParameters";
        }
        public void UpdtParametersForNextCall(ScheduleParameters objSchedule)
        {
            // The mapper is taken from the IBatisNet singleton on first use if none is set yet, so
            // this method works even when no inherited call has created it.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Update("UpdtParametersForNextCall", objSchedule);
        }
        public IList<ScheduleParameters> SelectParametersByScheduleId(int IdSchedule)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<ScheduleParameters>("SelectParametersByScheduleId", IdSchedule);
        }
    }
}
