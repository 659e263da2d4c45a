/*
 * Turns every table of a DataSet into a spreadsheet download, either as SpreadsheetML workbook XML
 * (the Generar overloads) or as Office-style HTML (the GenerarHtml overloads), and returns the
 * file's bytes. Each public generator follows the same order: write a document header, then one
 * worksheet or HTML table per DataTable, then the closing markup, into a file at the given path;
 * it then reads that file back, deletes it and returns the contents. The XML sheet builders rely
 * on the style IDs declared in Encabezado. The overloads taking a title put a blank row, a title
 * row and another blank row above the column headers.
 */
using System;
using System.Data;
using System.IO;
using System.Security;
using System.Text;
using System.Web;

namespace MELTEMEX.SupplyTrack.Clases
{

    /// <summary>
    /// All members that do work are static and share no fields, so each call depends only on its
    /// arguments and the file it creates.
    /// </summary>
    public class clsExcel
    {

        public clsExcel()
        {
        }

        /// <summary>
        /// Writes one worksheet per DataTable, in ds.Tables order, to nombreArchivo, then returns
        /// the file's bytes and removes it. The same path is created, reopened and deleted within
        /// the call, so two concurrent calls must not share a path.
        /// </summary>
        public static byte[] Generar(string nombreArchivo, DataSet ds)
        {
            // FileMode.Create truncates any existing file at this path rather than failing.
            FileStream fs = new FileStream(nombreArchivo, FileMode.Create, FileAccess.ReadWrite);
            StreamWriter sw = new StreamWriter(fs);

            // The header must come first: it opens the Workbook element and declares the styles
            // that Hoja's cells refer to.
            sw.Write(Encabezado());

            foreach (DataTable dt in ds.Tables)
            {
                // This overload of Hoja writes straight into sw instead of returning a string.
                Hoja(sw, dt);
            }

            // Closes the Workbook element opened in Encabezado; without it the XML is not well
            // formed.
            sw.Write("</Workbook>\r\n");

            // Closing the writer flushes its buffer and closes fs as well, so the reread below
            // sees all the text.
            sw.Close();


            // Convert.ToInt32 throws OverflowException if the file is 2 GB or larger.
            fs = new FileStream(nombreArchivo, FileMode.Open);
            byte[] dataArray = new byte[fs.Length];
            fs.Read(dataArray, 0, Convert.ToInt32(fs.Length));
            fs.Close();
            // Only the returned array keeps the content; no file is left on disk.
            File.Delete(nombreArchivo);
            return dataArray;
        }

        /// <summary>
        /// Returns the XML declaration, the processing instruction marking the file as a
        /// spreadsheet, the opening Workbook tag with its namespaces, document properties and the
        /// shared styles. The Workbook element is left open for the caller to close.
        /// </summary>
        private static string Encabezado()
        {

            System.Text.StringBuilder xmlDoc = new System.Text.StringBuilder();
            //arma xmlDoc y la retorna como string
            xmlDoc.Append("<?xml version=\"1.0\"  encoding=\"utf-8\"?>\r\n");
            xmlDoc.Append("<?mso-application progid=\"Excel.Sheet\"?>\r\n");
            xmlDoc.Append("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\"\r\n");
            xmlDoc.Append("xmlns:o=\"urn:schemas-microsoft-com:office:office\"\r\n");
            xmlDoc.Append("xmlns:x=\"urn:schemas-microsoft-com:office:excel\"\r\n");
            xmlDoc.Append("xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\"\r\n");
            xmlDoc.Append("xmlns:html=\"http://www.w3.org/TR/REC-html40\">\r\n");
            xmlDoc.Append("<DocumentProperties xmlns=\"urn:schemas-microsoft-com:office:office\">\r\n");
            xmlDoc.Append("  <LastAuthor>MSINC</LastAuthor>\r\n");
            // DateTime.Now.ToString() uses the current culture's default format, so this text
            // varies with the server's culture.
            xmlDoc.Append("  <Created>" + DateTime.Now.ToString() + "</Created>\r\n");
            xmlDoc.Append("  <Version>11.5703</Version>\r\n");
            xmlDoc.Append("</DocumentProperties>\r\n");
            xmlDoc.Append("<ExcelWorkbook xmlns=\"urn:schemas-microsoft-com:office:excel\">\r\n");
            xmlDoc.Append("  <ProtectStructure>False</ProtectStructure>\r\n");
            xmlDoc.Append("  <ProtectWindows>False</ProtectWindows>\r\n");
            xmlDoc.Append("</ExcelWorkbook>\r\n");
            xmlDoc.Append("<Styles>\r\n");
            // Three style IDs are defined: encabezado for column header cells, detalle as the
            // default style of each table, and title for the report title row. Renaming one means
            // changing the matching ss:StyleID strings in the Hoja methods.
            xmlDoc.Append("  <Style ss:ID=\"encabezado\">\r\n");
            xmlDoc.Append("    <Font x:Family=\"Swiss\" ss:Size=\"8\" ss:Color=\"#1F4F73\" ss:Bold=\"1\"/>\r\n");
            xmlDoc.Append("    <Interior ss:Color=\"#C0C0C0\" ss:Pattern=\"Solid\"/>\r\n");
            xmlDoc.Append("  </Style>\r\n");
            xmlDoc.Append("  <Style ss:ID=\"detalle\">\r\n");
            xmlDoc.Append("    <Font x:Family=\"Swiss\" ss:Size=\"8\"/>\r\n");
            xmlDoc.Append("  </Style>\r\n");
            xmlDoc.Append("  <Style ss:ID=\"title\">\r\n");
            xmlDoc.Append("    <Font x:Family=\"Swiss\" ss:Size=\"12\" ss:Bold=\"1\"/>\r\n");
            xmlDoc.Append("  </Style>\r\n");
            xmlDoc.Append("</Styles>\r\n");

            return xmlDoc.ToString();


        }

