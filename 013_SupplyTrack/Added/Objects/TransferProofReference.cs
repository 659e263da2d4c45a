// Written for the build: no first-commit file holds TransferProofReference; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class TransferProofReference
    {
        public string AduanaSeccion { get; set; }
        public string Document { get; set; }
        public DateTime? FechaPedimento { get; set; }
        public int IdTransferProofDetail { get; set; } = -1;
        public int IdTransferProofReference { get; set; } = -1;
        public string Patente { get; set; }
        public string Pedimento { get; set; }
    }
}
