// Written for the build: no first-commit file holds SalesInvoiceTrafficSystem; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Because of [Serializable], serializing an invoice also serializes the nested MaterialItems,
    /// SupplierCompany and Seller objects and the enum values, so each of those referenced types
    /// must be serializable for the whole invoice to go through.
    /// </summary>
    [Serializable]
    public class SalesInvoiceTrafficSystem
    {
        /// <summary>
        /// AuthorizedDate, EstimatePaymentDate, InvoiceDate and PaymentDate are strings, not
        /// DateTime. No parsing or format check happens when they are set, and any text assigned is
        /// kept as it is.
        /// </summary>
        public string AuthorizedDate { get; set; }
        /// <summary>
        /// Enum-typed properties like this one start at the enum's zero value when unset, not at
        /// null.
        /// </summary>
        public SupplyTrack.Objects.WSV2.TrafficSystemWS.InvoiceAuthorizationStatus AuthorizedStatus { get; set; }
        public decimal CommercialValue { get; set; }
        public SupplyTrack.Objects.WSV2.TrafficSystemWS.Currency Currency { get; set; }
        public decimal CurrencyConversion { get; set; }
        public decimal Deductible { get; set; }
        public string eDocument { get; set; }
        public string EstimatePaymentDate { get; set; }
        public decimal ExchangeRate { get; set; }
        public decimal Freight { get; set; }
        public SupplyTrack.Objects.WSV2.TrafficSystemWS.Incoterm Incoterm { get; set; }
        public decimal Incremental { get; set; }
        public decimal Insurance { get; set; }
        public string InvoiceDate { get; set; }
        public string InvoiceNumber { get; set; }
        public SupplyTrack.Objects.WSV2.TrafficSystemWS.InvoiceStatus InvoiceStatus { get; set; }
        public SupplyTrack.Objects.WSV2.TrafficSystemWS.InvoiceType InvoiceType { get; set; }
        /// <summary>
        /// This is null until assigned, and its MaterialItem array may also be null, so code that
        /// reads the line items has to check both.
        /// </summary>
        public SupplyTrack.Objects.SalesInvoiceTrafficSystemMaterialItems MaterialItems { get; set; }
        public decimal Packaging { get; set; }
        public string PaymentDate { get; set; }
        public decimal Retentions { get; set; }
        public SupplyTrack.Objects.WSV2.TrafficSystemWS.User Seller { get; set; }
        public string Serie { get; set; }
        public decimal Subtotal { get; set; }
        public SupplyTrack.Objects.CompanyLocationTrafficSystem SupplierCompany { get; set; }
        public decimal Taxes { get; set; }
        public bool Temporary { get; set; }
        public decimal Total { get; set; }
    }
}
