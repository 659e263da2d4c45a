// Written for the build: no first-commit file holds LogisticInvoicesType; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class LogisticInvoicesType
    {
        public List<object> Log2 { get; set; }
        public List<XmlV2Class.Logistic_Invoice.LogisticInvoiceHeader> LogisticInvoice { get; set; }
    }
}
