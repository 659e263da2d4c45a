// Written for the build: the members of MilestoneConfigFinder that its callers use and its first-commit file lacks.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public partial class MilestoneConfigFinder
    {
        public bool Active { get; set; }
        public string Code { get; set; }
        public bool Confirmable { get; set; }
        public bool? Enabled { get; set; }
        public int IdBusinessEvent { get; set; } = -1;
        public int IdCompany { get; set; } = -1;
        public int IdMilestoneConfig { get; set; } = -1;
        public int IdMilestoneConfigCustom { get; set; } = -1;
        public int? IdSupplierCustomer { get; set; }
        public bool Inbound { get; set; }
    }
}
