// Written for the build: no first-commit file holds MilestoneConfigCustom; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class MilestoneConfigCustom
    {
        public bool? Active { get; set; }
        public string Description { get; set; }
        public int IdMilestoneConfigCustom { get; set; } = -1;
        public int IdMilsetoneConfig { get; set; } = -1;
        public int IdSupplierCustomer { get; set; } = -1;
        public DateTime ModifiedDate { get; set; }
    }
}
