// Written for the build: no first-commit file holds PendingDischargeFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class PendingDischargeFinder
    {
        public int IdCompany { get; set; } = -1;
        public int IdInvoice { get; set; } = -1;
    }
}
