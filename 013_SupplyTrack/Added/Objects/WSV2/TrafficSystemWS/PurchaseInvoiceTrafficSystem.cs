// Written for the build: no first-commit file holds PurchaseInvoiceTrafficSystem; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects.WSV2.TrafficSystemWS
{
    /// <summary>
    /// Nothing here sets defaults: each decimal starts at 0, each bool starts false, and each text
    /// or object member starts null.
    /// </summary>
    [Serializable]
    public class PurchaseInvoiceTrafficSystem
    {
        /// <summary>
        /// This date is kept as text, as are EstimatePaymentDate, InvoiceDate and PaymentDate;
        /// nothing in this class parses or checks their format.
        /// </summary>
        public string AuthorizedDate { get; set; }
        public InvoiceAuthorizationStatus AuthorizedStatus { get; set; }
        public User Buyer { get; set; }
        public decimal CommercialValue { get; set; }
        public Currency Currency { get; set; }
        public decimal CurrencyConversion { get; set; }
        public decimal Deductible { get; set; }
        public string eDocument { get; set; }
        public string EstimatePaymentDate { get; set; }
        public decimal ExchangeRate { get; set; }
        public decimal Freight { get; set; }
        public Incoterm Incoterm { get; set; }
        public decimal Incremental { get; set; }
        public decimal Insurance { get; set; }
        public string InvoiceDate { get; set; }
        public string InvoiceNumber { get; set; }
        public InvoiceStatus InvoiceStatus { get; set; }
        public InvoiceType InvoiceType { get; set; }
        /// <summary>
        /// This type comes from SupplyTrack.Objects, not from the TrafficSystemWS namespace that
        /// holds this class.
        /// </summary>
        public SupplyTrack.Objects.PurchaseInvoiceTrafficSystemMaterialItems MaterialItems { get; set; }
        public decimal Packaging { get; set; }
        public string PaymentDate { get; set; }
        public decimal Retentions { get; set; }
        public string Serie { get; set; }
        public decimal Subtotal { get; set; }
        /// <summary>
        /// The member name stays spelled SupplieCompany; anything that binds to it by name must use
        /// this exact spelling.
        /// </summary>
        public SupplyTrack.Objects.CompanyLocationTrafficSystem SupplieCompany { get; set; }
        public decimal Taxes { get; set; }
        /// <summary>
        /// This starts false until a caller sets it.
        /// </summary>
        public bool Temporary { get; set; }
        public decimal Total { get; set; }
    }
}
