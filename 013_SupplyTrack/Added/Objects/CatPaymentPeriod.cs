// Written for the build: no first-commit file holds CatPaymentPeriod; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class CatPaymentPeriod : Catalog
    {
        public bool Active { get; set; }
        public int DaysQuantity { get; set; }
    }
}
