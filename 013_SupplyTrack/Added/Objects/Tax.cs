// Written for the build: no first-commit file holds Tax; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Tax
    {
        public bool Active { get; set; }
        public DateTime? FinalEffectiveDate { get; set; }
        public int IdTax { get; set; } = -1;
        public DateTime? InitialEffectiveDate { get; set; }
        public string Name { get; set; }
        public decimal Rate { get; set; }
        public bool TaxOverTax { get; set; }
        public bool Template { get; set; }
        public bool Rounding { get; set; }
    }
}
