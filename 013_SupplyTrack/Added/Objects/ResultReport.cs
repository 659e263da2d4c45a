// Written for the build: no first-commit file holds ResultReport; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ResultReport
    {
        public int IdResultReport { get; set; } = -1;
        public string ReportName { get; set; }
        public DateTime ReportDate { get; set; }
    }
}
