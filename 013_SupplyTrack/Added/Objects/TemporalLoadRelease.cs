// Written for the build: no first-commit file holds TemporalLoadRelease; its members are the ones its callers use (the
// validity flags: the columns Pop_ErrorsResultsLayoutLoaded's rows show).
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
        public bool IsValidDate { get; set; }
        public bool IsValidQuantity { get; set; }
        public bool IsValidAccumulated { get; set; }
        public bool IsValidType { get; set; }
        public bool IsValidTime { get; set; }
    }
}
