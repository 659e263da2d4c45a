// Written for the build: no first-commit file holds PackingListItemReference; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class PackingListItemReference
    {
        public string EquipmentNumber { get; set; }
        public SupplyTrack.Objects.PackingListItem PackingListItem { get; set; }
        public string WayBillNumber { get; set; }
    }
}
