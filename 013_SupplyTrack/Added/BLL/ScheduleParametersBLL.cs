// Written for the build: business logic of ScheduleParameters over ScheduleParametersDAL, with the members its callers use.
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class ScheduleParametersBLL : GenericBLL<ScheduleParameters, ScheduleParametersDAL, int, ScheduleParameters>
    {
        public ScheduleParametersBLL(LoginInfo li) : base(li) { }

        public IList<ScheduleParameters> SelectParametersByScheduleId(int idSchedule)
        {
            return new ScheduleParametersDAL() { Map = mapper }.SelectParametersByScheduleId(idSchedule);
        }

        public void UpdtParametersForNextCall(ScheduleParameters objSchedule)
        {
            new ScheduleParametersDAL() { Map = mapper }.UpdtParametersForNextCall(objSchedule);
        }
    }
}
