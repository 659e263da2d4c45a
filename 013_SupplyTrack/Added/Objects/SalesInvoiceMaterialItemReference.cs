// Written for the build: no first-commit file holds SalesInvoiceMaterialItemReference; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class SalesInvoiceMaterialItemReference
    {
        public string SalesInvoiceMaterialItem2 { get; set; }
        public string SalesrInvoiceMaterialNumber { get; set; }
    }
}
