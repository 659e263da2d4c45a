/*
 * Maps InvoiceObjectType members to one-character codes by treating each member's number as the
 * character itself. Unknown gives an empty string, and a null, empty or unmatched code gives
 * Unknown.
 */
using System;

namespace SupplyTrack.Objects
{
    public static class InvoiceObjectTypeParser
    {
        public static string GetCode(this InvoiceObjectType type)
        {
            if (type != InvoiceObjectType.Unknown)
            {
                return new string((char)type, 1);
            }
            return string.Empty;
        }

        public static InvoiceObjectType GetValue(string code)
        {
            if (code != null && code.Length > 0)
            {
                // Only the first character counts, uppercased, so "xyz" is matched as 'X'.
                char letter = code.ToUpper()[0];
                foreach (InvoiceObjectType value in Enum.GetValues(typeof(InvoiceObjectType)))
                {
                    if (letter == (char)value)
                    {
                        return value;
                    }
                }
            }
            return InvoiceObjectType.Unknown;
        }
    }
}
