// Written for the build: the members of ResultNotDischargeView that its callers use and its first-commit file lacks.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public partial class ResultNotDischargeView
    {
        public string RequiredQty { get; set; }
        public string ScrapQty { get; set; }
        public string WasteQty { get; set; }
    }
}
