// Written for the build: no first-commit file holds GoodsTransferProofItem; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class GoodsTransferProofItem
    {
        public string DestinationCode { get; set; }
        public string Model { get; set; }
        public decimal Quantity { get; set; }
        public string Settlings { get; set; }
    }
}
