/*
 * Tests of the report controls' output: a ReportControl subclass supplies a fixed one-table data
 * set and two parameters, GenerateDefaultPreparedReport picks a prepared-report class for the
 * requested format, and Print writes it to a memory stream that the test opens again as a
 * workbook, as text lines or as text. Excel and text need no web context; the PDF case first sets
 * the application paths and a current HttpContext. The last fact uses a report class directly,
 * with its own table and parameter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Xml.Linq;
using Brimelor.Shared.Reporting;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using NPOI.SS.UserModel;
using SupplyTrack.Tools;
using Xunit;

namespace SupplyTrack.Tests.Reports
{
    /// <summary>
    /// The reports of 013 as its report controls (SupplyTrack.Tools.ReportControl) produce them: Excel and text through
    /// their prepared-report classes, Crystal through the stand-in engine (which writes the data and parameters it was given as XML, in a plain PDF for PDF).
    /// </summary>
    public class ReportsTests
    {
        /// <summary>A report control over a fixed data set (the pages' controls read theirs from the database).</summary>
        class InventoryReport : ReportControl
        {
            /// <summary>
            /// Only the PDF test sets VirtualPath; the Excel and text tests leave it null.
            /// </summary>
            public string VirtualPath;
            public override DataSet GenerateDataSource()
            {
                var ds = new DataSet();
                DataTable table = ds.Tables.Add("Inventario");
                table.Columns.Add("Parte", typeof(string));
                table.Columns.Add("Cantidad", typeof(decimal));
                table.Rows.Add("A-100", 12.5m);
                // B,200 holds the text report's separator, so that report must quote it.
                table.Rows.Add("B,200", 3m);
                return ds;
            }
            public override IDictionary<string, object> GenerateParameters()
            {
                // A string and an int, so both kinds of value are checked in the output.
                return new Dictionary<string, object> { { "Compania", "Brimelor" }, { "Anio", 2024 } };
            }
            public override string ReportVirtualPath { get { return VirtualPath; } }
            public override string ReportTitle { get { return "Inventario"; } }
            public override ReportModule Module { get { return ReportModule.Inventories; } }
            public override void ClearFields() { }
        }

        /// <summary>
        /// ToArray returns all bytes written, whatever the stream's position after Print.
        /// </summary>
        static byte[] Print(PreparedReport report)
        {
            var output = new MemoryStream();
            report.Print(output);
            return output.ToArray();
        }

        [Fact]
        public void ExcelReport_WritesEachTableAsASheetWithHeadersAndTypedCells()
        {
            var control = new InventoryReport();

            PreparedReport report = control.GenerateDefaultPreparedReport(ReportFormat.Excel);

            Assert.IsType<ExcelPreparedReport>(report);
            // WorkbookFactory detects the file type from the bytes, so the test assumes neither
            // xls nor xlsx.
            IWorkbook book = WorkbookFactory.Create(new MemoryStream(Print(report)));
            // The sheet is named after the DataTable.
            ISheet sheet = book.GetSheet("Inventario");
            Assert.Equal("Parte", sheet.GetRow(0).GetCell(0).StringCellValue);
            Assert.Equal("Cantidad", sheet.GetRow(0).GetCell(1).StringCellValue);
            Assert.Equal("A-100", sheet.GetRow(1).GetCell(0).StringCellValue);
            // Cantidad is a decimal column, so its cell is numeric, not text.
            Assert.Equal(12.5, sheet.GetRow(1).GetCell(1).NumericCellValue);
            // LastRowNum is zero-based: header row 0 plus two data rows gives 2.
            Assert.Equal(2, sheet.LastRowNum);
        }

        [Fact]
        public void ExcelReport_WithoutTablesFails()
        {
            var report = new ExcelPreparedReport("Vacio", new DataSet());

            // ThrowsAny accepts any exception type: the test only requires that printing fails.
            Assert.ThrowsAny<Exception>(() => report.Print(new MemoryStream()));
        }

        [Fact]
        public void TextReport_WritesHeadersAndRowsQuotingTheSeparator()
        {
            var control = new InventoryReport();

            PreparedReport report = control.GenerateDefaultPreparedReport(ReportFormat.Text);

            Assert.IsType<TextPreparedReport>(report);
            Assert.Equal("text/plain", report.GetMediaType());
            // Splitting on both CR and LF, dropping empty entries, keeps the check independent of
            // the line ending.
            string[] lines = new StreamReader(new MemoryStream(Print(report))).ReadToEnd()
                .Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            // 12.5 is written with a dot and 3m as 3; only B,200 is quoted, as only it contains
            // the comma.
            Assert.Equal(new[] { "Parte,Cantidad", "A-100,12.5", "\"B,200\",3" }, lines);
        }

        [Fact]
        public void CrystalReport_ExportsTheControlsDataAndParametersInItsFormat()
        {
            // Gives the AppDomain the application root and virtual root a web host would set, so
            // the ~/ report path can be resolved.
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
            var control = new InventoryReport { VirtualPath = "~/Reportes/Inventario.rpt" };
            PreparedReport report = control.GenerateDefaultPreparedReport(ReportFormat.PDF);
            Assert.IsType<CrystalPreparedReport>(report);
            Assert.Equal("application/pdf", report.GetMediaType());

            byte[] file;
            // A current HttpContext is needed while printing; it is cleared in finally so no later
            // test sees it.
            HttpContext.Current = new HttpContext(new HttpRequest("Reportes.aspx", "http://127.0.0.1/Formas/Reportes.aspx", ""), new HttpResponse(TextWriter.Null));
            try { file = Print(report); }
            finally { HttpContext.Current = null; }

            // The bytes are read as text: a PDF header followed by XML naming the format, the
            // parameters and the rows.
            string pdf = System.Text.Encoding.UTF8.GetString(file);
            Assert.StartsWith("%PDF", pdf);
            Assert.Contains("<report format=\"PortableDocFormat\"", pdf);
            Assert.Contains("<parameter name=\"Compania\">Brimelor</parameter>", pdf);
            Assert.Contains("<parameter name=\"Anio\">2024</parameter>", pdf);
            Assert.Contains("<column name=\"Parte\">A-100</column>", pdf);
        }

        [Fact]
        public void CrystalReportClass_FromItsCachedReport_ExportsItsDataAndParameters()
        {
            ReportDocument report = new SupplyTrack.Reportes.CachedContribucionesPagadas().CreateReport();
            var table = new DataTable("Contribuciones");
            table.Columns.Add("Pedimento");
            table.Rows.Add("3001234");
            report.SetDataSource(table);
            report.SetParameterValue("Titulo", "Contribuciones pagadas");

            // The exported stream is parsed as XML, so the export must be XML.
            XElement xml = XElement.Load(report.ExportToStream(ExportFormatType.Excel));

            Assert.IsType<SupplyTrack.Reportes.ContribucionesPagadas>(report);
            Assert.Equal("Excel", (string)xml.Attribute("format"));
            // Element returns the first matching child; with one parameter and one row these reach
            // the values set above.
            Assert.Equal("Contribuciones pagadas", xml.Element("parameter").Value);
            Assert.Equal("3001234", xml.Element("table").Element("row").Element("column").Value);
        }
    }
}
