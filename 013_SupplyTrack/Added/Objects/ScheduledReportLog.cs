// Written for the build: no first-commit file holds ScheduledReportLog; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ScheduledReportLog
    {
        public DateTime? EndExecutionDateUTC { get; set; }
        public string ExecutionResult { get; set; }
        public int IdScheduledReportConfig { get; set; } = -1;
        public int IdScheduledReportLog { get; set; } = -1;
        public DateTime StartExecutionDateUTC { get; set; }
    }
}
