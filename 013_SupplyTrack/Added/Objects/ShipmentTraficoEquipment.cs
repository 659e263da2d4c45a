// Written for the build: no first-commit file holds ShipmentTraficoEquipment; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ShipmentTraficoEquipment
    {
        public int IdShipmentTraficoEquipment { get; set; } = -1;
        public DateTime ModifiedDate { get; set; }
        public bool Transbordo { get; set; }
        public System.DateTime CreationDate { get; set; }
        public int IdShipmentTrafico { get; set; }
    }
}
