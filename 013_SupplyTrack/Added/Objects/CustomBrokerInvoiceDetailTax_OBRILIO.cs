// Written for the build: no first-commit file holds CustomBrokerInvoiceDetailTax_OBRILIO; a tax of a service line of the
// invoice (its line, invoice, tax name, rate and amount), named as the other CustomBrokerInvoice*_OBRILIO classes name theirs.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class CustomBrokerInvoiceDetailTax_OBRILIO
    {
        public int IdDetalleFacturaServicio { get; set; } = -1;
        public int IdFactura { get; set; } = -1;
        public string Impuesto { get; set; } = string.Empty;
        public decimal Tasa { get; set; }
        public decimal Monto { get; set; }
    }
}
