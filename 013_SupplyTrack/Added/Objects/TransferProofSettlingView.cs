// Written for the build: no first-commit file holds TransferProofSettlingView; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class TransferProofSettlingView
    {
        public int IdCompany { get; set; }
        public string InvoiceURL { get; set; }
    }
}
