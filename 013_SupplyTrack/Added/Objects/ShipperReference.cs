// Written for the build: no first-commit file holds ShipperReference; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ShipperReference
    {
        public bool Active { get; set; }
        public int IdShipperReference { get; set; } = -1;
        public string ShipmentOf { get; set; }
    }
}