        /// <summary>
        /// Builds a whole Worksheet element in a StringBuilder: column definitions, one header row,
        /// then one row per DataRow. It then writes the text to sw in fixed-size pieces.
        /// </summary>
        private static void Hoja(StreamWriter sw, DataTable dt)
        {
            System.Text.StringBuilder xmlDoc = new System.Text.StringBuilder();
            // The sheet name sits inside a single-quoted attribute, and SecurityElement.Escape
            // turns apostrophes, quotes, ampersands and angle brackets into entities. For example,
            // a table named O'Neil becomes O&apos;Neil.
            xmlDoc.Append("<Worksheet ss:Name='" + SecurityElement.Escape(dt.TableName) + "'>\r\n");
            // ExpandedRowCount is data rows plus the header row. For example, 10 DataRows give 11.
            xmlDoc.Append("   <Table ss:ExpandedColumnCount=\"" + dt.Columns.Count + "\" ss:ExpandedRowCount=\"" + (dt.Rows.Count + 1) + "\" x:FullColumns=\"1\" x:FullRows=\"1\" ss:StyleID=\"detalle\">\r\n");
            foreach (DataColumn dc in dt.Columns)
            {
                xmlDoc.Append("<Column>" + SecurityElement.Escape(dc.ColumnName) + "</Column>\r\n");
            }
            xmlDoc.Append("<Row>\r\n");
            // Header cells are skipped for columns whose names start with "Columna"; this string
            // overload of StartsWith compares using the current culture.
            foreach (DataColumn dc in dt.Columns)
                if (!dc.ColumnName.StartsWith("Columna")) xmlDoc.Append("<Cell ss:StyleID=\"encabezado\"><Data ss:Type=\"String\">" + SecurityElement.Escape(dc.ColumnName) + "</Data></Cell>\r\n");
            xmlDoc.Append("</Row>\r\n");

            foreach (DataRow dr in dt.Rows)
            {
                xmlDoc.Append("<Row>\r\n");
                foreach (object item in dr.ItemArray)
                {
                    // Cells are typed by full runtime type name: only Double, Decimal and Int32
                    // become Number cells. Every other type, including Int64 or DateTime, falls
                    // through to a String cell.
                    switch (item.GetType().ToString())
                    {
                        case "System.Double":
                        case "System.Decimal":
                        case "System.Int32":
                            xmlDoc.Append("<Cell><Data ss:Type=\"Number\">");
                            // Numbers are not escaped, since their ToString output has no markup
                            // characters.
                            xmlDoc.Append(item.ToString());
                            break;
                        case "System.String":
                        // DBNull.ToString() returns an empty string, so null fields become empty
                        // text cells.
                        case "System.DBNull":
                        default:
                            xmlDoc.Append("<Cell><Data ss:Type=\"String\">");
                            xmlDoc.Append(SecurityElement.Escape(item.ToString()));
                            break;
                    }
                    // Both branches leave Cell and Data open, so they are closed here once.
                    xmlDoc.Append("</Data></Cell>\r\n");
                }
                xmlDoc.Append("</Row>\r\n");
            }

            xmlDoc.Append("</Table>\r\n");
            xmlDoc.Append("</Worksheet>\r\n");

            // Writes the text in 30000-character slices, each taken from the front and removed.
            // For example, 65000 characters are written as 30000, 30000 and then the remaining
            // 5000 by the final Write.
            int batch = 30000;

            while (xmlDoc.Length > batch)
            {
                sw.Write(xmlDoc.ToString(0, batch));
                xmlDoc.Remove(0, batch);
            }
            // Writes whatever is left, which is at most 30000 characters.
            sw.Write(xmlDoc.ToString());

        }


