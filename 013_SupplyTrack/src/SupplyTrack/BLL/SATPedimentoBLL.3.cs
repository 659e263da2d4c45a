/*
 * Both methods register a file item through GLOSAFilesLoadedBLL, skip a header line and read the
 * remaining lines as pipe-separated records. Each record's first three fields, cut to 4, 7 and 3
 * characters, must match a comma-joined key in the caller's map to get a pedimento id. A failed
 * field block logs an ErrorField detail and the record moves on to its next step, while an
 * unmatched key or other record-level failure logs an ErrorRegister detail and drops the record.
 * After reading, records are grouped by pedimento id and each group goes to SetPedimentoFechas or
 * SetPedimentoIdentificadores. Finally the file item is updated with the count of lines read and
 * the count of records accepted.
 */
namespace SupplyTrack.BLL
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using SupplyTrack.DAL;
    using SupplyTrack.DAL.Interfaces;
    using SupplyTrack.Objects;

    #endregion Using Directives

    public partial class SATPedimentoBLL : GenericBLL<SATPedimento, SATPedimentoDAL, int, SATPedimentoFinder>
    {
        /// <summary>
        /// Reads every data line of reader into SATPedimentoFecha entries and hands them, grouped
        /// by pedimento id, to SetPedimentoFechas. SATPedimentoMap keys are expected as patente,
        /// pedimento and clave joined by commas. A key with fewer than three parts makes the lookup
        /// throw, which drops that record.
        /// </summary>
        public void ProcessingFile506(int idfile, System.IO.StreamReader reader, string identity, Dictionary<string, int> SATPedimentoMap)
        {
            var serviceGLOSAFilesLoaded = new GLOSAFilesLoadedBLL(li);
            GLOSAFilesLoadedItem objitem = new GLOSAFilesLoadedItem();
            // Created before the try so that every detail logged below, including the outer catch,
            // can reference objitem.IdFileItem; if this insert itself throws, the exception
            // reaches the caller and nothing is logged.
            objitem = serviceGLOSAFilesLoaded.InsertFileItem(idfile, identity);

            try
            {
                string line;
                string[] values;
                // nItemsOk counts records added to lstRefSeg; registerIndex counts every data line
                // read, failed or not, and is the zero-based index stored on each detail.
                int nItemsOk = 0;
                int registerIndex = 0;
                IList<SATPedimentoFecha> lstRefSeg = new List<SATPedimentoFecha>();
                SATPedimento itemPedimento = new SATPedimento();
                // Receives one id per matched record, so it holds duplicates until the Distinct
                // below.
                IList<int> lstPediIds = new List<int>();
                int idPedimentIime = 0;
                int currentIdPedimento = 0;

                // Discards the header line; on an empty stream this returns null, the loop
                // condition reads null again and ends, and the file is updated with zero counts.
                line = reader.ReadLine(); // first row not conteins data.
                // ReadLine in the loop condition is outside the per-record try, so a read failure
                // goes to the outer catch and stops processing.
                while ((line = reader.ReadLine()) != null)
                {
                    try
                    {
                        SATPedimentoFecha refSatPedimento = new SATPedimentoFecha();
                        // Fields are positional: 0 patente, 1 pedimento, 2 clave, 3 date type, 4
                        // operation date. A short line raises IndexOutOfRangeException in each
                        // block that touches a missing position, and each is logged as its own
                        // ErrorField.
                        values = line.Split('|');
                        string patente = string.Empty;
                        string pedimento = string.Empty;
                        string clave = string.Empty;

                        // Patente
                        try
                        {
                            // Longer values are cut, not rejected: "34201" becomes "3420". The
                            // truncated value is what the map lookup compares, so key parts must
                            // have the same lengths to match.
                            if (values[0].Length > 4) values[0] = values[0].Substring(0, 4);
                            patente = values[0];
                        }
                        catch (Exception ex)
                        {
                            var itemdetail = new GLOSAFilesLoadedItemDetail();
                            itemdetail.IdFileItem = objitem.IdFileItem;
                            itemdetail.DetailTypeCode = "ErrorField";
                            itemdetail.FieldName = "Patente Aduanal";
                            itemdetail.FieldType = "CARACTER (4)";
                            // Split always yields at least one element, so values[0] exists here;
                            // the stored value is capped, e.g. a 150-character field is saved as
                            // its first 100 characters followed by "...".
                            itemdetail.FieldValue = values[0].Length <= 100 ? values[0] : values[0].Substring(0, 100) + "...";
                            // ex.ToString() includes the exception type, message and stack trace.
                            itemdetail.ErrorMessage = "Error: " + ex.ToString();
                            itemdetail.RegisterIndex = registerIndex;
                            serviceGLOSAFilesLoaded.InsertFileItemDetail(itemdetail);
                        }

                        // Numero de pedimento
                        try
                        {
                            // Cut to 7 characters: "12345678" becomes "1234567".
                            if (values[1].Length > 7) values[1] = values[1].Substring(0, 7);
                            pedimento = values[1];
                        }
                        catch (Exception ex)
                        {
                            var itemdetail = new GLOSAFilesLoadedItemDetail();
                            itemdetail.IdFileItem = objitem.IdFileItem;
                            itemdetail.DetailTypeCode = "ErrorField";
                            itemdetail.FieldName = "Numero de pedimento";
                            itemdetail.FieldType = "CARACTER (7)";
                            itemdetail.FieldValue = values[0].Length <= 100 ? values[0] : values[0].Substring(0, 100) + "...";
                            itemdetail.ErrorMessage = "Error: " + ex.ToString();
                            itemdetail.RegisterIndex = registerIndex;
                            serviceGLOSAFilesLoaded.InsertFileItemDetail(itemdetail);
                        }

                        // Clave de seccion aduanera de despacho
                        try
                        {
                            // Cut to 3 characters; if this field is missing, clave stays empty and
                            // the lookup below can only match a key whose third part is empty.
                            if (values[2].Length > 3) values[2] = values[2].Substring(0, 3);
                            clave = values[2];
                        }
                        catch (Exception ex)
                        {
                            var itemdetail = new GLOSAFilesLoadedItemDetail();
                            itemdetail.IdFileItem = objitem.IdFileItem;
                            itemdetail.DetailTypeCode = "ErrorField";
                            itemdetail.FieldName = "Clave de sección aduanera de despacho";
                            itemdetail.FieldType = "CARACTER (3)";
                            itemdetail.FieldValue = values[0].Length <= 100 ? values[0] : values[0].Substring(0, 100) + "...";
                            itemdetail.ErrorMessage = "Error: " + ex.ToString();
                            itemdetail.RegisterIndex = registerIndex;
                            serviceGLOSAFilesLoaded.InsertFileItemDetail(itemdetail);
                        }

                        //GET Id pedimento
                        bool flag = false;
                        // Every key is split on commas and its first three parts compared with the
                        // truncated fields, so each line costs up to one pass over the whole map.
                        // The first matching entry wins and any parts after the third are ignored.
                        // For key "3420,1234567,470" and a line starting "3420|1234567|470|", the
                        // id stored under that key is taken.
                        foreach (var pedimentomap in SATPedimentoMap)
                        {
                            string keypedimento = pedimentomap.Key;
                            int value = pedimentomap.Value;
                            string[] keypedimentoarys = keypedimento.Split(',');
                            if (patente == keypedimentoarys[0] && pedimento == keypedimentoarys[1] && clave == keypedimentoarys[2])
                            {
                                idPedimentIime = value;
                                flag = true;
                                // Recorded as soon as the key matches; later field errors do not
                                // remove it, since they are caught inside their own blocks.
                                lstPediIds.Add(value);
                                refSatPedimento.IdSATPedimento = value;
                                break;
                            }
                        }

                        // throw error 
                        if (!flag)
                        {
                            // #File# is replaced by identity and #PEDIMENTO# by the three fields
                            // run together, e.g. "3420" + "1234567" + "470" gives
                            // "34201234567470". The exception is caught by the record-level catch,
                            // so the line is logged as ErrorRegister, not added, not counted, and
                            // reading goes on.
                            var errorMsg = Resources.SupplyTrack.NotExistsPedimentoGLOSA.Replace("#File#", identity);
                            errorMsg = errorMsg.Replace("#PEDIMENTO#", patente + pedimento + clave);
                            throw new Exception(errorMsg);
                        }

                        // Clave tipo fecha
                        try
                        {
                            // Stored as the raw text, without truncation or numeric parsing.
                            refSatPedimento.ClaveTipoFecha = values[3];
                        }
                        catch (Exception ex)
                        {
                            var itemdetail = new GLOSAFilesLoadedItemDetail();
                            itemdetail.IdFileItem = objitem.IdFileItem;
                            itemdetail.DetailTypeCode = "ErrorField";
                            itemdetail.FieldName = "Clave de tipo de fecha";
                            itemdetail.FieldType = "ENTERO (2)";
                            itemdetail.FieldValue = values[0].Length <= 100 ? values[0] : values[0].Substring(0, 100) + "...";
                            itemdetail.ErrorMessage = "Error: " + ex.ToString();
                            itemdetail.RegisterIndex = registerIndex;
                            serviceGLOSAFilesLoaded.InsertFileItemDetail(itemdetail);
                        }

                        // Fecha de operacion
                        try
                        {
                            // DateTime.Parse follows the current thread culture, so the accepted
                            // formats depend on culture settings; an unparsable or missing value
                            // is logged and FechaOperacion is left as the new object has it.
                            refSatPedimento.FechaOperacion = DateTime.Parse(values[4]);
                        }
                        catch (Exception ex)
                        {
                            var itemdetail = new GLOSAFilesLoadedItemDetail();
                            itemdetail.IdFileItem = objitem.IdFileItem;
                            itemdetail.DetailTypeCode = "ErrorField";
                            itemdetail.FieldName = "Fecha de operación";
                            itemdetail.FieldType = "FECHA";
                            itemdetail.FieldValue = values[0].Length <= 100 ? values[0] : values[0].Substring(0, 100) + "...";
                            itemdetail.ErrorMessage = "Error: " + ex.ToString();
                            itemdetail.RegisterIndex = registerIndex;
                            serviceGLOSAFilesLoaded.InsertFileItemDetail(itemdetail);
                        }

                        // Reached for every matched record, even when ClaveTipoFecha or
                        // FechaOperacion failed, so nItemsOk counts matched lines rather than
                        // lines with every field valid.
                        lstRefSeg.Add(refSatPedimento);
                        nItemsOk++;
                        currentIdPedimento = idPedimentIime;
                    }
                    catch (Exception eri)
                    {
                        // Catches the unmatched-key exception and any other failure not handled by
                        // a field block; unlike field errors it carries no field name or value.
                        var itemdetail = new GLOSAFilesLoadedItemDetail();
                        itemdetail.IdFileItem = objitem.IdFileItem;
                        itemdetail.DetailTypeCode = "ErrorRegister";
                        itemdetail.ErrorMessage = "Error: " + eri.ToString();
                        itemdetail.RegisterIndex = registerIndex;
                        serviceGLOSAFilesLoaded.InsertFileItemDetail(itemdetail);
                    }
                    // Incremented for failed lines too, so after the loop it equals the number of
                    // data lines read.
                    registerIndex++;
                }

                IList<int> lstPediIdsDistinct = new List<int>();
                // Example: matched ids 7, 7, 9 give groups for 7 and 9; each group is filtered
                // from lstRefSeg in read order and passed in one call.
                lstPediIdsDistinct = lstPediIds.Distinct().ToList();
                foreach (var id in lstPediIdsDistinct)
                {
                    itemPedimento = new SATPedimento();
                    IList<SATPedimentoFecha> lstrefsegByPed = new List<SATPedimentoFecha>();
                    lstrefsegByPed = lstRefSeg.Where(n => n.IdSATPedimento == id).ToList();
                    itemPedimento.IdSATPedimento = id;
                    // itemPedimento carries only the id, and the entries go in as a separate list.
                    // An exception here reaches the outer catch, which skips the remaining groups
                    // and the UpdateFileItem call.
                    SetPedimentoFechas(itemPedimento, lstrefsegByPed);
                }

                // Runs only if the loop and grouping finish; with 5 data lines of which 1 had no
                // key match, it receives 5 and 4.
                serviceGLOSAFilesLoaded.UpdateFileItem(objitem, registerIndex, nItemsOk);
            }
            catch (Exception ex)
            {
                // Logged without RegisterIndex because the failure is not tied to one line.
                var itemdetail = new GLOSAFilesLoadedItemDetail();
                itemdetail.IdFileItem = objitem.IdFileItem;
                itemdetail.DetailTypeCode = "ErrorRegister";
                itemdetail.ErrorMessage = "Error: " + ex.ToString();
                serviceGLOSAFilesLoaded.InsertFileItemDetail(itemdetail);
            }
        }

        /// <summary>
        /// Same flow as ProcessingFile506, but builds SATPedimentoIdentificador entries from a case
        /// key and two complements and passes them to SetPedimentoIdentificadores. Field 5 of each
        /// line is never read.
        /// </summary>
        public void ProcessingFile507(int idfile, System.IO.StreamReader reader, string identity, Dictionary<string, int> SATPedimentoMap)
        {
            var serviceGLOSAFilesLoaded = new GLOSAFilesLoadedBLL(li);
            GLOSAFilesLoadedItem objitem = new GLOSAFilesLoadedItem();
            objitem = serviceGLOSAFilesLoaded.InsertFileItem(idfile, identity);

            try
            {
                string line;
                string[] values;
                int nItemsOk = 0;
                int registerIndex = 0;
                IList<SATPedimentoIdentificador> lstRefSeg = new List<SATPedimentoIdentificador>();
                SATPedimento itemPedimento = new SATPedimento();
                IList<int> lstPediIds = new List<int>();
                int idPedimentIime = 0;
                int currentIdPedimento = 0;

                // Header skipped the same way; a file holding only a header yields no groups and
                // is updated with zero counts.
                line = reader.ReadLine(); // first row not conteins data.
                while ((line = reader.ReadLine()) != null)
                {
                    try
                    {
                        SATPedimentoIdentificador refSat507 = new SATPedimentoIdentificador();
                        // Positions used: 0 to 2 for the key, 3 for the case key, 4 for the first
                        // complement and 6 for the second; a line needs at least seven fields for
                        // the second complement to be read.
                        values = line.Split('|');
                        string patente = string.Empty;
                        string pedimento = string.Empty;
                        string clave = string.Empty;

                        // Patente
                        try
                        {
                            if (values[0].Length > 4) values[0] = values[0].Substring(0, 4);
                            patente = values[0];
                        }
                        catch (Exception ex)
                        {
                            var itemdetail = new GLOSAFilesLoadedItemDetail();
                            itemdetail.IdFileItem = objitem.IdFileItem;
                            itemdetail.DetailTypeCode = "ErrorField";
                            itemdetail.FieldName = "Patente Aduanal";
                            itemdetail.FieldType = "CARACTER (4)";
                            itemdetail.FieldValue = values[0].Length <= 100 ? values[0] : values[0].Substring(0, 100) + "...";
                            itemdetail.ErrorMessage = "Error: " + ex.ToString();
                            itemdetail.RegisterIndex = registerIndex;
                            serviceGLOSAFilesLoaded.InsertFileItemDetail(itemdetail);
                        }

                        // Numero de pedimento
                        try
                        {
                            if (values[1].Length > 7) values[1] = values[1].Substring(0, 7);
                            pedimento = values[1];
                        }
                        catch (Exception ex)
                        {
                            var itemdetail = new GLOSAFilesLoadedItemDetail();
                            itemdetail.IdFileItem = objitem.IdFileItem;
                            itemdetail.DetailTypeCode = "ErrorField";
                            itemdetail.FieldName = "Numero de pedimento";
                            itemdetail.FieldType = "CARACTER (7)";
                            itemdetail.FieldValue = values[0].Length <= 100 ? values[0] : values[0].Substring(0, 100) + "...";
                            itemdetail.ErrorMessage = "Error: " + ex.ToString();
                            itemdetail.RegisterIndex = registerIndex;
                            serviceGLOSAFilesLoaded.InsertFileItemDetail(itemdetail);
                        }

                        // Clave de seccion aduanera de despacho
                        try
                        {
                            if (values[2].Length > 3) values[2] = values[2].Substring(0, 3);
                            clave = values[2];
                        }
                        catch (Exception ex)
                        {
                            var itemdetail = new GLOSAFilesLoadedItemDetail();
                            itemdetail.IdFileItem = objitem.IdFileItem;
                            itemdetail.DetailTypeCode = "ErrorField";
                            itemdetail.FieldName = "Clave de sección aduanera de despacho";
                            itemdetail.FieldType = "CARACTER (3)";
                            itemdetail.FieldValue = values[0].Length <= 100 ? values[0] : values[0].Substring(0, 100) + "...";
                            itemdetail.ErrorMessage = "Error: " + ex.ToString();
                            itemdetail.RegisterIndex = registerIndex;
                            serviceGLOSAFilesLoaded.InsertFileItemDetail(itemdetail);
                        }

                        //GET Id pedimento
                        bool flag = false;
                        foreach (var pedimentomap in SATPedimentoMap)
                        {
                            string keypedimento = pedimentomap.Key;
                            int value = pedimentomap.Value;
                            string[] keypedimentoarys = keypedimento.Split(',');
                            // Same three-part comparison as in ProcessingFile506, with the map
                            // scanned afresh for each line.
                            if (patente == keypedimentoarys[0] && pedimento == keypedimentoarys[1] && clave == keypedimentoarys[2])
                            {
                                idPedimentIime = value;
                                flag = true;
                                lstPediIds.Add(value);
                                refSat507.IdSATPedimento = value;
                                break;
                            }
                        }

                        // throw error 
                        if (!flag)
                        {
                            var errorMsg = Resources.SupplyTrack.NotExistsPedimentoGLOSA.Replace("#File#", identity);
                            errorMsg = errorMsg.Replace("#PEDIMENTO#", patente + pedimento + clave);
                            throw new Exception(errorMsg);
                        }

                        // Clave de caso
                        try
                        {
                            // Cut to 2 characters: "ABC" becomes "AB".
                            if (values[3].Length > 2) values[3] = values[3].Substring(0, 2);
                            refSat507.ClaveIdentificador = values[3];
                        }
                        catch (Exception ex)
                        {
                            var itemdetail = new GLOSAFilesLoadedItemDetail();
                            itemdetail.IdFileItem = objitem.IdFileItem;
                            itemdetail.DetailTypeCode = "ErrorField";
                            itemdetail.FieldName = "Clave de caso";
                            itemdetail.FieldType = "CARACTER (2)";
                            itemdetail.FieldValue = values[0].Length <= 100 ? values[0] : values[0].Substring(0, 100) + "...";
                            itemdetail.ErrorMessage = "Error: " + ex.ToString();
                            itemdetail.RegisterIndex = registerIndex;
                            serviceGLOSAFilesLoaded.InsertFileItemDetail(itemdetail);
                        }

                        // Complemento 1
                        try
                        {
                            // Cut to 20 characters; an empty field stays an empty string, unlike
                            // Complemento2.
                            if (values[4].Length > 20) values[4] = values[4].Substring(0, 20);
                            refSat507.Complemento1 = values[4];
                        }
                        catch (Exception ex)
                        {
                            var itemdetail = new GLOSAFilesLoadedItemDetail();
                            itemdetail.IdFileItem = objitem.IdFileItem;
                            itemdetail.DetailTypeCode = "ErrorField";
                            itemdetail.FieldName = "Identificador del caso";
                            itemdetail.FieldType = "CARACTER (20)";
                            itemdetail.FieldValue = values[0].Length <= 100 ? values[0] : values[0].Substring(0, 100) + "...";
                            itemdetail.ErrorMessage = "Error: " + ex.ToString();
                            itemdetail.RegisterIndex = registerIndex;
                            serviceGLOSAFilesLoaded.InsertFileItemDetail(itemdetail);
                        }

                        // Complemento 2
                        try
                        {
                            // Cut to 30 characters, and an empty field is stored as null. With
                            // only six fields, values[6] throws, the error is logged and
                            // Complemento2 keeps its initial value, but the record is still added.
                            if (values[6].Length > 30) values[6] = values[6].Substring(0, 30);
                            refSat507.Complemento2 = values[6] != "" ? values[6] : null;
                        }
                        catch (Exception ex)
                        {
                            var itemdetail = new GLOSAFilesLoadedItemDetail();
                            itemdetail.IdFileItem = objitem.IdFileItem;
                            itemdetail.DetailTypeCode = "ErrorField";
                            itemdetail.FieldName = "Complemento del caso";
                            itemdetail.FieldType = "CARACTER (30)";
                            itemdetail.FieldValue = values[0].Length <= 100 ? values[0] : values[0].Substring(0, 100) + "...";
                            itemdetail.ErrorMessage = "Error: " + ex.ToString();
                            itemdetail.RegisterIndex = registerIndex;
                            serviceGLOSAFilesLoaded.InsertFileItemDetail(itemdetail);
                        }

                        // Reached after any successful key match, whatever happened to the three
                        // later fields.
                        lstRefSeg.Add(refSat507);
                        nItemsOk++;
                        currentIdPedimento = idPedimentIime;
                    }
                    catch (Exception eri)
                    {
                        // An unmatched key or a map key with fewer than three parts ends up here;
                        // the line is dropped and the loop continues with registerIndex still
                        // advanced.
                        var itemdetail = new GLOSAFilesLoadedItemDetail();
                        itemdetail.IdFileItem = objitem.IdFileItem;
                        itemdetail.DetailTypeCode = "ErrorRegister";
                        itemdetail.ErrorMessage = "Error: " + eri.ToString();
                        itemdetail.RegisterIndex = registerIndex;
                        serviceGLOSAFilesLoaded.InsertFileItemDetail(itemdetail);
                    }
                    registerIndex++;
                }

                IList<int> lstPediIdsDistinct = new List<int>();
                lstPediIdsDistinct = lstPediIds.Distinct().ToList();
                foreach (var id in lstPediIdsDistinct)
                {
                    itemPedimento = new SATPedimento();
                    IList<SATPedimentoIdentificador> lstrefsegByPed = new List<SATPedimentoIdentificador>();
                    // Where keeps read order, so each group's entries are in the order their lines
                    // appeared.
                    lstrefsegByPed = lstRefSeg.Where(n => n.IdSATPedimento == id).ToList();
                    itemPedimento.IdSATPedimento = id;
                    // Called once per distinct pedimento id; a failure here ends the grouping loop
                    // through the outer catch and skips UpdateFileItem.
                    SetPedimentoIdentificadores(itemPedimento, lstrefsegByPed);
                }

                // registerIndex is the total of data lines read and nItemsOk those that matched a
                // map key.
                serviceGLOSAFilesLoaded.UpdateFileItem(objitem, registerIndex, nItemsOk);
            }
            catch (Exception ex)
            {
                // Also reached for ReadLine failures, since the loop condition sits inside this
                // try but outside the per-record one.
                var itemdetail = new GLOSAFilesLoadedItemDetail();
                itemdetail.IdFileItem = objitem.IdFileItem;
                itemdetail.DetailTypeCode = "ErrorRegister";
                itemdetail.ErrorMessage = "Error: " + ex.ToString();
                serviceGLOSAFilesLoaded.InsertFileItemDetail(itemdetail);
            }
        }
    }
}
