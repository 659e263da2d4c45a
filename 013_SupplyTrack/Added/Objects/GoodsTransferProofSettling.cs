// Written for the build: no first-commit file holds GoodsTransferProofSettling; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class GoodsTransferProofSettling
    {
        public string InvoiceItem { get; set; }
        public string SettledQuantity { get; set; }
    }
}
