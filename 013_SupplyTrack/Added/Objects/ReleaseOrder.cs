// Written for the build: no first-commit file holds ReleaseOrder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ReleaseOrder
    {
        public string CustomerLocationName { get; set; }
        public string CustomerLocationNumber { get; set; }
        public string CustomerNumber { get; set; }
        public DateTime DateIni { get; set; }
        public string ERPTransmisionNumber { get; set; }
        public string PartDescription { get; set; }
        public string PartNumber { get; set; }
        public string ReleaseNumber { get; set; }
        public string ReleaseOrderEvent2 { get; set; }
        public string SupplierName { get; set; }
        public string SupplierNumber { get; set; }
        public string SupplierPartNumber { get; set; }
    }
}
