/*
 * Reads pipe-delimited text from a StreamReader, one record per line after a skipped first line,
 * and attaches the parsed rows to pedimento records that the caller already knows through a map.
 * ProcessingFile510 builds contribution rows (key, payment form, amount) and ProcessingFile511
 * builds observation rows (sequence, text). Both methods match each line to a pedimento id by its
 * first three columns and log every field or row failure as a detail record under one file item.
 * They then hand each pedimento's own rows to SetPedimentoContribuciones or
 * SetPedimentoObservaciones. The file item is inserted first because every detail record carries
 * its IdFileItem, and UpdateFileItem is called last with the line and accepted counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.IO;
// using SupplyTrack.Web.Resources; // namespace declared nowhere
using IBatisNet.DataMapper.Exceptions;
using Brimelor.Shared;

namespace SupplyTrack.BLL
{
    public partial class SATPedimentoBLL : GenericBLL<SATPedimento, SATPedimentoDAL, Int32, SATPedimentoFinder>
    {
        /// <summary>
        /// Expects SATPedimentoMap keys of the form "patente,pedimento,seccion" (split on commas)
        /// mapped to pedimento ids; lines whose first three columns match no key are rejected.
        /// Failures inside the try are recorded as detail records through GLOSAFilesLoadedBLL
        /// rather than rethrown.
        /// </summary>
        public void ProcessingFile510(int idfile, System.IO.StreamReader reader, string identity, Dictionary<string, int> SATPedimentoMap)
        {
            GLOSAFilesLoadedBLL oGLOSAFilesLoadedBLL = new GLOSAFilesLoadedBLL(this.li);
            GLOSAFilesLoadedItem oGLOSAFilesLoadedItem = new GLOSAFilesLoadedItem();
            // The file item is inserted before the try block, so its IdFileItem is available to
            // every detail record logged below, including those from the outer catch; an exception
            // from this insert is not handled by this method.
            oGLOSAFilesLoadedItem = oGLOSAFilesLoadedBLL.InsertFileItem(idfile, identity);

            string read;
            string[] columns;
            // RegisterRow is the zero-based index of the current data line, written into each
            // detail record; RegisterAcepted counts lines that matched a pedimento and were added.
            int RegisterRow;
            int RegisterAcepted;
            
            IList<SATPedimentoContribucion> lstPedimentoContribucion = new List<SATPedimentoContribucion>();
            SATPedimento oSATPedimento = new SATPedimento();
            
            int idSATPedimento;
            int NoLastSATPedimento;
            SATPedimentoContribucion oPedimentoContribucion;
            string NoPatenteAduanal, NoPatente, ClaveSeccion, ClaveContribucion;
            CuotasBLL oCuotasBLL;
            try
            {
                // Consumes the first line without parsing it, so the loop starts at the second
                // line and RegisterRow 0 refers to that second line. If the reader is empty, the
                // while loop simply does not run.
                read = reader.ReadLine();
                RegisterAcepted = 0;
                lstPedimentoContribucion = new List<SATPedimentoContribucion>();
                oSATPedimento = new SATPedimento();

                // Receives the matched pedimento id once per matched line, duplicates included; it
                // is deduplicated after the loop to decide which pedimentos get updated.
                IList<int> lstIdSATPedimento = new  List<int>();

                NoLastSATPedimento = 0;
                idSATPedimento = 0;
                RegisterRow = 0;

                while ((read = reader.ReadLine()) != null)
                {
                    try
                    {
                        // A fresh contribution per line, so a field that fails to parse keeps its
                        // default on this row only and never carries a value over from the
                        // previous line.
                        oPedimentoContribucion = new SATPedimentoContribucion();

                        // Split on '|' without trimming; a line with fewer columns than expected
                        // makes later indexes throw IndexOutOfRangeException, which each field's
                        // own catch turns into an ErrorField entry.
                        columns = read.Split('|');

                        // Resetting the key parts here means a failed column leaves an empty value
                        // for the map lookup instead of the previous line's value.
                        NoPatenteAduanal = string.Empty;
                        NoPatente = string.Empty;
                        ClaveSeccion = string.Empty;
                        ClaveContribucion = string.Empty;

                        // A new CuotasBLL per line, used only for the contribution key check
                        // below.
                        oCuotasBLL = new CuotasBLL(this.li);
                        #region "NoPatenteAduanal"
                        try
                        { 
                            // Truncates before the map comparison, so a value such as "34201"
                            // becomes "3420" and is matched as that four-character prefix; shorter
                            // values are kept as they are.
                            if (columns[0].Length > 4) columns[0] = columns[0].Substring(0, 4);
                            NoPatenteAduanal = columns[0];
                        }
                        catch (Exception ex)
                        {
                            // A field-level failure is logged and the line continues; the row
                            // itself is rejected only if the map lookup fails later. Values longer
                            // than 100 characters are stored as their first 100 characters
                            // followed by "...".
                            GLOSAFilesLoadedItemDetail oGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            oGLOSAFilesLoadedItemDetail.IdFileItem = oGLOSAFilesLoadedItem.IdFileItem;
                            oGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            oGLOSAFilesLoadedItemDetail.FieldName = "Patente Aduanal";
                            oGLOSAFilesLoadedItemDetail.FieldType = "CARACTER (4)";
                            oGLOSAFilesLoadedItemDetail.FieldValue = (columns[0].Length <= 100) ? columns[0] : columns[0].Substring(0, 100) + "...";
                            oGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + ex.ToString();
                            oGLOSAFilesLoadedItemDetail.RegisterIndex = RegisterRow;
                            oGLOSAFilesLoadedBLL.InsertFileItemDetail(oGLOSAFilesLoadedItemDetail);
                        }
                        #endregion
                        #region "NoPatente"
                        try
                        {
                            // Seven-character limit, applied the same way as for the patente:
                            // "12345678" is compared as "1234567".
                            if (columns[1].Length > 7) columns[1] = columns[1].Substring(0, 7);
                            NoPatente = columns[1];
                        }
                        catch (Exception ex)
                        {
                            // Same pattern as the patente block: the failure is logged and the
                            // line goes on with NoPatente left empty.
                            GLOSAFilesLoadedItemDetail oGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            oGLOSAFilesLoadedItemDetail.IdFileItem = oGLOSAFilesLoadedItem.IdFileItem;
                            oGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            oGLOSAFilesLoadedItemDetail.FieldName = "Numero de pedimento";
                            oGLOSAFilesLoadedItemDetail.FieldType = "CARACTER (7)";
                            oGLOSAFilesLoadedItemDetail.FieldValue = (columns[0].Length <= 100) ? columns[0] : columns[0].Substring(0, 100) + "...";
                            oGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + ex.ToString();
                            oGLOSAFilesLoadedItemDetail.RegisterIndex = RegisterRow;
                            oGLOSAFilesLoadedBLL.InsertFileItemDetail(oGLOSAFilesLoadedItemDetail);
                        }
                        #endregion
                        #region "ClaveSeccion"
                        try
                        {
                            // Three-character limit for the section key, also applied before the
                            // lookup.
                            if (columns[2].Length > 3) columns[2] = columns[2].Substring(0, 3);
                            ClaveSeccion = columns[2];
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail oGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            oGLOSAFilesLoadedItemDetail.IdFileItem = oGLOSAFilesLoadedItem.IdFileItem;
                            oGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            oGLOSAFilesLoadedItemDetail.FieldName = "Clave de sección aduanera de despacho";
                            oGLOSAFilesLoadedItemDetail.FieldType = "CARACTER (3)";
                            oGLOSAFilesLoadedItemDetail.FieldValue = (columns[0].Length <= 100) ? columns[0] : columns[0].Substring(0, 100) + "...";
                            oGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + ex.ToString();
                            oGLOSAFilesLoadedItemDetail.RegisterIndex = RegisterRow;
                            oGLOSAFilesLoadedBLL.InsertFileItemDetail(oGLOSAFilesLoadedItemDetail);
                        }

                        #endregion

                        // Linear scan of the map: each key is split into its comma-separated
                        // parts, which are compared in order against the truncated values, and the
                        // scan stops at the first match. For example, a line starting
                        // "3420|1234567|470|" matches the key "3420,1234567,470". A key with fewer
                        // than three parts throws here and the line is rejected through the
                        // per-row catch.
                        bool exist = false;
                        foreach (KeyValuePair<string, int> kvp in SATPedimentoMap)
                        {
                            string key = kvp.Key;
                            int idSATPedimentoAux = kvp.Value;
                            string[] pedimento = key.Split(new char[] { ',' });
                            if (NoPatenteAduanal == pedimento[0] && NoPatente == pedimento[1] && ClaveSeccion == pedimento[2])
                            {
                                // idSATPedimento carries the match out of the loop. The id is both
                                // recorded for the later grouping and stamped on the contribution,
                                // which is how rows are regrouped by pedimento after the file is
                                // read.
                                idSATPedimento = idSATPedimentoAux;
                                exist = true;
                                lstIdSATPedimento.Add(idSATPedimentoAux);
                                oPedimentoContribucion.IdSATPedimento = idSATPedimentoAux;
                                break;
                            }
                        }
                        // An unknown pedimento aborts only this line: the throw lands in the
                        // per-row catch, which logs an ErrorRegister detail and skips the Add and
                        // RegisterAcepted++ below. The message fills #File# with identity and
                        // #PEDIMENTO# with the three parts joined without separators.
                        if (!exist)
                        {
                            string messageException = Resources.SupplyTrack.NotExistsPedimentoGLOSA.Replace("#File#", identity);
                            messageException = messageException.Replace("#PEDIMENTO#", NoPatenteAduanal + NoPatente + ClaveSeccion);
                            throw new Exception(messageException);
                        }

                        #region "ClaveContribucion"
                        try
                        {
                            // The key is stored before the lookup, so an unknown code still ends
                            // up on the contribution; the lookup only adds an ErrorField detail
                            // and does not reject the row.
                            oPedimentoContribucion.ClaveContribucion = columns[3];

                            // A null result from SelectXCodigoAduana is treated as an unknown
                            // customs code.
                            if (oCuotasBLL.SelectXCodigoAduana(columns[3]) == null)
                            {
                                GLOSAFilesLoadedItemDetail oGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                                oGLOSAFilesLoadedItemDetail.IdFileItem = oGLOSAFilesLoadedItem.IdFileItem;
                                oGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                                oGLOSAFilesLoadedItemDetail.FieldName = "Clave de contribución";
                                oGLOSAFilesLoadedItemDetail.FieldType = "ENTERO (2)";
                                oGLOSAFilesLoadedItemDetail.FieldValue = (columns.Length >= 4) ? columns[3] : columns[0];
                                oGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + Resources.SupplyTrack.CodigoAduanaNotExists.Replace("#CLAVE#", columns[3]);
                                oGLOSAFilesLoadedItemDetail.RegisterIndex = RegisterRow;
                                oGLOSAFilesLoadedBLL.InsertFileItemDetail(oGLOSAFilesLoadedItemDetail);
                            }

                        }
                        catch (Exception ex)
                        {
                            // Reached when column 3 is missing or the lookup itself throws; the
                            // line is still accepted, with ClaveContribucion left unset if column
                            // 3 was missing.
                            GLOSAFilesLoadedItemDetail oGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            oGLOSAFilesLoadedItemDetail.IdFileItem = oGLOSAFilesLoadedItem.IdFileItem;
                            oGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            oGLOSAFilesLoadedItemDetail.FieldName = "Clave de contribución";
                            oGLOSAFilesLoadedItemDetail.FieldType = "ENTERO (2)";
                            oGLOSAFilesLoadedItemDetail.FieldValue = (columns[0].Length <= 100) ? columns[0] : columns[0].Substring(0, 100) + "...";
                            oGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + ex.ToString();
                            oGLOSAFilesLoadedItemDetail.RegisterIndex = RegisterRow;
                            oGLOSAFilesLoadedBLL.InsertFileItemDetail(oGLOSAFilesLoadedItemDetail);
                        }
                        #endregion

                        #region "ClaveFormaPago"

                        try
                        { 
                            oPedimentoContribucion.ClaveFormaPago = columns[4];

                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail oGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            oGLOSAFilesLoadedItemDetail.IdFileItem = oGLOSAFilesLoadedItem.IdFileItem;
                            oGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            oGLOSAFilesLoadedItemDetail.FieldName = "Clave de forma de pago";
                            oGLOSAFilesLoadedItemDetail.FieldType = "ENTERO (2)";
                            oGLOSAFilesLoadedItemDetail.FieldValue = (columns[0].Length <= 100) ? columns[0] : columns[0].Substring(0, 100) + "...";
                            oGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + ex.ToString();
                            oGLOSAFilesLoadedItemDetail.RegisterIndex = RegisterRow;
                            oGLOSAFilesLoadedBLL.InsertFileItemDetail(oGLOSAFilesLoadedItemDetail);
                        }

                        #endregion

                        #region "Importe"

                        try
                        {
                            // decimal.Parse uses the current culture, so the accepted decimal and
                            // group separators depend on the thread culture. A blank or
                            // non-numeric amount is logged, and the contribution keeps its default
                            // Importe.
                            oPedimentoContribucion.Importe = decimal.Parse(columns[5]);
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail oGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            oGLOSAFilesLoadedItemDetail.IdFileItem = oGLOSAFilesLoadedItem.IdFileItem;
                            oGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            oGLOSAFilesLoadedItemDetail.FieldName = "Importe del pago";
                            oGLOSAFilesLoadedItemDetail.FieldType = "NUMÉRICO (12,0)";
                            oGLOSAFilesLoadedItemDetail.FieldValue = (columns[0].Length <= 100) ? columns[0] : columns[0].Substring(0, 100) + "...";
                            oGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + ex.ToString();
                            oGLOSAFilesLoadedItemDetail.RegisterIndex = RegisterRow;
                            oGLOSAFilesLoadedBLL.InsertFileItemDetail(oGLOSAFilesLoadedItemDetail);
                        }

                        #endregion

                        // Reached only when the pedimento matched; field errors above do not stop
                        // the row from being added and counted as accepted.
                        lstPedimentoContribucion.Add(oPedimentoContribucion);
                        RegisterAcepted++;

                        NoLastSATPedimento = idSATPedimento;

                    }
                    catch (Exception ex)
                    {

                        // Row-level failures, mainly an unmatched pedimento, are logged with the
                        // row index but no field name, and the loop continues with the next line.
                        GLOSAFilesLoadedItemDetail oGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                        oGLOSAFilesLoadedItemDetail.IdFileItem = oGLOSAFilesLoadedItem.IdFileItem;
                        oGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorRegister";
                        oGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + ex.ToString();
                        oGLOSAFilesLoadedItemDetail.RegisterIndex = RegisterRow;
                        oGLOSAFilesLoadedBLL.InsertFileItemDetail(oGLOSAFilesLoadedItemDetail);
                    }
                    // Incremented outside the try, so every line after the first is counted
                    // whether it was accepted or not; after the loop RegisterRow equals the number
                    // of data lines.
                    RegisterRow++;
                }

                // Each distinct pedimento id seen in the file gets one SetPedimentoContribuciones
                // call with only its own rows. For ids collected as 7, 7, 9, two calls are made:
                // id 7 with two contributions and id 9 with one. Pedimentos in the map that have
                // no lines in this file are not touched.
                IList<int> lstIdSATPedimentoUnique = new List<int>();                
                lstIdSATPedimentoUnique = lstIdSATPedimento.Distinct().ToList();
                foreach (int idSATPedimentoX in lstIdSATPedimentoUnique)
                {
                    // A new SATPedimento carrying only the id is passed, so
                    // SetPedimentoContribuciones receives no other pedimento fields from this
                    // method.
                    oSATPedimento = new SATPedimento();
                    IList<SATPedimentoContribucion> lstPedimentoContribucionAux = new List<SATPedimentoContribucion>();
                    lstPedimentoContribucionAux = (lstPedimentoContribucion.Where(s => s.IdSATPedimento == idSATPedimentoX)).ToList();
                    oSATPedimento.IdSATPedimento = idSATPedimentoX;
                    SetPedimentoContribuciones(oSATPedimento, lstPedimentoContribucionAux);
                }

                // Runs only after every pedimento was updated; with five data lines and one
                // unmatched pedimento it records 5 rows and 4 accepted. If anything in the try
                // throws outside the per-row catch, this update is skipped.
                oGLOSAFilesLoadedBLL.UpdateFileItem(oGLOSAFilesLoadedItem, RegisterRow, RegisterAcepted);
            }
            catch (Exception ex)
            {
                // Failures outside the per-row handling, such as a read error or an exception from
                // SetPedimentoContribuciones, are logged once without a RegisterIndex; pedimentos
                // not yet reached at that point are not updated.
                GLOSAFilesLoadedItemDetail oGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                oGLOSAFilesLoadedItemDetail.IdFileItem = oGLOSAFilesLoadedItem.IdFileItem;
                oGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorRegister";
                oGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + ex.ToString();
                oGLOSAFilesLoadedBLL.InsertFileItemDetail(oGLOSAFilesLoadedItemDetail);
            }
        }

        /// <summary>
        /// Same flow as ProcessingFile510, but each line yields an observation (sequence number in
        /// column 3, text in column 4) instead of a contribution, and the rows are sorted by
        /// sequence before they are saved.
        /// </summary>
        public void ProcessingFile511(int idfile, System.IO.StreamReader reader, string identity, Dictionary<string, int> SATPedimentoMap)
        {
            GLOSAFilesLoadedBLL oGLOSAFilesLoadedBLL = new GLOSAFilesLoadedBLL(this.li);
            GLOSAFilesLoadedItem oGLOSAFilesLoadedItem = new GLOSAFilesLoadedItem();
            oGLOSAFilesLoadedItem = oGLOSAFilesLoadedBLL.InsertFileItem(idfile, identity);

            string read;
            string[] columns;
            int RegisterRow;
            int RegisterAcepted;

            IList<SATPedimentoEncabezado> lstPedimentoEncabezado = new List<SATPedimentoEncabezado>();
            SATPedimento oSATPedimento = new SATPedimento();

            int idSATPedimento;
            int NoLastSATPedimento;
            SATPedimentoEncabezado oPedimentoEncabezado;
            string NoPatenteAduanal, NoPatente, ClaveSeccion;
            try
            {
                // The first line is discarded unparsed; counting starts at the second line.
                read = reader.ReadLine();
                RegisterAcepted = 0;
                lstPedimentoEncabezado = new List<SATPedimentoEncabezado>();
                oSATPedimento = new SATPedimento();

                IList<int> lstIdSATPedimento = new List<int>();

                NoLastSATPedimento = 0;
                idSATPedimento = 0;
                RegisterRow = 0;
                
                while ((read = reader.ReadLine()) != null)
                {
                    try
                    {
                        // New per line, so failed fields stay at their defaults for this row only.
                        oPedimentoEncabezado = new SATPedimentoEncabezado();

                        columns = read.Split('|');

                        NoPatenteAduanal = string.Empty;
                        NoPatente = string.Empty;
                        ClaveSeccion = string.Empty;

                        #region "NoPatenteAduanal"
                        // The three key columns are truncated to 4, 7 and 3 characters before the
                        // map lookup, as in ProcessingFile510, so lines from both files resolve
                        // against the same map keys.
                        try
                        { 
                            if (columns[0].Length > 4) columns[0] = columns[0].Substring(0, 4);
                            NoPatenteAduanal = columns[0];
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail oGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            oGLOSAFilesLoadedItemDetail.IdFileItem = oGLOSAFilesLoadedItem.IdFileItem;
                            oGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            oGLOSAFilesLoadedItemDetail.FieldName = "Patente Aduanal";
                            oGLOSAFilesLoadedItemDetail.FieldType = "CARACTER (4)";
                            oGLOSAFilesLoadedItemDetail.FieldValue = (columns[0].Length <= 100) ? columns[0] : columns[0].Substring(0, 100) + "...";
                            oGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + ex.ToString();
                            oGLOSAFilesLoadedItemDetail.RegisterIndex = RegisterRow;
                            oGLOSAFilesLoadedBLL.InsertFileItemDetail(oGLOSAFilesLoadedItemDetail);
                        }
                        #endregion
                        #region "NoPatente"
                        try
                        {
                            if (columns[1].Length > 7) columns[1] = columns[1].Substring(0, 7);
                            NoPatente = columns[1];
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail oGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            oGLOSAFilesLoadedItemDetail.IdFileItem = oGLOSAFilesLoadedItem.IdFileItem;
                            oGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            oGLOSAFilesLoadedItemDetail.FieldName = "Numero de pedimento";
                            oGLOSAFilesLoadedItemDetail.FieldType = "CARACTER (7)";
                            oGLOSAFilesLoadedItemDetail.FieldValue = (columns[0].Length <= 100) ? columns[0] : columns[0].Substring(0, 100) + "...";
                            oGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + ex.ToString();
                            oGLOSAFilesLoadedItemDetail.RegisterIndex = RegisterRow;
                            oGLOSAFilesLoadedBLL.InsertFileItemDetail(oGLOSAFilesLoadedItemDetail);
                        }
                        #endregion
                        #region "ClaveSeccion"
                        try
                        {
                            if (columns[2].Length > 3) columns[2] = columns[2].Substring(0, 3);
                            ClaveSeccion = columns[2];
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail oGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            oGLOSAFilesLoadedItemDetail.IdFileItem = oGLOSAFilesLoadedItem.IdFileItem;
                            oGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            oGLOSAFilesLoadedItemDetail.FieldName = "Clave de sección aduanera de despacho";
                            oGLOSAFilesLoadedItemDetail.FieldType = "CARACTER (3)";
                            oGLOSAFilesLoadedItemDetail.FieldValue = (columns[0].Length <= 100) ? columns[0] : columns[0].Substring(0, 100) + "...";
                            oGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + ex.ToString();
                            oGLOSAFilesLoadedItemDetail.RegisterIndex = RegisterRow;
                            oGLOSAFilesLoadedBLL.InsertFileItemDetail(oGLOSAFilesLoadedItemDetail);
                        }
                        #endregion

                        // The first matching key wins; no match throws into the per-row catch, and
                        // the line is not added.
                        bool exist = false;
                        foreach (KeyValuePair<string, int> kvp in SATPedimentoMap)
                        {
                            string key = kvp.Key;
                            int idSATPedimentoAux = kvp.Value;
                            string[] pedimento = key.Split(new char[] { ',' });
                            if (NoPatenteAduanal == pedimento[0] && NoPatente == pedimento[1] && ClaveSeccion == pedimento[2])
                            {
                                idSATPedimento = idSATPedimentoAux;
                                exist = true;
                                lstIdSATPedimento.Add(idSATPedimentoAux);
                                oPedimentoEncabezado.IdSATPedimento = idSATPedimentoAux;
                                break;
                            }
                        }
                        if (!exist)
                        {
                            string messageException = Resources.SupplyTrack.NotExistsPedimentoGLOSA.Replace("#File#", identity);
                            messageException = messageException.Replace("#PEDIMENTO#", NoPatenteAduanal + NoPatente + ClaveSeccion);
                            throw new Exception(messageException);
                        }

                        #region "Observaciones"
                        try
                        {
                            // Observation text is cut to 120 characters; a missing column 4 throws
                            // and is logged, leaving Observaciones unset on a row that is still
                            // accepted.
                            if (columns[4].Length > 120) columns[4] = columns[4].Substring(0, 120);
                            oPedimentoEncabezado.Observaciones = columns[4];
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail oGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            oGLOSAFilesLoadedItemDetail.IdFileItem = oGLOSAFilesLoadedItem.IdFileItem;
                            oGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            oGLOSAFilesLoadedItemDetail.FieldName = "Observaciones";
                            oGLOSAFilesLoadedItemDetail.FieldType = "CARACTER(120)";
                            oGLOSAFilesLoadedItemDetail.FieldValue = (columns[0].Length <= 100) ? columns[0] : columns[0].Substring(0, 100) + "...";
                            oGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + ex.ToString();
                            oGLOSAFilesLoadedItemDetail.RegisterIndex = RegisterRow;
                            oGLOSAFilesLoadedBLL.InsertFileItemDetail(oGLOSAFilesLoadedItemDetail);
                        }
                        #endregion
                        #region "SecuenciaObservacion"
                        try
                        {
                            // int.Parse accepts an optional sign and surrounding whitespace but no
                            // decimals. On failure the sequence stays at its default, which
                            // decides where the row lands in the ordering below.
                            int Secuencia = int.Parse(columns[3]);
                            oPedimentoEncabezado.IdSecuenciaObservacion = Secuencia;
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail oGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            oGLOSAFilesLoadedItemDetail.IdFileItem = oGLOSAFilesLoadedItem.IdFileItem;
                            oGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            oGLOSAFilesLoadedItemDetail.FieldName = "Secuencia Observacion";
                            oGLOSAFilesLoadedItemDetail.FieldType = "INT";
                            oGLOSAFilesLoadedItemDetail.FieldValue = (columns[0].Length <= 100) ? columns[0] : columns[0].Substring(0, 100) + "...";
                            oGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + ex.ToString();
                            oGLOSAFilesLoadedItemDetail.RegisterIndex = RegisterRow;
                            oGLOSAFilesLoadedBLL.InsertFileItemDetail(oGLOSAFilesLoadedItemDetail);
                        }
                        #endregion

                        // Added and counted once the pedimento matched, even if Observaciones or
                        // the sequence failed.
                        lstPedimentoEncabezado.Add(oPedimentoEncabezado);
                        RegisterAcepted++;

                        NoLastSATPedimento = idSATPedimento;

                    }
                    catch (Exception ex)
                    {
                        GLOSAFilesLoadedItemDetail oGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                        oGLOSAFilesLoadedItemDetail.IdFileItem = oGLOSAFilesLoadedItem.IdFileItem;
                        oGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorRegister";
                        oGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + ex.ToString();
                        oGLOSAFilesLoadedItemDetail.RegisterIndex = RegisterRow;
                        oGLOSAFilesLoadedBLL.InsertFileItemDetail(oGLOSAFilesLoadedItemDetail);
                    }
                    // Counted for every data line, accepted or not, so it ends as the data-line
                    // total.
                    RegisterRow++;
                }

                // Each distinct pedimento gets its observations sorted by IdSecuenciaObservacion;
                // for sequences read as 2, 1, 3, the list passed to SetPedimentoObservaciones is
                // 1, 2, 3. OrderBy is stable, so rows with equal sequence numbers keep their file
                // order.
                IList<int> lstIdSATPedimentoUnique = new List<int>();                
                lstIdSATPedimentoUnique = lstIdSATPedimento.Distinct().ToList();
                foreach (int idSATPedimentoX in lstIdSATPedimentoUnique)
                {
                    oSATPedimento = new SATPedimento();
                    IList<SATPedimentoEncabezado> lstPedimentoEncabezadoAux = new List<SATPedimentoEncabezado>();
                    lstPedimentoEncabezadoAux = (lstPedimentoEncabezado.Where(s => s.IdSATPedimento == idSATPedimentoX)).OrderBy(s => s.IdSecuenciaObservacion).ToList();
                    oSATPedimento.IdSATPedimento = idSATPedimentoX;
                    SetPedimentoObservaciones(oSATPedimento, lstPedimentoEncabezadoAux);
                }

                // Records the data-line count and accepted count only if every pedimento update
                // above succeeded.
                oGLOSAFilesLoadedBLL.UpdateFileItem(oGLOSAFilesLoadedItem, RegisterRow, RegisterAcepted);
            }
            catch (Exception ex)
            {
                // Logs a failure outside the per-row handling once, without a RegisterIndex;
                // observation sets not yet saved are skipped, and the file item counts are not
                // updated.
                GLOSAFilesLoadedItemDetail oGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                oGLOSAFilesLoadedItemDetail.IdFileItem = oGLOSAFilesLoadedItem.IdFileItem;
                oGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorRegister";
                oGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + ex.ToString();
                oGLOSAFilesLoadedBLL.InsertFileItemDetail(oGLOSAFilesLoadedItemDetail);
            }
        }
    }
}
