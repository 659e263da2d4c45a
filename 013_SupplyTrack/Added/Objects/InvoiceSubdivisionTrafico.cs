// Written for the build: no first-commit file holds InvoiceSubdivisionTrafico; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class InvoiceSubdivisionTrafico
    {
        public DateTime? CreationDate { get; set; }
        public int IdInvoiceDetail { get; set; }
        public int IdInvoiceMerchandiseTrafico { get; set; }
        public int IdPortEntryDetail { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public string ModifiedUser { get; set; }
        public decimal QuantityRequired { get; set; }
    }
}
