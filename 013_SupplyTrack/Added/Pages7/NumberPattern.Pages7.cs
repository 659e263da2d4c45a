// Written for the build: NumberPattern.IsMatch, which Entidades.aspx (src/Contenedores/App/CS) uses to tell whether a
// typed entity number follows the automatic pattern (prefix + sequence, the rule ParseNumber reads).
using System;

namespace SupplyTrack.Objects
{
    public partial class NumberPattern
    {
        /// <summary>True when the number is made by this pattern: its prefix followed by a sequence number.</summary>
        public bool IsMatch(string number)
        {
            return ParseNumber(number).HasValue;
        }
    }
}
