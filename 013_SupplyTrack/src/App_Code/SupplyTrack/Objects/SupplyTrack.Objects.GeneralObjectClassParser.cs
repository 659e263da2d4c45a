/*
 * Converts GeneralObjectClass values to and from their enum member names. Unknown maps to an empty
 * code, and a null or unmatched code maps back to Unknown, so GetValue of a code from GetCode
 * finds the member with that name.
 */
using System;

namespace SupplyTrack.Objects
{
    public static class GeneralObjectClassParser
    {
        public static string GetCode(this GeneralObjectClass objectClass)
        {
            if (objectClass != GeneralObjectClass.Unknown)
            {
                return Enum.GetName(typeof(GeneralObjectClass), objectClass);
            }
            return string.Empty;            
        }

        public static GeneralObjectClass GetValue(string code)
        {
            if (code != null)
            {
                foreach (GeneralObjectClass objectClass in Enum.GetValues(typeof(GeneralObjectClass)))
                {
                    string name = Enum.GetName(typeof(GeneralObjectClass), objectClass);
                    // The match is ordinal and case-insensitive over a linear scan of all members,
                    // so both "UNKNOWN" and "unknown" return Unknown.
                    if (name.Equals(code, StringComparison.OrdinalIgnoreCase))
                    {
                        return objectClass;
                    }
                }
            }
            return GeneralObjectClass.Unknown;
        }
    }
}
