// Written for the build: no first-commit file holds ScheduleLog; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ScheduleLog
    {
        public DateTime? EndExecutionDate { get; set; }
        public string ExecutionResult { get; set; }
        public int IdSchedule { get; set; } = -1;
        public int IdScheduleLog { get; set; } = -1;
        public DateTime StartExecutionDate { get; set; }
        public bool Successful { get; set; } = true;   // SendIEFScheduledFiles sets it false on an error only
    }
}
