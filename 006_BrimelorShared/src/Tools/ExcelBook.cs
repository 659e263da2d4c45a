/*
 * Wraps an NPOI workbook, using HSSF for .xls and XSSF for .xlsx or .xlsm, and keeps an ExcelSheet
 * wrapper for each of its sheets. A book is created empty for a format, read from a file path, or
 * read from a stream whose file name selects the parser. Sheets and preset cell styles are created
 * through the book, and the result is written to a stream or a byte array. GenerateDataSet reads
 * every sheet back as a DataTable, taking the first row as column names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System.Web;

namespace Brimelor.Shared.Tools
{
    public class ExcelBook
    {
        /// <summary>
        /// Internal so that ExcelStyle and other classes in the assembly can reach them; the data
        /// format object is created once per book.
        /// </summary>
        internal readonly IWorkbook objIWorkbook;
        internal readonly IDataFormat objIDataFormat;
        private readonly List<ExcelSheet> lstISheets;
        private bool lstISheetsLoaded;

        /// <summary>
        /// Wraps the existing sheets in workbook order, so Sheets lines up with the sheet indexes
        /// of a loaded file.
        /// </summary>
        private ExcelBook(IWorkbook workbook)
        {
            objIWorkbook = workbook;
            objIDataFormat = objIWorkbook.CreateDataFormat();
            lstISheets = new List<ExcelSheet>();

            for (int i = 0; i < objIWorkbook.NumberOfSheets; i++)
            {
                ISheet sheet = objIWorkbook.GetSheetAt(i);
                lstISheets.Add(new ExcelSheet(sheet));
            }
        }

        public ExcelBook(ExcelBookFormat format) : this(_create_workbook(format)) { }
        public ExcelBook(string filePath) : this(_create_workbook(filePath)) { }
        public ExcelBook(string fileName, Stream stream) : this(_create_workbook(fileName, stream)) { }

        public ExcelSheet CreateSheet(string name)
        {
            string Name = name;

            // Empty names fall back to "sheet", and long ones are cut to 31 characters, the
            // longest sheet name Excel accepts.
            if (string.IsNullOrEmpty(Name))
                Name = "sheet";
            else if (Name.Length > 31)
                Name = name.Substring(0, 31);

            // On a clash, "-1", "-2" and so on are appended to the name as passed in, until no
            // sheet has that name.
            for (int i = 1; objIWorkbook.GetSheet(Name) != null; i++)
                Name = name + "-" + i;

            // Registering the wrapper keeps Sheets in step with the workbook's sheets.
            ISheet objISheet = objIWorkbook.CreateSheet(Name);
            ExcelSheet objExcelSheet = new ExcelSheet(objISheet);
            lstISheets.Add(objExcelSheet);

            return objExcelSheet;
        }

        #region CreateStyle
        /// <summary>
        /// CreateStyle applies no format. The methods below each build a new ExcelStyle on this
        /// workbook, and each Blocked variant differs from its plain counterpart only by passing
        /// true to SetLocked.
        /// </summary>
        public ExcelStyle CreateStyle()
        {
            return new ExcelStyle(this, objIWorkbook);
        }

        public ExcelStyle CreateTextStyle()
        {
            ExcelStyle style = new ExcelStyle(this, objIWorkbook);
            style.SetDataFormat(ExcelStyle.TextFormat);
            style.SetLocked(false);
            return style;
        }

        public ExcelStyle CreateTextBlockedStyle()
        {
            ExcelStyle style = new ExcelStyle(this, objIWorkbook);
            style.SetDataFormat(ExcelStyle.TextFormat);
            style.SetLocked(true);
            return style;
        }

        public ExcelStyle CreateDateStyle()
        {
            ExcelStyle style = new ExcelStyle(this, objIWorkbook);
            style.SetDataFormat(ExcelStyle.DateFormat);
            style.SetLocked(false);
            return style;
        }

        public ExcelStyle CreateDateTimeStyle()
        {
            ExcelStyle style = new ExcelStyle(this, objIWorkbook);
            style.SetDataFormat(ExcelStyle.DateTimeFormat);
            style.SetLocked(false);
            return style;
        }

        public ExcelStyle CreateDateBlockedStyle()
        {
            ExcelStyle style = new ExcelStyle(this, objIWorkbook);
            style.SetDataFormat(ExcelStyle.DateFormat);
            style.SetLocked(true);
            return style;
        }

        public ExcelStyle CreateNumericIntStyle()
        {
            ExcelStyle style = new ExcelStyle(this, objIWorkbook);
            style.SetDataFormat(ExcelStyle.NumericIntegerFormat);
            style.SetLocked(false);
            return style;
        }

        public ExcelStyle CreateNumericIntBlockedStyle()
        {
            ExcelStyle style = new ExcelStyle(this, objIWorkbook);
            style.SetDataFormat(ExcelStyle.NumericIntegerFormat);
            style.SetLocked(true);
            return style;
        }

        public ExcelStyle CreateNumericDecimalStyle()
        {
            ExcelStyle style = new ExcelStyle(this, objIWorkbook);
            style.SetDataFormat(ExcelStyle.NumericDecimalFormat);
            style.SetLocked(false);
            return style;
        }

        public ExcelStyle CreateNumericDecimalBlockedStyle()
        {
            ExcelStyle style = new ExcelStyle(this, objIWorkbook);
            style.SetDataFormat(ExcelStyle.NumericDecimalFormat);
            style.SetLocked(true);
            return style;
        }
        #endregion

        public IList<ExcelSheet> Sheets
        {
            get
            {
                // Returns a new array on each call, so changes to it do not affect the book's
                // list.
                return lstISheets.ToArray();
            }
        }

        public ExcelSheet FirstSheet
        {
            get
            {
                // Null when the book has no sheets.
                if (Sheets.Count > 0)
                    return Sheets[0];
                else return null;
            }
        }

        public ExcelBookFormat Format
        {
            get
            {
                // Format comes from the runtime workbook type, so a book read from .xlsm reports
                // XLSX.
                if (objIWorkbook is HSSFWorkbook) return ExcelBookFormat.XLS;
                if (objIWorkbook is XSSFWorkbook) return ExcelBookFormat.XLSX;
                return ExcelBookFormat.Unknown;
            }
        }

        public string MediaType
        {
            get
            {
                return GetMediaType(Format);
            }            
        }

        #region Métodos estáticos
        /// <summary>
        /// Unknown formats get the generic binary media type, while GetExtension returns null for
        /// them.
        /// </summary>
        public static string GetMediaType(ExcelBookFormat format)
        {
            switch (format)
            {
                case ExcelBookFormat.XLS: return "application/vnd.ms-excel";
                case ExcelBookFormat.XLSX: return "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                default: return "application/octet-stream";
            }
        }
        public static string GetExtension(ExcelBookFormat format)
        {
            switch (format)
            {
                case ExcelBookFormat.XLS: return "xls";
                case ExcelBookFormat.XLSX: return "xlsx";
                default: return null;
            }
        }
        #endregion

        #region Métodos de instancia
        public string GenerateSafeFileName(string whateverName)
        {
            string FileName = whateverName;

            if (FileName != null)
                FileName = FileName.Trim();

            if (string.IsNullOrEmpty(FileName))
                FileName = "file";

            FileName = FileTool.ToInternetFileName(FileName);

            // A trailing .xls or .xlsx, in any letter case, is removed so that only the extension
            // matching Format is appended. For Unknown, the name is returned with no extension.
            if (FileName.EndsWith(".xls", StringComparison.OrdinalIgnoreCase))
                FileName = FileName.Remove(FileName.Length - 4);

            if (FileName.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase))
                FileName = FileName.Remove(FileName.Length - 5);

            if (Format == ExcelBookFormat.XLS)
                return FileName + ".xls";

            else if (Format == ExcelBookFormat.XLSX)
                return FileName + ".xlsx";

            else return FileName;
        }

        public void Write(Stream stream)
        {
            objIWorkbook.Write(stream);
        }

        /// <summary>
        /// Serializes the whole workbook into memory and returns a copy of the buffer.
        /// </summary>
        public byte[] GetBytes()
        {
            using (MemoryStream stream = new MemoryStream())
            {
                objIWorkbook.Write(stream);
                return stream.ToArray();
            }
        }
        #endregion
        #region
        public DataSet GenerateDataSet()
        {
       
            DataSet objIDataSet = new DataSet();

            foreach (ExcelSheet objExcelSheet in Sheets)
            {
                // Each sheet becomes one table named after it. Header text is read from row 0,
                // left to right, and stops at the first empty cell.
                DataTable dt = objIDataSet.Tables.Add(objExcelSheet.Name);

                var firstRow = 0;
                var lastColumn = -1;

                for (int j = firstRow; (!string.IsNullOrEmpty(objExcelSheet.GetString(0, j))); j++)
                {
                    // Columns added by name alone have string type, and a repeated header name
                    // makes Columns.Add throw DuplicateNameException.
                    dt.Columns.Add(objExcelSheet.GetString(0, j));
                    lastColumn = j;
                }

                // A sheet whose first cell is empty yields a table with no columns and no rows.
                if (lastColumn != -1)
                {
                    var columnCount = dt.Columns.Count;

                    // Data rows start at row 1 and stop at the first row that IsRowEmpty reports
                    // as empty across the header's columns.
                    for (int i = 1; !objExcelSheet.IsRowEmpty(i, firstRow, lastColumn); i++)
                    {
                        var items = new object[columnCount];
                        for (int j = 0; j < items.Length; j++)
                            items[j] = objExcelSheet.GetValue(i, firstRow + j);
                        dt.Rows.Add(items);
                    }
                }
            }
            

            return objIDataSet;
        }
        #endregion

        #region Métodos maestros
        private static IWorkbook _create_workbook(ExcelBookFormat format)
        {
            // ExcelBookFormat.Unknown, or any other value, throws.
            if (format == ExcelBookFormat.XLS)
            {
                return new HSSFWorkbook();
            }
            else if (format == ExcelBookFormat.XLSX)
            {
                return new XSSFWorkbook();
            }
            else throw new Exception("Invalid format: " + format);
        }

        private static IWorkbook _create_workbook(string filePath)
        {
            // The file is opened read-only and closed once the workbook has been parsed from it.
            using (FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                return _create_workbook(filePath, fileStream);
            }
        }

        private static IWorkbook _create_workbook(string fileName, Stream stream)
        {
            // The extension alone picks the parser, as judged by FileTool.ExtensionMatch, and any
            // other extension throws.
            if (FileTool.ExtensionMatch(fileName, "xls"))
            {
                return new HSSFWorkbook(stream);
            }
            if (FileTool.ExtensionMatch(fileName, "xlsx") || FileTool.ExtensionMatch(fileName, "xlsm"))
            {
                return new XSSFWorkbook(stream);
            }

            throw new Exception("Invalid file: " + fileName);
        }
        #endregion
    }
}
