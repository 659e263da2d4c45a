/*
 * Produces report files for web responses. Crystal report definitions are loaded from a virtual
 * path, bound to a DataSet and parameters, exported in the requested format and streamed to the
 * HTTP response. Prepared reports are printed to memory and streamed directly, unless their title
 * and format call for Excel post-processing with the Open XML SDK. That post-processing writes the
 * bytes to a temp file under ~/Reportes/Temp/, renames sheets by position through NombreHoja, and
 * may add internal hyperlinks at marker cells located by GetCellReference. It then writes the file
 * to the current response and deletes it. Most methods rely on HttpContext.Current, so they need a
 * live ASP.NET request.
 */
namespace SupplyTrack.Tools
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Web;

    using CrystalDecisions.CrystalReports.Engine;
    using Brimelor.Shared.Tools;
    using MELTEMEX.SupplyTrack.Clases;
    
    using System.Linq;
    using DocumentFormat.OpenXml;
    using DocumentFormat.OpenXml.Packaging;
    using DocumentFormat.OpenXml.Spreadsheet;
    using CrystalDecisions.Shared;

    public static class ReportTool
    {
        #region Constants
        /// <summary>
        /// Base name for the downloaded file when SendReport is given a null title.
        /// </summary>
        public const string DEFAULT_FILENAME = "report";
        #endregion

        #region Methods
        /// <summary>
        /// Returns an open ReportDocument bound to the whole DataSet. Callers own it and must close
        /// and dispose it, as SendReport does in its finally block.
        /// </summary>
        public static ReportDocument LoadReport(string virtualPath, DataSet dataSet, IDictionary<string, object> parameters)
        {
            // The virtual path is resolved against the current request's server, so this fails
            // outside a request.
            string path = HttpContext.Current.Server.MapPath(virtualPath);

            ReportDocument report = new ReportDocument();
            report.Load(path);
            report.SetDataSource(dataSet);

            // With a null dictionary the caller's parameters are skipped, but the default
            // parameters below are still applied.
            if (parameters != null)
            {
                foreach (string key in parameters.Keys)
                {
                    // Each parameter is set on its own, so a key the report rejects is dropped and
                    // the remaining keys are still applied.
                    try
                    {
                        report.SetParameterValue(key, parameters[key]);
                    }
                    catch { }
                }
            }

            // Runs on every load, after the caller's values have been set.
            clsImpresionDocumentos.IncludeDefaultParameters(report);

            return report;
        }

        /// <summary>
        /// Any failure in mapping, loading, exporting or sending is rethrown as "Report creation
        /// error" with the original exception as inner exception. The finally block still releases
        /// the report.
        /// </summary>
        public static void SendReport(System.Web.HttpResponse response, string crystalReportPath, DataSet dataSet, IDictionary<string, object> parameters, string title, ReportFormat format)
        {
            ReportDocument report = null;

            try
            {
                // Mapped first so that the media type, the extension and the export all come from
                // the same Crystal format. For example, ReportFormat.XLS becomes Excel for all
                // three.
                CrystalDecisions.Shared.ExportFormatType frmt = ToExportFormatType(format);

                report = ReportTool.LoadReport(crystalReportPath, dataSet, parameters);

                string type = MediaTypes.GetMediaType(frmt);
                string extension = MediaTypes.GetExtension(frmt);
                // A null title falls back to DEFAULT_FILENAME, so a PDF request without a title is
                // sent as "report" plus the extension MediaTypes returns for PortableDocFormat.
                string fileName = FileTool.SetExtension(title ?? DEFAULT_FILENAME, extension);

                // The export stream is disposed as soon as SendStream returns, before the report
                // itself is closed.
                using (Stream stream = report.ExportToStream(frmt))
                {
                    FileTool.SendStream(response, stream, type, fileName);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Report creation error", ex);
            }
            finally
            {
                // report is still null when format mapping or loading threw, and this guard skips
                // Close and Dispose in that case.
                if (report != null)
                {
                    report.Close();
                    report.Dispose();
                }
            }
        }

        /// <summary>
        /// Takes the path, data, parameters and title from the item. GenerateDataSource and
        /// GenerateParameters each run once per call, before any report is loaded.
        /// </summary>
        public static void SendReport(System.Web.HttpResponse response, ReportFormat format, IReportItem item)
        {
            SendReport(response, item.ReportVirtualPath, item.GenerateDataSource(), item.GenerateParameters(), item.ReportTitle, format);
        }

        /// <summary>
        /// XLS and Excel both map to Crystal Excel, and Screen maps to HTML 4.0. PDF and any
        /// unlisted value fall through to PDF, so no enum value makes this throw.
        /// </summary>
        public static CrystalDecisions.Shared.ExportFormatType ToExportFormatType(ReportFormat format)
        {
            switch (format)
            {
                case ReportFormat.XLS:
                case ReportFormat.Excel:
                    return CrystalDecisions.Shared.ExportFormatType.Excel;
                case ReportFormat.DOC:
                    return CrystalDecisions.Shared.ExportFormatType.WordForWindows;
                case ReportFormat.Screen:
                    return CrystalDecisions.Shared.ExportFormatType.HTML40;
                case ReportFormat.PDF:
                default:
                    return CrystalDecisions.Shared.ExportFormatType.PortableDocFormat;
            }
        }

        /// <summary>
        /// Prints the whole prepared report into memory, then picks a path. A title and format
        /// accepted by NeedChangeSheetName go to a sheet-rewriting method, which writes the
        /// response itself. Anything else is sent as an attachment, or inline when ReportInScreen
        /// is true. ReportInScreen has no effect on the sheet-rewriting path.
        /// </summary>
        public static void Send(System.Web.HttpResponse response, Brimelor.Shared.Reporting.PreparedReport preparedReport, bool ReportInScreen = false)
        {
            string type = preparedReport.GetMediaType();
            string fileName = preparedReport.GetFileName();
            using (MemoryStream stream = new MemoryStream())
            {
                preparedReport.Print(stream);
                // ToArray copies the full buffer whatever the stream position is; these bytes feed
                // the sheet-rewriting methods.
                byte[] outputFile = stream.ToArray();

                if (ReportTool.NeedChangeSheetName(preparedReport.ReportTitle, preparedReport.ReportFormat))
                {
                    // These cases must mirror the titles accepted by NeedChangeSheetName. A title
                    // accepted there but missing here leaves this method without writing any
                    // response.
                    switch (preparedReport.ReportTitle)
                    {
                        // Renames up to 17 sheets and adds thirteen fixed hyperlinks on the
                        // control sheet.
                        case "AuditoriaPreDescarga":
                            ReportTool.ChangeSheetNames(outputFile, fileName,preparedReport.ReportTitle);
                            break;
                        // Renames up to 24 sheets and links summary markers ver1 to ver22 to
                        // sheets 2 to 23.
                        case "ValidacionMLDTS":
                            ReportTool.ChangeSheetNamesReporteValidacionMLDTS(outputFile, fileName, preparedReport.ReportTitle);
                            break;
                        case "Import-Export Report for BRINOVO":                                                                             
                        // Caso cuando el reporte solo necesita el cambio de nombre a las hojas de excel
                        // pero no se agregan hipervinculos entre hojas
                        ReportTool.ChangeSheetNamesImportExportReportforBRINOVO(outputFile, fileName, preparedReport.ReportTitle);
                            break;
                        
                    }                    
                }
                else
                {
                    // Default path: the printed bytes go out through SendStream.
                    if (!ReportInScreen)
                    {
                        FileTool.SendStream(response, stream.ToArray(), type, fileName);
                    }
                    else
                    {
                        // On-screen viewing sends the same bytes through SendStreamInline instead.
                        FileTool.SendStreamInline(response, stream.ToArray(), type, fileName);
                    }
                }
            }
        }

        /// <summary>
        /// Converts to the format strings used on the prepared-report side. XLS and Excel both
        /// become "Excel", DOC becomes "WORD", and Screen or any other value gives an empty string.
        /// "Excel" is one of the two strings NeedChangeSheetName accepts.
        /// </summary>
        public static string ReportFormatToPreparedReportFormat(ReportFormat format)
        {
            switch (format)
            {
                case ReportFormat.PDF:
                    return "PDF";
                case ReportFormat.XLS:
                case ReportFormat.Excel:
                    return "Excel";
                case ReportFormat.DOC:
                    return "WORD";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Cleans only the first table, and in it only string-typed columns. The DataSet is changed
        /// in place and the same instance is returned; with no tables, Tables[0] throws.
        /// </summary>
        public static DataSet removeSpecialCharacters(DataSet dataSet)
        {
            // The class keeps tab, line feed, carriage return and printable ASCII from space to
            // tilde. The carets after the first are literal and already inside that range.
            // Everything else is removed, so "Descripción" becomes "Descripcin".
            System.Text.RegularExpressions.Regex myRegex = new System.Text.RegularExpressions.Regex(@"[^\u0009^\u000A^\u000D^\u0020-\u007E]");

            for (int i = 0; i < dataSet.Tables[0].Columns.Count; i++)
            {
                if (dataSet.Tables[0].Columns[i].DataType == typeof(string))
                {
                    for (int j = 0; j < dataSet.Tables[0].Rows.Count; j++)
                    {
                        string aux = dataSet.Tables[0].Rows[j][i].ToString();
                        // A DBNull cell turns into "" via ToString, so null string cells come back
                        // as empty strings.
                        dataSet.Tables[0].Rows[j][i] = myRegex.Replace(aux, "");
                    }
                }
            }
            return dataSet;
        }
        
        /// <summary>
        /// Writes the bytes to a temp file named fileName and renames the sheets by position. It
        /// then finds markers LINK0 to LINK12 from row 10 of the "TORRE DE CONTROL" sheet and adds
        /// links to other sheets' A1 on the worksheet with id "rId6". Finally it sends the file as
        /// an xlsx attachment, closes the response and deletes the file.
        /// </summary>
        public static void ChangeSheetNames(byte[] outputFile, string fileName, string nameReport)
        {
            // File.Create overwrites any temp file with the same name. The stream is closed before
            // the Open XML package opens that path.
            using (FileStream SourceStream = File.Create(HttpContext.Current.Server.MapPath("~/Reportes/Temp/") + fileName))
            {
                SourceStream.Write(outputFile, 0, outputFile.Length);
            }

            string FinalPathAndFileName = HttpContext.Current.Server.MapPath("~/Reportes/Temp/") + fileName;
            string outputFileName = HttpContext.Current.Server.MapPath("~/Reportes/Temp/") + fileName;
            SpreadsheetDocument spreadsheetDocument = SpreadsheetDocument.Open(outputFileName, true);

            int count = 0;
            // Sheets must be renamed before the marker search, because GetCellReference finds the
            // control sheet by its new name.
            foreach (Sheet s in spreadsheetDocument.WorkbookPart.Workbook.Sheets)
            {
                count++;
                // count is 1-based. The first sheet becomes "TORRE DE CONTROL" and the eighth
                // "IMPORTACIONES"; any sheet after the seventeenth is named by its position
                // number.
                string nombreHoja = ReportTool.NombreHoja(count, nameReport);
                s.Name = nombreHoja;
            }

            // Substring(1) drops one leading column letter and a fixed column is put in front. A
            // LINK0 marker at "B14" gives "I14". Each marker must sit in a single-letter column
            // between rows 10 and 199 for this to yield its row.
            string hyperlink1 = "I" + GetCellReference(FinalPathAndFileName, "TORRE DE CONTROL", 10, "LINK0", spreadsheetDocument).Substring(1);
            string hyperlink2 = "E" + GetCellReference(FinalPathAndFileName, "TORRE DE CONTROL", 10, "LINK1", spreadsheetDocument).Substring(1);
            string hyperlink3 = "I" + GetCellReference(FinalPathAndFileName, "TORRE DE CONTROL", 10, "LINK2", spreadsheetDocument).Substring(1);
            string hyperlink4 = "I" + GetCellReference(FinalPathAndFileName, "TORRE DE CONTROL", 10, "LINK3", spreadsheetDocument).Substring(1);
            string hyperlink5 = "K" + GetCellReference(FinalPathAndFileName, "TORRE DE CONTROL", 10, "LINK4", spreadsheetDocument).Substring(1);
            string hyperlink6 = "K" + GetCellReference(FinalPathAndFileName, "TORRE DE CONTROL", 10, "LINK5", spreadsheetDocument).Substring(1);
            string hyperlink7 = "K" + GetCellReference(FinalPathAndFileName, "TORRE DE CONTROL", 10, "LINK6", spreadsheetDocument).Substring(1);
            string hyperlink8 = "K" + GetCellReference(FinalPathAndFileName, "TORRE DE CONTROL", 10, "LINK7", spreadsheetDocument).Substring(1);
            string hyperlink9 = "K" + GetCellReference(FinalPathAndFileName, "TORRE DE CONTROL", 10, "LINK8", spreadsheetDocument).Substring(1);
            string hyperlink10 = "K" + GetCellReference(FinalPathAndFileName, "TORRE DE CONTROL", 10, "LINK9", spreadsheetDocument).Substring(1);
            string hyperlink11 = "K" + GetCellReference(FinalPathAndFileName, "TORRE DE CONTROL", 10, "LINK10", spreadsheetDocument).Substring(1);
            string hyperlink12 = "K" + GetCellReference(FinalPathAndFileName, "TORRE DE CONTROL", 10, "LINK11", spreadsheetDocument).Substring(1);
            string hyperlink13 = "K" + GetCellReference(FinalPathAndFileName, "TORRE DE CONTROL", 10, "LINK12", spreadsheetDocument).Substring(1);                       

            IEnumerable<Sheet> sheets = spreadsheetDocument.WorkbookPart.Workbook.GetFirstChild<Sheets>().Elements<Sheet>();
            // The target worksheet is chosen by the fixed relationship id "rId6", not by sheet
            // name.
            WorksheetPart worksheetPart = spreadsheetDocument.WorkbookPart.GetPartById("rId6") as WorksheetPart;

            DocumentFormat.OpenXml.Spreadsheet.Hyperlinks hyperlinks = new DocumentFormat.OpenXml.Spreadsheet.Hyperlinks();


            // Each Location points at A1 of a renamed sheet and is quoted because the names
            // contain spaces. The text must match NombreHoja's output exactly or the link has no
            // target.
            DocumentFormat.OpenXml.Spreadsheet.Hyperlink hyperlink21 = new DocumentFormat.OpenXml.Spreadsheet.Hyperlink() { Reference = hyperlink1, Location = "'AUDITORIA GLOSA'!A1", Display = "ver" };

            DocumentFormat.OpenXml.Spreadsheet.Hyperlink hyperlink22 = new DocumentFormat.OpenXml.Spreadsheet.Hyperlink() { Reference = hyperlink2, Location = "'DISCREPANCIAS GLOSA'!A1", Display = "ver" };

            DocumentFormat.OpenXml.Spreadsheet.Hyperlink hyperlink23 = new DocumentFormat.OpenXml.Spreadsheet.Hyperlink() { Reference = hyperlink3, Location = "'IMPORTACIONES'!A1", Display = "ver" };

            DocumentFormat.OpenXml.Spreadsheet.Hyperlink hyperlink24 = new DocumentFormat.OpenXml.Spreadsheet.Hyperlink() { Reference = hyperlink4, Location = "'EXPORTACIONES'!A1", Display = "ver" };

            DocumentFormat.OpenXml.Spreadsheet.Hyperlink hyperlink25 = new DocumentFormat.OpenXml.Spreadsheet.Hyperlink() { Reference = hyperlink5, Location = "'IMPORTACIONES'!A1", Display = "ver" };

            DocumentFormat.OpenXml.Spreadsheet.Hyperlink hyperlink26 = new DocumentFormat.OpenXml.Spreadsheet.Hyperlink() { Reference = hyperlink6, Location = "'EXPORTACIONES'!A1", Display = "ver" };

            DocumentFormat.OpenXml.Spreadsheet.Hyperlink hyperlink27 = new DocumentFormat.OpenXml.Spreadsheet.Hyperlink() { Reference = hyperlink7, Location = "'INVENTARIO NEGATIVO 1-1 y BOM'!A1", Display = "ver" };

            DocumentFormat.OpenXml.Spreadsheet.Hyperlink hyperlink28 = new DocumentFormat.OpenXml.Spreadsheet.Hyperlink() { Reference = hyperlink8, Location = "'INVENTARIO POSITIVO 1-1 y BOM'!A1", Display = "ver" };

            DocumentFormat.OpenXml.Spreadsheet.Hyperlink hyperlink29 = new DocumentFormat.OpenXml.Spreadsheet.Hyperlink() { Reference = hyperlink9, Location = "'EXPORTACIONES'!A1", Display = "ver" };

            DocumentFormat.OpenXml.Spreadsheet.Hyperlink hyperlink30 = new DocumentFormat.OpenXml.Spreadsheet.Hyperlink() { Reference = hyperlink10, Location = "'MODELOS BOM (SI-NO)'!A1", Display = "ver" };

            DocumentFormat.OpenXml.Spreadsheet.Hyperlink hyperlink31 = new DocumentFormat.OpenXml.Spreadsheet.Hyperlink() { Reference = hyperlink11, Location = "'IMPORTACIONES'!A1", Display = "ver" };

            DocumentFormat.OpenXml.Spreadsheet.Hyperlink hyperlink32 = new DocumentFormat.OpenXml.Spreadsheet.Hyperlink() { Reference = hyperlink12, Location = "'PARTES BOM(SI-N0)'!A1", Display = "ver" };

            DocumentFormat.OpenXml.Spreadsheet.Hyperlink hyperlink33 = new DocumentFormat.OpenXml.Spreadsheet.Hyperlink() { Reference = hyperlink13, Location = "'CONVERSIONES BOM'!A1", Display = "ver" };

            


            // Append order sets the order of the entries inside the hyperlinks element.
            hyperlinks.Append(hyperlink21);
            hyperlinks.Append(hyperlink22);
            hyperlinks.Append(hyperlink23);
            hyperlinks.Append(hyperlink24);
            hyperlinks.Append(hyperlink25);
            hyperlinks.Append(hyperlink26);
            hyperlinks.Append(hyperlink27);
            hyperlinks.Append(hyperlink28);
            hyperlinks.Append(hyperlink29);
            hyperlinks.Append(hyperlink30);
            hyperlinks.Append(hyperlink31);
            hyperlinks.Append(hyperlink32);
            hyperlinks.Append(hyperlink33);


            IEnumerable<PageMargins> pageMargins = worksheetPart.Worksheet.Descendants<PageMargins>();
            // The worksheet schema places hyperlinks before pageMargins, so the element goes in
            // front of the first pageMargins. If the sheet has no pageMargins, First throws.
            worksheetPart.Worksheet.InsertBefore(hyperlinks, pageMargins.First());

            worksheetPart.Worksheet.Save();
            spreadsheetDocument.WorkbookPart.Workbook.Save();
            // Close writes the package back to the temp file, which has to happen before the file
            // is read again below.
            spreadsheetDocument.Close();

            //Respuesta excel
            string filePath = HttpContext.Current.Server.MapPath("~/Reportes/Temp/") + fileName;
            System.IO.FileInfo file = new System.IO.FileInfo(filePath);
            byte[] mybyte = File.ReadAllBytes(filePath);

            // The buffered output is cleared so that only the workbook bytes go out, with the temp
            // file name as the attachment name and the file size as Content-Length.
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.AddHeader("Content-Disposition", string.Format("attachment; filename={0}", file.Name));
            HttpContext.Current.Response.AddHeader("Content-Length", file.Length.ToString());
            HttpContext.Current.Response.ContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";

            HttpContext.Current.Response.BinaryWrite(mybyte);
            HttpContext.Current.Response.Flush();
            HttpContext.Current.Response.Close();

            // The temp file is deleted only after the response has been closed. If an earlier step
            // throws, the file stays in the temp folder.
            file.Delete();
        }

        /// <summary>
        /// True only for format "EXCELOPENXML" or "Excel" together with one of three exact titles.
        /// Both comparisons are case-sensitive, so "excel" returns false and Send takes the normal
        /// path.
        /// </summary>
        public static bool NeedChangeSheetName(string nameReport,string reportFormat)
        {
            bool resultado = false;
            if (reportFormat == "EXCELOPENXML" || reportFormat == "Excel")
            {
                switch (nameReport)
                {
                    case "AuditoriaPreDescarga":
                        resultado = true;
                        break;
                    case "ValidacionMLDTS":
                        resultado = true;
                        break;
                    case "Import-Export Report for BRINOVO":                        
                        resultado = true;
                        break;
                }
            }
            return resultado;
        }

        /// <summary>
        /// Obtiene el nombre de la hoja segun su posicion y el reporte
        /// </summary>
        /// <returns>Regresa el nombre de la hoja, o su numero si no tiene nombre asignado</returns>
        public static string NombreHoja(int hoja, string nameReport)
        {
            // The default is the position as text, so unknown titles and positions outside a table
            // keep their number. For example, position 25 of "ValidacionMLDTS" returns "25".
            string nombreHoja = Convert.ToString(hoja);
            switch (nameReport)
            {
                // Seventeen positions. Several of these names are hard-coded as link targets in
                // ChangeSheetNames.
                case "AuditoriaPreDescarga":
                    switch (hoja)
                    {
                        case 1:
                            nombreHoja = "TORRE DE CONTROL";
                            break;
                        case 2:
                            nombreHoja = "AUDITORIA GLOSA";
                            break;
                        case 3:
                            nombreHoja = "DISCREPANCIAS GLOSA";
                            break;
                        case 4:
                            nombreHoja = "FORECAST PART=MODEL 1-1 y BOM";
                            break;
                        case 5:
                            nombreHoja = "INVENTARIO POSITIVO 1-1 y BOM";
                            break;
                        case 6:
                            nombreHoja = "INVENTARIO NULL 1-1 y BOM";
                            break;
                        case 7:
                            nombreHoja = "INVENTARIO NEGATIVO 1-1 y BOM";
                            break;
                        case 8:
                            nombreHoja = "IMPORTACIONES";
                            break;
                        case 9:
                            nombreHoja = "EXPORTACIONES";
                            break;
                        case 10:
                            nombreHoja = "PARTES = MODELO";
                            break;
                        case 11:
                            nombreHoja = "MODELOS = PARTE";
                            break;
                        case 12:
                            nombreHoja = "PARTES DIF A MODELOS";
                            break;
                        case 13:
                            nombreHoja = "PARTES BOM(SI-N0)";
                            break;
                        case 14:
                            nombreHoja = "MODELOS BOM (SI-NO)";
                            break;
                        case 15:
                            nombreHoja = "SUSTITUTOS";
                            break;
                        case 16:
                            nombreHoja = "CONVERSIONES BOM";
                            break;
                        case 17:
                            nombreHoja = "CONVERSIONES IMPO EXPO";
                            break;
                    }
                    break;
                // Twenty-four positions. Positions 2 to 23 are the link targets built in
                // ChangeSheetNamesReporteValidacionMLDTS; position 24 is renamed but never linked.
                case "ValidacionMLDTS":
                    switch (hoja)
                    {
                        case 1:
                            nombreHoja = "Resumen Discrepancias ML-DS";
                            break;
                        case 2:
                            nombreHoja = "Pedimentos en ML no en DS";
                            break;
                        case 3:
                            nombreHoja = "Pedimentos en DS no en ML";
                            break;
                        case 4:
                            nombreHoja = "Ped SIN record de pago";
                            break;
                        case 5:
                            nombreHoja = "Fechas de pago dif ML-DS";
                            break;
                        case 6:
                            nombreHoja = "VC-VA-VUSD Ped dif ML-DS";
                            break;
                        case 7:
                            nombreHoja = "VC-VA-VUSD Partida dif ML-DS";
                            break;
                        case 8:
                            nombreHoja = "Fracciones dif ML-DS";
                            break;
                        case 9:
                            nombreHoja = "Pais O-D dif ML-DS";
                            break;
                        case 10:
                            nombreHoja = "Pais V-C dif ML-DS";
                            break;
                        case 11:
                            nombreHoja = "Clave ped dif ML-DS";
                            break;
                        case 12:
                            nombreHoja = "UMC dif ML-DS";
                            break;
                        case 13:
                            nombreHoja = "Contribuciones dif ML-DS";
                            break;
                        case 14:
                            nombreHoja = "Contribuciones en ML-DS.DS-ML";
                            break;
                        case 15:
                            nombreHoja = "Identificadores en ML-DS.DS-ML";
                            break;
                        case 16:
                            nombreHoja = "CantidadDP > CantidadPartida";
                            break;
                        case 17:
                            nombreHoja = "DP sin Partida";
                            break;
                        case 18:
                            nombreHoja = "Facturas Abiertas";
                            break;
                        case 19:
                            nombreHoja = "Materiales sin unidad de medida";
                            break;
                        case 20:
                            nombreHoja = "Ped no ligados a facturas";
                            break;
                        case 21:
                            nombreHoja = "Tipo de cambio";
                            break;
                        case 22:
                            nombreHoja = "Descripción";
                            break;
                        case 23:
                            nombreHoja = "UMT";
                            break;
                        case 24:
                            nombreHoja = "Regla 8va";
                            break;

                    }
                    break;
                // Only two sheets are named. A third sheet would keep "3".
                case "Import-Export Report for BRINOVO":
                    switch (hoja)
                    {
                        case 1:
                            nombreHoja = "Importación";
                            break;
                        case 2:
                            nombreHoja = "Exportación";
                            break;

                    }
                    break;
            }
            return nombreHoja;
        }

        /// <summary>
        /// Looks up the sheet by exact name and scans row indexes from rowIndex up to 199. In each
        /// row it checks cells in document order and returns the first CellReference whose
        /// InnerText equals textToFind. It returns null when the sheet or the text is not found;
        /// filename plays no part in the search.
        /// </summary>
        private static string GetCellReference(string filename, string sheetName, int rowIndex, string textToFind, SpreadsheetDocument spreadsheetDocument)
        {
            WorkbookPart workbookPart = spreadsheetDocument.WorkbookPart;
            Sheet sheet = workbookPart.Workbook.Descendants<Sheet>().Where(s => s.Name == sheetName).FirstOrDefault();

            if (sheet != null)
            {
                WorksheetPart worksheetPart = (spreadsheetDocument.WorkbookPart.GetPartById(sheet.Id) as WorksheetPart); 
                SharedStringTablePart shareStringPart = spreadsheetDocument.WorkbookPart.GetPartsOfType<SharedStringTablePart>().FirstOrDefault();              

                SheetData sheetData = worksheetPart.Worksheet.Elements<SheetData>().First();


                // Row indexes that have no Row element are skipped. The scan never looks past row
                // 199, however long the sheet is.
                for (int index = rowIndex; index < 200; index++)
                {
                    Row row = sheetData.Elements<Row>().Where(r => r.RowIndex == index).FirstOrDefault();

                    if (row != null)
                    {
                        foreach (Cell c in row.Elements<Cell>())
                        {
                            string cellValue;
                            // Matching uses the cell's InnerText as stored in the sheet XML. An
                            // empty cell is compared as "A", so it matches only when textToFind is
                            // "A".
                            if (c.InnerText != null && c.InnerText != string.Empty)
                                cellValue = c.InnerText;
                            else
                                cellValue = "A";


                            if (cellValue == textToFind)
                            {
                                return c.CellReference;
                            }

                        }
                    }
                }

            }
            return null;
        }

        /// <summary>
        /// Does the same temp-file round trip as ChangeSheetNames. Here the links are built in a
        /// loop from positional sheet names, and each link keeps the full reference of its marker
        /// cell.
        /// </summary>
        public static void ChangeSheetNamesReporteValidacionMLDTS(byte[] outputFile, string fileName, string nameReport)
        {
            using (FileStream SourceStream = File.Create(HttpContext.Current.Server.MapPath("~/Reportes/Temp/") + fileName))
            {
                SourceStream.Write(outputFile, 0, outputFile.Length);
            }

            string FinalPathAndFileName = HttpContext.Current.Server.MapPath("~/Reportes/Temp/") + fileName;
            SpreadsheetDocument spreadsheetDocument = SpreadsheetDocument.Open(FinalPathAndFileName, true);

            int count = 0;
            foreach (Sheet s in spreadsheetDocument.WorkbookPart.Workbook.Sheets)
            {
                count++;
                string nombreHoja = ReportTool.NombreHoja(count, nameReport);
                s.Name = nombreHoja;
            }
            DocumentFormat.OpenXml.Spreadsheet.Hyperlinks hyperlinks = new DocumentFormat.OpenXml.Spreadsheet.Hyperlinks();
            // i runs from 1 to 22, and each marker "ver"+i, searched from row 1 of the summary
            // sheet, links to the sheet at position i+1. For example, i=1 links to "'Pedimentos en
            // ML no en DS'!A1" and i=22 to "'UMT'!A1".
            for (int i = 1; i < 23; i++)
            {
                string reference = GetCellReference(FinalPathAndFileName, "Resumen Discrepancias ML-DS", 1, "ver" + i,spreadsheetDocument);
                string location = NombreHoja(i + 1, nameReport);
                DocumentFormat.OpenXml.Spreadsheet.Hyperlink hyperlink = new DocumentFormat.OpenXml.Spreadsheet.Hyperlink() { Reference = reference, Location = "'" + location + "'!A1", Display = "ver" };
                hyperlinks.Append(hyperlink);
            }
            // The same fixed "rId6" lookup as ChangeSheetNames, so the links go on whichever
            // worksheet has that id.
            WorksheetPart worksheetPart = spreadsheetDocument.WorkbookPart.GetPartById("rId6") as WorksheetPart;
            IEnumerable<PageMargins> pageMargins = worksheetPart.Worksheet.Descendants<PageMargins>();            

            // The links are inserted before pageMargins, as the worksheet schema orders them, and
            // Save writes the change to the worksheet part.
            worksheetPart.Worksheet.InsertBefore(hyperlinks, pageMargins.First());
            worksheetPart.Worksheet.Save();

            spreadsheetDocument.WorkbookPart.Workbook.Save();
            spreadsheetDocument.Close();

            //Respuesta excel
            string filePath = HttpContext.Current.Server.MapPath("~/Reportes/Temp/") + fileName;
            System.IO.FileInfo file = new System.IO.FileInfo(filePath);
            byte[] mybyte = File.ReadAllBytes(filePath);

            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.AddHeader("Content-Disposition", string.Format("attachment; filename={0}", file.Name));
            HttpContext.Current.Response.AddHeader("Content-Length", file.Length.ToString());
            HttpContext.Current.Response.ContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";

            HttpContext.Current.Response.BinaryWrite(mybyte);
            HttpContext.Current.Response.Flush();
            HttpContext.Current.Response.Close();

            file.Delete();
        }

        /// <summary>
        /// Does the same temp-file round trip, but only renames sheets; no hyperlinks are added.
        /// Sheets after the second keep their position number as name.
        /// </summary>
        public static void ChangeSheetNamesImportExportReportforBRINOVO(byte[] outputFile, string fileName, string nameReport)
        {
            using (FileStream SourceStream = File.Create(HttpContext.Current.Server.MapPath("~/Reportes/Temp/") + fileName))
            {
                SourceStream.Write(outputFile, 0, outputFile.Length);
            }

            string outputFileName = HttpContext.Current.Server.MapPath("~/Reportes/Temp/") + fileName;
            SpreadsheetDocument spreadsheetDocument = SpreadsheetDocument.Open(outputFileName, true);

            int count = 0;
            foreach (Sheet s in spreadsheetDocument.WorkbookPart.Workbook.Sheets)
            {
                count++;
                string nombreHoja = ReportTool.NombreHoja(count, nameReport);
                s.Name = nombreHoja;
            }
                        
            // Only the workbook is saved, because the sheet names live in the workbook part and no
            // worksheet content changed.
            spreadsheetDocument.WorkbookPart.Workbook.Save();
            spreadsheetDocument.Close();

            //Respuesta excel
            string filePath = HttpContext.Current.Server.MapPath("~/Reportes/Temp/") + fileName;
            System.IO.FileInfo file = new System.IO.FileInfo(filePath);
            byte[] mybyte = File.ReadAllBytes(filePath);

            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.AddHeader("Content-Disposition", string.Format("attachment; filename={0}", file.Name));
            HttpContext.Current.Response.AddHeader("Content-Length", file.Length.ToString());
            HttpContext.Current.Response.ContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";

            HttpContext.Current.Response.BinaryWrite(mybyte);
            HttpContext.Current.Response.Flush();
            HttpContext.Current.Response.Close();

            // The temp file is deleted after the response is closed.
            file.Delete();
        }
        #endregion
    }
}
