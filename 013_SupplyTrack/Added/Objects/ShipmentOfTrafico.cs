// Written for the build: no first-commit file holds ShipmentOfTrafico; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ShipmentOfTrafico
    {
        public string ShipmentOf { get; set; }
        public bool Active { get; set; }
        public int? IdShipmentOfTrafico { get; set; }
    }
}
