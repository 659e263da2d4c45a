// Written for the build: no first-commit file holds InvoiceCFDFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class InvoiceCFDFinder
    {
        public string Company { get; set; }
        public int IdInvoice { get; set; } = -1;
        public string InvoiceNumber { get; set; }
        public string Serie { get; set; }
        public string Supplier { get; set; }
        public string IdIdioma { get; set; }
        public int IdInvoiceCFD { get; set; }
    }
}
