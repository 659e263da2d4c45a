/*
 * Holds one transaction order line: the order and line ids, a part description, ordered and
 * shipped quantities with a unit, a unit price and an amount that each carry their own currency
 * code, and planner and culture strings. Nothing here computes one value from another. Amount is
 * not derived from Quantity and UnitPrice, and ShippedQty is not checked against Quantity, so
 * callers set each one.
 */
namespace SupplyTrack.Objects
{
    public class LocateTransactionOrderDetail
    {
        #region Getters & Setters
        public int IdOrder
        {
            get { return idOrder; }
            set { idOrder = value; }
        }
        public int IdOrderDetail
        {
            get { return idOrderDetail; }
            set { idOrderDetail = value; }
        }
        public string PartDescription
        {
            get { return partDescription; }
            set { partDescription = value; }
        }
        public decimal Quantity
        {
            get { return quantity; }
            set { quantity = value; }
        }
        public string QuantityUnit
        {
            get { return quantityUnit; }
            set { quantityUnit = value; }
        }
        public decimal ShippedQty
        {
            get { return shippedQty; }
            set { shippedQty = value; }
        }
        public decimal UnitPrice
        {
            get { return unitPrice; }
            set { unitPrice = value; }
        }
        public string UnitPriceCurrency
        {
            get { return unitPriceCurrency; }
            set { unitPriceCurrency = value; }
        }
        public decimal Amount
        {
            get { return amount; }
            set { amount = value; }
        }
        public string AmountCurrency
        {
            get { return amountCurrency; }
            set { amountCurrency = value; }
        }
        public string Planner
        {
            get { return planner; }
            set { planner = value; }
        }
        public string Culture
        {
            get { return culture; }
            set { culture = value; }
        }

        #endregion

        #region Original Attributes
        /// <summary>
        /// Descriptions, units and currency codes start empty and amounts start at zero, but
        /// planner and culture below start null, so readers of Planner and Culture must allow for
        /// null.
        /// </summary>
        protected string partDescription = string.Empty;
        protected string quantityUnit = string.Empty;
        /// <summary>
        /// These ids have no initializer and so start at zero.
        /// </summary>
        protected int idOrder;
        protected int idOrderDetail;

        protected decimal quantity = 0.0M;
        protected decimal shippedQty = 0.0M;
        protected decimal unitPrice = 0.0M;
        protected string unitPriceCurrency = string.Empty;
        protected decimal amount = 0.0M;
        protected string amountCurrency = string.Empty;

        protected string planner;
        protected string culture;

        #endregion
    }
}
