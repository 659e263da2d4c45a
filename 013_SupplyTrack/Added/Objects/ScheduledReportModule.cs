// Written for the build: no first-commit file holds ScheduledReportModule; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ScheduledReportModule
    {
        public string Culture { get; set; }
        public int IdModule { get; set; } = -1;
    }
}
