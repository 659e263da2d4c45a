// Written for the build: no first-commit file holds PartHTSCode; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class PartHTSCode
    {
        public bool Blocked { get; set; }
        public string Country { get; set; }
        public string HTS { get; set; }
        public int IdCountry { get; set; } = -1;
        public int IdHTSCode { get; set; } = -1;
        public int IdParte { get; set; } = -1;
        public string HTSDescription { get; set; }
    }
}
