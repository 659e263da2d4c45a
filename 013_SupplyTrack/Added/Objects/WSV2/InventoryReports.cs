// Written for the build: no first-commit file holds InventoryReports; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects.WSV2
{
    [Serializable]
    public class InventoryReports
    {
        public SupplyTrack.Objects.WSV2.InventoryReportsInventoryReport[] InventoryReport { get; set; }
    }
}
