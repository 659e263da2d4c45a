// Written for the build: no first-commit file holds InvoiceCFD; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// IdInvoice and IdInvoiceCFD start at -1. SubTotal, Impuestos and Total are independent
    /// decimals, so nothing here keeps Total equal to SubTotal plus Impuestos.
    /// </summary>
    [Serializable]
    public class InvoiceCFD
    {
        public string Address { get; set; }
        public string City { get; set; }
        public string Company { get; set; }
        public string Country { get; set; }
        public string Currency { get; set; }
        /// <summary>
        /// Date is nullable and starts as null, while DateTransfer is a plain DateTime that starts
        /// at DateTime.MinValue.
        /// </summary>
        public DateTime? Date { get; set; }
        public DateTime DateTransfer { get; set; }
        public int IdInvoice { get; set; } = -1;
        public int IdInvoiceCFD { get; set; } = -1;
        public decimal Impuestos { get; set; }
        public string InvoiceNumber { get; set; }
        public string Log { get; set; }
        public string Login { get; set; }
        /// <summary>
        /// OK and Log are independent; setting one does not change the other.
        /// </summary>
        public bool OK { get; set; }
        public string Serie { get; set; }
        public bool Service { get; set; }
        public string State { get; set; }
        public decimal SubTotal { get; set; }
        public string Supplier { get; set; }
        public decimal Total { get; set; }
        public string ZipCode { get; set; }
    }
}
