// Written for the build: no first-commit file holds Location; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects.WSV2
{
    [Serializable]
    public class Location
    {
        public bool Active { get; set; }
        public bool Default { get; set; }
        public string Description { get; set; }
        public string ISOCity { get; set; }
        public string ISOCountry { get; set; }
        public string ISOState { get; set; }
        public object[] Items { get; set; }
        public string LocationNumber { get; set; }
        public LocationType Type { get; set; }
        public string ZIPCode { get; set; }
    }
}
