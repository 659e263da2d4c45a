// Written for the build: no first-commit file holds InvoiceNumberPattern; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class InvoiceNumberPattern
    {
        public bool Active { get; set; }
        public string GenerateNumber(long p0) { throw new NotImplementedException(); }
        public int IdCompany { get; set; } = -1;
        public int IdMaterialType { get; set; } = -1;
        public string LeyendaAmericana { get; set; }
        public string LeyendaMexicana { get; set; }
        public char OperationType { get; set; }
        public object ParseNumber(string p0) { throw new NotImplementedException(); }
        public string PatternPrefix { get; set; }
        public long StartNumber { get; set; }
    }
}
