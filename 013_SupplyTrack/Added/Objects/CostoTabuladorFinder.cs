// Written for the build: no first-commit file holds CostoTabuladorFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class CostoTabuladorFinder
    {
        public bool CalculatedEstimated { get; set; }
        public string Culture { get; set; }
        public int IdPrepedimento { get; set; } = -1;
        public int IdTabulador { get; set; } = -1;
        public decimal Quantity { get; set; }
    }
}
