// Written for the build: the members of PackingListDetail that its callers use and its first-commit file lacks.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public partial class PackingListDetail
    {
        public int IdCustomer { get; set; } = -1;
        public int IdOrder { get; set; } = -1;
        public int IdRelease { get; set; } = -1;
        public string InvoiceNumber { get; set; }
        public decimal Length { get; set; }
        public IList<PackageSettings> PackageSettings { get; set; }
        public string PartModelDescription { get; set; }
        public string PartModelNumber { get; set; }
        public string ReleaseNumber { get; set; }
    }
}
