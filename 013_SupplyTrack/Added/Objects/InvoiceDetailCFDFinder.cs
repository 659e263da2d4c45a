// Written for the build: no first-commit file holds InvoiceDetailCFDFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class InvoiceDetailCFDFinder
    {
        public int IdInvoiceCFD { get; set; } = -1;
    }
}
