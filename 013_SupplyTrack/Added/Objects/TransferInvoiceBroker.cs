// Written for the build: no first-commit file holds TransferInvoiceBroker; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// An invoice header with its parties, terms and amounts, kept as plain properties with no
    /// logic.
    /// </summary>
    [Serializable]
    public class TransferInvoiceBroker
    {
        /// <summary>
        /// The amounts are decimal, so base-ten values such as 0.1 add exactly, with no binary
        /// rounding. Nothing here derives Total from SubTotal, Taxes or Retentions; each holds only
        /// what is assigned.
        /// </summary>
        public decimal AdvancePayment { get; set; }
        public string Certificate { get; set; }
        public string CertificateNumber { get; set; }
        public string ControlNumber { get; set; }
        public decimal CurrencyConversion { get; set; }
        public decimal ExchangeRate { get; set; }
        /// <summary>
        /// Every Id defaults to -1. A freshly built object therefore has no key of 0 that could be
        /// mistaken for a real row.
        /// </summary>
        public int IdCompany { get; set; } = -1;
        public int IdCompanyLocation { get; set; } = -1;
        public int IdCurrency { get; set; } = -1;
        public int IdCustomer { get; set; } = -1;
        public int IdCustomerLocation { get; set; } = -1;
        public int IdEntityDestination { get; set; } = -1;
        public int IdIncoterm { get; set; } = -1;
        public int IdInvoice { get; set; } = -1;
        public int IdLocation { get; set; } = -1;
        public int IdPaymentTerm { get; set; } = -1;
        public int IdSupplier { get; set; } = -1;
        public int IdSupplierLocation { get; set; } = -1;
        public DateTime InvoiceDate { get; set; }
        public string InvoiceNumber { get; set; }
        /// <summary>
        /// An unassigned char reads '\0'. That value is what InvoiceType and Status hold until set.
        /// </summary>
        public char InvoiceType { get; set; }
        public string Login { get; set; }
        public decimal MaterialsCost { get; set; }
        public string Observations { get; set; }
        public bool Purchase { get; set; }
        public decimal Retentions { get; set; }
        public string Seal { get; set; }
        public string Serie { get; set; }
        public decimal ServicesCost { get; set; }
        public char Status { get; set; }
        public string StatusIndicator { get; set; }
        public decimal SubTotal { get; set; }
        public decimal Taxes { get; set; }
        public decimal Total { get; set; }
    }
}
