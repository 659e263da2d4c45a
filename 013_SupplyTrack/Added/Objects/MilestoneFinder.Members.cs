// Written for the build: the members of MilestoneFinder that its callers use and its first-commit file lacks.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public partial class MilestoneFinder
    {
        public int IdSupplierCustomerTarget { get; set; } = -1;
    }
}
