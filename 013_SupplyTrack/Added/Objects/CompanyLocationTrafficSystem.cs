// Written for the build: no first-commit file holds CompanyLocationTrafficSystem; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class CompanyLocationTrafficSystem
    {
        public SupplyTrack.Objects.EntityTrafficSystem Company { get; set; }
        public SupplyTrack.Objects.LocationTrafficSystem Location { get; set; }
    }
}
