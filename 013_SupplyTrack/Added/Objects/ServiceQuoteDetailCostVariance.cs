// Written for the build: no first-commit file holds ServiceQuoteDetailCostVariance; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ServiceQuoteDetailCostVariance
    {
        public decimal Cost { get; set; }
        public System.DateTime? DateEnd { get; set; }
        public System.DateTime? DateStart { get; set; }
        public int IdQuoteDetail { get; set; }
        public int IdServiceQuoteDetailCostVariance { get; set; }
        public int IdTemp { get; set; }
        public bool ValidCostToUpdate { get; set; }
    }
}
