// Written for the build: no first-commit file holds Region; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Region
    {
        public IList<SupplyTrack.Objects.CountryRegion> Countries { get; set; }
        public int IdRegion { get; set; } = -1;
        public string Culture { get; set; }
    }
}
