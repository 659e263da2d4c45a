// Written for the build: no first-commit file holds BusinessEventFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class BusinessEventFinder
    {
        public bool? Active { get; set; }
        public string Culture { get; set; }
        public string Description { get; set; }
        public bool? DocumentRelated { get; set; }
        public string DocumentTypeName { get; set; }
        public string EventCode { get; set; }
        public bool HasPattern { get; set; }
        public int IdBusinessEvent { get; set; } = -1;
        public int IdMilestoneConfig { get; set; }
        public bool IsSelectable { get; set; }
    }
}
