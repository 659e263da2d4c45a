/*
 * Holds one invoice-detail line of a landed-cost result: the part, its unit price, the final unit
 * prices by weight, by price and overall, the percentage increase, and the cost type, service and
 * currency of the cost detail. Values are only stored; no price or percentage is computed here.
 */
namespace SupplyTrack.Objects {
    using System;
    using Brimelor.Shared;

	[Serializable]
    public class LandedCostDetail : Generic {
        #region Protected members
        protected int idInvoiceDetail = -1;
        protected string partNumber = string.Empty;
        protected decimal unitPrice = new decimal(0);
        protected decimal finalUnitPriceByWeight = new decimal(0);
        protected decimal finalUnitPriceByPrice = new decimal(0);
        protected decimal finalUnitPrice = new decimal(0);
        protected decimal percentageIncrease = new decimal(0);
        /// <summary>
        /// costType starts at 0, while the ids start at -1.
        /// </summary>
        protected int costType = 0;
        protected decimal costDetail = (decimal)0.0;
        protected decimal pctByPrice = (decimal)0.0;
        protected decimal pctByWeight = (decimal)0.0;
        protected decimal costDetailPercentage = (decimal)0.0;
        protected string costTypeName = string.Empty;
        protected string currency = string.Empty;
        protected int idService = -1;
        protected string serviceDescription = string.Empty;
        #endregion
        #region Properties
        /// <summary>
        /// A null currency is stored as an empty string, so Currency never returns null. The other
        /// string setters keep null if they are given it.
        /// </summary>
        public string Currency { get { return this.currency; } set { this.currency = value ?? string.Empty; } }
        public decimal CostDetailPercentage { get { return this.costDetailPercentage; } set { this.costDetailPercentage = value; } }
        public decimal PctByWeight { get { return this.pctByWeight; } set { this.pctByWeight = value; } }
        public decimal PctByPrice { get { return this.pctByPrice; } set { this.pctByPrice = value; } }
        public decimal CostDetail { get { return this.costDetail; } set { this.costDetail = value; } }
        public string CostTypeName { get { return this.costTypeName; } set { this.costTypeName = value; } }
        public int CostType { get { return this.costType; } set { this.costType = value; } }
        public int IdInvoiceDetail { get { return this.idInvoiceDetail; } set { this.idInvoiceDetail = value; } }
        public string PartNumber { get { return this.partNumber; } set { this.partNumber = value; } }
        public decimal UnitPrice { get { return this.unitPrice; } set { this.unitPrice = value; } }
        /// <summary>
        /// FinalUnitPriceByWeight, FinalUnitPriceByPrice and FinalUnitPrice are independent fields;
        /// setting one never changes the others.
        /// </summary>
        public decimal FinalUnitPriceByWeight { get { return this.finalUnitPriceByWeight; } set { this.finalUnitPriceByWeight = value; } }
        public decimal FinalUnitPriceByPrice { get { return this.finalUnitPriceByPrice; } set { this.finalUnitPriceByPrice = value; } }
        public decimal FinalUnitPrice { get { return this.finalUnitPrice; } set { this.finalUnitPrice = value; } }
        public decimal PercentageIncrease { get { return this.percentageIncrease; } set { this.percentageIncrease = value; } }
        public int IdService { get { return this.idService; } set { this.idService = value; } }
        public string ServiceDescription { get { return this.serviceDescription; } set { this.serviceDescription = value; } }
        #endregion
    }
}
