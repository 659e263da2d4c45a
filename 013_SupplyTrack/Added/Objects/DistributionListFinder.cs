// Written for the build: no first-commit file holds DistributionListFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class DistributionListFinder
    {
        public bool? Active { get; set; }
        public string Description { get; set; }
        public int? IdCompany { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
    }
}
