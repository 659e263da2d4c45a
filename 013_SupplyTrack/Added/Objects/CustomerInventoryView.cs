// Written for the build: no first-commit file holds CustomerInventoryView; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class CustomerInventoryView
    {
        public bool? Closed { get; set; }
        public string CustomerName { get; set; }
        public int CustomerNumber { get; set; }
        public int IdCustomer { get; set; }
        public int? IdCustomerInventory { get; set; }
        public DateTime? IssueDateText { get; set; }
        public int Number { get; set; }
        public int ObjectGuid { get; set; }
    }
}
