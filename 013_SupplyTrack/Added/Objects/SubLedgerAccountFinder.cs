// Written for the build: no first-commit file holds SubLedgerAccountFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class SubLedgerAccountFinder
    {
        public int IdCompany { get; set; } = -1;
        public string Number { get; set; }
        public int IdCostCenter { get; set; }
        public int IdLedgerAccount { get; set; }
    }
}
