/*
 * Builds a spreadsheet workbook from one or more DataTables and writes it to a stream. Each table
 * becomes a sheet whose first row holds the column names and whose later rows hold the data, with
 * the cell style chosen by value type. The public header and data fields control the look, and a
 * null field leaves that property at the book default. All styles are created once per Print call
 * and shared by every sheet, and Format sets both the written file type and the reported media
 * type and extension.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Brimelor.Shared.Reporting;
using Brimelor.Shared.Tools;

namespace SupplyTrack.Tools {
    public class ExcelPreparedReport : PreparedReport {

        private readonly List<DataTable> tables;

        private readonly string title;

        /// <summary>
        /// Read by GetMediaType, GetFileExtension and Print alike, so it should be settled before
        /// any of them is called.
        /// </summary>
        public ExcelBookFormat Format = ExcelBookFormat.Excel2007;

        /// <summary>
        /// Header look: each nullable setting is applied only when non-null, and a border colour
        /// also switches the border to solid.
        /// </summary>
        public ExcelColor? HeaderBackgroundColor = ExcelColor.Blue;
        public ExcelColor? HeaderFontColor = ExcelColor.White;
        public ExcelColor? HeaderBorderColor = ExcelColor.Blue;
        public bool? HeaderFontBold = true;
        public double? HeaderFontHeight = null;
        public string HeaderFontName = null;

        /// <summary>
        /// Data look, which is also the base of every typed cell style built in Print.
        /// </summary>
        public ExcelColor? DataFontColor = ExcelColor.Blue;
        public ExcelColor? DataBackgroundColor = ExcelColor.White;
        public ExcelColor? DataBorderColor = ExcelColor.Blue;
        public bool? DataFontBold = null;
        public double? DataFontHeight = null;
        public string DataFontName = null;

        /// <summary>
        /// Shared by the public constructors so the table list is never null; tables are held by
        /// reference, so changes to them before Print show up in the output.
        /// </summary>
        private ExcelPreparedReport(string title) {
            this.title = title;
            this.tables = new List<DataTable>();
        }

        public ExcelPreparedReport(string title, DataSet dataSet) : this(title) {
            foreach (DataTable table in dataSet.Tables) tables.Add(table);
        }

        public ExcelPreparedReport(string title, DataTable table) : this(title) {
            tables.Add(table);
        }

        /// <summary>
        /// The sequence is enumerated once, here; items added to it later are not seen.
        /// </summary>
        public ExcelPreparedReport(string title, IEnumerable<DataTable> items) : this(title) {
            foreach (var item in items) tables.Add(item);
        }

        public override string GetMediaType() {
            return ExcelBook.GetMediaType(this.Format);
        }

        public override string GetFileExtension() {
            return ExcelBook.GetExtension(this.Format);
        }

        public override void Print(Stream output) {
            // An empty table list fails before any workbook is created, with the message taken
            // from the resources.
            if (tables == null || tables.Count == 0) throw new Exception(SupplyTrack.Properties.Resources.NoInformationToCreateTheReport);

            ExcelBook book = new ExcelBook(this.Format);

            // Each typed style is built separately on top of the data settings with its own
            // format, so changing one style does not affect another.
            ExcelStyle headerStyle = create_header_style(book);
            ExcelStyle dataStyle = create_data_style(book);
            ExcelStyle stringStyle = create_string_style(book);
            ExcelStyle numberStyle = create_number_style(book);
            ExcelStyle integerStyle = create_integer_style(book);
            ExcelStyle dateStyle = create_date_style(book);
            ExcelStyle timeStyle = create_time_style(book);
            ExcelStyle datetimeStyle = create_datetime_style(book);
            ExcelStyle booleanStyle = create_boolean_style(book);

            for (int t = 0; t < tables.Count; t++) {

                DataTable table = tables[t];

                // The fallback name, a resource word plus the one-based table number, is used only
                // when TableName is null.
                ExcelSheet sheet = book.CreateSheet(
                    table.TableName ?? (Properties.Resources.Table + (t + 1)));

                // The header is sheet row 0 and data starts at row 1, so table row r lands on
                // sheet row r + 1; the third table row (r = 2) goes to sheet row 3.
                int rowHeaders = 0, rowData = 1, colIndex;

                //  headers
                for (colIndex = 0; colIndex < table.Columns.Count; colIndex++) {
                    DataColumn column = table.Columns[colIndex];
                    sheet.SetString(rowHeaders, colIndex,
                        column.ColumnName ?? ( Properties.Resources.Column + (colIndex + 1)));
                    headerStyle.ApplyToCell(sheet, rowHeaders, colIndex);
                }
                //  data
                for (int r = 0; r < table.Rows.Count; r++) {
                    System.Data.DataRow row = table.Rows[r];
                    for (colIndex = 0; colIndex < row.ItemArray.Length; colIndex++) {
                        object value = row.ItemArray[colIndex];
                        int rr = rowData + r;
                        // The style follows the runtime type of each value, not the column's
                        // declared type. DBNull and any unlisted type fall through to the plain
                        // data style.
                        if (value is string || value is char) {
                            //  text
                            stringStyle.ApplyToCell(sheet, rr, colIndex);
                        } else if (value is decimal || value is float || value is double) {
                            //  number
                            numberStyle.ApplyToCell(sheet, rr, colIndex);
                        } else if (value is int || value is long || value is short || value is byte) {
                            //  integer
                            integerStyle.ApplyToCell(sheet, rr, colIndex);
                        } else if (value is DateTime) {
                            // datetime
                            DateTime dt = (DateTime)value;
                            // A value whose time of day is exactly midnight equals its own Date
                            // and gets the date-only style; any other time gets the date-and-time
                            // style.
                            if (dt.Date == dt)
                                dateStyle.ApplyToCell(sheet, rr, colIndex);
                            else
                                datetimeStyle.ApplyToCell(sheet, rr, colIndex);
                        } else if (value is TimeSpan) {
                            timeStyle.ApplyToCell(sheet, rr, colIndex);
                        } else if (value is bool) {
                            //  boolean
                            booleanStyle.ApplyToCell(sheet, rr, colIndex);
                            // Booleans are stored as the numbers 1 or 0, and the boolean style
                            // decides how they are shown.
                            value = ((bool)value) ? 1 : 0;
                        } else {
                            //  other
                            dataStyle.ApplyToCell(sheet, rr, colIndex);
                        }
                        // Written after the style is applied, so boolean cells receive the
                        // converted number.
                        sheet.SetValue(rr, colIndex, value);
                    }
                }
                // Columns are sized only after every row is written, so the widths account for all
                // values.
                for (colIndex = 0; colIndex < table.Columns.Count; colIndex++) {
                    sheet.AutoSizeColumn(colIndex);
                }


            }

            // The whole book is built in memory and written out only here, so an exception earlier
            // leaves the output untouched.
            book.Write(output);
        }

        /// <summary>
        /// Starts from a fresh book style and sets only the properties whose fields are non-null.
        /// </summary>
        private ExcelStyle create_header_style(ExcelBook book) {
            ExcelStyle style = book.CreateStyle();
            if (HeaderBackgroundColor != null) {
                style.SetBackgroundColor(HeaderBackgroundColor.Value);
            }
            if (HeaderFontColor != null) {
                style.SetFontColor(HeaderFontColor.Value);
            }
            if (HeaderFontBold != null) {
                style.SetFontBold(HeaderFontBold.Value);
            }
            if (HeaderBorderColor != null) {
                style.SetBorderColor(HeaderBorderColor.Value);
                style.SetBorderStyle(ExcelBorder.Solid);
            }
            if (HeaderFontHeight != null) {
                style.SetFontHeight(HeaderFontHeight.Value);
            }
            if (HeaderFontName != null) {
                style.SetFontName(HeaderFontName);
            }
            return style;
        }

        private ExcelStyle create_data_style(ExcelBook book) {
            ExcelStyle style = book.CreateStyle();
            if (DataBackgroundColor != null) {
                style.SetBackgroundColor(DataBackgroundColor.Value);
            }
            if (DataFontColor != null) {
                style.SetFontColor(DataFontColor.Value);
            }
            if (DataFontBold != null) {
                style.SetFontBold(DataFontBold.Value);
            }
            if (DataBorderColor != null) {
                style.SetBorderColor(DataBorderColor.Value);
                style.SetBorderStyle(ExcelBorder.Solid);
            }
            if (DataFontHeight != null) {
                style.SetFontHeight(DataFontHeight.Value);
            }
            if (DataFontName != null) {
                style.SetFontName(DataFontName);
            }
            return style;
        }

        /// <summary>
        /// Each typed builder takes a new data style and adds the format string named in the
        /// resources; the seven builders differ only in that string.
        /// </summary>
        private ExcelStyle create_string_style(ExcelBook book) {
            ExcelStyle style = create_data_style(book);
            style.SetDataFormat(SupplyTrack.Properties.Resources.ExcelFormatString);
            return style;
        }

        private ExcelStyle create_number_style(ExcelBook book) {
            ExcelStyle style = create_data_style(book);
            style.SetDataFormat(SupplyTrack.Properties.Resources.ExcelFormatNumber);
            return style;
        }

        private ExcelStyle create_integer_style(ExcelBook book) {
            ExcelStyle style = create_data_style(book);
            style.SetDataFormat(SupplyTrack.Properties.Resources.ExcelFormatInteger);
            return style;
        }

        private ExcelStyle create_date_style(ExcelBook book) {
            ExcelStyle style = create_data_style(book);
            style.SetDataFormat(SupplyTrack.Properties.Resources.ExcelFormatDate);
            return style;
        }

        private ExcelStyle create_datetime_style(ExcelBook book) {
            ExcelStyle style = create_data_style(book);
            style.SetDataFormat(SupplyTrack.Properties.Resources.ExcelFormatDateTime);
            return style;
        }

        private ExcelStyle create_time_style(ExcelBook book) {
            ExcelStyle style = create_data_style(book);
            style.SetDataFormat(SupplyTrack.Properties.Resources.ExcelFormatTime);
            return style;
        }

        private ExcelStyle create_boolean_style(ExcelBook book) {
            ExcelStyle style = create_data_style(book);
            style.SetDataFormat(SupplyTrack.Properties.Resources.ExcelFormatBoolean);
            return style;
        }

        public override string GetFormatName(string format) {
            return null;
        }

        public override string[] GetAvailableFormats() {
            return null;
        }
    }
}
