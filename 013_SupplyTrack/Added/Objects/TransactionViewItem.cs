// Written for the build: no first-commit file holds TransactionViewItem; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class TransactionViewItem
    {
        public string DocumentType { get; set; }
        public string DocumentURL { get; set; }
        public int IdCompany { get; set; } = -1;
        public int IdDocument { get; set; } = -1;
        public int IdSupplier { get; set; } = -1;
    }
}
