/*
 * Converts CargoReleaseObjectType values to and from one-character codes, where a member's numeric
 * value is the character code.
 */
using System;

namespace SupplyTrack.Objects
{
    public static class CargoReleaseObjectTypeParser
    {
        /// <summary>
        /// Unknown maps to an empty string; any other member becomes the single character whose
        /// code equals its numeric value.
        /// </summary>
        public static string GetCode(this CargoReleaseObjectType type)
        {
            return type == CargoReleaseObjectType.Unknown
                       ? string.Empty
                       : new string((char)type, 1);
        }

        public static CargoReleaseObjectType GetValue(string code)
        {
            // Null or empty input skips the search and yields Unknown; only the first character,
            // upper-cased, is compared, so trailing characters are ignored.
            if (code != null && code.Length > 0)
            {
                char cCode = code.ToUpper()[0];
                foreach (CargoReleaseObjectType type in Enum.GetValues(typeof(CargoReleaseObjectType)))
                {
                    if (cCode == (ushort)type)
                    {
                        return type;
                    }
                }
            }

            return CargoReleaseObjectType.Unknown;
        }
    }
}
