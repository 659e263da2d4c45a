// Written for the build: no first-commit file holds EventMilestone; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class EventMilestone
    {
        public string AdvancedPercentage { get; set; }
        public List<object> Document { get; set; }
    }
}
