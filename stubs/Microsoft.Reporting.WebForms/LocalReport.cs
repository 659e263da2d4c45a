// Microsoft.Reporting.WebForms: a plain stand-in for the Reporting Services local report host, written from what
// SupplyTrack (013) calls. It keeps the report path, data sources and parameters it is given; the RDLC renderer
// is not rebuilt (no .rdlc is read): Render writes a plain XML document of them; in Excel formats a workbook (OpenXml SDK) with
// a sheet of each data source, its field names and rows; in PDF a plain PDF (iTextSharp, uncompressed) of one page as long as
// the XML's lines, which it carries line by line.
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using iTextSharp.text.pdf;

namespace Microsoft.Reporting.WebForms
{
    public class ReportDataSource
    {
        public ReportDataSource(string name, object value) { Name = name; Value = value; }
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ReportParameter
    {
        public ReportParameter(string name, string value) { Name = name; Values.Add(value); }
        public string Name { get; set; }
        public List<string> Values { get; } = new List<string>();
    }

    public class Warning { }

    public class SubreportProcessingEventArgs : EventArgs
    {
        public string ReportPath { get; set; }
        public IList<ReportDataSource> DataSources { get; } = new List<ReportDataSource>();
        public IDictionary<string, ReportParameter> Parameters { get; } = new Dictionary<string, ReportParameter>();
    }

    public delegate void SubreportProcessingEventHandler(object sender, SubreportProcessingEventArgs e);

    public class LocalReport
    {
        public string ReportPath { get; set; }
        public IList<ReportDataSource> DataSources { get; } = new List<ReportDataSource>();
        private readonly Dictionary<string, ReportParameter> parameters = new Dictionary<string, ReportParameter>();
        private readonly Dictionary<string, System.IO.Stream> subreports = new Dictionary<string, System.IO.Stream>();
        /// <summary>
        /// Never raised here, unlike Reporting Services, which raises it for each subreport
        /// instance so the handler can supply that subreport's data.
        /// </summary>
        public event SubreportProcessingEventHandler SubreportProcessing;

        public void LoadSubreportDefinition(string reportName, System.IO.Stream report) => subreports[reportName] = report;
        /// <summary>
        /// Any name is accepted here with no check against the report's declared parameters,
        /// whereas Reporting Services throws for a parameter the report does not define.
        /// </summary>
        public void SetParameters(ReportParameter parameter) => parameters[parameter.Name] = parameter;

