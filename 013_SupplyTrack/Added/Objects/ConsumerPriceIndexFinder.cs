// Written for the build: no first-commit file holds ConsumerPriceIndexFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ConsumerPriceIndexFinder
    {
        public string Culture { get; set; }
        public decimal? Extension { get; set; }
        public int IdCountry { get; set; }
        public int? Month { get; set; }
        public decimal? Surcharge { get; set; }
        public decimal? Value { get; set; }
        public int? Year { get; set; }
    }
}
