// Written for the build: the members of FacturaCompra that its callers use and its first-commit file lacks.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public partial class FacturaCompra
    {
        /// <summary>
        /// Adds to the partial FacturaCompra the purchase-invoice fields its callers use: a cost,
        /// link counts, display names for the related customer, supplier, locations and currency,
        /// template ids and a retention list, all plain properties.
        /// </summary>
        public decimal Cost { get; set; }
        public int EstatusEmbarque { get; set; }
        public int IdProcessingFile { get; set; } = -1;
        public decimal ImpuestoSobreImpuesto { get; set; }
        public int LinkedDocsDetail { get; set; }
        public int LinkedDocsHeader { get; set; }
        /// <summary>
        /// LstRetentions starts as an empty list, so it can be iterated or added to without a null
        /// check until a caller replaces it.
        /// </summary>
        public IList<RelRetentionInvoice> LstRetentions { get; set; } = new List<RelRetentionInvoice>();
        public string RefServicioAlmacen { get; set; }
        public string DCliente { get; set; }
        public string DProveedor { get; set; }
        public string DUbicacionProveedor { get; set; }
        public string DUbicacionCliente { get; set; }
        public string DMoneda { get; set; }
        public int IdInvoiceERPType { get; set; }
        public int IdInvoiceTemplate { get; set; }
    }
}
