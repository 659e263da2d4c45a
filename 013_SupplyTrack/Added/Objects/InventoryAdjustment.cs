// Written for the build: no first-commit file holds InventoryAdjustment; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class InventoryAdjustment
    {
        public string AdjustmentType { get; set; }
        public string Class { get; set; }
        public string Explanation { get; set; }
        public int IdAUM { get; set; } = -1;
        public int IdCompany { get; set; } = -1;
        public int IdInventoryAdjustment { get; set; } = -1;
        public int? IdMeasureConversion { get; set; }
        public int IdPart { get; set; } = -1;
        public int IdPUM { get; set; } = -1;
        public DateTime ModifiedDate { get; set; }
        public DateTime OBRILIOConsumptionDate { get; set; }
        public double Quantity { get; set; }
        public string Reference { get; set; }
    }
}
