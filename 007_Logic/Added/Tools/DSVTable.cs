// Written for the build: the delimiter-separated text table that TextPreparedReport and 013's text reports write
// (no first-commit file holds it).
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;

namespace SupplyTrack.FileFormats
{
    public enum DSVCellType
    {
        Alphanumeric,
        Numeric,
        Date,
    }

    /// <summary>A column of a DSVTable: its name, maximum length, kind of cell and format.</summary>
    public class DSVColumn
    {
        public string Name { get; private set; }
        /// <summary>
        /// Zero, the default, means no limit, because FormatField only enforces a MaxLength above
        /// zero.
        /// </summary>
        public int MaxLength { get; private set; }
        public DSVCellType CellType { get; private set; } = DSVCellType.Alphanumeric;
        /// <summary>
        /// Null means the value's default invariant-culture text. When set, it is applied only to
        /// values that implement IFormattable.
        /// </summary>
        public string DataFormat { get; private set; }

        public DSVColumn(string name) { Name = name; }

        /// <summary>
        /// Each setter returns the same column, so calls can be chained, e.g.
        /// DefineColumn("Qty").SetMaxLength(5).
        /// </summary>
        public DSVColumn SetMaxLength(int maxLength) { MaxLength = maxLength; return this; }
        public DSVColumn SetCellType(DSVCellType cellType) { CellType = cellType; return this; }
        public DSVColumn SetDataFormat(string format) { DataFormat = format; return this; }
    }

    /// <summary>Writes rows of values as delimiter-separated text (pipe, comma, tab, ...).</summary>
    public class DSVTable
    {
        /// <summary>
        /// Position matters: WriteFieldsRow pairs the value at index i with the column at index i.
        /// </summary>
        private readonly List<DSVColumn> columns = new List<DSVColumn>();

        public char Separator { get; set; } = ',';
        /// <summary>
        /// Used only when UseQuotes is false, to stand in for each separator character inside a
        /// value.
        /// </summary>
        public string SeparatorReplacement { get; set; } = " ";
        public string NewlineReplacement { get; set; } = " ";
        public bool UseQuotes { get; set; } = true;
        public bool TrimWhitespaces { get; set; }
        public bool AllowTruncate { get; set; }
        public bool RemoveDiacritics { get; set; }
        /// <summary>
        /// Writes a blank line between the tables of a data set, but not after the last table.
        /// </summary>
        public bool write_empty_row_at_end_table { get; set; } = true;
        /// <summary>
        /// When false, the data set's final row is written without its trailing newline.
        /// </summary>
        public bool write_line_at_last_line { get; set; } = true;

        public IList<DSVColumn> Columns { get { return columns; } }

        /// <summary>The column of that name, defined now if it was not.</summary>
        public DSVColumn DefineColumn(string name)
        {
            // Names match case-insensitively, so asking for "qty" after "Qty" returns the existing
            // column instead of adding a duplicate.
            DSVColumn column = columns.Find(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));
            if (column == null)
            {
                column = new DSVColumn(name);
                columns.Add(column);
            }
            return column;
        }

        public void DefineColumnsFrom(DataTable table)
        {
            foreach (DataColumn dc in table.Columns)
            {
                DSVColumn column = DefineColumn(dc.ColumnName);
                // Columns that are already defined keep their other settings. Only the cell type
                // is set here, and any other data type leaves it as it was.
                if (dc.DataType == typeof(DateTime))
                    column.SetCellType(DSVCellType.Date);
                else if (dc.DataType.IsPrimitive || dc.DataType == typeof(decimal))
                    column.SetCellType(DSVCellType.Numeric);
            }
        }

        /// <summary>Writes one row; the values go in the order of the columns.</summary>
        public void WriteFieldsRow(TextWriter writer, object[] values)
        {
            StringBuilder line = new StringBuilder();
            for (int i = 0; i < values.Length; i++)
            {
                if (i > 0)
                    line.Append(Separator);
                // Values past the last defined column are formatted with no column, so no format
                // or length limit applies to them.
                line.Append(FormatField(i < columns.Count ? columns[i] : null, values[i]));
            }
            writer.Write(line.ToString());
            writer.Write(writer.NewLine);
        }

