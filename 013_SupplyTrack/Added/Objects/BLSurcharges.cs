// Written for the build: no first-commit file holds BLSurcharges; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class BLSurcharges
    {
        public decimal Amount { get; set; }
        public int IdAnnex { get; set; } = -1;
        public int IdBLSurcharge { get; set; } = -1;
        public int IdCurrency { get; set; } = -1;
        public int IdService { get; set; } = -1;
        public int Total { get; set; }
        public string Type { get; set; }
    }
}
