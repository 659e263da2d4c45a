/*
 * Writes a styled one-sheet book in both XLS and XLSX and reads it back through ExcelBook. It then
 * checks the stored styles with NPOI directly and converts the book to a DataSet. A second test
 * expects a stream that is not Excel to be rejected.
 */
using System;
using System.Data;
using System.IO;
using Brimelor.Shared.Tools;
using NPOI.SS.UserModel;
using Xunit;

namespace SupplyTrack.Tests.BrimelorShared
{
    public class ExcelTests
    {
        [Theory]
        [InlineData(ExcelBookFormat.XLS, "book.xls")]
        [InlineData(ExcelBookFormat.XLSX, "book.xlsx")]
        public void WritesStyledBookAndReadsItBack(ExcelBookFormat format, string fileName)
        {
            ExcelBook book = new ExcelBook(format);
            ExcelSheet sheet = book.CreateSheet("Pedimentos");
            ExcelStyle header = book.CreateStyle();
            header.SetBackgroundColor(ExcelColor.Lime);
            header.SetFontBold(true);
            header.SetBorderStyle(ExcelBorder.Solid);
            ExcelStyle date = book.CreateDateStyle();

            sheet.SetString(0, 0, "Numero");
            sheet.SetString(0, 1, "Fecha");
            sheet.SetString(0, 2, "Valor");
            for (int c = 0; c < 3; c++) header.ApplyToCell(sheet, 0, c);
            sheet.SetValue(1, 0, "3001234");
            // The date style is applied before the value is set, and the test expects the cell to
            // read back as a DateTime.
            date.ApplyToCell(sheet, 1, 1);
            sheet.SetValue(1, 1, new DateTime(2024, 3, 5));
            sheet.SetValue(1, 2, 1250.75m);

            byte[] bytes = book.GetBytes();
            ExcelBook read = new ExcelBook(fileName, new MemoryStream(bytes));

            Assert.Equal(format, read.Format);
            ExcelSheet s = read.FirstSheet;
            Assert.Equal("Pedimentos", s.Name);
            Assert.Equal(new DateTime(2024, 3, 5), s.GetValue(1, 1));
            Assert.Equal(1250.75m, s.GetDecimal(1, 2));
            // Opens the raw bytes with NPOI, bypassing ExcelBook, to show what ExcelBorder.Solid
            // and ExcelColor.Lime write: a thin border and the Lime indexed colour.
            IWorkbook npoi = WorkbookFactory.Create(new MemoryStream(bytes));
            ICellStyle style = npoi.GetSheetAt(0).GetRow(0).GetCell(1).CellStyle;
            Assert.True(style.GetFont(npoi).IsBold);
            Assert.Equal(IndexedColors.Lime.Index, style.FillForegroundColor);
            Assert.Equal(BorderStyle.Thin, style.BorderTop);

            // The first row becomes the column names and only row 1 is data. Cells come back as
            // strings, so the number is compared with the current culture's text for 1250.75.
            DataTable table = read.GenerateDataSet().Tables["Pedimentos"];
            Assert.Equal(new[] { "Numero", "Fecha", "Valor" }, new[] { table.Columns[0].ColumnName, table.Columns[1].ColumnName, table.Columns[2].ColumnName });
            Assert.Equal(1, table.Rows.Count);
            Assert.Equal("3001234", table.Rows[0][0]);
            Assert.Equal(1250.75.ToString(), table.Rows[0][2]);
        }

        [Fact]
        public void RejectsFileThatIsNotExcel()
        {
            // Assert.Throws needs the exact type, so a subclass of Exception would fail here.
            Assert.Throws<Exception>(() => new ExcelBook("layout.csv", new MemoryStream(new byte[] { 1, 2 })));
        }
    }
}
