// Written for the build: no first-commit file holds RelTPSInvoiceDetailTaxes; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class RelTPSInvoiceDetailTaxes
    {
        public int IdRelTPSInvoiceDetailTax { get; set; } = -1;
        public int IdTax { get; set; } = -1;
        public decimal Importe { get; set; }
        public bool? Activo { get; set; }
        public int IdTPSInvoiceDetail { get; set; }
    }
}
