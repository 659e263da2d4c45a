// Written for the build: no first-commit file holds LocationTrafficSystemCountry; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class LocationTrafficSystemCountry
    {
        public string CustomCode { get; set; }
        public string ISOCountry { get; set; }
    }
}