        /// <summary>Writes every table of the data set, with a header row when asked.</summary>
        public void WriteDataSet(TextWriter writer, DataSet dataSet, bool includeHeaders)
        {
            for (int t = 0; t < dataSet.Tables.Count; t++)
            {
                DataTable table = dataSet.Tables[t];
                // Columns are taken from the first table only; later tables are written against
                // those same columns by position.
                if (columns.Count == 0)
                    DefineColumnsFrom(table);
                if (includeHeaders)
                {
                    object[] names = new object[table.Columns.Count];
                    for (int c = 0; c < names.Length; c++)
                        names[c] = table.Columns[c].ColumnName;
                    // Header names pass through FormatField like data, so a name longer than its
                    // column's MaxLength throws unless AllowTruncate is set.
                    WriteText(writer, names, false);
                }
                for (int r = 0; r < table.Rows.Count; r++)
                {
                    // True only for the final row of the last table: with two tables and 3 rows in
                    // the second, that is t = 1 and r = 2. If the last table has no rows, no row
                    // qualifies and the trailing newline stays.
                    bool last = t == dataSet.Tables.Count - 1 && r == table.Rows.Count - 1;
                    WriteText(writer, table.Rows[r].ItemArray, last && !write_line_at_last_line);
                }
                if (write_empty_row_at_end_table && t < dataSet.Tables.Count - 1)
                    writer.Write(writer.NewLine);
            }
        }

        private void WriteText(TextWriter writer, object[] values, bool withoutNewLine)
        {
            StringWriter sw = new StringWriter();
            WriteFieldsRow(sw, values);
            string text = sw.ToString();
            // The row is built in a StringWriter, and that writer's own NewLine is cut from the
            // end, removing exactly the newline WriteFieldsRow appended.
            writer.Write(withoutNewLine ? text.Substring(0, text.Length - sw.NewLine.Length) : text);
        }

        private string FormatField(DSVColumn column, object value)
        {
            string text;
            if (value == null || value == DBNull.Value)
                text = string.Empty;
            else if (column != null && column.DataFormat != null && value is IFormattable)
                text = ((IFormattable)value).ToString(column.DataFormat, CultureInfo.InvariantCulture);
            else if (value is IFormattable)
                text = ((IFormattable)value).ToString(null, CultureInfo.InvariantCulture);
            else
                text = value.ToString();

            // CRLF is replaced first so that a Windows line break becomes one replacement, not
            // two: with the default, "a\r\nb" gives "a b".
            text = text.Replace("\r\n", NewlineReplacement).Replace("\n", NewlineReplacement).Replace("\r", NewlineReplacement);
            if (TrimWhitespaces)
                text = text.Trim();
            if (RemoveDiacritics)
                text = WithoutDiacritics(text);
            if (!UseQuotes)
                text = text.Replace(Separator.ToString(), SeparatorReplacement);
            // Length is checked after newline replacement, trimming and diacritic removal but
            // before quoting, so added quotes don't count. With MaxLength 5 and truncation
            // allowed, "abcdefg" becomes "abcde".
            if (column != null && column.MaxLength > 0 && text.Length > column.MaxLength)
            {
                if (!AllowTruncate)
                    throw new InvalidOperationException("The value of column " + column.Name + " is longer than " + column.MaxLength);
                text = text.Substring(0, column.MaxLength);
            }
            // Embedded quotes are doubled inside the added quotes, so a"b becomes "a""b". Newlines
            // were already replaced, so they never trigger quoting.
            if (UseQuotes && (text.IndexOf(Separator) >= 0 || text.IndexOf('"') >= 0))
                text = "\"" + text.Replace("\"", "\"\"") + "\"";
            return text;
        }

        private static string WithoutDiacritics(string text)
        {
            StringBuilder sb = new StringBuilder();
            // FormD splits an accented letter into its base letter and a combining mark. Dropping
            // the marks and recomposing to FormC turns "café" into "cafe".
            foreach (char c in text.Normalize(NormalizationForm.FormD))
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                    sb.Append(c);
            return sb.ToString().Normalize(NormalizationForm.FormC);
        }
    }
}

