// Written for the build: no first-commit file holds Port; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Port : Generic
    {
        public string City { get; set; }
        public string Country { get; set; }
        public int IdPort { get; set; } = -1;
        public string LOCODE { get; set; }
        public string Name { get; set; }
        public string State { get; set; }
        public int IdCity { get; set; }
        // Pop_SearchDestinations' grid: the IATA code column and the key the selected row hands back
        public string Iata { get; set; }
        public int IdDestination { get { return IdPort; } }
    }
}
