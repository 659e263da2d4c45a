// Written for the build: no first-commit file holds TransferProofDestination; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class TransferProofDestination
    {
        public int IdTransferProofDestination { get; set; } = -1;
        public bool AppliesDocument { get; set; }
        public bool AppliesPedimento { get; set; }
        public string CodeDescription { get; set; }
    }
}
