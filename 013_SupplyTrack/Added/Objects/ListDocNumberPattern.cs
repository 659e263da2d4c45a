// Written for the build: no first-commit file holds ListDocNumberPattern; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ListDocNumberPattern
    {
        public string CAAT { get; set; }
        public string GenerateNumber(long p0) { throw new NotImplementedException(); }
        public int IdAduana { get; set; } = -1;
        public int IdPatente { get; set; } = -1;
        public long InitialValue { get; set; }
        public long? ParseNumber(object p0) { throw new NotImplementedException(); }
        public string Prefix { get; set; }
        public int StartNumber { get; set; }
    }
}
