// Written for the build: no first-commit file holds GoodsTransferProof3; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class GoodsTransferProof3
    {
        public static SupplyTrack.Objects.GoodsTransferProof3 CreateDocument() { throw new NotImplementedException(); }
        public string GoodsTransferProofs { get; set; }
        public string SaveToString(bool p0) { throw new NotImplementedException(); }
    }
}