        /// <summary>
        /// Renders one DataTable as an HTML table with a grey, bold header row and one row per
        /// DataRow. Header cells skip columns named "Columna…"; each value is HTML-encoded.
        /// </summary>
        private static string HojaHtml(DataTable dt)
        {
            //arma xmlDoc y la retorna como string
            System.Text.StringBuilder xmlDoc = new System.Text.StringBuilder();
            xmlDoc.Append("<p><table border='1'>");
            xmlDoc.Append("<tr>");
            foreach (DataColumn dc in dt.Columns)
                if (!dc.ColumnName.StartsWith("Columna")) xmlDoc.Append("<td  style='background:#BFBFBF; align: left;' ><b>" + HttpUtility.HtmlEncode(dc.ColumnName) + "</b></td>");
            xmlDoc.Append("</tr>");
            foreach (DataRow dr in dt.Rows)
            {
                xmlDoc.Append("<tr align='left'>");
                foreach (object item in dr.ItemArray)
                {
                    // Each value is padded with a space on both sides and given class xl24, which
                    // the HTML header maps to the text number format.
                    string dato = " " + HttpUtility.HtmlEncode(item.ToString()) + " ";
                    xmlDoc.Append("<td class=xl24>" + dato + "</td>");
                }
                xmlDoc.Append("</tr>");
            }
            xmlDoc.Append("</table></p>");
            return xmlDoc.ToString();
        }

        /// <summary>
        /// Writes the HTML head with the Office namespaces, the ProgId meta tag marking it as a
        /// spreadsheet, document properties and a style block. It ends by opening the body and a
        /// paragraph, which EscribePiePaginaHtml must close, so the two calls have to be paired
        /// around the table output.
        /// </summary>
        public static void EscribeEncabezadoHtml(StreamWriter w)
        {
            System.Text.StringBuilder htm = new System.Text.StringBuilder();
            htm.Append("<html xmlns:o=\"urn:schemas-microsoft-com:office:office\"\r\n");
            htm.Append("xmlns:x=\"urn:schemas-microsoft-com:office:excel\"\r\n");
            htm.Append("xmlns=\"http://www.w3.org/TR/REC-html40\">\r\n");
            htm.Append("<head>\r\n");
            htm.Append("<meta http-equiv=Content-Type content=\"text/html; charset=UTF-8\">\r\n");
            htm.Append("<meta name=ProgId content=Excel.Sheet>\r\n");
            htm.Append("<meta name=Generator content=\"Microsoft Excel 9\">\r\n");
            htm.Append("<link rel=File-List href=\"./Libro1_archivos/filelist.xml\">\r\n");
            htm.Append("<link rel=Edit-Time-Data href=\"./Libro1_archivos/editdata.mso\">\r\n");
            htm.Append("<link rel=OLE-Object-Data href=\"./Libro1_archivos/oledata.mso\">\r\n");
            htm.Append("<!--[if gte mso 9]><xml>\r\n");
            htm.Append("<o:DocumentProperties>\r\n");
            htm.Append("<o:Author>Tecnologías de Información</o:Author>\r\n");
            htm.Append("<o:LastAuthor>Tecnologías de Información</o:LastAuthor>\r\n");
            htm.Append("<o:Created>2007-11-29T19:45:49Z</o:Created>\r\n");
            htm.Append("<o:LastSaved>2007-11-29T19:46:37Z</o:LastSaved>\r\n");
            htm.Append("<o:Company>MELTEMEX</o:Company>\r\n");
            htm.Append("<o:Version>9.6926</o:Version>\r\n");
            htm.Append("</o:DocumentProperties>\r\n");
            htm.Append("</xml><![endif]-->\r\n");
            htm.Append("<style>\r\n");
            htm.Append("<!--table\r\n");
            htm.Append("{mso-displayed-decimal-separator:\"\\.\";\r\n");
            htm.Append("mso-displayed-thousand-separator:\"\\,\";}\r\n");
            htm.Append(".style0\r\n");
            htm.Append("mso-number-format:General;\r\n");
            // Class xl24 uses mso-number-format "\@", the text format, so cells with this class
            // are shown as typed text rather than reinterpreted as numbers or dates.
            htm.Append(".xl24\r\n");
            htm.Append("{mso-style-parent:style0;\r\n");
            htm.Append("mso-number-format:\"\\@\";}");
            htm.Append("-->\r\n");
            htm.Append("</style>\r\n");
            htm.Append("<!--[if gte mso 9]><xml>\r\n");
            htm.Append("<x:ExcelWorkbook>\r\n");
            htm.Append("<x:ProtectStructure>False</x:ProtectStructure>\r\n");
            htm.Append("<x:ProtectWindows>False</x:ProtectWindows>\r\n");
            htm.Append("</x:ExcelWorkbook>\r\n");
            htm.Append("</xml><![endif]-->\r\n");
            htm.Append("  </head>\r\n");
            htm.Append("<body link=blue vlink=purse>\r\n");
            // The body and the p element stay open here for the tables written next.
            htm.Append("<p>\r\n");

            w.Write(htm.ToString());

        }

