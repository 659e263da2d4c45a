// Written for the build: no first-commit file holds DistributionList; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class DistributionList
    {
        public bool Active { get; set; }
        public string CreatedBy { get; set; }
        public DateTime CreatedDate { get; set; }
        public string Description { get; set; }
        public int IdCompany { get; set; } = -1;
        public int IdDistributionList { get; set; } = -1;
        public int IdDistributionListParent { get; set; } = -1;
        public string Name { get; set; }
        public string Type { get; set; }
    }
}
