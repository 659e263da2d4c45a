// Written for the build: no first-commit file holds ScheduleParameters; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ScheduleParameters
    {
        public int IdSchedule { get; set; } = -1;
        public int IdScheduleParameter { get; set; } = -1;
        public string ParameterName { get; set; }
        public string ParameterType { get; set; }
        public string ParameterValue { get; set; }
    }
}
