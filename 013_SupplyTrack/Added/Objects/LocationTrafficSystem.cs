// Written for the build: no first-commit file holds LocationTrafficSystem; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class LocationTrafficSystem
    {
        public bool Active { get; set; }
        public SupplyTrack.Objects.LocationTrafficSystemCountry Country { get; set; }
        public string ISOCity { get; set; }
        public string ISOState { get; set; }
        public object[] Items { get; set; }
        public string LocationNumber { get; set; }
        public string ZIPCode { get; set; }
    }
}
