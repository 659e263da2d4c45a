// Written for the build: no first-commit file holds CargoOrderNumberPattern; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class CargoOrderNumberPattern
    {
        public bool Active { get; set; }
        public string GenerateNumber(long number) { return NumberPatternRule.Generate(Prefix, SequenceLength, number); }
        public int IdOfficeLocation { get; set; } = -1;
        public long InitialValue { get; set; }
        public char OperationType { get; set; }
        public long? ParseNumber(object number) { return NumberPatternRule.Parse(Prefix, number); }
        public string Prefix { get; set; }
        public int? SequenceLength { get; set; }
        public int? IdCargoOrderNumberPattern { get; set; }
    }
}
