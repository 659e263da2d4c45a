// Written for the build: no first-commit file holds PackageType; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects.WSV2
{
    [Serializable]
    public class PackageType
    {
        public bool Active { get; set; }
        public string Code { get; set; }
        public SupplyTrack.Objects.WSV2.Description[] Name { get; set; }
    }
}
