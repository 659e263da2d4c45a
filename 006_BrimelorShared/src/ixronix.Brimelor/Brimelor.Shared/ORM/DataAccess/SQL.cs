/*
 * Renders .NET values as SQL Server literal text and picks a SQL type name for a value. Each SQL
 * type has three overloads: one returning a string, a nullable one that writes NULL when there is
 * no value, and a plain one that does the writing into a shared StringBuilder. Stringify and
 * ComputeDataType dispatch on the runtime type of an object. Strings are written as N'...' with
 * quotes doubled, dates are clamped to the DATETIME range, and binary data is written as a hex
 * literal.
 */
using System;
using System.Text;
using System.Globalization;

namespace Brimelor.Shared.ORM.DataAccess
{

    // http://msdn.microsoft.com/en-us/library/ms182776.aspx
    public static class SQL
    {
        /// <summary>
        /// DATETIME cannot store dates before 1753, so earlier values are raised to this bound.
        /// </summary>
        private static readonly DateTime MINIMUM_DATE = new DateTime(1753, 1, 1);
        /// <summary>
        /// The upper bound is midnight of the last day, so any time later on that day is also
        /// clamped to midnight.
        /// </summary>
        private static readonly DateTime MAXIMUM_DATE = new DateTime(9999, 12, 31);
        /// <summary>
        /// Written verbatim by every overload for a null or missing value.
        /// </summary>
        private const string NULL = "NULL";

        #region data type

        /// <summary>
        /// Any type not listed, including null, gets SQL_VARIANT; byte arrays take their size from
        /// their length, e.g. 16 bytes give VARBINARY(16).
        /// </summary>
        public static String ComputeDataType(Object value)
        {

            if (value is String)
            {
                // An empty string still gets length 1, since NVARCHAR(0) is not a valid type;
                // "abc" gives NVARCHAR(3).
                var length = (value as String).Length; if (length == 0) length = 1;
                return "NVARCHAR(" + length + ")";
            }
            else
            if (value is Char)  return "NCHAR(1)";
            else if (value is Boolean) return "BIT";
            else if (value is Byte) return "TINYINT";
            else if (value is Int16) return "SMALLINT";
            else if (value is Int32) return "INT";
            else if (value is Int64) return "BIGINT";
            else if (value is DateTime) return "DATETIME";
            else if (value is Decimal) return ComputeDecimalDataType(((Decimal)value));
            else if (value is Single) return "REAL";
            else if (value is Double) return "FLOAT";
            else if (value is Byte[]) return "VARBINARY(" + (value as Byte[]).Length + ")";
            else if (value is Guid) return "UNIQUEIDENTIFIER";
            else return "SQL_VARIANT";
        }

        public static String ComputeDecimalDataType(Decimal value)
        {
            // The format drops trailing zeros, so 123.450 is written as "123.45".
            String s = value.ToString("0.############################");

            String separator = NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator;
            int separatorPos = s.IndexOf(separator);

            // Precision counts the characters except the separator, and scale counts those after
            // it: "123.45" has length 6, so p = 5, the separator sits at index 3, and s1 = 5 - 3 =
            // 2, giving DECIMAL(5,2).
            int p = s.Length - separator.Length;
            // With no separator in the text the scale is 0.
            int s1 = separatorPos != -1 ? p - separatorPos : 0;

            return "DECIMAL(" + p + "," + s1 + ")";
        }
        #endregion data type

        #region Stringify generic method
        /// <summary>
        /// The StringBuilder overload lets many literals be appended into one statement buffer;
        /// this one wraps it for a single value.
        /// </summary>
        public static String Stringify(Object value)
        {
            StringBuilder output = new StringBuilder();
            Stringify(value, output);
            return output.ToString();
        }
        /// <summary>
        /// Types without a case, such as Char or an enum, fall back to their ToString text written
        /// as NVARCHAR, e.g. the char x becomes N'x' and an enum becomes its member name in quotes.
        /// </summary>
        public static void Stringify(Object value, StringBuilder output)
        {
            if (value == null) output.Append(NULL);
            else
            if (value is String) NVARCHAR((value as String), output);
            else if (value is Int32) INT((Int32)value, output);
            else if (value is DateTime) DATETIME((DateTime)value, output);
            else if (value is Decimal) DECIMAL((Decimal)value, output);
            else if (value is Boolean) BIT((Boolean)value, output);
            else if (value is Single) REAL((Single)value, output);
            else if (value is Double) FLOAT((Double)value, output);
            else if (value is Int64) BIGINT((Int64)value, output);
            else if (value is Int16) SMALLINT((Int16)value, output);
            else if (value is Byte) TINYINT((Byte)value, output);
            else if (value is Guid) UNIQUEIDENTIFIER((Guid)value, output);
            else if (value is Byte[]) VARBINARY((value as Byte[]), output);
            else NVARCHAR(value.ToString(), output);

        }
        #endregion Stringify generic method

