// Written for the build: the members of ReleaseDetail that its callers use and its first-commit file lacks.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public partial class ReleaseDetail
    {
        public int IdInvoiceDetail { get; set; } = -1;
        public int IdOrderDetail { get; set; } = -1;
        public int IdPrePackingListDetail { get; set; } = -1;
        public string PartNumber { get; set; }
    }
}
