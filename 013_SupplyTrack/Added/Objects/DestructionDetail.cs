// Written for the build: no first-commit file holds DestructionDetail; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class DestructionDetail
    {
        public DateTime? FechaFactura { get; set; }
        public int IdDestruction { get; set; } = -1;
        public int IdDestructionDetail { get; set; } = -1;
        public int IdInvoice { get; set; } = -1;
        public int Number { get; set; }
        public string NumeroFactura { get; set; }
        public decimal Quantity { get; set; }
    }
}
