// Written for the build: no first-commit file holds CustomerInventoryView; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class CustomerInventoryView
    {
        public bool Closed { get; set; }
        public string CustomerName { get; set; }
        public string CustomerNumber { get; set; }
        public int IdCustomer { get; set; }
        public int IdCustomerInventory { get; set; } = -1;
        public DateTime IssueDate { get; set; }
        // the issue date in the user's format, as CustomerInventoryDetailView.CustomerInventoryIssueDateText gives it
        public string IssueDateText { get { return IssueDate.ToString(Resources.SupplyTrack.DateFormat); } }
        public string Number { get; set; }
        public Guid ObjectGuid { get; set; }
    }
}
