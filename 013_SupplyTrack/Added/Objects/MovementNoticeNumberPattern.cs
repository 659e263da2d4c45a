// Written for the build: no first-commit file holds MovementNoticeNumberPattern; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class MovementNoticeNumberPattern
    {
        public bool Active { get; set; }
        public string GenerateNumber(long number) { return NumberPatternRule.Generate(Prefix.ToString(), SequenceLength, number); }
        public int IdCompany { get; set; } = -1;
        public int InitialValue { get; set; }
        public int Prefix { get; set; }
        public int SequenceLength { get; set; }
        public int IdMovementNoticeNumberPattern { get; set; }
    }
}
