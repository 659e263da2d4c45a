// Written for the build: no first-commit file holds TransferProofFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class TransferProofFinder
    {
        public string ExactNumber { get; set; }
        public int IdCompany { get; set; } = -1;
        public int IdLogTransferenceAfter { get; set; } = -1;
        public int IdTransferProof { get; set; } = -1;
        public int IdTransferProofDetail { get; set; } = -1;
        public string IdUbicacionOBRILIO { get; set; }
        public string Number { get; set; }
    }
}
