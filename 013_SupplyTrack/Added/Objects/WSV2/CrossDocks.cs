// Written for the build: no first-commit file holds CrossDocks; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects.WSV2
{
    [Serializable]
    public class CrossDocks
    {
        public SupplyTrack.Objects.WSV2.CrossDock CrossDock { get; set; }
    }
}
