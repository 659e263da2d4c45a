// Written for the build: no first-commit file holds TransferInvoiceDetailBroker; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// One invoice line, tying the invoice to its order, release, part and two units of measure.
    /// </summary>
    [Serializable]
    public class TransferInvoiceDetailBroker
    {
        /// <summary>
        /// Amount, Tax, Total and UnitPrice are independent decimals. No property multiplies
        /// quantity by price or adds tax.
        /// </summary>
        public decimal Amount { get; set; }
        public DateTime DateRelease { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// The Ids default to -1. Item, an int without initializer, starts at 0 instead.
        /// </summary>
        public int IdInvoice { get; set; } = -1;
        public int IdInvoiceDetail { get; set; } = -1;
        public int IdOrder { get; set; } = -1;
        public int IdOrderDetail { get; set; } = -1;
        public int IdPart { get; set; } = -1;
        public int IdRelease { get; set; } = -1;
        public int IdReleaseDetail { get; set; } = -1;
        public int IdUMC { get; set; } = -1;
        public int IdUMP { get; set; } = -1;
        public int Item { get; set; }
        public string ItemNumberOrder { get; set; }
        public string NumberOrder { get; set; }
        public string NumberRelease { get; set; }
        public decimal Tax { get; set; }
        public decimal Total { get; set; }
        /// <summary>
        /// Each quantity pairs with its own unit Id: UMCQuantity with IdUMC and UMPQuantity with
        /// IdUMP.
        /// </summary>
        public decimal UMCQuantity { get; set; }
        public decimal UMPQuantity { get; set; }
        public decimal UnitPrice { get; set; }
    }
}
