// Written for the build: no first-commit file holds TransferInvoiceBrokerFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class TransferInvoiceBrokerFinder
    {
        public DateTime DateEnd { get; set; }
        public DateTime DateStart { get; set; }
        public int IdCompany { get; set; } = -1;
        public int IdSupplier { get; set; } = -1;
        public string InvoiceNumber { get; set; }
        public char InvoiceType { get; set; }
    }
}
