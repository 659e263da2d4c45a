// Written for the build: no first-commit file holds PedimentoNumberPattern; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Numbering rules for pedimentos. GenerateNumber and ParseNumber read Prefix (and
    /// GenerateNumber also SecuenceLength) at call time and pass them with the number to
    /// NumberPatternRule. Set those properties before calling either method.
    /// </summary>
    [Serializable]
    public class PedimentoNumberPattern
    {
        public bool Active { get; set; }
        public SupplyTrack.Objects.EntityObjectType EntityType { get; set; }
        public string GenerateNumber(long number) { return NumberPatternRule.Generate(Prefix, SecuenceLength, number); }
        public int? IdCustoms { get; set; }
        public int IdPatente { get; set; } = -1;
        public long? InitialValue { get; set; }
        public long? ParseNumber(object number) { return NumberPatternRule.Parse(Prefix, number); }
        public string Prefix { get; set; }
        /// <summary>
        /// Nullable, so it may reach NumberPatternRule.Generate as null if never set.
        /// </summary>
        public int? SecuenceLength { get; set; }
        public string PatternType { get; set; }
        /// <summary>
        /// A new pattern starts with this at 0, which matches none of the named members: Number is
        /// 78 ('N'), Reference is 82 ('R') and Unknown is 83.
        /// </summary>
        public SupplyTrack.Objects.PedimentoObjectType PedimentoObjectType { get; set; }
        public bool UseDML { get; set; }
        public int IdPedimentoNumberPattern { get; set; }
    }
}
