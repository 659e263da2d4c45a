// Written for the build: no first-commit file holds Detail; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Serializable marks the type for the runtime's formatter-based serialization. Every property
    /// is a string, including quantities, weights, SKID sizes and DeliveryTime, so values are
    /// carried as text and none is parsed or checked on assignment.
    /// </summary>
    [Serializable]
    public class Detail
    {
        public string CarriersShippingInstructions { get; set; }
        public string Comments { get; set; }
        public string CustomerInvoice { get; set; }
        public string CustomerPO { get; set; }
        public string DeliveryTime { get; set; }
        /// <summary>
        /// IdSalesOrderDetail and IdShippingNotice are strings too, so they start as null rather
        /// than the -1 the int ids in this namespace use.
        /// </summary>
        public string IdSalesOrderDetail { get; set; }
        public string IdShippingNotice { get; set; }
        public string Project { get; set; }
        public string QuantityBoxesPerSKID { get; set; }
        public string QuantityOfBundles { get; set; }
        public string QuantityPiecesPerBox { get; set; }
        public string QuantityRequest { get; set; }
        public string QuantityShipped { get; set; }
        public string SKID { get; set; }
        public string SKIDHeight { get; set; }
        public string SKIDLength { get; set; }
        public string SKIDNumber { get; set; }
        public string SKIDWidth { get; set; }
        public string TotalWeight { get; set; }
        public string TrackingNumber { get; set; }
        public string WeightPerBox { get; set; }
    }
}
