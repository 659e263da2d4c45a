// Written for the build: no first-commit file holds PurchaseOrderItem; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class PurchaseOrderItem
    {
        public string PartDescription { get; set; }
        public string PartNumber { get; set; }
        public string SupplierPartNumber { get; set; }
    }
}
