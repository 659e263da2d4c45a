// Written for the build: no first-commit file holds ListDocNumberPattern; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ListDocNumberPattern
    {
        public string CAAT { get; set; }
        public string GenerateNumber(long number) { return NumberPatternRule.Generate(Prefix, SequenceLength, number); }
        public int? IdAduana { get; set; }
        public int IdPatente { get; set; } = -1;
        public long InitialValue { get; set; }
        public long? ParseNumber(object number) { return NumberPatternRule.Parse(Prefix, number); }
        public int? SequenceLength { get; set; }
        public string Prefix { get; set; }
        public int StartNumber { get; set; }
        public bool Active { get; set; }
        public int IdListDocNumberPattern { get; set; }
    }
}
