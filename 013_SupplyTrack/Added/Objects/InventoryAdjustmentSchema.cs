// Written for the build: no first-commit file holds InventoryAdjustmentSchema; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class InventoryAdjustmentSchema
    {
        public string AdjustmentType { get; set; }
        public string AUM { get; set; }
        public string Class { get; set; }
        public string CompanyNumber { get; set; }
        public string Conversion { get; set; }
        public string Explanation { get; set; }
        public DateTime ModifiedDate { get; set; }
        public string PartNumber { get; set; }
        public string PUM { get; set; }
        public decimal Quantity { get; set; }
        public string Reference { get; set; }
    }
}
