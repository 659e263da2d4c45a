// Written for the build: no first-commit file holds WMSReceptionItem; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects.WSV2
{
    [Serializable]
    public class WMSReceptionItem
    {
        public SupplyTrack.Objects.PackingListItemReference PackingListItem { get; set; }
        public decimal QuantityCUM { get; set; }
        public SupplyTrack.Objects.StoreHouse StoreHouse { get; set; }
        public bool WithoutInspection { get; set; }
        public bool WithoutPackage { get; set; }
    }
}
