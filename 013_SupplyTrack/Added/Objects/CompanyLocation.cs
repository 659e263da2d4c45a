// Written for the build: no first-commit file holds CompanyLocation; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class CompanyLocation
    {
        public SupplyTrack.Objects.WSV2.Entity Company { get; set; }
        public string First { get; set; }
        public SupplyTrack.Objects.WSV2.Location Location { get; set; }
    }
}
