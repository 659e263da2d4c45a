// Written for the build: no first-commit file holds CrossDockItem; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects.WSV2
{
    [Serializable]
    public class CrossDockItem
    {
        public string Description { get; set; }
        public string EquipmentNumber { get; set; }
        public string Item { get; set; }
        public SupplyTrack.Objects.WSV2.Location Location { get; set; }
        public string MissingQuantity { get; set; }
        public string PartModel { get; set; }
        public string PaymentType { get; set; }
        public string PendingQuantity { get; set; }
        public string Remarks { get; set; }
        public string RequiredQuantity { get; set; }
        public string ShippedQuantity { get; set; }
        public string Status { get; set; }
        public SupplyTrack.Objects.WSV2.Entity Supplier { get; set; }
        public SupplyTrack.Objects.WSV2.WMSReceptionItem[] WMSReceptionItem { get; set; }
    }
}