        /// <summary>
        /// Closes the paragraph, body and html elements opened by EscribeEncabezadoHtml.
        /// </summary>
        public static void EscribePiePaginaHtml(StreamWriter w)
        {
            System.Text.StringBuilder htm = new System.Text.StringBuilder();

            htm.Append("</p>");
            htm.Append(" </body>");
            htm.Append("</html>");
            w.Write(htm.ToString());
        }

        /// <summary>
        /// Same create, write, reread and delete sequence as Generar, but it writes the HTML
        /// header, one HojaHtml table per DataTable and the footer.
        /// </summary>
        public static byte[] GenerarHtml(string nombreArchivo, DataSet ds)
        {
            byte[] dataArray;
            FileStream fs = new FileStream(nombreArchivo, FileMode.Create, FileAccess.ReadWrite);
            StreamWriter sw = new StreamWriter(fs);

            EscribeEncabezadoHtml(sw);

            foreach (DataTable dt in ds.Tables)
            {
                sw.Write(HojaHtml(dt));
            }

            EscribePiePaginaHtml(sw);

            // Closing flushes the writer before the file is reopened for reading.
            sw.Close();


            fs = new FileStream(nombreArchivo, FileMode.Open);
            dataArray = new byte[fs.Length];
            fs.Read(dataArray, 0, Convert.ToInt32(fs.Length));
            fs.Close();
            File.Delete(nombreArchivo);
            return dataArray;
        }

        /// <summary>
        /// Like the first Generar, but each sheet gets a title block and column widths from
        /// draConfiguracionReportes. Every DataTable in ds gets the same sheet name and title from
        /// titleReport.
        /// </summary>
        public static byte[] Generar(string nombreArchivo, DataSet ds, string titleReport, DataRow[] draConfiguracionReportes)
        {
            FileStream fs = new FileStream(nombreArchivo, FileMode.Create, FileAccess.ReadWrite);
            StreamWriter sw = new StreamWriter(fs);

            sw.Write(Encabezado());

            foreach (DataTable dt in ds.Tables)
            {

                // This Hoja overload returns the whole worksheet as one string, which is written
                // in a single call.
                sw.Write(Hoja(dt, titleReport, draConfiguracionReportes));
            }

            sw.Write("</Workbook>\r\n");

            sw.Close();


            fs = new FileStream(nombreArchivo, FileMode.Open);
            byte[] dataArray = new byte[fs.Length];
            fs.Read(dataArray, 0, Convert.ToInt32(fs.Length));
            fs.Close();
            File.Delete(nombreArchivo);
            return dataArray;
        }

