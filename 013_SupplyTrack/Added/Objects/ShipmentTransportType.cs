// Written for the build: no first-commit file holds ShipmentTransportType; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ShipmentTransportType
    {
        public string Culture { get; set; }
        public string Description { get; set; }
        public int IdShipmentTransportType { get; set; } = -1;
    }
}
