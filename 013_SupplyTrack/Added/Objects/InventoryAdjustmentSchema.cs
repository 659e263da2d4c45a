// Written for the build: no first-commit file holds InventoryAdjustmentSchema; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class InventoryAdjustmentSchema
    {
        public string AdjustmentType { get; set; }
        public MeasureUnitSchema AUM { get; set; }
        public string Class { get; set; }
        public string CompanyNumber { get; set; }
        public MeasureUnitConversionSchema Conversion { get; set; }
        public string Explanation { get; set; }
        public DateTime ModifiedDate { get; set; }
        public string PartNumber { get; set; }
        public MeasureUnitSchema PUM { get; set; }
        public decimal Quantity { get; set; }
        public string Reference { get; set; }
    }
}