        /// <summary>
        /// Builds a worksheet named after titleReport. Column widths come from the configuration
        /// rows, three merged rows (blank, title, blank) are placed above the header row, and then
        /// come the data rows, typed as in the other overload.
        /// </summary>
        private static string Hoja(DataTable dt, string titleReport, DataRow[] draConfiguracionReportes)
        {
           string   titleNew = string.Empty; 
            //arma xmlDoc y la retorna como string
            System.Text.StringBuilder xmlDoc = new System.Text.StringBuilder();
            // Slashes become spaces in both the sheet name and the title row.
            if (titleReport.Contains("/"))
            {
                titleReport = titleReport.Replace("/"," ");
            }
            // Titles over 30 characters are cut to their first 29 for the sheet name. For example,
            // a 35-character title is named by its first 29 characters, while one of exactly 30 is
            // kept whole.
            if (titleReport.Length > 30)
            {
                titleNew = titleReport.Remove(29);
                xmlDoc.Append("<Worksheet ss:Name='" + SecurityElement.Escape(titleNew) + "'>\r\n");
            }
            else
            {
             xmlDoc.Append("<Worksheet ss:Name='" + SecurityElement.Escape(titleReport) + "'>\r\n");
            }
            
            // ExpandedRowCount adds four rows to the data rows: blank, title, blank and header.
            // For example, 10 DataRows give 14.
            xmlDoc.Append("   <Table ss:ExpandedColumnCount=\"" + dt.Columns.Count + "\" ss:ExpandedRowCount=\"" + (dt.Rows.Count + 4) + "\" x:FullColumns=\"1\" x:FullRows=\"1\" ss:StyleID=\"detalle\">\r\n");

            // Configuration rows are matched to columns by position. A column past the last
            // configuration row keeps the last width read, or 50 if there are none. For example,
            // widths 80, 120 and 60 for five columns give 80, 120, 60, 60, 60.
            int contColumn=0;
            int widthColumn=50;
            foreach (DataColumn dc in dt.Columns)
            {
                if (contColumn < draConfiguracionReportes.Length)
                {
                    // int.Parse throws FormatException if a Width value is not an integer.
                    widthColumn = int.Parse(draConfiguracionReportes[contColumn]["Width"].ToString());
                    contColumn++;
                }

                xmlDoc.Append("<Column ss:Width=\"" + widthColumn + "\">" + SecurityElement.Escape(dc.ColumnName) + "</Column>\r\n");
            }
            xmlDoc.Append("<Row>\r\n");
            // MergeAcross counts the extra cells covered. For example, with 5 columns, a value of
            // 4 spans all five.
            xmlDoc.Append("<Cell ss:MergeAcross=\"" + (dt.Columns.Count - 1) + "\">");
            xmlDoc.Append("<Data ss:Type=\"String\">");
            xmlDoc.Append(string.Empty);
            xmlDoc.Append("</Data></Cell>\r\n");
            xmlDoc.Append("</Row>\r\n");
            xmlDoc.Append("<Row>\r\n");
            // The title row shows the whole title after slash replacement, not the shortened sheet
            // name.
            xmlDoc.Append("<Cell ss:StyleID=\"title\" ss:MergeAcross=\"" + (dt.Columns.Count - 1) + "\">");
            xmlDoc.Append("<Data ss:Type=\"String\">");
            xmlDoc.Append(SecurityElement.Escape(titleReport));
            xmlDoc.Append("</Data></Cell>\r\n");
            xmlDoc.Append("</Row>\r\n");
            xmlDoc.Append("<Row>\r\n");
            xmlDoc.Append("<Cell ss:MergeAcross=\"" + (dt.Columns.Count - 1) + "\">");
            xmlDoc.Append("<Data ss:Type=\"String\">");
            xmlDoc.Append(string.Empty);
            xmlDoc.Append("</Data></Cell>\r\n");
            xmlDoc.Append("</Row>\r\n");


            xmlDoc.Append("<Row>\r\n");
            foreach (DataColumn dc in dt.Columns)
                if (!dc.ColumnName.StartsWith("Columna")) xmlDoc.Append("<Cell ss:StyleID=\"encabezado\"><Data ss:Type=\"String\">" + SecurityElement.Escape(dc.ColumnName) + "</Data></Cell>\r\n");
            xmlDoc.Append("</Row>\r\n");

            // Data rows follow the same type-to-cell rules as the other Hoja overload.
            foreach (DataRow dr in dt.Rows)
            {
                xmlDoc.Append("<Row>\r\n");
                foreach (object item in dr.ItemArray)
                {
                    switch (item.GetType().ToString())
                    {
                        case "System.Double":
                        case "System.Decimal":
                        case "System.Int32":
                            xmlDoc.Append("<Cell><Data ss:Type=\"Number\">");
                            xmlDoc.Append(item.ToString());
                            break;
                        case "System.String":
                        case "System.DBNull":
                        default:
                            xmlDoc.Append("<Cell><Data ss:Type=\"String\">");
                            xmlDoc.Append(SecurityElement.Escape(item.ToString()));
                            break;
                    }
                    xmlDoc.Append("</Data></Cell>\r\n");
                }
                xmlDoc.Append("</Row>\r\n");
            }

            xmlDoc.Append("</Table>\r\n");
            xmlDoc.Append("</Worksheet>\r\n");
            
            return xmlDoc.ToString();
        }

