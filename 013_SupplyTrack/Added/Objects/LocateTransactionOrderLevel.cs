// Written for the build: no first-commit file holds LocateTransactionOrderLevel; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class LocateTransactionOrderLevel
    {
        public string DocumentURL { get; set; }
        public int IdOrder { get; set; } = -1;
    }
}
