// Written for the build: the members of WebServiceClass that its callers use and its first-commit file lacks.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public partial class WebServiceClass
    {
        /// <summary>A numeric item written as an integer ("001", "1.0" and " 1" all give "1"); any other text, trimmed.</summary>
        public static string IntegerStringValidation(string value)
        {
            if (value == null)
                return string.Empty;
            decimal number;
            if (decimal.TryParse(value.Trim(), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out number)
                && number == decimal.Truncate(number))
                return decimal.Truncate(number).ToString(System.Globalization.CultureInfo.InvariantCulture);
            return value.Trim();
        }
    }
}
