// Written for the build: no first-commit file holds InvoiceXShipmentTrafico; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class InvoiceXShipmentTrafico
    {
        public int IdInvoice { get; set; } = -1;
        public int IdShipmentTrafico { get; set; } = -1;
        public DateTime? CreationDate { get; set; }
        public int IdInvoiceXShipmentTrafico { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public string ModifiedUser { get; set; }
    }
}
