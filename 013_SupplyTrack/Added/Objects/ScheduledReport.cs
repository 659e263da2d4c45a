// Written for the build: no first-commit file holds ScheduledReport; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ScheduledReport
    {
        public string DataSourceStoredProcedure { get; set; }
        public string ReportName { get; set; }
        public string Culture { get; set; }
        public int IdReport { get; set; } = -1;
        public int IdModule { get; set; } = -1;
        public string ReportDescription { get; set; }
    }
}
