/*
 * Turns nullable values, objects and lists into display strings, giving an empty string or a
 * caller-supplied fallback when there is nothing to show. Typed overloads format known types
 * directly. Object overloads convert through Transform first and use the fallback when that yields
 * no value. FormatByStyle picks one of these by a FormatStyle value, and numbers always get four
 * decimal places.
 */
namespace SupplyTrack.Tools
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using Brimelor.Shared.Tools;

    public static partial class CommonFormatter
    {
        public static string Text(string value)
        {
            return value ?? string.Empty;
        }

        public static string Text(int? number)
        {
            return number.HasValue ? Text(number.Value) : string.Empty;
        }

        public static string Text(int number)
        {
            return number.ToString();
        }

        public static string Text(decimal? number)
        {
            return number.HasValue ? Text(number.Value) : string.Empty;
        }

        public static string Text(decimal number)
        {
            // Always four decimals with the current culture's separator, so 2.5m gives "2.5000"
            // and 1.23456m rounds to "1.2346".
            return number.ToString("0.0000");
        }

        public static string DateTime(DateTime? value)
        {
            return value.HasValue ? DateTime(value.Value) : string.Empty;
        }

        public static string DateTime(DateTime value)
        {
            return value.ToShortDateString() + " " + value.ToShortTimeString();
        }

        public static string Switch(bool value, string trueText, string falseText)
        {
            // A null chosen text becomes an empty string, so the result is never null.
            return (value ? trueText : falseText) ?? string.Empty;
        }

        public static string FormatByStyle(object value, string fallback, FormatStyle style)
        {
            switch (style)
            {
                case FormatStyle.Date:
                    return Date(value, fallback);
                case FormatStyle.Currency:
                    return Currency(value, fallback);
                case FormatStyle.DecimalUsa:
                    return DecimalUsa(value, fallback);
                case FormatStyle.DateUsa:
                    return DateUsa(value, fallback);
                case FormatStyle.None:
                default:
                    // None and any unlisted style share this branch, returning the raw ToString
                    // text, or the fallback for null.
                    return value != null ? value.ToString() : fallback;
            }
        }

        public static string Date(object value)
        {
            return Date(value, string.Empty);
        }

        public static string Date(object value, string fallback)
        {
            DateTime? date = Transform.ToDateTime(value);

            // The "d" pattern gives the current culture's short date with no time part.
            if (date.HasValue) return date.Value.ToString("d");
            else return fallback;
        }

        public static string Currency(object value)
        {
            return Currency(value, string.Empty);
        }

        public static string Currency(object value, string fallback)
        {
            decimal? number = Transform.ToDecimal(value);

            // Writes no currency symbol, only the same four-decimal pattern as Text(decimal).
            if (number.HasValue) return number.Value.ToString("0.0000");
            else return fallback;
        }

        public static string List(string separator, params object[] array)
        {
            StringBuilder result = new StringBuilder();

            if (array != null)
            {
                foreach (object item in array)
                {
                    string strItem = item != null ? item.ToString() : null;
                    // Null items and items whose text is empty are skipped, and a separator goes
                    // in only before a later kept item, so List(", ", "a", null, "", 3) gives "a,
                    // 3".
                    if (!string.IsNullOrEmpty(strItem))
                    {
                        if (result.Length > 0)
                        {
                            result.Append(separator);
                        }

                        result.Append(strItem);
                    }
                }
            }

            return result.ToString();
        }
    }
}
