/*
 * Loads two pipe-delimited GLOSA text layouts (502: carrier rows, 503: guide or manifest rows)
 * into child records of existing SATPedimento entries. Both methods follow the same flow. First a
 * loaded-item record is registered for the file. Then the header line is skipped, and each data
 * line is split, truncated field by field and matched to a pedimento id through the caller's map.
 * Finally the parsed rows are grouped per pedimento and handed to the matching Set method, and the
 * totals are written back. Problems are stored as detail rows on the loaded-item record instead of
 * being thrown to the caller.
 */
namespace SupplyTrack.BLL
{
    using SupplyTrack.Objects;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Web;

    public partial class SATPedimentoBLL : GenericBLL<SATPedimento, DAL.SATPedimentoDAL, int, SATPedimentoFinder>
    {
        #region Methods

        #region Public methods

        /// <summary>
        /// Parses the 502 layout: columns 0–2 hold the pedimento key (patente, number, section) and
        /// columns 3–7 hold carrier RFC, CURP, name, country key and transport identifier.
        /// SATPedimentoMap keys must read "patente,pedimento,section", and the value is the
        /// pedimento id. A key with fewer than three comma parts throws IndexOutOfRangeException,
        /// which the per-line catch records as an ErrorRegister. No exception leaves the method
        /// except one from creating the loaded-item record.
        /// </summary>
        public void ProcessingFile502(int idfile, StreamReader reader, string identity, Dictionary<string, int> SATPedimentoMap)
        {
            GLOSAFilesLoadedBLL oGLOSAFilesLoadedBLL = new GLOSAFilesLoadedBLL(li);
            GLOSAFilesLoadedItem oGLOSAFilesLoadedItemResult = new GLOSAFilesLoadedItem();

            // Runs before the try, so a failure here reaches the caller. Every later detail row
            // refers to the IdFileItem this call returns.
            oGLOSAFilesLoadedItemResult = oGLOSAFilesLoadedBLL.InsertFileItem(idfile, identity);
            // indexline is the zero-based data-line index stored in each detail row, and at the
            // end it equals the number of data lines read. insertedrows counts only the lines that
            // matched a pedimento.
            string line; int indexline = 0, insertedrows = 0;
            IList<SATPedimentoTransporte> listPedimentoTransporte = new List<SATPedimentoTransporte>();
            SATPedimento oSATPedimento = new SATPedimento();
            // Collects the pedimento id of every matched line, duplicates included. It is reduced
            // to distinct ids after the loop.
            IList<int> listSATPedimentosInFile = new List<int>();
            // idSATPedimento has no initial value. The compiler cannot prove that the map loop
            // assigns it, so it is copied from idSATPedimentoAux after the lookup.
            int idSATPedimento, idSATPedimentoAux = 0;
            Exception err;
            GLOSAFilesLoadedItemDetail oGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();

            try
            {
                // Discards the first line as a header. If the stream is empty, this returns null,
                // the loop condition reads null again, and both totals end at zero.
                line = reader.ReadLine();
                while ((line = reader.ReadLine()) != null)
                {
                    // Any exception not caught by a field block, including the not-found exception
                    // below, abandons only the current line. The line is recorded as an
                    // ErrorRegister and the loop goes on to the next one.
                    try
                    {
                        SATPedimentoTransporte oSATPedimentoTransporte = new SATPedimentoTransporte();
                        // Split always yields at least one element, so cols[0] exists. A line with
                        // too few separators makes the later cols[n] reads throw
                        // IndexOutOfRangeException inside their own field try blocks.
                        string[] cols = line.Split('|');

                        string nopatenteAduanal = string.Empty;
                        string nopedimento = string.Empty;
                        string clavesecciondespacho = string.Empty;
                        try
                        {
                            // Fields are truncated, not rejected, when too long. For example,
                            // "12345" becomes "1234".
                            if (cols[0].Length > 4) cols[0] = cols[0].Substring(0, 4);
                            nopatenteAduanal = cols[0];
                        }
                        catch (Exception ex)
                        {
                            err = ex;
                            oGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            oGLOSAFilesLoadedItemDetail.IdFileItem = oGLOSAFilesLoadedItemResult.IdFileItem;
                            oGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            oGLOSAFilesLoadedItemDetail.FieldName = "Patente Aduanal";
                            oGLOSAFilesLoadedItemDetail.FieldType = "CARACTER (4)";
                            // Each field error records the first column of the line as FieldValue,
                            // cut to 100 characters plus "...", together with the full exception
                            // text. Parsing then continues with the next field.
                            oGLOSAFilesLoadedItemDetail.FieldValue = cols[0].Length <= 100 ? cols[0] : cols[0].Substring(0, 100) + "...";
                            oGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + err.ToString();
                            oGLOSAFilesLoadedItemDetail.RegisterIndex = indexline;
                            oGLOSAFilesLoadedBLL.InsertFileItemDetail(oGLOSAFilesLoadedItemDetail);
                        }
                        try
                        {
                            // If this column is missing, the error is logged and nopedimento stays
                            // empty. The key lookup below then usually fails and rejects the whole
                            // line.
                            if (cols[1].Length > 7) cols[1] = cols[1].Substring(0, 7);
                            nopedimento = cols[1];
                        }
                        catch (Exception ex)
                        {
                            err = ex;
                            oGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            oGLOSAFilesLoadedItemDetail.IdFileItem = oGLOSAFilesLoadedItemResult.IdFileItem;
                            oGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            oGLOSAFilesLoadedItemDetail.FieldName = "Numero de pedimento";
                            oGLOSAFilesLoadedItemDetail.FieldType = "CARACTER (7)";
                            oGLOSAFilesLoadedItemDetail.FieldValue = cols[0].Length <= 100 ? cols[0] : cols[0].Substring(0, 100) + "...";
                            oGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + err.ToString();
                            oGLOSAFilesLoadedItemDetail.RegisterIndex = indexline;
                            oGLOSAFilesLoadedBLL.InsertFileItemDetail(oGLOSAFilesLoadedItemDetail);
                        }
                        try
                        {
                            if (cols[2].Length > 3) cols[2] = cols[2].Substring(0, 3);
                            clavesecciondespacho = cols[2];
                        }
                        catch (Exception ex)
                        {
                            err = ex;
                            oGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            oGLOSAFilesLoadedItemDetail.IdFileItem = oGLOSAFilesLoadedItemResult.IdFileItem;
                            oGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            oGLOSAFilesLoadedItemDetail.FieldName = "Clave de sección aduanera de despacho";
                            oGLOSAFilesLoadedItemDetail.FieldType = "CARACTER (3)";
                            oGLOSAFilesLoadedItemDetail.FieldValue = cols[0].Length <= 100 ? cols[0] : cols[0].Substring(0, 100) + "...";
                            oGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + err.ToString();
                            oGLOSAFilesLoadedItemDetail.RegisterIndex = indexline;
                            oGLOSAFilesLoadedBLL.InsertFileItemDetail(oGLOSAFilesLoadedItemDetail);
                        }

                        // The pedimento is found by a linear scan over all map entries, splitting
                        // each key on every line. Cost therefore grows with lines times map size.
                        bool founded = false;

                        foreach (KeyValuePair<string, int> kvp in SATPedimentoMap)
                        {
                            string[] cols1 = kvp.Key.Split(',');
                            // Comparison is exact and case-sensitive on the truncated values. For
                            // example, line "3456|1000123|470|…" matches key "3456,1000123,470"
                            // and takes its value, say 42. The first matching entry wins.
                            if (nopatenteAduanal == cols1[0] && nopedimento == cols1[1] && clavesecciondespacho == cols1[2])
                            {
                                idSATPedimento = idSATPedimentoAux = kvp.Value;
                                founded = true;

                                break;
                            }
                        }
                        if (!founded)
                        {
                            string error = Resources.SupplyTrack.NotExistsPedimentoGLOSA.Replace("#File#", identity);
                            // The three key parts are joined without a separator, so the example
                            // above is reported as "34561000123470". The template's #File#
                            // placeholder receives the identity argument.
                            error = error.Replace("#PEDIMENTO#", nopatenteAduanal + nopedimento + clavesecciondespacho);

                            throw new Exception(error);
                        }
                        // At this point idSATPedimentoAux already holds the value just found, so
                        // idSATPedimento is the matched id.
                        idSATPedimento = idSATPedimentoAux;
                        // The id is added before the carrier fields are read. Field errors are
                        // caught locally, so a matched line still yields a row even with missing
                        // columns.
                        listSATPedimentosInFile.Add(idSATPedimento);
                        oSATPedimentoTransporte.IdSATPedimento = idSATPedimento;
                        try
                        {
                            if (cols[3].Length > 13) cols[3] = cols[3].Substring(0, 13);
                            // RFC and CURP become null when the column is empty. The name, country
                            // key and identifier keep an empty string instead.
                            oSATPedimentoTransporte.RfcTransportista = !string.IsNullOrEmpty(cols[3]) ? cols[3] : null;
                        }
                        catch (Exception ex)
                        {
                            err = ex;
                            oGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            oGLOSAFilesLoadedItemDetail.IdFileItem = oGLOSAFilesLoadedItemResult.IdFileItem;
                            oGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            oGLOSAFilesLoadedItemDetail.FieldName = "R.F.C. del transportista";
                            oGLOSAFilesLoadedItemDetail.FieldType = "CARACTER (13)";
                            oGLOSAFilesLoadedItemDetail.FieldValue = cols[0].Length <= 100 ? cols[0] : cols[0].Substring(0, 100) + "...";
                            oGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + err.ToString();
                            oGLOSAFilesLoadedItemDetail.RegisterIndex = indexline;
                            oGLOSAFilesLoadedBLL.InsertFileItemDetail(oGLOSAFilesLoadedItemDetail);
                        }
                        try
                        {
                            if (cols[4].Length > 18) cols[4] = cols[4].Substring(0, 18);
                            oSATPedimentoTransporte.CurpTransportista = !string.IsNullOrEmpty(cols[4]) ? cols[4] : null;
                        }
                        catch (Exception ex)
                        {
                            err = ex;
                            oGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            oGLOSAFilesLoadedItemDetail.IdFileItem = oGLOSAFilesLoadedItemResult.IdFileItem;
                            oGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            oGLOSAFilesLoadedItemDetail.FieldName = "C.U.R.P. del transportista";
                            oGLOSAFilesLoadedItemDetail.FieldType = "CARACTER (18)";
                            oGLOSAFilesLoadedItemDetail.FieldValue = cols[0].Length <= 100 ? cols[0] : cols[0].Substring(0, 100) + "...";
                            oGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + err.ToString();
                            oGLOSAFilesLoadedItemDetail.RegisterIndex = indexline;
                            oGLOSAFilesLoadedBLL.InsertFileItemDetail(oGLOSAFilesLoadedItemDetail);
                        }
                        try
                        {
                            // The carrier name allows up to 120 characters. Longer text is cut
                            // silently, with no detail row.
                            if (cols[5].Length > 120) cols[5] = cols[5].Substring(0, 120);
                            oSATPedimentoTransporte.NombreTransportista = cols[5];
                        }
                        catch (Exception ex)
                        {
                            err = ex;
                            oGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            oGLOSAFilesLoadedItemDetail.IdFileItem = oGLOSAFilesLoadedItemResult.IdFileItem;
                            oGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            oGLOSAFilesLoadedItemDetail.FieldName = "Nombre del transportista";
                            oGLOSAFilesLoadedItemDetail.FieldType = "CARACTER (120)";
                            oGLOSAFilesLoadedItemDetail.FieldValue = cols[0].Length <= 100 ? cols[0] : cols[0].Substring(0, 100) + "...";
                            oGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + err.ToString();
                            oGLOSAFilesLoadedItemDetail.RegisterIndex = indexline;
                            oGLOSAFilesLoadedBLL.InsertFileItemDetail(oGLOSAFilesLoadedItemDetail);
                        }
                        try
                        {
                            if (cols[6].Length > 3) cols[6] = cols[6].Substring(0, 3);
                            oSATPedimentoTransporte.ClavePaisTransporte = cols[6];
                        }
                        catch (Exception ex)
                        {
                            err = ex;
                            oGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            oGLOSAFilesLoadedItemDetail.IdFileItem = oGLOSAFilesLoadedItemResult.IdFileItem;
                            oGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            oGLOSAFilesLoadedItemDetail.FieldName = "Clave de país del transporte";
                            oGLOSAFilesLoadedItemDetail.FieldType = "CARACTER (3)";
                            oGLOSAFilesLoadedItemDetail.FieldValue = cols[0].Length <= 100 ? cols[0] : cols[0].Substring(0, 100) + "...";
                            oGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + err.ToString();
                            oGLOSAFilesLoadedItemDetail.RegisterIndex = indexline;
                            oGLOSAFilesLoadedBLL.InsertFileItemDetail(oGLOSAFilesLoadedItemDetail);
                        }
                        try
                        {
                            // Column 7 is the last one read, so any columns after it are ignored.
                            if (cols[7].Length > 17) cols[7] = cols[7].Substring(0, 17);
                            oSATPedimentoTransporte.IdentificadorTransporte = cols[7];
                        }
                        catch (Exception ex)
                        {
                            err = ex;
                            oGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            oGLOSAFilesLoadedItemDetail.IdFileItem = oGLOSAFilesLoadedItemResult.IdFileItem;
                            oGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            oGLOSAFilesLoadedItemDetail.FieldName = "Identificador del transporte";
                            oGLOSAFilesLoadedItemDetail.FieldType = "CARACTER (17)";
                            oGLOSAFilesLoadedItemDetail.FieldValue = cols[0].Length <= 100 ? cols[0] : cols[0].Substring(0, 100) + "...";
                            oGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + err.ToString();
                            oGLOSAFilesLoadedItemDetail.RegisterIndex = indexline;
                            oGLOSAFilesLoadedBLL.InsertFileItemDetail(oGLOSAFilesLoadedItemDetail);
                        }

                        // A row is appended only if no exception escaped the steps above.
                        // insertedrows therefore counts the rows passed on to
                        // SetPedimentoTransportes.
                        listPedimentoTransporte.Add(oSATPedimentoTransporte);
                        insertedrows++;
                        // Carries the current id forward. The next line's lookup overwrites it
                        // when that line matches.
                        idSATPedimentoAux = idSATPedimento;
                    }
                    catch (Exception ex)
                    {
                        // Line-level errors use ErrorRegister and carry no FieldName or FieldType,
                        // only the line index and exception text.
                        oGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                        oGLOSAFilesLoadedItemDetail.IdFileItem = oGLOSAFilesLoadedItemResult.IdFileItem;
                        oGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorRegister";
                        oGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + ex.ToString();
                        oGLOSAFilesLoadedItemDetail.RegisterIndex = indexline;
                        oGLOSAFilesLoadedBLL.InsertFileItemDetail(oGLOSAFilesLoadedItemDetail);
                    }
                    // Incremented for failed lines as well, so RegisterIndex stays aligned with
                    // the data line's position after the header.
                    indexline++;
                }
                IList<int> distinctSATPedimentosInFile = new List<int>();
                
                // Distinct keeps first-seen order, so pedimentos are saved in the order they first
                // appear in the file.
                distinctSATPedimentosInFile = listSATPedimentosInFile.Distinct().ToList();

                foreach (var id in distinctSATPedimentosInFile)
                {
                    oSATPedimento = new SATPedimento();
                    IList<SATPedimentoTransporte> listPedimentoTransporteAux = new List<SATPedimentoTransporte>();

                    // Groups the rows for one pedimento. For example, ids [42, 42, 7] give two
                    // calls: one with 2 rows for 42 and one with 1 row for 7.
                    listPedimentoTransporteAux = listPedimentoTransporte.Where(x => x.IdSATPedimento == id).ToList();
                    oSATPedimento.IdSATPedimento = id;
                    // A fresh SATPedimento carrying only the id is passed, so
                    // SetPedimentoTransportes receives no other pedimento data from this method.
                    this.SetPedimentoTransportes(oSATPedimento, listPedimentoTransporteAux);
                }
                // Runs only if every Set call succeeded. It stores the lines read (indexline) and
                // the rows accepted (insertedrows).
                oGLOSAFilesLoadedBLL.UpdateFileItem(oGLOSAFilesLoadedItemResult, indexline, insertedrows);
            }
            catch (Exception ex)
            {
                // Catches failures in reading the stream, in the Set calls or in UpdateFileItem.
                // The detail has no RegisterIndex, and in those cases the totals are never
                // updated.
                err = ex;
                oGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                oGLOSAFilesLoadedItemDetail.IdFileItem = oGLOSAFilesLoadedItemResult.IdFileItem;
                oGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorRegister";
                oGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + err.ToString();
                oGLOSAFilesLoadedBLL.InsertFileItemDetail(oGLOSAFilesLoadedItemDetail);
            }
        }

