// Written for the build: no first-commit file holds ConsumerPriceIndex; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ConsumerPriceIndex
    {
        public int IdConsumerPriceIndex { get; set; } = -1;
        public int Month { get; set; }
        public int Year { get; set; }
        public decimal? Extension { get; set; }
        public int IdCountry { get; set; }
        public decimal Surcharge { get; set; }
        public decimal Value { get; set; }
    }
}
