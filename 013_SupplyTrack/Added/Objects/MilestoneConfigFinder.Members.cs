// Written for the build: the members of MilestoneConfigFinder that its callers use and its first-commit file lacks.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public partial class MilestoneConfigFinder
    {
        public bool Confirmable { get; set; }
    }
}
