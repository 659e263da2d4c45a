// Written for the build: no first-commit file holds TransactionView; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class TransactionView
    {
        public List<SupplyTrack.Objects.TransactionViewItem> Items { get; set; }
        public int TotalProgress { get; set; }
    }
}