        #region BIGINT
        public static String BIGINT(Int64? value)
        {
            StringBuilder output = new StringBuilder();
            BIGINT(value, output);
            return output.ToString();
        }
        public static void BIGINT(Int64? value, StringBuilder output)
        {
            // Nullable overloads write NULL for a missing value; the same pattern repeats for
            // every type below.
            if (value.HasValue) BIGINT(value.Value, output);
            else output.Append(NULL);
        }
        public static void BIGINT(Int64 value, StringBuilder output)
        {
            // Numeric literals are written bare, without quotes or a type suffix.
            output.Append(Convert.ToString(value));
        }
        #endregion BIGINT

        #region INT
        public static String INT(Int32? value)
        {
            StringBuilder output = new StringBuilder();
            INT(value, output);
            return output.ToString();
        }
        public static void INT(Int32? value, StringBuilder output)
        {
            if (value.HasValue) INT(value.Value, output);
            else output.Append(NULL);
        }
        public static void INT(Int32 value, StringBuilder output)
        {
            output.Append(Convert.ToString(value));
        }
        #endregion INT

        #region SMALLINT
        public static String SMALLINT(Int16? value)
        {
            StringBuilder output = new StringBuilder();
            SMALLINT(value, output);
            return output.ToString();
        }
        public static void SMALLINT(Int16? value, StringBuilder output)
        {
            // The cast to int? only serves the HasValue test; a missing Int16 still writes NULL.
            if (((int?)value).HasValue) SMALLINT(value.Value, output);
            else output.Append(NULL);
        }
        public static void SMALLINT(Int16 value, StringBuilder output)
        {
            output.Append(Convert.ToString(value));
        }
        #endregion SMALLINT

        #region TINYINT
        public static String TINYINT(Byte? value)
        {
            StringBuilder output = new StringBuilder();
            TINYINT(value, output);
            return output.ToString();
        }
        public static void TINYINT(Byte? value, StringBuilder output)
        {
            if (((int?)value).HasValue) TINYINT(value.Value, output);
            else output.Append(NULL);
        }
        public static void TINYINT(Byte value, StringBuilder output)
        {
            output.Append(Convert.ToString(value));
        }
        #endregion TINYINT

        #region BIT
        public static String BIT(Boolean? value)
        {
            StringBuilder output = new StringBuilder();
            BIT(value, output);
            return output.ToString();
        }
        public static void BIT(Boolean? value, StringBuilder output)
        {
            if (value.HasValue) BIT(value.Value, output);
            else output.Append(NULL);
        }
        public static void BIT(Boolean value, StringBuilder output)
        {
            // Booleans become 1 or 0, the literal form a BIT column takes.
            output.Append(value ? '1' : '0');
        }
        #endregion BIT

        #region DECIMAL
        public static String DECIMAL(Decimal? value)
        {
            StringBuilder output = new StringBuilder();
            DECIMAL(value, output);
            return output.ToString();
        }
        public static void DECIMAL(Decimal? value, StringBuilder output)
        {
            if (value.HasValue) DECIMAL(value.Value, output);
            else output.Append(NULL);
        }
        public static void DECIMAL(Decimal value, StringBuilder output)
        {
            // Decimal and floating values also go through Convert.ToString, so their text follows
            // that call's formatting.
            output.Append(Convert.ToString(value));
        }
        #endregion DECIMAL

