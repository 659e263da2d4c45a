// Written for the build: no first-commit file holds MovementNoticeNumberPattern; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class MovementNoticeNumberPattern
    {
        public bool Active { get; set; }
        public string GenerateNumber(long p0) { throw new NotImplementedException(); }
        public int IdCompany { get; set; } = -1;
        public int InitialValue { get; set; }
        public int Prefix { get; set; }
    }
}
