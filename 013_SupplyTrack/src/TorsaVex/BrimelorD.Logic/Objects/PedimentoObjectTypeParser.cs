/*
 * Converts between PedimentoObjectType values and one-letter codes, where a code is the character
 * whose value equals the member's underlying number.
 */
using System;

namespace SupplyTrack.Objects
{
    public class PedimentoObjectTypeParser
    {
        public static string GetCode(PedimentoObjectType type)
        {
            string code = string.Empty;
            // Unknown maps to an empty string.
            if (type != PedimentoObjectType.Unknown)
            {
                code = new string((char)type, 1);
            }
            return code;
        }

        public static PedimentoObjectType GetValue(string code)
        {
            if (code != null && code.Length > 0)
            {
                // Only the first character counts, upper-cased, so "a" and "Abc" both match the
                // member whose value is 'A'. Null, empty or unmatched codes give Unknown.
                char charToSearch = code.ToUpper()[0];
                foreach (PedimentoObjectType pedimentoType in Enum.GetValues(typeof(PedimentoObjectType)))
                {
                    if (charToSearch == (char)pedimentoType)
                    {
                        return pedimentoType;
                    }
                }
            }
            return PedimentoObjectType.Unknown;
        }

    }
}
