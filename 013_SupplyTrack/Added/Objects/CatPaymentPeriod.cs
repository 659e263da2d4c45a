// Written for the build: no first-commit file holds CatPaymentPeriod; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class CatPaymentPeriod : Generic
    {
        public bool Active { get; set; }
        public string Culture { get; set; }
        public int DaysQuantity { get; set; }
        public int IdCatalog { get; set; } = -1;
    }
}
