// Written for the build: no first-commit file holds CrossDockItem; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects.WSV2
{
    /// <summary>
    /// One line of a cross dock, carrying its required, shipped, pending and missing quantities as
    /// decimals, its own Location and Supplier, and its WMSReceptionItem entries; no quantity is
    /// derived from another here.
    /// </summary>
    [Serializable]
    public class CrossDockItem
    {
        public string Description { get; set; }
        public string EquipmentNumber { get; set; }
        /// <summary>
        /// Item is an int, so it is written as 0 when unset, and an empty element fails
        /// deserialization.
        /// </summary>
        public int Item { get; set; }
        public SupplyTrack.Objects.WSV2.Location Location { get; set; }
        public decimal MissingQuantity { get; set; }
        public string PartModel { get; set; }
        public string PaymentType { get; set; }
        public decimal PendingQuantity { get; set; }
        public string Remarks { get; set; }
        public decimal RequiredQuantity { get; set; }
        public decimal ShippedQuantity { get; set; }
        public string Status { get; set; }
        public SupplyTrack.Objects.WSV2.Entity Supplier { get; set; }
        public SupplyTrack.Objects.WSV2.WMSReceptionItem[] WMSReceptionItem { get; set; }
    }
}
