// Written for the build: no first-commit file holds SalesInvoiceMaterialItem; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class SalesInvoiceMaterialItem
    {
        public decimal? Amount { get; set; }
        public string CUM { get; set; }
        public string CUMQuantity { get; set; }
        public string Description2 { get; set; }
        public string InvoiceNumber { get; set; }
        public string Item { get; set; }
        public string PartModel2 { get; set; }
        public string PUM { get; set; }
        public string PUMQuantity { get; set; }
        public string ReleaseReference { get; set; }
        public string Taxes { get; set; }
        public decimal? Total { get; set; }
        public string UnitaryPrice { get; set; }
    }
}
