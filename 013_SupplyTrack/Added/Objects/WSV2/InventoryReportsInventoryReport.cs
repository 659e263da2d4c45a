// Written for the build: no first-commit file holds InventoryReportsInventoryReport; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects.WSV2
{
    [Serializable]
    public class InventoryReportsInventoryReport
    {
        public decimal Amount { get; set; }
        public string Company { get; set; }
        public decimal Consignment { get; set; }
        public string Currency { get; set; }
        public string Description { get; set; }
        public bool IsTargetInventoryRecord { get; set; }
        public string MaterialNumber { get; set; }
        public string MaterialType { get; set; }
        public int Month { get; set; }
        public decimal Quantity { get; set; }
        public string StorageLocation { get; set; }
        public string UnitOfMeasurement { get; set; }
        public int Year { get; set; }
    }
}