        #region FLOAT
        public static String FLOAT(Double? value)
        {
            StringBuilder output = new StringBuilder();
            FLOAT(value, output);
            return output.ToString();
        }
        public static void FLOAT(Double? value, StringBuilder output)
        {
            if (value.HasValue) FLOAT(value.Value, output);
            else output.Append(NULL);
        }
        public static void FLOAT(Double value, StringBuilder output)
        {
            output.Append(Convert.ToString(value));
        }
        #endregion FLOAT

        #region REAL
        public static String REAL(Single? value)
        {
            StringBuilder output = new StringBuilder();
            REAL(value, output);
            return output.ToString();
        }
        public static void REAL(Single? value, StringBuilder output)
        {
            if (value.HasValue) REAL(value.Value, output);
            else output.Append(NULL);
        }
        public static void REAL(Single value, StringBuilder output)
        {
            output.Append(Convert.ToString(value));
        }
        #endregion REAL

        #region DATETIME
        public static String DATETIME(DateTime? value)
        {
            StringBuilder output = new StringBuilder();
            DATETIME(value, output);
            return output.ToString();
        }
        public static void DATETIME(DateTime? value, StringBuilder output)
        {
            if (value.HasValue) DATETIME(value.Value, output);
            else output.Append(NULL);
        }
        /// <summary>
        /// Values outside the range are clamped rather than rejected, so the written literal can
        /// differ from the input, e.g. a value in year 1600 is written as the 1753 bound.
        /// </summary>
        public static void DATETIME(DateTime value, StringBuilder output)
        {
            DateTime v = value;

            if (v < MINIMUM_DATE) v = MINIMUM_DATE;
            else if (v > MAXIMUM_DATE) v = MAXIMUM_DATE;

            output.Append('\'');
            // The literal T in the pattern gives the ISO 8601 form year-month-day, T, then hours,
            // minutes and seconds; fractions of a second are dropped.
            output.Append(v.ToString("yyyy-MM-ddTHH:mm:ss"));
            output.Append('\'');
        }

        #endregion DATETIME

        #region NVARCHAR
        public static String NVARCHAR(String value)
        {
            StringBuilder output = new StringBuilder();
            NVARCHAR(value, output);
            return output.ToString();
        }
        public static void NVARCHAR(String value, StringBuilder output)
        {
            if (value != null)
            {
                // The N prefix marks a Unicode literal.
                output.Append("N'");
                foreach (Char c in value)
                {
                    output.Append(c);
                    // Each quote is doubled, so it's becomes N'it''s'; a null string writes NULL
                    // rather than empty quotes.
                    if (c == '\'') output.Append('\'');
                }
                output.Append('\'');
            }
            else output.Append(NULL);
        }
        #endregion NVARCHAR

        #region UNIQUEIDENTIFIER

        public static String UNIQUEIDENTIFIER(Guid? value)
        {

            StringBuilder output = new StringBuilder();
            UNIQUEIDENTIFIER(value, output);
            return output.ToString();
        }
        public static void UNIQUEIDENTIFIER(Guid? value, StringBuilder output)
        {
            if (value.HasValue) UNIQUEIDENTIFIER(value.Value, output);
            else output.Append(NULL);
        }
        public static void UNIQUEIDENTIFIER(Guid value, StringBuilder output)
        {
            output.Append('\'');
            // The "D" format gives 32 hex digits in hyphenated groups, quoted like a string.
            output.Append(value.ToString("D"));
            output.Append('\'');
        }
        #endregion UNIQUEIDENTIFIER

        #region VARBINARY
        public static String VARBINARY(Byte[] value)
        {
            StringBuilder output = new StringBuilder();
            VARBINARY(value, output);
            return output.ToString();
        }
        public static void VARBINARY(Byte[] value, StringBuilder output)
        {
            // A null array writes NULL; the 0x prefix marks a binary literal.
            if (value != null)
            {
                output.Append("0x");
                for (int i = 0; i < value.Length; i++)
                {
                    // Each byte becomes two upper-case hex digits, e.g. bytes 10 and 255 give
                    // 0x0AFF; an empty array gives just 0x.
                    output.Append(value[i].ToString("X2"));
                }
            }
            else output.Append(NULL);
        }
        #endregion VARBINARY
    }
}
