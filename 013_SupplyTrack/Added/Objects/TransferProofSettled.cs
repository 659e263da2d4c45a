// Written for the build: no first-commit file holds TransferProofSettled; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class TransferProofSettled
    {
        public int IdInvoiceDetail { get; set; } = -1;
        public decimal SettledQuantity { get; set; }
    }
}
