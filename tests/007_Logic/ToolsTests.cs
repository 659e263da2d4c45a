/*
 * Checks standalone helpers that need no database: CSV writing and reading, text cleanup and
 * formatting, and the encryption round trip. Each test feeds fixed inputs and compares exact
 * outputs.
 */
using System;
using System.IO;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using Xunit;

namespace SupplyTrack.Tests.Logic
{
    public class CsvTests
    {
        [Fact]
        public void CsvStreamWriter_QuotesCellsWithCommasQuotesOrControlChars()
        {
            var text = new StringWriter();
            using (var csv = new CsvStreamWriter(text))
                csv.WriteRow(new object[] { "P-1", "a,b", "say \"hi\"", null, 5, "x\ty" });

            // Cells with a comma, a quote or a tab are wrapped in quotes, with inner quotes
            // doubled. Null becomes an empty cell, the number is written plainly, and the row ends
            // with Environment.NewLine.
            Assert.Equal("P-1,\"a,b\",\"say \"\"hi\"\"\",,5,\"x\ty\"" + Environment.NewLine, text.ToString());
        }

        [Fact]
        public void CsvTable_ReadsRowsAndTypedCells()
        {
            string nl = Environment.NewLine;
            var table = new CsvTable(new StringReader("Part,Qty,Date,Active,Price" + nl + "P-1,5,2024-01-31,true,12.50" + nl + nl));

            // The header counts as row 0 and the trailing blank line adds no row, so the count is
            // two.
            Assert.Equal(2, table.RowCount);
            Assert.Equal(5, table.ColumnCount);
            Assert.Equal("P-1", table.GetString(1, 0));
            Assert.Equal(5, table.GetInt32(1, 1));
            Assert.Equal(new DateTime(2024, 1, 31), table.GetDateTime(1, 2));
            Assert.True(table.GetBoolean(1, 3));
            Assert.Equal(12.50m, table.GetDecimal(1, 4));
            // Reading past the last row, or past the last column as below, gives null rather than
            // throwing.
            Assert.Null(table.GetString(2, 0));
            Assert.Null(table.GetInt32(1, 5));
        }
    }

    public class FormattingTests
    {
        [Fact]
        public void StringHelper_ValidateTextLine_JoinsLinesAndChecksLength()
        {
            // The line break becomes one space and the double space collapses to one before the
            // length check.
            Assert.Equal("one two three", StringHelper.ValidateTextLine("one\r\ntwo  three", 1, 20));
            var tooLong = Assert.Throws<SupplyTrackValidationException>(() => StringHelper.ValidateTextLine("abcdef", 1, 3));
            Assert.Contains("3", tooLong.Message);
            Assert.Throws<SupplyTrackValidationException>(() => StringHelper.ValidateTextLine(null, 1, 3));
        }

        [Fact]
        public void StringHelper_TextRules()
        {
            Assert.Equal("Cafe Nino", StringHelper.RemoveDiacritics("Café Niño"));
            // Surrounding spaces are trimmed first, so abcdef is cut to 3 characters and gets the
            // suffix; text already within the limit comes back unchanged.
            Assert.Equal("abc...", StringHelper.Truncate("  abcdef ", 3, "..."));
            Assert.Equal("ab", StringHelper.Truncate("ab", 3, "..."));
            Assert.True(StringHelper.HumanEquals(" si ", "SI"));
            Assert.True(StringHelper.HumanEquals(null, ""));
        }

        [Fact]
        public void CommonFormatter_FormatsByStyleWithFallback()
        {
            // A decimal shown as currency keeps four places; a non-numeric value, or null, gives
            // the fallback text instead.
            Assert.Equal("12.5000", CommonFormatter.FormatByStyle(12.5m, "-", FormatStyle.Currency));
            Assert.Equal("-", CommonFormatter.FormatByStyle("abc", "-", FormatStyle.Currency));
            Assert.Equal("-", CommonFormatter.FormatByStyle(null, "-", FormatStyle.None));
            Assert.Equal("a; c", CommonFormatter.List("; ", "a", null, "", "c"));
            Assert.Equal(string.Empty, CommonFormatter.Text((int?)null));
        }
    }

    public class Encryption64Tests
    {
        [Fact]
        public void EncryptDecrypt_RoundTrip_AndWrongKeyGivesNoText()
        {
            var des = new Encryption64();

            string cipher = des.Encrypt("company-logo-guid ñ", "PUBLIC-KEY-12345");

            Assert.NotEqual("company-logo-guid ñ", cipher);
            // Decrypting with only the first 8 characters of the key recovers the text, so
            // characters after the eighth make no difference here; a different key only has to
            // give something else.
            Assert.Equal("company-logo-guid ñ", des.Decrypt(cipher, "PUBLIC-K"));
            Assert.NotEqual("company-logo-guid ñ", des.Decrypt(cipher, "OTHERKEY"));
        }
    }
}
