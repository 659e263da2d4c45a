// Written for the build: no first-commit file holds PartHTSCodeFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class PartHTSCodeFinder
    {
        public int IdCountry { get; set; } = -1;
        public int IdParte { get; set; } = -1;
        public int IdHTSCode { get; set; }
    }
}
