// Written for the build: no first-commit file holds DataMassLoading_InventoryAdjustments; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public partial class DataMassLoading_InventoryAdjustments
    {
        public bool CanDeleted { get; set; }
        public bool IsValid { get; set; }
        public string LogMessage { get; set; }
        public string MaterialNumber { get; set; }
        public string Status { get; set; }
    }
}
