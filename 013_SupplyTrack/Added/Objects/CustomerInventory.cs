// Written for the build: no first-commit file holds CustomerInventory; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class CustomerInventory
    {
        public bool Closed { get; set; }
        public string CreatedBy { get; set; }
        public int IdCustomerInventory { get; set; } = -1;
        public string Number { get; set; }
        public int IdCompany { get; set; }
        public int IdCustomer { get; set; }
        public DateTime? IssueDate { get; set; }
    }
}
