// Written for the build: no first-commit file holds Transaction; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public partial class Transaction
    {
        public int IdTransaction { get; set; } = -1;
        public DateTime ModifiedDate { get; set; }
    }
}
