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
        public int? IdEquipmentType { get; set; }
        public DateTime? CreationDate { get; set; }
        public int IdShipmentEquipment { get; set; }
        public int IdShipmentTrafico { get; set; }
        public int? IdShipmentTraficoEquipment { get; set; }
        public int? IdShipmentTraficoPEPO { get; set; }
        public int? IdShipmentTraficoPOPD { get; set; }
        public DateTime? ModifiedDate { get; set; }
    }
}
