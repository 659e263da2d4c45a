/*
 * Flat data holder for one shipped order line. Its public fields carry order, supplier, part,
 * quantity, price and planner data, with no logic or defaults, so unset numbers read zero and
 * unset strings read null.
 */
namespace SupplyTrack.Objects
{
    public class LocateTransactionShipmentOrder
    {
        public int IdPackingList;
        public int IdOrder;
        public string OrderNumber;
        public string OrderURL;
        public string SupplierName;
        public string PartDescription;
        public decimal Quantity;
        public decimal ShippedQty;
        public string QuantityUnit;
        public decimal UnitPrice;
        public string UnitPriceCurrency;
        public decimal Amount;
        public decimal AmountCurrency;
        public int IdOrderDetail;
        public string Planner;
        public string Culture;
    }
}
