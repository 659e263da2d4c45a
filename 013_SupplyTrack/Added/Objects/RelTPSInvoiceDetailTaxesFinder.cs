// Written for the build: no first-commit file holds RelTPSInvoiceDetailTaxesFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class RelTPSInvoiceDetailTaxesFinder
    {
        public int IdTax { get; set; } = -1;
        public int IdTPSInvoiceDetail { get; set; } = -1;
    }
}
