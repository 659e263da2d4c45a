// Written for the build: no first-commit file holds RelRetentionInvoice; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class RelRetentionInvoice
    {
        public decimal Amount { get; set; }
        public int IdInvoice { get; set; } = -1;
        public int IdRelRetentionInvoice { get; set; } = -1;
        public int IdRetention { get; set; } = -1;
        /// <summary>The retention's kind (ISR, IVA): its CatRetention row, by which FacturaVentaBLL matches an invoice's typed
        /// retentions with its stored ones and refuses one typed twice.</summary>
        public int IdRetentionType { get { return IdRetention; } set { IdRetention = value; } }
        public string RetentionName { get; set; }
    }
}
