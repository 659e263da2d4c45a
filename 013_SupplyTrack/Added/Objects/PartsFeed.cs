// Written for the build: no first-commit file holds PartsFeed; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class PartsFeed
    {
        public DateTime? EndDateUTC { get; set; }
        public string FileName { get; set; }
        public int FileRecords { get; set; }
        public int IdPartsFeed { get; set; }
        public DateTime StartDateUTC { get; set; }
    }
}