        /// <summary>
        /// deviceInfo is never read here, so page size, margins and other device settings that
        /// Reporting Services would apply change nothing in the output.
        /// </summary>
        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding, out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            var stream = new System.IO.MemoryStream();
            if (string.Equals(format, "Excel", StringComparison.OrdinalIgnoreCase) || string.Equals(format, "EXCELOPENXML", StringComparison.OrdinalIgnoreCase))
                WriteWorkbook(stream);
            else using (var writer = System.Xml.XmlWriter.Create(stream, new System.Xml.XmlWriterSettings { Indent = true, Encoding = new System.Text.UTF8Encoding(false) }))
            {
                writer.WriteStartElement("report");
                writer.WriteAttributeString("format", format ?? "");
                if (ReportPath != null) writer.WriteAttributeString("file", ReportPath);
                foreach (ReportParameter parameter in parameters.Values)
                {
                    writer.WriteStartElement("parameter");
                    writer.WriteAttributeString("name", parameter.Name);
                    writer.WriteString(string.Join(",", parameter.Values));
                    writer.WriteEndElement();
                }
                foreach (ReportDataSource source in DataSources)
                {
                    writer.WriteStartElement("table");
                    writer.WriteAttributeString("name", source.Name ?? "");
                    foreach (object row in Rows(source))
                    {
                        writer.WriteStartElement("row");
                        foreach (System.ComponentModel.PropertyDescriptor field in System.ComponentModel.TypeDescriptor.GetProperties(row))
                        {
                            writer.WriteStartElement("field");
                            writer.WriteAttributeString("name", field.Name);
                            writer.WriteString(Convert.ToString(field.GetValue(row), System.Globalization.CultureInfo.CurrentCulture));
                            writer.WriteEndElement();
                        }
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            if (string.Equals(format, "PDF", StringComparison.OrdinalIgnoreCase))
                stream = WritePdf(System.Text.Encoding.UTF8.GetString(stream.ToArray()).Split('\n'));
            // These out values are the XML's for every format, even when the bytes are a workbook
            // or a PDF, unlike Reporting Services, which gives each format its own MIME type and
            // extension.
            mimeType = "text/xml";
            encoding = "utf-8";
            fileNameExtension = "xml";
            streams = new string[0];
            warnings = new Warning[0];
            return stream.ToArray();
        }

        private static System.Collections.IEnumerable Rows(ReportDataSource source)
        {
            return (source.Value is System.Data.DataTable table ? table.DefaultView
                : source.Value is System.Data.DataSet set && set.Tables.Count > 0 ? set.Tables[0].DefaultView : source.Value as System.Collections.IEnumerable) ?? new object[0];
        }

        /// <summary>A workbook of a sheet per data source (the first sheet's part is rId6, as the renderer's, which ReportTool's
        /// links name): a row of the field names, then a row of text cells per row.</summary>
        private void WriteWorkbook(System.IO.Stream stream)
        {
            using (var document = SpreadsheetDocument.Create(stream, DocumentFormat.OpenXml.SpreadsheetDocumentType.Workbook))
            {
                WorkbookPart book = document.AddWorkbookPart();
                book.Workbook = new Workbook(new Sheets());
                uint number = 0;
                foreach (ReportDataSource source in DataSources)
                {
                    var data = new SheetData();
                    if (Rows(source) is System.ComponentModel.ITypedList typed) // a table's field names, also when it has no rows
                        data.Append(SheetRow(1, typed.GetItemProperties(null).Cast<System.ComponentModel.PropertyDescriptor>().Select(field => field.Name)));
                    foreach (object row in Rows(source))
                    {
                        var fields = System.ComponentModel.TypeDescriptor.GetProperties(row).Cast<System.ComponentModel.PropertyDescriptor>();
                        if (data.ChildElements.Count == 0) data.Append(SheetRow(1, fields.Select(field => field.Name)));
                        data.Append(SheetRow((uint)data.ChildElements.Count + 1, fields.Select(field => Convert.ToString(field.GetValue(row), System.Globalization.CultureInfo.CurrentCulture))));
                    }
                    WorksheetPart sheet = book.AddNewPart<WorksheetPart>("rId" + (number + 6));
                    sheet.Worksheet = new Worksheet(data, new PageMargins { Left = 0.7, Right = 0.7, Top = 0.75, Bottom = 0.75, Header = 0.3, Footer = 0.3 });
                    book.Workbook.Sheets.Append(new Sheet { Id = book.GetIdOfPart(sheet), SheetId = ++number, Name = "Sheet" + number });
                }
            }
        }

        private static Row SheetRow(uint index, IEnumerable<string> values)
        {
            return new Row(values.Select(value => new Cell { DataType = CellValues.InlineString, InlineString = new InlineString(new Text(value)) })) { RowIndex = index };
        }

        private static System.IO.MemoryStream WritePdf(string[] lines)
        {
            var output = new System.IO.MemoryStream();
            var document = new iTextSharp.text.Document(new iTextSharp.text.Rectangle(612, Math.Max(792, 72 + 10 * lines.Length)));
            PdfWriter pdf = PdfWriter.GetInstance(document, output);
            pdf.CloseStream = false;
            // content stored uncompressed, as the Crystal stand-in's (this iTextSharp's setter keeps the default level)
            typeof(PdfWriter).GetField("compressionLevel", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .SetValue(pdf, PdfStream.NO_COMPRESSION);
            document.Open();
            BaseFont font = BaseFont.CreateFont(BaseFont.COURIER, BaseFont.CP1252, BaseFont.NOT_EMBEDDED);
            PdfContentByte content = pdf.DirectContent;
            float y = document.Top;
            foreach (string line in lines)
            {
                content.BeginText();
                content.SetFontAndSize(font, 8);
                content.SetTextMatrix(document.Left, y);
                content.ShowText(line.TrimEnd('\r'));
                content.EndText();
                y -= 10;
            }
            document.Close();
            return output;
        }
    }
}

namespace Microsoft.ReportingServices { internal class NamespaceMarker { } }