        /// <summary>
        /// Same file sequence as the other GenerarHtml, but each table is preceded by the title
        /// block from HojaHtml(dt, titleReport).
        /// </summary>
        public static byte[] GenerarHtml(string nombreArchivo, DataSet ds, string titleReport)
        {
            FileStream fs = new FileStream(nombreArchivo, FileMode.Create, FileAccess.ReadWrite);
            StreamWriter sw = new StreamWriter(fs);

            EscribeEncabezadoHtml(sw);

            foreach (DataTable dt in ds.Tables)
            {
                sw.Write(HojaHtml(dt, titleReport));
            }

            EscribePiePaginaHtml(sw);

            // Closing flushes all HTML text to the file before it is reread.
            sw.Close();


            fs = new FileStream(nombreArchivo, FileMode.Open);
  
            

            byte[] dataArray = new byte[fs.Length];

            fs.Read(dataArray, 0, Convert.ToInt32(fs.Length));
            fs.Close();
            
            File.Delete(nombreArchivo);
            
            return dataArray;
        }

        /// <summary>
        /// Emits a borderless table of three rows (blank, title, blank), each spanning all columns,
        /// followed by the bordered data table built as in the other HojaHtml.
        /// </summary>
        private static string HojaHtml(DataTable dt, string titleReport)
        {
            //arma xmlDoc y la retorna como string
            System.Text.StringBuilder xmlDoc = new System.Text.StringBuilder();
            xmlDoc.Append("<p><table border='0'>");

            xmlDoc.Append("<tr>");
            // colspan uses the total column count, including columns whose header is skipped
            // below.
            xmlDoc.Append("<td colspan='" + dt.Columns.Count.ToString() + "'>");
            xmlDoc.Append(string.Empty);
            xmlDoc.Append("</td>");
            xmlDoc.Append("</tr>");

            xmlDoc.Append("<tr style=\"font-weight:bold;font-size: 16px;color: black;\">");
            xmlDoc.Append("<td colspan='" + dt.Columns.Count.ToString() + "'>");
            // The title is HTML-encoded, so characters such as & or < are shown literally rather
            // than parsed as markup.
            xmlDoc.Append(HttpUtility.HtmlEncode(titleReport));
            xmlDoc.Append("</td>");
            xmlDoc.Append("</tr>");

            xmlDoc.Append("<tr>");
            xmlDoc.Append("<td class=xl24 colspan='" + dt.Columns.Count.ToString() + "'>");
            xmlDoc.Append(string.Empty);
            xmlDoc.Append("</td>");
            xmlDoc.Append("</tr>");

            xmlDoc.Append("</table>");


            // The data table is separate from the title table, so its column widths are not
            // affected by the spanning title cells.
            xmlDoc.Append("<table border='1'>");
            xmlDoc.Append("<tr style=\"color: #1F4F73;\">");
            foreach (DataColumn dc in dt.Columns)
                if (!dc.ColumnName.StartsWith("Columna")) xmlDoc.Append("<td  style='background:#BFBFBF; align: left;' ><b>" + HttpUtility.HtmlEncode(dc.ColumnName) + "</b></td>");
            xmlDoc.Append("</tr>");
            foreach (DataRow dr in dt.Rows)
            {
                xmlDoc.Append("<tr align='left'>");
                foreach (object item in dr.ItemArray)
                {
                    string dato = " " + HttpUtility.HtmlEncode(item.ToString()) + " ";
                    xmlDoc.Append("<td class=xl24>" + dato + "</td>");
                }
                xmlDoc.Append("</tr>");
            }
            xmlDoc.Append("</table></p>");
            return xmlDoc.ToString();
        }
        }

}
