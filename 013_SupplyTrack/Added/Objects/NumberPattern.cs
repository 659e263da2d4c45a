// Written for the build: no first-commit file holds NumberPattern; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public partial class NumberPattern
    {
        public bool Automatic { get; set; }
        public string GenerateNumber(long number) { return NumberPatternRule.Generate(Prefix, NumberLength, number); }
        public SupplyTrack.Objects.InvoiceObjectType InvoiceType { get; set; }
        public int NumberLength { get; set; }
        public long? ParseNumber(object number) { return NumberPatternRule.Parse(Prefix, number); }
        public string Prefix { get; set; }
        public long? StartNumber { get; set; }
    }
}
