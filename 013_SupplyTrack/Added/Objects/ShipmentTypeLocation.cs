// Written for the build: no first-commit file holds ShipmentTypeLocation; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ShipmentTypeLocation
    {
        public int IdLocation { get; set; }
        public int IdShipmentType { get; set; }
    }
}
