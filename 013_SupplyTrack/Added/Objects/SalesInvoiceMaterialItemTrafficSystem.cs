// Written for the build: no first-commit file holds SalesInvoiceMaterialItemTrafficSystem; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// The class is marked [Serializable] and uses plain auto-properties, so runtime serialization
    /// copies every backing field. Serializing an item also serializes the objects in CUM, PUM and
    /// PartModel, so those types must be serializable as well.
    /// </summary>
    [Serializable]
    public class SalesInvoiceMaterialItemTrafficSystem
    {
        /// <summary>
        /// All the decimal amounts below start at 0, not null, so an item that was never filled in
        /// reads as zero.
        /// </summary>
        public decimal AddedValue { get; set; }
        public decimal AdjustmentFactor { get; set; }
        public decimal Amount { get; set; }
        public SupplyTrack.Objects.MeasureUnit CUM { get; set; }
        public decimal CUMQuantity { get; set; }
        public string Description { get; set; }
        public string eDocument { get; set; }
        public string InvoiceNumber { get; set; }
        public string Item { get; set; }
        public string OrderNumber { get; set; }
        public SupplyTrack.Objects.PartModelTrafficSystem PartModel { get; set; }
        public SupplyTrack.Objects.MeasureUnit PUM { get; set; }
        public decimal PUMQuantity { get; set; }
        public decimal Taxes { get; set; }
        public decimal Total { get; set; }
        public decimal UnitaryPrice { get; set; }
    }
}