        /// <summary>
        /// Same flow as ProcessingFile502, but columns 3–4 hold the guide or manifest number and
        /// the one-character guide-type key. The rows are saved through SetPedimentoGuias. The map
        /// key format, the error recording and the totals work the same way.
        /// </summary>
        public void ProcessingFile503(int idfile, StreamReader reader, string identity, Dictionary<string, int> SATPedimentoMap)
        {
            GLOSAFilesLoadedBLL oGLOSAFilesLoadedBLL = new GLOSAFilesLoadedBLL(li);
            GLOSAFilesLoadedItem oGLOSAFilesLoadedItemResult = new GLOSAFilesLoadedItem();

            // Created outside the try, so a failure here propagates. Every detail row below uses
            // this record's IdFileItem.
            oGLOSAFilesLoadedItemResult = oGLOSAFilesLoadedBLL.InsertFileItem(idfile, identity);
            string line; int indexline = 0, insertedrows = 0;
            IList<SATPedimentoGuia> listPedimentoGuia = new List<SATPedimentoGuia>();
            SATPedimento oSATPedimento = new SATPedimento();
            IList<int> listSATPedimentosInFile = new List<int>();
            int idSATPedimento, idSATPedimentoAux = 0;
            Exception err;
            GLOSAFilesLoadedItemDetail oGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();

            try
            {
                // Skips the header line before the data loop. An empty stream leaves both totals
                // at zero.
                line = reader.ReadLine();
                while ((line = reader.ReadLine()) != null)
                {
                    try
                    {
                        SATPedimentoGuia oSATPedimentoGuia = new SATPedimentoGuia();
                        string[] cols = line.Split('|');

                        string nopatenteAduanal = string.Empty;
                        string nopedimento = string.Empty;
                        string clavesecciondespacho = string.Empty;
                        try
                        {
                            // The pedimento key columns are truncated to 4, 7 and 3 characters
                            // before matching. A missing column leaves an empty string and is
                            // logged as an ErrorField.
                            if (cols[0].Length > 4) cols[0] = cols[0].Substring(0, 4);
                            nopatenteAduanal = cols[0];
                        }
                        catch (Exception ex)
                        {
                            err = ex;
                            oGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            oGLOSAFilesLoadedItemDetail.IdFileItem = oGLOSAFilesLoadedItemResult.IdFileItem;
                            oGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            oGLOSAFilesLoadedItemDetail.FieldName = "Patente Aduanal";
                            oGLOSAFilesLoadedItemDetail.FieldType = "CARACTER (4)";
                            oGLOSAFilesLoadedItemDetail.FieldValue = cols[0].Length <= 100 ? cols[0] : cols[0].Substring(0, 100) + "...";
                            oGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + err.ToString();
                            oGLOSAFilesLoadedItemDetail.RegisterIndex = indexline;
                            oGLOSAFilesLoadedBLL.InsertFileItemDetail(oGLOSAFilesLoadedItemDetail);
                        }
                        try
                        {
                            if (cols[1].Length > 7) cols[1] = cols[1].Substring(0, 7);
                            nopedimento = cols[1];
                        }
                        catch (Exception ex)
                        {
                            err = ex;
                            oGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            oGLOSAFilesLoadedItemDetail.IdFileItem = oGLOSAFilesLoadedItemResult.IdFileItem;
                            oGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            oGLOSAFilesLoadedItemDetail.FieldName = "Numero de pedimento";
                            oGLOSAFilesLoadedItemDetail.FieldType = "CARACTER (7)";
                            oGLOSAFilesLoadedItemDetail.FieldValue = cols[0].Length <= 100 ? cols[0] : cols[0].Substring(0, 100) + "...";
                            oGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + err.ToString();
                            oGLOSAFilesLoadedItemDetail.RegisterIndex = indexline;
                            oGLOSAFilesLoadedBLL.InsertFileItemDetail(oGLOSAFilesLoadedItemDetail);
                        }
                        try
                        {
                            if (cols[2].Length > 3) cols[2] = cols[2].Substring(0, 3);
                            clavesecciondespacho = cols[2];
                        }
                        catch (Exception ex)
                        {
                            err = ex;
                            oGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            oGLOSAFilesLoadedItemDetail.IdFileItem = oGLOSAFilesLoadedItemResult.IdFileItem;
                            oGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            oGLOSAFilesLoadedItemDetail.FieldName = "Clave de sección aduanera de despacho";
                            oGLOSAFilesLoadedItemDetail.FieldType = "CARACTER (3)";
                            oGLOSAFilesLoadedItemDetail.FieldValue = cols[0].Length <= 100 ? cols[0] : cols[0].Substring(0, 100) + "...";
                            oGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + err.ToString();
                            oGLOSAFilesLoadedItemDetail.RegisterIndex = indexline;
                            oGLOSAFilesLoadedBLL.InsertFileItemDetail(oGLOSAFilesLoadedItemDetail);
                        }

                        bool founded = false;

                        // Same linear scan as in the 502 path: the first key whose three comma
                        // parts equal the truncated values supplies the id.
                        foreach (KeyValuePair<string, int> kvp in SATPedimentoMap)
                        {
                            string[] cols1 = kvp.Key.Split(',');
                            if (nopatenteAduanal == cols1[0] && nopedimento == cols1[1] && clavesecciondespacho == cols1[2])
                            {
                                idSATPedimento = idSATPedimentoAux = kvp.Value;
                                founded = true;

                                break;
                            }
                        }
                        // A missing pedimento throws here and lands in the per-line catch. That
                        // skips the line and adds it to neither list.
                        if (!founded)
                        {
                            string error = Resources.SupplyTrack.NotExistsPedimentoGLOSA.Replace("#File#", identity);
                            error = error.Replace("#PEDIMENTO#", nopatenteAduanal + nopedimento + clavesecciondespacho);

                            throw new Exception(error);
                        }
                        // Satisfies definite assignment: idSATPedimentoAux holds the id just
                        // matched.
                        idSATPedimento = idSATPedimentoAux;
                        listSATPedimentosInFile.Add(idSATPedimento);
                        oSATPedimentoGuia.IdSATPedimento = idSATPedimento;
                        try
                        {
                            // The guide number keeps an empty string when its column is present
                            // but blank, with no conversion to null.
                            if (cols[3].Length > 20) cols[3] = cols[3].Substring(0, 20);
                            oSATPedimentoGuia.NumeroGuiaManifiesto = cols[3];
                        }
                        catch (Exception ex)
                        {
                            err = ex;
                            oGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            oGLOSAFilesLoadedItemDetail.IdFileItem = oGLOSAFilesLoadedItemResult.IdFileItem;
                            oGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            oGLOSAFilesLoadedItemDetail.FieldName = "Número de guía o manifiesto";
                            oGLOSAFilesLoadedItemDetail.FieldType = "CARACTER (20)";
                            oGLOSAFilesLoadedItemDetail.FieldValue = cols[0].Length <= 100 ? cols[0] : cols[0].Substring(0, 100) + "...";
                            oGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + err.ToString();
                            oGLOSAFilesLoadedItemDetail.RegisterIndex = indexline;
                            oGLOSAFilesLoadedBLL.InsertFileItemDetail(oGLOSAFilesLoadedItemDetail);
                        }
                        try
                        {
                            // Only the first character of the guide-type key is kept. For example,
                            // "MX" becomes "M".
                            if (cols[4].Length > 1) cols[4] = cols[4].Substring(0, 1);
                            oSATPedimentoGuia.ClaveTipoGuia = cols[4];
                        }
                        catch (Exception ex)
                        {
                            err = ex;
                            oGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            oGLOSAFilesLoadedItemDetail.IdFileItem = oGLOSAFilesLoadedItemResult.IdFileItem;
                            oGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            oGLOSAFilesLoadedItemDetail.FieldName = "Clave de tipo de guía";
                            oGLOSAFilesLoadedItemDetail.FieldType = "CARACTER (1)";
                            oGLOSAFilesLoadedItemDetail.FieldValue = cols[0].Length <= 100 ? cols[0] : cols[0].Substring(0, 100) + "...";
                            oGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + err.ToString();
                            oGLOSAFilesLoadedItemDetail.RegisterIndex = indexline;
                            oGLOSAFilesLoadedBLL.InsertFileItemDetail(oGLOSAFilesLoadedItemDetail);
                        }

                        // Reached for every matched line, even when the guide columns failed. Such
                        // rows keep the entity's default values for those properties.
                        listPedimentoGuia.Add(oSATPedimentoGuia);
                        insertedrows++;
                        idSATPedimentoAux = idSATPedimento;
                    }
                    catch (Exception ex)
                    {
                        // Stores the whole-line failure with its index, and processing moves on to
                        // the next line.
                        err = ex;
                        oGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                        oGLOSAFilesLoadedItemDetail.IdFileItem = oGLOSAFilesLoadedItemResult.IdFileItem;
                        oGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorRegister";
                        oGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + err.ToString();
                        oGLOSAFilesLoadedItemDetail.RegisterIndex = indexline;
                        oGLOSAFilesLoadedBLL.InsertFileItemDetail(oGLOSAFilesLoadedItemDetail);
                    }
                    // Counts every data line after the header, failed or not. The final value is
                    // the lines-read total.
                    indexline++;
                }
                IList<int> distinctSATPedimentosInFile = new List<int>();
                
                // Distinct ids in first-seen order drive one SetPedimentoGuias call per pedimento.
                distinctSATPedimentosInFile = listSATPedimentosInFile.Distinct().ToList();

                foreach (var id in distinctSATPedimentosInFile)
                {
                    oSATPedimento = new SATPedimento();
                    IList<SATPedimentoGuia> listPedimentoGuiaAux = new List<SATPedimentoGuia>();

                    listPedimentoGuiaAux = listPedimentoGuia.Where(x => x.IdSATPedimento == id).ToList();
                    oSATPedimento.IdSATPedimento = id;
                    // Each call receives only the guide rows whose IdSATPedimento equals the
                    // current id, attached to a new SATPedimento with just that id set.
                    this.SetPedimentoGuias(oSATPedimento, listPedimentoGuiaAux);
                }
                // Skipped if any Set call throws, because the outer catch takes over and records
                // only an ErrorRegister without the totals.
                oGLOSAFilesLoadedBLL.UpdateFileItem(oGLOSAFilesLoadedItemResult, indexline, insertedrows);
            }
            catch (Exception ex)
            {
                // Covers stream, save and update failures and does not rethrow. The caller only
                // learns of the problem through the stored detail row.
                err = ex;
                oGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                oGLOSAFilesLoadedItemDetail.IdFileItem = oGLOSAFilesLoadedItemResult.IdFileItem;
                oGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorRegister";
                oGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + err.ToString();
                oGLOSAFilesLoadedBLL.InsertFileItemDetail(oGLOSAFilesLoadedItemDetail);
            }
        }
        #endregion
        #endregion
        
    }
}
