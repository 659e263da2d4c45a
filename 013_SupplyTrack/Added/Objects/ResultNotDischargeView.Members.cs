// Written for the build: the members of ResultNotDischargeView that its callers use and its first-commit file lacks.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public partial class ResultNotDischargeView
    {
        public decimal RequiredQty { get; set; }
        public decimal ScrapQty { get; set; }
        public decimal WasteQty { get; set; }
    }
}
