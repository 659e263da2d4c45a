// Written for the build: the prefix + zero-padded sequence rule that the *NumberPattern objects share (the same rule
// as the first-commit InvoiceTemplate.GenerateNumber/ParseNumber).
using System;
using System.Text;

namespace SupplyTrack.Objects
{
    internal static class NumberPatternRule
    {
        /// <summary>Prefix followed by the number, left-padded with zeros up to length digits.</summary>
        public static string Generate(string prefix, int? length, long number)
        {
            StringBuilder builder = new StringBuilder();
            if (prefix != null)
                builder.Append(prefix);
            string strNumber = Math.Abs(number).ToString();
            for (int i = strNumber.Length; i < (length ?? 0); ++i)
                builder.Append('0');
            builder.Append(strNumber);
            return builder.ToString();
        }

        /// <summary>The sequence of a number made by Generate with this prefix, or null when it does not follow it.</summary>
        public static long? Parse(string prefix, object value)
        {
            if (value == null)
                return null;
            string num = value.ToString().Trim();
            if (!string.IsNullOrEmpty(prefix))
            {
                if (!num.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                    return null;
                num = num.Substring(prefix.Length).Trim();
            }
            long retVal;
            if (num.Length > 0 && char.IsDigit(num[0]) && long.TryParse(num, out retVal))
                return retVal;
            return null;
        }
    }
}
