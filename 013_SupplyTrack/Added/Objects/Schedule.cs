// Written for the build: no first-commit file holds Schedule; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Schedule
    {
        public int EachValue { get; set; }
        public string ExecutionHour { get; set; }
        public string ExecutionMinute { get; set; }
        public string ExecutionTimeZoneUTC { get; set; }
        public string FrecuencyValues { get; set; }
        public int IdFrecuencyType { get; set; } = -1;
        public int? IdSchedule { get; set; }
        public DateTime LastExecutionUTC { get; set; }
        public DateTime NextExecutionUTC { get; set; }
    }
}
