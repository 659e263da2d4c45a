// Written for the build: no first-commit file holds ShipperFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ShipperFinder
    {
        public int IdTransportDocument { get; set; } = -1;
        public int IdLocation { get; set; }
        public int IdShipper { get; set; }
        public string Number { get; set; }
    }
}
