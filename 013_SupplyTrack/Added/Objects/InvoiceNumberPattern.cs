// Written for the build: no first-commit file holds InvoiceNumberPattern; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class InvoiceNumberPattern
    {
        public bool Active { get; set; }
        /// <summary>
        /// GenerateNumber reads PatternPrefix and Length at the moment it is called and passes
        /// them, with number, to NumberPatternRule.Generate, so both must be set first. A new
        /// instance passes a null prefix and a length of 0.
        /// </summary>
        public string GenerateNumber(long number) { return NumberPatternRule.Generate(PatternPrefix, Length, number); }
        public int IdCompany { get; set; } = -1;
        public int IdMaterialType { get; set; } = -1;
        public string LeyendaAmericana { get; set; }
        public string LeyendaMexicana { get; set; }
        public char OperationType { get; set; }
        public int Length { get; set; }
        /// <summary>
        /// ParseNumber passes only PatternPrefix and the text to NumberPatternRule.Parse and
        /// returns the result as object, so callers must cast it.
        /// </summary>
        public object ParseNumber(string number) { return NumberPatternRule.Parse(PatternPrefix, number); }
        public string PatternPrefix { get; set; }
        public long StartNumber { get; set; }
        public int IdInvoiceNumberPattern { get; set; }
    }
}
