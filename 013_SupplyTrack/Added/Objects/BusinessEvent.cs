// Written for the build: no first-commit file holds BusinessEvent; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class BusinessEvent
    {
        public bool Active { get; set; }
        public string EventCode { get; set; }
        public int IdBusinessEvent { get; set; } = -1;
        public int IdDocumentType { get; set; } = -1;
        public int IdMilestoneConfig { get; set; } = -1;
        public string Manual { get; set; }
    }
}
