// Written for the build: no first-commit file holds TransferInvoiceDetailBrokerFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class TransferInvoiceDetailBrokerFinder
    {
        public int IdInvoice { get; set; } = -1;
        public int Item { get; set; }
    }
}
