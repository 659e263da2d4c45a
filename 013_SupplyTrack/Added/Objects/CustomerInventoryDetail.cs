// Written for the build: no first-commit file holds CustomerInventoryDetail; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class CustomerInventoryDetail
    {
        public double Quantity { get; set; }
        public int IdCustomerInventory { get; set; }
        public int IdModel { get; set; }
        public int IdUnit { get; set; }
        public Guid ObjectGuid { get; set; }
        public int IdCustomerInventoryDetail { get; set; } = -1;
    }
}
