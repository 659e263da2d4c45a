// Written for the build: no first-commit file holds ShippingNoticeDetail; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Describes one line of a shipping notice, tying it by integer keys to its notice, sales order
    /// and order line, customer, part, model, unit and invoice line. All of those keys start at -1.
    /// The line also carries its quantities, packing sizes, weights and tracking data as
    /// serializable auto-properties with no logic.
    /// </summary>
    [Serializable]
    public class ShippingNoticeDetail
    {
        public string CarriersShippingInstructions { get; set; }
        public string Comments { get; set; }
        public string Consumption { get; set; }
        public string CustomerInvoice { get; set; }
        public string CustomerPO { get; set; }
        public DateTime? DeliveryTime { get; set; }
        public int IdCustomer { get; set; } = -1;
        public int IdInvoiceDetail { get; set; } = -1;
        public int IdModel { get; set; } = -1;
        /// <summary>
        /// The only nullable key, so an absent packing list detail reads as null rather than -1.
        /// </summary>
        public int? IdPackingListDetail { get; set; }
        public int IdParte { get; set; } = -1;
        public int IdSalesOrder { get; set; } = -1;
        public int IdSalesOrderDetail { get; set; } = -1;
        public int IdShippingNotice { get; set; } = -1;
        public int IdShippingNoticeDetail { get; set; } = -1;
        public int IdUnitOfMeasure { get; set; } = -1;
        public DateTime LastModification { get; set; }
        public int LineNumber { get; set; }
        public DateTime? OrderDate { get; set; }
        /// <summary>
        /// A string date kept next to OrderDate; nothing here derives one from the other.
        /// </summary>
        public string OrderDateS { get; set; }
        public double? PackagePercentWeight { get; set; }
        public string PackingListNumber { get; set; }
        public string Project { get; set; }
        public decimal? QuantityBoxesPerSKID { get; set; }
        public decimal? QuantityOfBundles { get; set; }
        public decimal? QuantityPiecesPerBox { get; set; }
        /// <summary>
        /// The requested quantity is required and defaults to 0, while QuantityShipped is nullable
        /// and stays null until set.
        /// </summary>
        public decimal QuantityRequest { get; set; }
        public decimal? QuantityShipped { get; set; }
        public string SalesOrderNumber { get; set; }
        /// <summary>
        /// A nullable bool, so a line can be marked as a skid, not a skid, or left unset.
        /// </summary>
        public bool? SKID { get; set; }
        public decimal? SKIDHeight { get; set; }
        public decimal? SKIDLength { get; set; }
        public string SKIDNumber { get; set; }
        public decimal? SKIDWidth { get; set; }
        public decimal? TotalWeight { get; set; }
        public string TrackingNumber { get; set; }
        public bool Valid { get; set; }
        public decimal? WeightPerBox { get; set; }
    }
}
