/*
 * Loads a layout definition from a temporary file and applies an Excel sheet to it. It then checks
 * the reported problems, the typed values, conversion errors raised only on Bring, and the book
 * generated back from the data. The second group drives LayoutClass, which calls a public method
 * of a plain object once per data row with the column values as arguments. LayoutClass records
 * each outcome in LayoutControl.Messages. PartsData gives one table whose rows succeed, fail
 * conversion and throw, plus a table with no matching method.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Brimelor.Shared.Layout;
using Brimelor.Shared.Layout3;
using Brimelor.Shared.Tools;
using Xunit;

namespace SupplyTrack.Tests.BrimelorShared
{
    public class LayoutTests
    {
        /// <summary>
        /// Written with single quotes for readability inside a C# string; LoadLayout swaps them for
        /// double quotes before writing.
        /// </summary>
        const string Definition =
            "<Layout Name='Partes'>" +
            "  <Table Name='Partes' ReadOnly='true'>" +
            "    <Value Name='NumeroParte' DisplayName='Part Number' Mandatory='true' Description='Numero de parte' />" +
            "    <Value Name='Peso' DataType='Decimal' />" +
            "    <Value Name='Paises' DataType='Array' ArraySeparator=',' ArrayDataType='String' />" +
            "    <Value Name='Interno' DataType='Integer' Hidden='true' DefaultValue='5' />" +
            "    <Value Name='Fecha' DataType='Date' />" +
            "  </Table>" +
            "  <Table Name='Costos' ReadOnly='true'><Value Name='Costo' /></Table>" +
            "</Layout>";

        static LayoutData LoadLayout(LayoutResult result)
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, Definition.Replace('\'', '"'));
            // The file is deleted right after construction, so LayoutData must read it in its
            // constructor.
            LayoutData layout = new LayoutData(file, null);
            File.Delete(file);

            ExcelBook book = new ExcelBook(ExcelBookFormat.XLSX);
            // The sheet name is lower case against table 'Partes'. The headers use the DisplayName
            // for NumeroParte but the plain Name for Peso and Paises. Fecha gets no column and no
            // sheet exists for Costos.
            ExcelSheet sheet = book.CreateSheet("partes");
            sheet.SetString(0, 0, "Part Number"); sheet.SetString(0, 1, "Peso"); sheet.SetString(0, 2, "Paises");
            sheet.SetString(1, 0, "P-1"); sheet.SetValue(1, 1, 2.5); sheet.SetString(1, 2, "MX, US");
            // 'abc' is not a Decimal; the test expects that error only later, when the value is
            // brought.
            sheet.SetString(2, 0, "P-2"); sheet.SetString(2, 1, "abc");

            Assert.True(layout.Apply(null, book, result));
            return layout;
        }

        [Fact]
        public void AppliesExcelSheetToLayoutValues()
        {
            LayoutResult result = new LayoutResult();
            LayoutData layout = LoadLayout(result);

            // Exactly two problems are expected, in this order: the missing Fecha column, then the
            // missing Costos table. Hidden Interno is not reported.
            Assert.Equal(new[] { LayoutResultType.ColumnNotFound, LayoutResultType.TableMissing }, result.Items.Select(i => i.ResultType).ToArray());
            Assert.Equal("Fecha", result.Items[0].Position.ValueName);
            Assert.Equal("Costos", result.Items[1].Position.TableName);

            List<LayoutDataValue> first = layout.Tables.Single().Rows[0].Values;
            Assert.Equal("P-1", first[0].Bring(null));
            Assert.Equal(2.5m, first[1].Bring(null));
            // 'MX, US' is split on ',' and each part is trimmed.
            Assert.Equal(new object[] { "MX", "US" }, ((IList)first[2].Bring(null)).Cast<object>());
            // Interno has no column and takes its DefaultValue of 5.
            Assert.Equal(5, first[3].Bring(null));

            // RowIndex counts data rows from 0, so the second data row is 1.
            LayoutException ex = Assert.Throws<LayoutException>(() => layout.Tables[0].Rows[1].Values[1].Bring(null));
            Assert.Equal(LayoutResultType.ValueInvalid, ex.Item.ResultType);
            Assert.Equal(1, ex.Item.Position.RowIndex);
            Assert.Equal("Peso", ex.Item.Position.ValueName);
        }

        [Fact]
        public void GeneratesExcelBookFromLayoutData()
        {
            LayoutResult result = new LayoutResult();
            LayoutData layout = LoadLayout(result);
            // Every value of the first row is brought before the book is generated.
            foreach (LayoutDataValue v in layout.Tables[0].Rows[0].Values) v.Bring(null);

            ExcelBook book = layout.GenerateExcelBook(result);
            ExcelSheet sheet = new ExcelBook("out.xls", new MemoryStream(book.GetBytes())).FirstSheet;

            // Hidden Interno gets no column, and headers use the DisplayName where one is set.
            Assert.Equal(new[] { "Part Number", "Peso", "Paises", "Fecha" }, Enumerable.Range(0, 4).Select(c => sheet.GetString(0, c)));
            // The array is joined with ',' and no space, and the weight reads back as a double.
            Assert.Equal(new object[] { "P-1", 2.5, "MX,US" }, Enumerable.Range(0, 3).Select(c => sheet.GetValue(1, c)));
            Assert.Contains(result.Items, i => i.ResultType == LayoutResultType.ValueMissing && i.Position.ValueName == "Fecha");
        }

        public class PartLoader
        {
            public readonly List<string> Loaded = new List<string>();

            /// <summary>
            /// Parameters line up with the Number and Quantity columns; Extra has no parameter and
            /// date has no column. A negative quantity throws before Add, so that row fails inside
            /// the call.
            /// </summary>
            public string Part(string number, int? quantity, DateTime? date)
            {
                if (quantity < 0) throw new InvalidOperationException("negative quantity");
                Loaded.Add(number + ":" + quantity);
                return "ok " + number;
            }
        }

        static DataSet PartsData()
        {
            DataSet data = new DataSet();
            DataTable table = data.Tables.Add("PART");
            // Every cell is a string, so Quantity needs conversion: '3' succeeds, 'x' fails, and
            // '-1' converts but makes the method throw. Table 'Other' has no matching method.
            table.Columns.Add("Number"); table.Columns.Add("Quantity"); table.Columns.Add("Extra");
            table.Rows.Add("A", "3", "");
            table.Rows.Add("B", "x", "");
            table.Rows.Add("C", "-1", "");
            data.Tables.Add("Other");
            return data;
        }

        [Fact]
        public void LayoutClassCallsMethodPerRow()
        {
            PartLoader loader = new PartLoader();
            LayoutControl control = new LayoutControl();

            new LayoutClass(loader).Process(control, PartsData());

            // Only row A reaches Loaded: B fails before the call and C throws before Add.
            Assert.Equal(new[] { "A:3" }, loader.Loaded);
            Assert.Equal(new[] { "ColumnIgnored", "RowResult", "RowValueError", "RowValueError", "RowProcessError", "TableIgnored" },
                control.Messages.Select(m => m.GetType().Name));
            // Row #4 is the third data row, so the numbering counts the header as row 1. The
            // message names the table 'Part' rather than the DataTable's 'PART'.
            Assert.Equal("Row #4 processing error 'negative quantity' (table 'Part')", control.Messages[4].ToString());
        }

        [Fact]
        public void LayoutClassStopsAtFirstErrorWhenAsked()
        {
            PartLoader loader = new PartLoader();
            LayoutControl control = new LayoutControl { AbortOnFirstError = true };

            new LayoutClass(loader).Process(control, PartsData());

            Assert.Equal(new[] { "A:3" }, loader.Loaded);
            // Processing stops at the first value error and an Interruption ends the messages, so
            // table Other is never reached.
            Assert.Equal(new[] { "ColumnIgnored", "RowResult", "RowValueError", "Interruption" },
                control.Messages.Select(m => m.GetType().Name));
        }
    }
}
