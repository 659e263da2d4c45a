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
        /// <summary>The module's name in the culture, the text ScheduleReport's module list shows.</summary>
        public string ModuleName { get; set; }
    }
}
