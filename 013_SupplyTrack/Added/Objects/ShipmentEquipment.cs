// Written for the build: no first-commit file holds ShipmentEquipment; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ShipmentEquipment
    {
        public string EquipmentNumber { get; set; }
        public int? IdBoxType { get; set; }
        public int? IdCargoType { get; set; }
        public object IdEquipmentType { get; set; }
    }
}
