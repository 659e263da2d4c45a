// Written for the build: no first-commit file holds Purchase_Order_Item; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects.WSV2
{
    [Serializable]
    public class Purchase_Order_Item
    {
        public bool Blocked { get; set; }
        public string CompanyNumber { get; set; }
        public SupplyTrack.Objects.MeasureUnit CUM { get; set; }
        public decimal CUMQuantity { get; set; }
        public DateTime DeliveryDate { get; set; }
        public string Item { get; set; }
        public string OrderNumber { get; set; }
        public string PartModel { get; set; }
        public SupplyTrack.Objects.MeasureUnit PUM { get; set; }
        public decimal PUMQuantity { get; set; }
        public string SupplierNumber { get; set; }
        public decimal UnitPrice { get; set; }
    }
}
