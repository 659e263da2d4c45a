/*
 * Loads pipe-delimited text lines from a reader into child rows of a pedimento:
 * SATPedimentoCuentaAduanera rows in ProcessingFile508 and SATPedimentoTasa rows in
 * ProcessingFile509. Both methods first register a file item through GLOSAFilesLoadedBLL. They
 * then read and discard the first line, split each later line on '|', truncate the first three
 * fields, match them against the caller's map of comma-joined keys to pedimento IDs, and convert
 * the remaining columns into typed properties. A per-field failure is logged as an ErrorField
 * detail and leaves that property at its default, while a whole-line failure, including an
 * unmatched key, is logged as ErrorRegister and drops the line. After the stream ends, the rows
 * are grouped by pedimento ID and passed to SetPedimentoCuentasAduaneras or SetPedimentoTasas, and
 * the file item is updated with the counts of lines read and loaded.
 */
#region UsingDirectives

using System;
using System.Collections.Generic;
using System.Linq;

using iTextSharp.text;
using iTextSharp.text.pdf;
using System.IO;

using DAL = SupplyTrack.DAL;
using BE = SupplyTrack.Objects;
using BLL = SupplyTrack.BLL;


#endregion

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Business Logic Layer class for representing SATPedimento entity
    /// </summary>
    public partial class SATPedimentoBLL : GenericBLL<BE.SATPedimento, DAL.SATPedimentoDAL, int, BE.SATPedimentoFinder>
    {
        #region Methods

        /// <summary>
        /// Processing functions
        /// </summary>
        /// <param name="idfile">ID file</param>
        /// <param name="reader">Stream reader</param>
        /// <param name="identity">File unique identifier</param>
        public void ProcessingFile508(int idfile, StreamReader reader, string identity, Dictionary<string, int> SATPedimentoMap)
        {
            // The log helper is built on this object's li, and every detail record below goes
            // through it, so all errors for this file are written against the same loaded-file
            // item.
            BLL.GLOSAFilesLoadedBLL glosaFileBll = new BLL.GLOSAFilesLoadedBLL(this.li);

            BE.GLOSAFilesLoadedItem item = new BE.GLOSAFilesLoadedItem();
            // InsertFileItem creates the log entry before any parsing, and its IdFileItem is
            // stamped on every detail. The call sits outside the try, so a failure here propagates
            // to the caller instead of being logged.
            item = glosaFileBll.InsertFileItem(idfile, identity);
            // Anything that escapes the per-line handling, such as a failure while saving the
            // grouped rows or updating the counts, lands in the outer catch and is logged once.
            try
            {
                string line;
                string[] rowdata;
                // This first line is overwritten by the loop's first ReadLine, so it is never
                // split, parsed or counted.
                line = reader.ReadLine();
                int registers_loaded = 0;
                // gArrLines collects every row that passed the pedimento lookup, across all
                // pedimentos in the file. Rows are split by IdSATPedimento only after the whole
                // stream has been read.
                IList<BE.SATPedimentoCuentaAduanera> gArrLines = new List<BE.SATPedimentoCuentaAduanera>();
                BE.SATPedimento pedimento = new BE.SATPedimento();
                // undupList gets one entry per matched line, so the same ID can appear many times.
                // Duplicates are removed after the loop.
                IList<int> undupList = new List<int>();

                int currentPedimentoID = 0;
                int currentPedimentoID2 = 0;
                // registerCounter is the zero-based index of the current data line, not counting
                // the discarded first line. It is written as RegisterIndex on each detail so that
                // logged errors point back to their line.
                int registerCounter = 0;

                // Reading stops at end of stream. An empty line still enters the loop and splits
                // into a single empty field.
                while ((line = reader.ReadLine()) != null)
                {
                    // Any exception in this block that no field-level try catches, including the
                    // unmatched-key exception thrown below, discards the current row and is
                    // recorded as ErrorRegister for this line.
                    try
                    {
                        BE.SATPedimentoCuentaAduanera temPedimentoRow = new BE.SATPedimentoCuentaAduanera();
                        // Split keeps empty fields, so "A||B" gives three entries. A line with too
                        // few columns makes a later index lookup throw IndexOutOfRangeException,
                        // which that field's catch logs as ErrorField.
                        rowdata = line.Split('|');

                        // The three key parts start empty, so a missing column leaves a blank
                        // part. That blank part then fails the map lookup unless some key has a
                        // matching blank part.
                        string patente = string.Empty;
                        string pedimento1 = string.Empty;
                        string seccion = string.Empty;

                        try
                        {
                            // Only the first four characters are kept, e.g. "123456" becomes
                            // "1234". Reassigning rowdata[0] makes the truncated text the value
                            // that is compared and logged.
                            if (rowdata[0].Length > 4)
                                rowdata[0] = rowdata[0].Substring(0, 4);
                            patente = rowdata[0];
                        }
                        catch (Exception ex)
                        {
                            // A field failure does not abort the line. The detail records the
                            // field's name and declared format, the exception text and the line
                            // index, and processing continues with the next field.
                            BE.GLOSAFilesLoadedItemDetail detail = new BE.GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Patente Aduanal";
                            detail.FieldType = "CARACTER (4)";
                            // The logged value is capped at 100 characters, with "..." appended
                            // when cut, so a 250-character value is stored as 103 characters.
                            detail.FieldValue = (rowdata[0].Length <= 100 ? rowdata[0] : rowdata[0].Substring(0, 100) + "...");
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registerCounter;
                            glosaFileBll.InsertFileItemDetail(detail);
                        }

                        try
                        {
                            // Truncated to seven characters before the lookup, e.g. "12345678"
                            // becomes "1234567".
                            if (rowdata[1].Length > 7)
                                rowdata[1] = rowdata[1].Substring(0, 7);
                            pedimento1 = rowdata[1];
                        }
                        catch (Exception ex)
                        {
                            BE.GLOSAFilesLoadedItemDetail detail = new BE.GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Numero de pedimento";
                            detail.FieldType = "CARACTER (7)";
                            detail.FieldValue = (rowdata[0].Length <= 100 ? rowdata[0] : rowdata[0].Substring(0, 100) + "...");
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registerCounter;
                            glosaFileBll.InsertFileItemDetail(detail);
                        }
                        try
                        {
                            // Truncated to three characters before the lookup.
                            if (rowdata[2].Length > 3)
                                rowdata[2] = rowdata[2].Substring(0, 3);
                            seccion = rowdata[2];
                        }
                        catch (Exception ex)
                        {
                            BE.GLOSAFilesLoadedItemDetail detail = new BE.GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Clave de sección aduanera de despacho";
                            detail.FieldType = "CARACTER (3)";
                            detail.FieldValue = (rowdata[0].Length <= 100 ? rowdata[0] : rowdata[0].Substring(0, 100) + "...");
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registerCounter;
                            glosaFileBll.InsertFileItemDetail(detail);
                        }

                        #region Get pedimento ID

                        // exists decides, after the scan, between keeping the row and throwing the
                        // not-found exception.
                        bool exists = false;
                        // The map is walked entry by entry rather than indexed, because each key
                        // is split and compared part by part. The first matching entry wins.
                        foreach (var pedimentoMap in SATPedimentoMap)
                        {
                            var mapKey = pedimentoMap.Key;
                            var mapValue = pedimentoMap.Value;

                            // Each key is expected to hold three comma-separated parts. A key with
                            // fewer parts makes the index access throw, which ends this line as
                            // ErrorRegister.
                            var splitByComma = mapKey.Split(',');

                            // Example: with map entry "1234,1234567,123" -> 15, a line starting
                            // "1234|1234567|123|" matches and the row gets IdSATPedimento 15,
                            // while "1234|1234567|124|" matches nothing. The comparison is exact
                            // and case-sensitive, and any key parts after the third are ignored.
                            if (patente == splitByComma[0] && pedimento1 == splitByComma[1] && seccion == splitByComma[2])
                            {
                                currentPedimentoID = mapValue;
                                exists = true;

                                // Recorded once per matched line. The grouping after the loop uses
                                // this list to know which pedimentos received rows.
                                undupList.Add(mapValue);
                                //grab the pedimentoID
                                temPedimentoRow.IdSATPedimento  = mapValue;
                                // Breaking here means a later entry with the same three parts is
                                // never considered.
                                break;
                            }
                        }

                        // An unmatched key aborts the line. The row is neither added nor counted
                        // as loaded, and only the ErrorRegister detail remains.
                        if (!exists)
                        {
                            // The message is a resource string with the file identity and the
                            // joined key parts substituted for #File# and #PEDIMENTO#. For
                            // example, parts "1234", "1234567" and "123" become "12341234567123".
                            var tempStringData = Resources.SupplyTrack.NotExistsPedimentoGLOSA.Replace("#File#", identity);
                            tempStringData = tempStringData.Replace("#PEDIMENTO#", patente + pedimento1 + seccion);
                            throw new Exception(tempStringData);
                        }

                        #endregion

                        #region Transform in the corresponded types

                        // From here on, each column is copied or parsed separately. A failure
                        // leaves that property as the new SATPedimentoCuentaAduanera holds it by
                        // default, and the row is still added.
                        try
                        {
                            // Copied as raw text, so the only failure possible here is a missing
                            // column.
                            temPedimentoRow.ClaveInstitucionEmisora = rowdata[3];
                        }
                        catch (Exception ex)
                        {
                            BE.GLOSAFilesLoadedItemDetail detail = new BE.GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Clave de institución emisora";
                            detail.FieldType = "ENTERO(2)";
                            detail.FieldValue = (rowdata[0].Length <= 100 ? rowdata[0] : rowdata[0].Substring(0, 100) + "...");
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registerCounter;
                            glosaFileBll.InsertFileItemDetail(detail);
                        }

                        try
                        {
                            // Also copied as raw text, with no length cut.
                            temPedimentoRow.NumeroCuenta = rowdata[4];
                        }
                        catch (Exception ex)
                        {
                            BE.GLOSAFilesLoadedItemDetail detail = new BE.GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Número de cuenta";
                            detail.FieldType = "ENTERO(17)";
                            detail.FieldValue = (rowdata[0].Length <= 100 ? rowdata[0] : rowdata[0].Substring(0, 100) + "...");
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registerCounter;
                            glosaFileBll.InsertFileItemDetail(detail);
                        }

                        try
                        {
                            // Truncated to seventeen characters before assignment.
                            if (rowdata[5].Length > 17)
                                rowdata[5] = rowdata[5].Substring(0, 17);
                            temPedimentoRow.FolioConstancia = rowdata[5];
                        }
                        catch (Exception ex)
                        {
                            BE.GLOSAFilesLoadedItemDetail detail = new BE.GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Folio de la constancia";
                            detail.FieldType = "CARACTER (17)";
                            detail.FieldValue = (rowdata[0].Length <= 100 ? rowdata[0] : rowdata[0].Substring(0, 100) + "...");
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registerCounter;
                            glosaFileBll.InsertFileItemDetail(detail);
                        }

                        try
                        {
                            // DateTime.Parse follows the current culture, so the accepted date
                            // layouts depend on the machine's regional settings. An unparseable
                            // date leaves FechaConstancia at its default.
                            temPedimentoRow.FechaConstancia = DateTime.Parse(rowdata[6]);
                        }
                        catch (Exception ex)
                        {
                            BE.GLOSAFilesLoadedItemDetail detail = new BE.GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Fecha de la constancia";
                            detail.FieldType = "FECHA";
                            detail.FieldValue = (rowdata[0].Length <= 100 ? rowdata[0] : rowdata[0].Substring(0, 100) + "...");
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registerCounter;
                            glosaFileBll.InsertFileItemDetail(detail);
                        }
                        try
                        {
                            // Raw text copy; only a missing column can fail here.
                            temPedimentoRow.ClaveTipoCuenta = rowdata[7];
                        }
                        catch (Exception ex)
                        {
                            BE.GLOSAFilesLoadedItemDetail detail = new BE.GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Clave de tipo de cuenta";
                            detail.FieldType = "ENTERO(2)";
                            detail.FieldValue = (rowdata[0].Length <= 100 ? rowdata[0] : rowdata[0].Substring(0, 100) + "...");
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registerCounter;
                            glosaFileBll.InsertFileItemDetail(detail);
                        }
                        try
                        {
                            // Raw text copy, the same as the other key columns.
                            temPedimentoRow.ClaveGarantia = rowdata[8];
                        }
                        catch (Exception ex)
                        {
                            BE.GLOSAFilesLoadedItemDetail detail = new BE.GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Clave de garantía";
                            detail.FieldType = "ENTERO(2)";
                            detail.FieldValue = (rowdata[0].Length <= 100 ? rowdata[0] : rowdata[0].Substring(0, 100) + "...");
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registerCounter;
                            glosaFileBll.InsertFileItemDetail(detail);
                        }
                        try
                        {
                            // decimal.Parse uses the current culture's separators and rejects
                            // empty text, so an empty column is logged as ErrorField and
                            // ValorUnitarioTitulo keeps its default. No rounding to the declared
                            // scale is applied.
                            decimal value = decimal.Parse(rowdata[9]);
                            temPedimentoRow.ValorUnitarioTitulo = value;
                        }
                        catch (Exception ex)
                        {
                            BE.GLOSAFilesLoadedItemDetail detail = new BE.GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Valor unitario del titulo";
                            detail.FieldType = "NUMÉRICO (14,4)";
                            detail.FieldValue = (rowdata[0].Length <= 100 ? rowdata[0] : rowdata[0].Substring(0, 100) + "...");
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registerCounter;
                            glosaFileBll.InsertFileItemDetail(detail);
                        }
                        try
                        {
                            // Same parsing rules. For example, "1500.25" yields 1500.25 under a
                            // culture whose decimal separator is '.'.
                            decimal value = decimal.Parse(rowdata[10]);
                            temPedimentoRow.TotalGarantia = value;
                        }
                        catch (Exception ex)
                        {
                            BE.GLOSAFilesLoadedItemDetail detail = new BE.GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Total de la garantía";
                            detail.FieldType = "NUMÉRICO (14,2)";
                            detail.FieldValue = (rowdata[0].Length <= 100 ? rowdata[0] : rowdata[0].Substring(0, 100) + "...");
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registerCounter;
                            glosaFileBll.InsertFileItemDetail(detail);
                        }
                        try
                        {
                            // Parsed like the other decimal columns; a failure leaves CantidadUMC
                            // at its default.
                            decimal value = decimal.Parse(rowdata[11]);
                            temPedimentoRow.CantidadUMC = value;
                        }
                        catch (Exception ex)
                        {
                            BE.GLOSAFilesLoadedItemDetail detail = new BE.GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Cantidad en unidades de medida del precio estimado";
                            detail.FieldType = "NUMÉRICO (14,4)";
                            detail.FieldValue = (rowdata[0].Length <= 100 ? rowdata[0] : rowdata[0].Substring(0, 100) + "...");
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registerCounter;
                            glosaFileBll.InsertFileItemDetail(detail);
                        }
                        try
                        {
                            // Last column read. Any extra columns after it are ignored.
                            decimal value = decimal.Parse(rowdata[12]);
                            temPedimentoRow.TitulosAsignados = value;
                        }
                        catch (Exception ex)
                        {
                            BE.GLOSAFilesLoadedItemDetail detail = new BE.GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Títulos asignados";
                            detail.FieldType = "NUMÉRICO (11,4)";
                            detail.FieldValue = (rowdata[0].Length <= 100 ? rowdata[0] : rowdata[0].Substring(0, 100) + "...");
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registerCounter;
                            glosaFileBll.InsertFileItemDetail(detail);
                        }

                        #endregion

                        // Only rows whose key matched reach this point, so every entry in
                        // gArrLines has an IdSATPedimento from the map, even when some of its
                        // other fields failed.
                        gArrLines.Add(temPedimentoRow);

                        // registers_loaded counts added rows, including rows that logged
                        // field-level errors.
                        registers_loaded++;
                        currentPedimentoID2 = currentPedimentoID;
                    }
                    catch (Exception ex)
                    {
                        // This detail carries no field name or value, only the exception text and
                        // the line index.
                        BE.GLOSAFilesLoadedItemDetail detail = new BE.GLOSAFilesLoadedItemDetail();
                        detail.IdFileItem = item.IdFileItem;
                        detail.DetailTypeCode = "ErrorRegister";
                        detail.ErrorMessage = "Error: " + ex.ToString();
                        detail.RegisterIndex = registerCounter;
                        glosaFileBll.InsertFileItemDetail(detail);
                    }

                // Incremented after both success and failure, so it ends equal to the number of
                // data lines read.
                registerCounter++;
                }

                var undupList2 = new List<int>();
                // Distinct keeps the order in which IDs were first seen, so pedimentos are saved
                // in the order their first line appeared. For example, IDs 15, 15, 8, 15 give 15,
                // 8.
                undupList2 = undupList.Distinct().ToList();

                foreach (var id in undupList2)
                {
                    pedimento = new BE.SATPedimento();
                    var splitted1 = new List<BE.SATPedimentoCuentaAduanera>();
                    // Each group is every loaded row with this ID, wherever those lines sat in the
                    // file.
                    splitted1 = gArrLines.Where(p => (p.IdSATPedimento == id)).ToList();
                    pedimento.IdSATPedimento = id;
                    // The SATPedimento passed on holds only its ID. Each pedimento's rows are
                    // handed over together in one call.
                    this.SetPedimentoCuentasAduaneras(pedimento, splitted1);
                }


                // For example, 10 data lines with 2 unmatched keys give registerCounter 10 and
                // registers_loaded 8. This runs only if saving every group succeeded; otherwise
                // the outer catch logs the failure and the counts are not updated.
                glosaFileBll.UpdateFileItem(item, registerCounter, registers_loaded);

                
            }
            catch (Exception ex)
            {
                // No RegisterIndex is set, because this failure is not tied to one line.
                BE.GLOSAFilesLoadedItemDetail detail = new BE.GLOSAFilesLoadedItemDetail();
                detail.IdFileItem = item.IdFileItem;
                detail.DetailTypeCode = "ErrorRegister";
                detail.ErrorMessage = "Error: " + ex.ToString();
                glosaFileBll.InsertFileItemDetail(detail);
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Process 509 file
        /// </summary>
        /// <param name="idfile"></param>
        /// <param name="reader"></param>
        /// <param name="identity"></param>
        public void ProcessingFile509(int idfile, StreamReader reader, string identity, Dictionary<string, int> SATPedimentoMap)
        {            
            // Same logging setup as ProcessingFile508. Every detail for this file hangs off the
            // item created next.
            BLL.GLOSAFilesLoadedBLL glosaFileBll = new BLL.GLOSAFilesLoadedBLL(this.li);

            BE.GLOSAFilesLoadedItem item = new BE.GLOSAFilesLoadedItem();
            // Outside the try, so a failure to create the log entry reaches the caller directly.
            item = glosaFileBll.InsertFileItem(idfile, identity);
            try
            {
                string line;
                string[] rowdata;
                // As in ProcessingFile508, the first line is consumed here and never parsed.
                line = reader.ReadLine();
                int registers_loaded = 0;
                // Holds the SATPedimentoTasa rows that passed the pedimento lookup. They are
                // grouped by ID only after reading ends.
                IList<BE.SATPedimentoTasa> gArrLines = new List<BE.SATPedimentoTasa>();
                BE.SATPedimento pedimento = new BE.SATPedimento();
                IList<int> undupList = new List<int>();

                int currentPedimentoID = 0;
                int currentPedimentoID2 = 0;
                // Zero-based index of the current data line, stored on every detail for this line.
                int registerCounter = 0;

                while ((line = reader.ReadLine()) != null)
                {
                    // An exception not handled by a field-level catch, including the not-found
                    // exception, drops the row and is logged as ErrorRegister.
                    try
                    {
                        BE.SATPedimentoTasa temPedimentoRow = new BE.SATPedimentoTasa();
                        // Empty fields are kept. Missing columns surface later as
                        // IndexOutOfRangeException in the field catches.
                        rowdata = line.Split('|');

                        string patente = string.Empty;
                        string pedimento1 = string.Empty;
                        string seccion = string.Empty;

                        try
                        {
                            // Cut to four characters, e.g. "123456" becomes "1234", before
                            // matching.
                            if (rowdata[0].Length > 4)
                                rowdata[0] = rowdata[0].Substring(0, 4);
                            patente = rowdata[0];
                        }
                        catch (Exception ex)
                        {
                            BE.GLOSAFilesLoadedItemDetail detail = new BE.GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Patente Aduanal";
                            detail.FieldType = "CARACTER (4)";
                            detail.FieldValue = (rowdata[0].Length <= 100 ? rowdata[0] : rowdata[0].Substring(0, 100) + "...");
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registerCounter;
                            glosaFileBll.InsertFileItemDetail(detail);
                        }

                        try
                        {
                            // Cut to seven characters before matching.
                            if (rowdata[1].Length > 7)
                                rowdata[1] = rowdata[1].Substring(0, 7);
                            pedimento1 = rowdata[1];
                        }
                        catch (Exception ex)
                        {
                            BE.GLOSAFilesLoadedItemDetail detail = new BE.GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Numero de pedimento";
                            detail.FieldType = "CARACTER (7)";
                            detail.FieldValue = (rowdata[0].Length <= 100 ? rowdata[0] : rowdata[0].Substring(0, 100) + "...");
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registerCounter;
                            glosaFileBll.InsertFileItemDetail(detail);
                        }
                        try
                        {
                            // Cut to three characters before matching.
                            if (rowdata[2].Length > 3)
                                rowdata[2] = rowdata[2].Substring(0, 3);
                            seccion = rowdata[2];
                        }
                        catch (Exception ex)
                        {
                            BE.GLOSAFilesLoadedItemDetail detail = new BE.GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Clave de sección aduanera de despacho";
                            detail.FieldType = "CARACTER (3)";
                            detail.FieldValue = (rowdata[0].Length <= 100 ? rowdata[0] : rowdata[0].Substring(0, 100) + "...");
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registerCounter;
                            glosaFileBll.InsertFileItemDetail(detail);
                        }

                        #region Get pedimento ID

                        bool exists = false;
                        // Same part-by-part scan as ProcessingFile508: each key is split on
                        // commas, and the first entry whose first three parts equal the truncated
                        // fields wins.
                        foreach (var pedimentoMap in SATPedimentoMap)
                        {
                            var mapKey = pedimentoMap.Key;
                            var mapValue = pedimentoMap.Value;

                            var splitByComma = mapKey.Split(',');

                            // Example: map entry "1234,1234567,123" -> 15 matches a line starting
                            // "1234|1234567|123|". Comparison is exact, with no trimming.
                            if (patente == splitByComma[0] && pedimento1 == splitByComma[1] && seccion == splitByComma[2])
                            {
                                currentPedimentoID = mapValue;
                                exists = true;
                                // One entry per matched line. Duplicates are collapsed after the
                                // loop.
                                undupList.Add(mapValue);
                                //grab the pedimentoID
                                temPedimentoRow.IdSATPedimento = mapValue;

                                break;
                            }
                        }

                        // No match means the row is discarded and neither added nor counted as
                        // loaded.
                        if (!exists)
                        {
                            // Builds the not-found message from the resource template, using the
                            // file identity and the three key parts joined without separators.
                            var tempStringData = Resources.SupplyTrack.NotExistsPedimentoGLOSA.Replace("#File#", identity);
                            tempStringData = tempStringData.Replace("#PEDIMENTO#", patente + pedimento1 + seccion);
                            throw new Exception(tempStringData);
                        }

                        #endregion


                        #region Transform in the corresponded types

                        // Only three columns follow the key here: ClaveContribucion, TasaAplicable
                        // and ClaveTipoTasa.
                        try
                        {
                            // Raw text copy; only a missing column can fail.
                            temPedimentoRow.ClaveContribucion = rowdata[3];
                        }
                        catch (Exception ex)
                        {
                            BE.GLOSAFilesLoadedItemDetail detail = new BE.GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Clave de contribución";
                            detail.FieldType = "ENTERO (2)";
                            detail.FieldValue = (rowdata[0].Length <= 100 ? rowdata[0] : rowdata[0].Substring(0, 100) + "...");
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registerCounter;
                            glosaFileBll.InsertFileItemDetail(detail);
                        }

                        try
                        {
                            // Parsed with the current culture, so "0.16000" yields 0.16000 when
                            // '.' is the decimal separator. Empty or malformed text is logged as
                            // ErrorField, and TasaAplicable keeps its default.
                            decimal tasaapli = decimal.Parse((rowdata[4]));
                            temPedimentoRow.TasaAplicable = tasaapli;
                        }
                        catch (Exception ex)
                        {
                            BE.GLOSAFilesLoadedItemDetail detail = new BE.GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Tasa de contribución";
                            detail.FieldType = "NUMÉRICO (10,5)";
                            detail.FieldValue = (rowdata[0].Length <= 100 ? rowdata[0] : rowdata[0].Substring(0, 100) + "...");
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registerCounter;
                            glosaFileBll.InsertFileItemDetail(detail);
                        }

                        try
                        {
                            // Raw text copy, the last column read. Any extra columns are ignored.
                            temPedimentoRow.ClaveTipoTasa = rowdata[5];
                        }
                        catch (Exception ex)
                        {
                            BE.GLOSAFilesLoadedItemDetail detail = new BE.GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Clave de tipo de la tasa";
                            detail.FieldType = "ENTERO (2)";
                            detail.FieldValue = (rowdata[0].Length <= 100 ? rowdata[0] : rowdata[0].Substring(0, 100) + "...");
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registerCounter;
                            glosaFileBll.InsertFileItemDetail(detail);
                        }

                        #endregion

                        // The row is kept even if some of its fields failed, since only the key
                        // lookup can drop it.
                        gArrLines.Add(temPedimentoRow);

                        // Counts added rows, including those with field errors.
                        registers_loaded++;
                        currentPedimentoID2 = currentPedimentoID;
                    }
                    catch (Exception ex)
                    {
                        // Line-level failure: only the exception text and line index are recorded.
                        BE.GLOSAFilesLoadedItemDetail detail = new BE.GLOSAFilesLoadedItemDetail();
                        detail.IdFileItem = item.IdFileItem;
                        detail.DetailTypeCode = "ErrorRegister";
                        detail.ErrorMessage = "Error: " + ex.ToString();
                        detail.RegisterIndex = registerCounter;
                        glosaFileBll.InsertFileItemDetail(detail);
                    }

                    // Counts every data line, whether or not it loaded.
                    registerCounter++;
                }

                var undupList2 = new List<int>();
                // Collapses repeated IDs while keeping first-seen order.
                undupList2 = undupList.Distinct().ToList();

                foreach (var id in undupList2)
                {
                    pedimento = new BE.SATPedimento();
                    var splitted1 = new List<BE.SATPedimentoTasa>();
                    // Selects the rows that belong to this pedimento from the whole file's rows.
                    splitted1 = gArrLines.Where(p => (p.IdSATPedimento == id)).ToList();
                    pedimento.IdSATPedimento = id;
                    // One SetPedimentoTasas call per pedimento, with a SATPedimento carrying only
                    // its ID.
                    this.SetPedimentoTasas(pedimento, splitted1);
                }

                // Stores lines read and rows loaded. This is skipped if a grouped save throws,
                // because control then jumps to the catch.
                glosaFileBll.UpdateFileItem(item, registerCounter, registers_loaded);
            }
            catch (Exception ex)
            {
                // Logs a failure outside the per-line handling, without a line index.
                BE.GLOSAFilesLoadedItemDetail detail = new BE.GLOSAFilesLoadedItemDetail();
                detail.IdFileItem = item.IdFileItem;
                detail.DetailTypeCode = "ErrorRegister";
                detail.ErrorMessage = "Error: " + ex.ToString();
                glosaFileBll.InsertFileItemDetail(detail);
            }
        }

        #endregion

    }
}
