// Written for the build: no first-commit file holds TemporalLoadRelease; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class TemporalLoadRelease
    {
        public string Culture { get; set; }
        public int IdLoad { get; set; }
        public string ReleaseNumber { get; set; }
    }
}
