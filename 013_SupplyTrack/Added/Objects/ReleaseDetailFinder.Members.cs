// Written for the build: the members of ReleaseDetailFinder that its callers use and its first-commit file lacks.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public partial class ReleaseDetailFinder
    {
        public DateTime? dateFilter { get; set; }
    }
}
