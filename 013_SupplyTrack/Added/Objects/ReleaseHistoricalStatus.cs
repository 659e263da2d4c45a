// Written for the build: no first-commit file holds ReleaseHistoricalStatus; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ReleaseHistoricalStatus
    {
        public int IdRelease { get; set; } = -1;
        public string Login { get; set; }
        public string Remarks { get; set; }
        public string Status { get; set; }
        public DateTime? Date { get; set; }
    }
}
