// Written for the build: no first-commit file holds CargoOrderNumberPattern; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class CargoOrderNumberPattern
    {
        public bool Active { get; set; }
        public string GenerateNumber(long p0) { throw new NotImplementedException(); }
        public int IdOfficeLocation { get; set; } = -1;
        public long InitialValue { get; set; }
        public char OperationType { get; set; }
        public long? ParseNumber(object p0) { throw new NotImplementedException(); }
    }
}
