// Written for the build: no first-commit file holds PurchaseOrder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class PurchaseOrder
    {
        public string Buyer { get; set; }
        public string INCOTERM2 { get; set; }
        public string OrderDateIni { get; set; }
        public string PaymentTerm { get; set; }
        public string PurchaseOrderDetail { get; set; }
        public string PurchaseOrderNumber { get; set; }
        public string SupplierName { get; set; }
        public string SupplierNumber { get; set; }
    }
}
