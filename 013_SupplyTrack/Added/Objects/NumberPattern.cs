// Written for the build: no first-commit file holds NumberPattern; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class NumberPattern
    {
        public bool Automatic { get; set; }
        public string GenerateNumber(long p0) { throw new NotImplementedException(); }
        public string InvoiceType { get; set; }
        public int NumberLength { get; set; }
        public long? ParseNumber(object p0) { throw new NotImplementedException(); }
        public string StartNumber { get; set; }
    }
}
