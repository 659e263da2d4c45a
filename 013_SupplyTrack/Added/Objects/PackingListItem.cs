// Written for the build: no first-commit file holds PackingListItem; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// PackingListItemReference holds one of these together with its own EquipmentNumber and
    /// WayBillNumber. Every reference member here starts null, and RTA, a non-nullable DateTime,
    /// starts at DateTime.MinValue.
    /// </summary>
    [Serializable]
    public class PackingListItem
    {
        public string ControlNumber { get; set; }
        public string CountryOfOrigin { get; set; }
        public bool CrossDocking { get; set; }
        /// <summary>
        /// CUM and MeasureUnit share the MeasureUnit type, while CUMQuantity, Quantity,
        /// QuantityPerPackage, Total and UnpackagedQuantity are decimals that start at 0.
        /// </summary>
        public SupplyTrack.Objects.MeasureUnit CUM { get; set; }
        public decimal CUMQuantity { get; set; }
        public SupplyTrack.Objects.CompanyLocation Destination { get; set; }
        public bool InEquipment { get; set; }
        public SupplyTrack.Objects.WSV2.PurchaseInvoiceMaterialItemReference InvoiceItem { get; set; }
        public string Material { get; set; }
        public SupplyTrack.Objects.MeasureUnit MeasureUnit { get; set; }
        public SupplyTrack.Objects.Purchase_Order_Item_Reference OrderItem { get; set; }
        public SupplyTrack.Objects.CompanyLocation Origin { get; set; }
        public decimal Quantity { get; set; }
        public decimal QuantityPerPackage { get; set; }
        /// <summary>
        /// Recevied keeps this spelling, which callers must match exactly; it starts false, as do
        /// CrossDocking and InEquipment.
        /// </summary>
        public bool Recevied { get; set; }
        public DateTime RTA { get; set; }
        public decimal Total { get; set; }
        public string TrackingNumber { get; set; }
        public decimal UnpackagedQuantity { get; set; }
    }
}
