// Written for the build: no first-commit file holds StatusWMS; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class StatusWMS
    {
        public string Code { get; set; }
        public SupplyTrack.Objects.WSV2.Description[] Description { get; set; }
        public int IdStatusWMS { get; set; } = -1;
        public SupplyTrack.Objects.WSV2.Description[] Name { get; set; }
        public string StatusWMSDescription { get; set; }
        public string Type { get; set; }
    }
}
