// Written for the build: no first-commit file holds OrderXInvoiceXTrafico; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class OrderXInvoiceXTrafico
    {
        public DateTime? CreationDate { get; set; }
        public int IdInvoiceXShipmentTrafico { get; set; }
        public int IdOrder { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public string ModifiedUser { get; set; }
        public string OrderDate { get; set; }
        public string OrderNumber { get; set; }
    }
}
