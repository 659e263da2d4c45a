// Written for the build: no first-commit file holds CustomerInventorySettling; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class CustomerInventorySettling
    {
        public int IdCustomerInventorySettling { get; set; } = -1;
        public double SettledQuantity { get; set; }
    }
}
