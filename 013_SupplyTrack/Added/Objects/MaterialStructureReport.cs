// Written for the build: no first-commit file holds MaterialStructureReport; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class MaterialStructureReport
    {
        public string EndDate { get; set; }
        public int Level { get; set; }
        public string ModelDescription { get; set; }
        public string ModelNumber { get; set; }
        public string PartDescription { get; set; }
        public string PartNumber { get; set; }
        public decimal RequiredQty { get; set; }
        public decimal ScrapQty { get; set; }
        public string StartDate { get; set; }
        public decimal TotalQty { get; set; }
        public string UnifOfMeasure { get; set; }
        public decimal WasteQty { get; set; }
    }
}
