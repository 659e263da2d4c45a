// Written for the build: no first-commit file holds PurchaseInvoiceMaterialItemReference; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects.WSV2
{
    [Serializable]
    public class PurchaseInvoiceMaterialItemReference
    {
        public SupplyTrack.Objects.WSV2.PurchaseInvoiceMaterialItem PurchaseInvoiceMaterialItem { get; set; }
        public string PurchaserInvoiceMaterialNumber { get; set; }
    }
}
