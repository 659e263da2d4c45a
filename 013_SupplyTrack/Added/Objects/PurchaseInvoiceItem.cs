// Written for the build: no first-commit file holds PurchaseInvoiceItem; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class PurchaseInvoiceItem
    {
        public string PartDescription { get; set; }
        public string PartNumber { get; set; }
        public string SupplierPartNumber { get; set; }
    }
}
