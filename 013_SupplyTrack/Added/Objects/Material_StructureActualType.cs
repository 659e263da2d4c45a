// Written for the build: no first-commit file holds Material_StructureActualType; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Material_StructureActualType
    {
        public string CompanyNumber { get; set; }
        public DateTime? DateEnd { get; set; }
        public List<object> DateStart { get; set; }
        public List<object> FlexField1 { get; set; }
        public List<object> Identifier { get; set; }
        public string Item { get; set; }
        public string ModelNumber { get; set; }
        public string PartNumber { get; set; }
        public string RequiredQuantity { get; set; }
        public string REV { get; set; }
        public string SalesOrderNumber { get; set; }
        public string Scrap { get; set; }
        public string Subassembly { get; set; }
        public List<object> UOM { get; set; }
    }
}
