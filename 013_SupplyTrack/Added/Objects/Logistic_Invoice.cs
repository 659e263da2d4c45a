// Written for the build: no first-commit file holds Logistic_Invoice; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Logistic_Invoice
    {
        public static SupplyTrack.Objects.Logistic_Invoice LoadFromString(string p0) { throw new NotImplementedException(); }
        public List<object> LogisticInvoices { get; set; }
        public string Node { get; set; }
    }
}
