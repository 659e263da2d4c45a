// Written for the build: no first-commit file holds MilestoneConfigCustomFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class MilestoneConfigCustomFinder
    {
        public int IdMilsetoneConfig { get; set; } = -1;
        public int IdSupplierCustomer { get; set; } = -1;
    }
}
