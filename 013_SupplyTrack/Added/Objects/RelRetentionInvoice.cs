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
        public int IdRetentionType { get; set; } = -1;
        public string RetentionName { get; set; }
    }
}
