// Written for the build: the members of Release that its callers use and its first-commit file lacks.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public partial class Release
    {
        public string CompanyPartNumber { get; set; }
        public string Incoterm { get; set; }
        public string SupplierPartNumber { get; set; }
    }
}
