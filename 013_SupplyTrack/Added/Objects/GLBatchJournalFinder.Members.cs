// Written for the build: the members of GLBatchJournalFinder that its callers use and its first-commit file lacks.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public partial class GLBatchJournalFinder
    {
        public DateTime ReportDateEnd { get; set; }
        public DateTime ReportDateStart { get; set; }
    }
}
