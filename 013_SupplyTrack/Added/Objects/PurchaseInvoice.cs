// Written for the build: no first-commit file holds PurchaseInvoice; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class PurchaseInvoice
    {
        public bool Active { get; set; }
        public string Authorized { get; set; }
        public string Buyer { get; set; }
        public string CustomerLocationName { get; set; }
        public string CustomerLocationNumber { get; set; }
        public string INCOTERM2 { get; set; }
        public string PaymentTerm { get; set; }
        public string PurchaseInvoiceItem2 { get; set; }
        public string PurchaseInvoiceNumber { get; set; }
        public string SerieNumber { get; set; }
        public string SupplierName { get; set; }
        public string SupplierNumber { get; set; }
    }
}
