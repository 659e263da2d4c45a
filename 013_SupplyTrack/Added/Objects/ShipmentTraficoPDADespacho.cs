// Written for the build: no first-commit file holds ShipmentTraficoPDADespacho; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ShipmentTraficoPDADespacho
    {
        public string ApplicationDateAdvance { get; set; }
        public string ApplicationDatePrevio { get; set; }
        public DateTime? BLDate { get; set; }
        public DateTime? PrevioDate { get; set; }
        public DateTime? WarehouseDate { get; set; }
    }
}
