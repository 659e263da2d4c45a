// Written for the build: no first-commit file holds City; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class City
    {
        public int IdCity { get; set; } = -1;
        public IList<SupplyTrack.Objects.Airport> LstAirport { get; set; }
        public IList<SupplyTrack.Objects.FunctionsLOCODE> LstFunctionsLocode { get; set; }
        public IList<SupplyTrack.Objects.FunctionsLOCODE> LstFunctionsLocodeNoOfficial { get; set; }
        public IList<SupplyTrack.Objects.Railroad> LstRailroad { get; set; }
        public IList<SupplyTrack.Objects.Seaport> LstSeaport { get; set; }
    }
}
