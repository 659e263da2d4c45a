// Written for the build: no first-commit file holds PortEntryDetail; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class PortEntryDetail
    {
        public string DamagedMaterialComments { get; set; }
        public string HazMatComments { get; set; }
        public int IdPortEntry { get; set; } = -1;
        public int IdPortEntryDetail { get; set; } = -1;
        public int Item { get; set; }
    }
}
