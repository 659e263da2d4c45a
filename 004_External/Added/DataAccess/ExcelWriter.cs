/*
 * Streams a SpreadsheetML workbook straight to a file through one XmlWriter, so the calls must
 * nest in order. Call WriteStartDocument first; then, per sheet, WriteStartWorksheet; per row,
 * WriteStartRow, its cells and WriteEndRow; then WriteEndWorksheet; and finally WriteEndDocument
 * before Close or Dispose. Nothing is buffered or checked: each End method just closes the
 * elements its Start opened, so a skipped or extra call misplaces every later element. The one
 * style, "Date", is declared in WriteStartDocument and referenced by the date cells of
 * WriteExcelAutoStyledCell.
 */
using System;
using System.Globalization;
using System.Text;
using System.Xml;

namespace InventoryEngine.Shared.DataAccess
{
    /// <summary>
    /// Writes a workbook as Excel 2003 XML (SpreadsheetML), which Excel opens as an .xls file:
    /// worksheets of rows of cells, written in order.
    /// </summary>
    public sealed class ExcelWriter : IDisposable
    {
        private const string SS = "urn:schemas-microsoft-com:office:spreadsheet";
        private XmlWriter writer;

        public ExcelWriter(string path)
        {
            // UTF-8 without a byte-order mark, indented.
            writer = XmlWriter.Create(path, new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) });
        }

        public void WriteStartDocument()
        {
            writer.WriteStartDocument();
            writer.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
            // The empty prefix makes the spreadsheet namespace the default one, so elements appear
            // unprefixed; the xmlns:ss declaration below binds the ss prefix used on every
            // attribute.
            writer.WriteStartElement("", "Workbook", SS);
            writer.WriteAttributeString("xmlns", "ss", null, SS);
            writer.WriteStartElement("", "Styles", SS);
            writer.WriteStartElement("", "Style", SS);
            writer.WriteAttributeString("ss", "ID", SS, "Date");
            writer.WriteStartElement("", "NumberFormat", SS);
            writer.WriteAttributeString("ss", "Format", SS, "Short Date");
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();
        }

        public void WriteEndDocument()
        {
            // Closes the Workbook element that WriteStartDocument left open.
            writer.WriteEndElement();
            writer.WriteEndDocument();
        }

        public void WriteStartWorksheet(string name)
        {
            writer.WriteStartElement("", "Worksheet", SS);
            writer.WriteAttributeString("ss", "Name", SS, name);
            writer.WriteStartElement("", "Table", SS);
        }

        public void WriteEndWorksheet()
        {
            // Closes Table, then Worksheet.
            writer.WriteEndElement();
            writer.WriteEndElement();
        }

        public void WriteStartRow()
        {
            writer.WriteStartElement("", "Row", SS);
        }

        public void WriteEndRow()
        {
            writer.WriteEndElement();
        }

        public void WriteExcelUnstyledCell(string value)
        {
            write_cell("String", value, null);
        }

        /// <summary>
        /// A cell typed by its value: numbers, dates (with a date style), booleans, text; empty for null.
        /// </summary>
        public void WriteExcelAutoStyledCell(object value)
        {
            // A null or DBNull value still writes an empty Cell with no Data, so the cells after
            // it keep their columns.
            if (value == null || value is DBNull)
            {
                writer.WriteStartElement("", "Cell", SS);
                writer.WriteEndElement();
            }
            else if (value is DateTime)
                write_cell("DateTime", ((DateTime)value).ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture), "Date");
            else if (value is bool)
                write_cell("Boolean", (bool)value ? "1" : "0", null);
            else if (value is byte || value is short || value is int || value is long || value is float || value is double || value is decimal)
                write_cell("Number", Convert.ToString(value, CultureInfo.InvariantCulture), null);
            else
                write_cell("String", value.ToString(), null);
        }

        private void write_cell(string type, string text, string style)
        {
            writer.WriteStartElement("", "Cell", SS);
            if (style != null) writer.WriteAttributeString("ss", "StyleID", SS, style);
            writer.WriteStartElement("", "Data", SS);
            writer.WriteAttributeString("ss", "Type", SS, type);
            writer.WriteString(text);
            writer.WriteEndElement();
            writer.WriteEndElement();
        }

        public void Close()
        {
            if (writer != null)
            {
                writer.Close();
                // Clearing the field makes a second Close or Dispose do nothing; any other method
                // called afterwards throws NullReferenceException.
                writer = null;
            }
        }

        public void Dispose()
        {
            Close();
        }
    }
}
