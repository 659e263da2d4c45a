// Written for the build: no first-commit file holds PortFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class PortFinder
    {
        public string Culture { get; set; }
        public int IdPort { get; set; } = -1;
        public string Name { get; set; }
        public bool Active { get; set; }
    }
}
