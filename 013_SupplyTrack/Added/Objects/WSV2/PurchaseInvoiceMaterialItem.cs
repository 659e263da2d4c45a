// Written for the build: no first-commit file holds PurchaseInvoiceMaterialItem; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects.WSV2
{
    /// <summary>
    /// Nothing here sets defaults: each decimal starts at zero and each reference, including
    /// OrderItem, starts null until a caller fills it in.
    /// </summary>
    [Serializable]
    public class PurchaseInvoiceMaterialItem
    {
        public decimal Amount { get; set; }
        /// <summary>
        /// CUM is paired with CUMQuantity, just as PUM is paired with PUMQuantity, so each quantity
        /// is read in its own unit.
        /// </summary>
        public SupplyTrack.Objects.MeasureUnit CUM { get; set; }
        public decimal CUMQuantity { get; set; }
        public string Description { get; set; }
        public string InvoiceNumber { get; set; }
        public string Item { get; set; }
        /// <summary>
        /// This is an array, not a list, so it cannot grow in place; check it for null before you
        /// index it.
        /// </summary>
        public SupplyTrack.Objects.WSV2.Purchase_Order_Item[] OrderItem { get; set; }
        public string PartModel { get; set; }
        public SupplyTrack.Objects.MeasureUnit PUM { get; set; }
        public decimal PUMQuantity { get; set; }
        public decimal Taxes { get; set; }
        public decimal Total { get; set; }
        public decimal UnitaryPrice { get; set; }
    }
}
