/*
 * Reads pipe-delimited text files line by line and attaches their rows to existing SATPartida
 * records. ProcessingFile556 builds SATPartidaTasa objects and ProcessingFile557 builds
 * SATPartidaContribucion objects; otherwise the two methods follow the same steps. Each method
 * registers a file item, skips the first line, and parses every later line into an object. It
 * resolves the row's SATPedimento and SATPartida ids through two caller-supplied maps, then saves
 * the collected objects grouped by partida id. Bad fields and bad rows are recorded as
 * GLOSAFilesLoadedItemDetail rows rather than thrown, so a single faulty line does not stop the
 * file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.IO;
using SupplyTrack.Base;

namespace SupplyTrack.BLL
{
    public partial class SATPedimentoBLL : GenericBLL<SATPedimento, SATPedimentoDAL, int, SATPedimentoFinder>
    {
        /// <summary>
        /// SATPedimentoMap keys are "patente,numero,clave" strings whose value is the pedimento id.
        /// SATPedimentoPartidaMap keys are "idPartida,secuencia" strings whose value is the owning
        /// pedimento id. The reader must be positioned at the header line, because the first line
        /// read is discarded.
        /// </summary>
        public void ProcessingFile556(int idfile, StreamReader reader, string identity, Dictionary<string,int> SATPedimentoMap, Dictionary<string,int> SATPedimentoPartidaMap)
        {
            // These calls sit outside the try, so if InsertFileItem throws, the exception reaches
            // the caller and no detail rows are written. The returned gfli must exist first
            // because every detail row below is tagged with its IdFileItem.
            GLOSAFilesLoadedBLL gflb  = new GLOSAFilesLoadedBLL(li);
            GLOSAFilesLoadedItem gfli = new GLOSAFilesLoadedItem();
            gfli                      = gflb.InsertFileItem(idfile, identity);

            String line;
            String[] strArray;
            // Zero-based index of the data line being parsed, not counting the header. It is
            // incremented for good and bad rows alike, so it ends as the total number of data
            // lines.
            int registerNumber        = 0;
            // Counts rows that reached tasas.Add. A row with field errors is still counted here;
            // only a row that throws past the field handlers is left out.
            int correctRegister       = 0;
            int idSATPedimento        = 0;
            int idSATPedimentoPartida = 0;
            int idSATPartida          = 0;
            int ante                  = 0;
            String valuePedimentoNumber  = string.Empty;
            String valuePartidaNumber    = string.Empty;
            // Collects every parsed row so that it can be written per partida once the whole file
            // has been read.
            IList<SATPartidaTasa>       tasas               = new List<SATPartidaTasa>();
            SATPartida parent = new SATPartida();
            // Receives one partida id per row that matched a sequence, so an id can appear many
            // times; the list is reduced with Distinct before saving.
            IList<int> idSATPartidaToUpdate = new List<int>();
            SATPartidaTasa tasa;

            String patenteAduanal         = string.Empty;
            String numeroPedimento        = string.Empty;
            String claveSeccionAduanera   = string.Empty;
            String secuenciaFraccionArancelaria = string.Empty;

            try
            {
                // Discards the header line; ReadLine returns null on an empty stream, and the
                // while loop then simply does not run.
                line                      = reader.ReadLine();

                while ((line = reader.ReadLine()) != null)
                {
                    try
                    {
                        tasa = new SATPartidaTasa();
                        // No field count is checked after the split, so a short line makes the
                        // indexing below throw IndexOutOfRangeException, and that exception is
                        // caught by the field's own handler.
                        strArray = line.Split('|');

                        // Resets the key fields on each row so that a field that fails to parse
                        // stays empty instead of keeping the previous row's value.
                        patenteAduanal                = string.Empty;
                        numeroPedimento               = string.Empty;
                        claveSeccionAduanera          = string.Empty;
                        secuenciaFraccionArancelaria  = string.Empty;

                        try
                        {
                            // Keeps at most the first 4 characters, for example "32101" becomes
                            // "3210". The truncated value is also what the map lookup compares
                            // against.
                            if (strArray[0].Length > 4) strArray[0] = strArray[0].Substring(0, 4);
                            patenteAduanal = strArray[0];
                        }
                        catch (Exception ex)
                        {
                            // A field error is logged and parsing continues with the field left
                            // empty. For the three key fields, an empty value then usually fails
                            // the pedimento lookup and the row is rejected below.
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = gfli.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Patente Aduanal";
                            detail.FieldType = "CARACTER (4)";
                            detail.FieldValue = detail.FieldValue = (strArray[0].Length<=100)?strArray[0]:strArray[0].Substring(0, 100)+"...";;
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registerNumber;
                            gflb.InsertFileItemDetail(detail);
                        }
                        try
                        {
                            // Truncated to 7 characters, so the map key must hold the 7-character
                            // form for a match.
                            if (strArray[1].Length > 7) strArray[1] = strArray[1].Substring(0, 7);
                            numeroPedimento = strArray[1];
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = gfli.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Numero de pedimento";
                            detail.FieldType = "CARACTER (7)";
                            detail.FieldValue = detail.FieldValue = (strArray[0].Length <= 100) ? strArray[0] : strArray[0].Substring(0, 100) + "...";
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registerNumber;
                            gflb.InsertFileItemDetail(detail);
                        }
                        try
                        {
                            // Truncated to 3 characters. Index 3 of the split line is never read.
                            if (strArray[2].Length > 3) strArray[2] = strArray[2].Substring(0, 3);
                            claveSeccionAduanera = strArray[2];
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = gfli.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Clave de sección aduanera de despacho";
                            detail.FieldType = "CARACTER (3)";
                            detail.FieldValue = detail.FieldValue = (strArray[0].Length <= 100) ? strArray[0] : strArray[0].Substring(0, 100) + "...";
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registerNumber;
                            gflb.InsertFileItemDetail(detail);
                        }
                        try
                        {
                            // The sequence is kept as the raw string with no trimming or parsing,
                            // so "00012" will not match a map entry stored as "12".
                            secuenciaFraccionArancelaria = strArray[4];
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = gfli.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Secuencia de fracción arancelaria";
                            detail.FieldType = "ENTERO (5)";
                            detail.FieldValue = detail.FieldValue = (strArray[0].Length <= 100) ? strArray[0] : strArray[0].Substring(0, 100) + "...";
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registerNumber;
                            gflb.InsertFileItemDetail(detail);
                        }

                        
                        // Linear scan of the pedimento map for every line. Each key is split on
                        // commas and compared part by part with the three truncated fields, and
                        // the first match wins.
                        bool anyEx = false;
                        foreach (KeyValuePair<string, int> vl in SATPedimentoMap)
                        {
                            string ss  = vl.Key;
                            int value  = vl.Value;
                            string[] s = ss.Split(',');
                            // Worked example: with the row fields "3210", "1234567" and "470", the
                            // key "3210,1234567,470" with value 55 matches, so idSATPedimento
                            // becomes 55.
                            if (patenteAduanal == s[0] && numeroPedimento == s[1] && claveSeccionAduanera == s[2])
                            {
                                idSATPedimento = value;
                                anyEx = true;

                                Dictionary<string, int> d1 = new Dictionary<string, int>();
                                // Narrows the partida map to the entries owned by the matched
                                // pedimento. Continuing the example, an entry "901,00012" with
                                // value 55 remains after the filter.
                                d1 = SATPedimentoPartidaMap.Where(p => p.Value == value).ToDictionary(p => p.Key, p => p.Value);
                                foreach (KeyValuePair<string, int> vl2 in d1) 
                                {
                                    string ss2 = vl2.Key;
                                    string[] s2 = ss2.Split(',');
                                    // Compares the sequence part of the key with field 4. If the
                                    // sequence is "00012", the entry "901,00012" gives
                                    // idSATPartida 901.
                                    if (secuenciaFraccionArancelaria == s2[1])
                                    {
                                        // A non-numeric id in the map key throws here, and the
                                        // row-level catch rejects the whole row.
                                        idSATPartida = Int32.Parse(s2[0]);
                                        tasa.IdSATPartida = idSATPartida;
                                        // If the pedimento matches but no sequence does, this line
                                        // is never reached. The row is still added and counted,
                                        // but its id is not queued here for saving.
                                        idSATPartidaToUpdate.Add(idSATPartida);
                                        break;
                                    }
                                }  
                                
                                // Stops at the first matching pedimento key, so any later
                                // duplicate keys with the same three parts are ignored.
                                break;
                            }                            
                        }
                        // An unknown pedimento rejects the row. The thrown exception skips the
                        // remaining fields and tasas.Add, and is recorded as an ErrorRegister
                        // detail.
                        if (!anyEx)
                        {
                            // Fills the #File# and #PEDIMENTO# placeholders in the resource text.
                            // The pedimento is shown as the three key fields joined with no
                            // separator.
                            String msg = Resources.SupplyTrack.NotExistsPedimentoGLOSA.Replace("#File#",identity);
                            msg = msg.Replace("#PEDIMENTO#",patenteAduanal + numeroPedimento + claveSeccionAduanera);
                            throw new Exception(msg);
                        }

                        // Fields 5 to 7 follow the same pattern: if a field is missing or
                        // malformed, the error is logged and the property keeps its default value.
                        try
                        {
                            tasa.ClaveContribucion  = strArray[5];
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = gfli.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Clave de contribución";
                            detail.FieldType = "ENTERO (2)";
                            detail.FieldValue = detail.FieldValue = (strArray[0].Length <= 100) ? strArray[0] : strArray[0].Substring(0, 100) + "...";
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registerNumber;
                            gflb.InsertFileItemDetail(detail);
                        }
                        try
                        {
                            // decimal.Parse uses the current culture's number format, so a value
                            // such as "16.00" must match that format; otherwise a FormatException
                            // is logged against this field.
                            tasa.Importe = decimal.Parse(strArray[6]);
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = gfli.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Tasa de la contribución";
                            detail.FieldType = "NUMÉRICO (10,5)";
                            detail.FieldValue = detail.FieldValue = (strArray[0].Length <= 100) ? strArray[0] : strArray[0].Substring(0, 100) + "...";
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registerNumber;
                            gflb.InsertFileItemDetail(detail);
                        }
                        try
                        {
                            tasa.ClaveTipoTasa = strArray[7];
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = gfli.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Clave de tipo de la tasa";
                            detail.FieldType = "ENTERO (2)";
                            detail.FieldValue = detail.FieldValue = (strArray[0].Length <= 100) ? strArray[0] : strArray[0].Substring(0, 100) + "...";
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registerNumber;
                            gflb.InsertFileItemDetail(detail);
                        }                        
                        // TasaAplicable is always set to 0 here and is never read from the line.
                        tasa.TasaAplicable = 0;


                        tasas.Add(tasa);
                        correctRegister++;
                        
                        ante = idSATPartida;
                    }
                    catch (Exception ex)
                    {
                        // The row-level catch receives the not-found exception, a failed
                        // Int32.Parse, and any other error that is not caught per field. Such a
                        // row is neither added nor counted.
                        GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                        detail.IdFileItem = gfli.IdFileItem;
                        detail.DetailTypeCode = "ErrorRegister";
                        detail.ErrorMessage = "Error: " + ex.ToString();
                        detail.RegisterIndex = registerNumber;
                        gflb.InsertFileItemDetail(detail);
                    }
                    // Runs after both the success path and the catch, so every data line advances
                    // the index.
                    registerNumber++;
                }

                IList<int> uniqueIdSATPartida = new List<int>();
                // Distinct leaves each partida id once, so each partida is saved only once, with
                // all of its rows together.
                uniqueIdSATPartida            = idSATPartidaToUpdate.Distinct().ToList();
                foreach (int id in uniqueIdSATPartida)
                {
                    parent = new SATPartida();
                    IList<SATPartidaTasa> tasaToUpdate = new List<SATPartidaTasa>();
                    // Gathers every parsed row for this partida across the whole file, even when
                    // those rows were not next to each other in the file.
                    tasaToUpdate   = tasas.Where(s=>s.IdSATPartida==id).ToList();                    
                    parent.IdSATPartida = id;
                    // The SATPartida passed in is a fresh object that carries only its id; the
                    // matching rows go in as the second argument.
                    SetPartidaTasas(parent, tasaToUpdate);
                }

                // Stores the totals. For example, 10 data lines with 2 rejected rows gives
                // registerNumber 10 and correctRegister 8. This is skipped if saving above throws.
                gflb.UpdateFileItem(gfli, registerNumber, correctRegister);
            }
            catch (Exception ex)
            {
                // File-level failures, such as a read error or an exception while saving, are
                // logged here without a RegisterIndex, and the file item's counts are not updated.
                GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                detail.IdFileItem = gfli.IdFileItem;
                detail.DetailTypeCode = "ErrorRegister";
                detail.ErrorMessage = "Error: " + ex.ToString();
                gflb.InsertFileItemDetail(detail);
            }
        }

        /// <summary>
        /// Takes the same parameters and map key formats as ProcessingFile556, but builds
        /// SATPartidaContribucion rows with a payment-method field and no rate type.
        /// </summary>
        public void ProcessingFile557(int idfile, StreamReader reader, string identity, Dictionary<string, int> SATPedimentoMap, Dictionary<string, int> SATPedimentoPartidaMap)
        {
            // As in ProcessingFile556, the file item is created outside the try, and its
            // IdFileItem must exist before any detail row is written.
            GLOSAFilesLoadedBLL gflb = new GLOSAFilesLoadedBLL(li);
            GLOSAFilesLoadedItem gfli = new GLOSAFilesLoadedItem();
            gfli = gflb.InsertFileItem(idfile, identity);

            String line;
            String[] strArray;
            int registerNumber = 0;
            int correctRegister = 0;
            int idSATPedimento = 0;
            int idSATPedimentoPartida = 0;
            int idSATPartida = 0;
            int ante = 0;
            String valuePedimentoNumber = string.Empty;
            String valuePartidaNumber = string.Empty;
            IList<SATPartidaContribucion> contribuciones = new List<SATPartidaContribucion>();
            SATPartida parent = new SATPartida();
            IList<int> idSATPartidaToUpdate = new List<int>();
            SATPartidaContribucion contribucion;

            String patenteAduanal = string.Empty;
            String numeroPedimento = string.Empty;
            String claveSeccionAduanera = string.Empty;
            String secuenciaFraccionArancelaria = string.Empty;

            try
            {
                line = reader.ReadLine();

                // The header line has already been discarded; each later line is one register,
                // indexed from 0 in registerNumber.
                while ((line = reader.ReadLine()) != null)
                {
                    try
                    {
                        // A new object for each line, so a field that fails leaves its default
                        // value rather than the previous row's value.
                        contribucion = new SATPartidaContribucion();
                        strArray = line.Split('|');

                        patenteAduanal = string.Empty;
                        numeroPedimento = string.Empty;
                        claveSeccionAduanera = string.Empty;
                        secuenciaFraccionArancelaria = string.Empty;

                        try
                        {
                            if (strArray[0].Length > 4) strArray[0] = strArray[0].Substring(0, 4);
                            patenteAduanal = strArray[0];
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = gfli.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Patente Aduanal";
                            detail.FieldType = "CARACTER (4)";
                            detail.FieldValue = detail.FieldValue = (strArray[0].Length <= 100) ? strArray[0] : strArray[0].Substring(0, 100) + "...";
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registerNumber;
                            gflb.InsertFileItemDetail(detail);
                        }
                        try
                        {
                            if (strArray[1].Length > 7) strArray[1] = strArray[1].Substring(0, 7);
                            numeroPedimento = strArray[1];
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = gfli.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Numero de pedimento";
                            detail.FieldType = "CARACTER (7)";
                            detail.FieldValue = detail.FieldValue = (strArray[0].Length <= 100) ? strArray[0] : strArray[0].Substring(0, 100) + "...";
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registerNumber;
                            gflb.InsertFileItemDetail(detail);
                        }
                        try
                        {
                            if (strArray[2].Length > 3) strArray[2] = strArray[2].Substring(0, 3);
                            claveSeccionAduanera = strArray[2];
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = gfli.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Clave de sección aduanera de despacho";
                            detail.FieldType = "CARACTER (3)";
                            detail.FieldValue = detail.FieldValue = (strArray[0].Length <= 100) ? strArray[0] : strArray[0].Substring(0, 100) + "...";
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registerNumber;
                            gflb.InsertFileItemDetail(detail);
                        }
                        try
                        {
                            // The sequence is compared as an exact string against the second part
                            // of the partida map keys, with no trimming or parsing.
                            secuenciaFraccionArancelaria = strArray[4];
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = gfli.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Secuencia de fracción arancelaria";
                            detail.FieldType = "ENTERO (5)";
                            detail.FieldValue = detail.FieldValue = (strArray[0].Length <= 100) ? strArray[0] : strArray[0].Substring(0, 100) + "...";
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registerNumber;
                            gflb.InsertFileItemDetail(detail);
                        }


                        // The same first-match linear lookup as in ProcessingFile556: pedimento by
                        // the three truncated fields, then partida by sequence within that
                        // pedimento.
                        bool anyEx = false;
                        foreach (KeyValuePair<string, int> vl in SATPedimentoMap)
                        {
                            string ss = vl.Key;
                            int value = vl.Value;
                            string[] s = ss.Split(',');
                            if (patenteAduanal == s[0] && numeroPedimento == s[1] && claveSeccionAduanera == s[2])
                            {
                                idSATPedimento = value;
                                anyEx = true;

                                Dictionary<string, int> d1 = new Dictionary<string, int>();
                                d1 = SATPedimentoPartidaMap.Where(p => p.Value == value).ToDictionary(p => p.Key, p => p.Value);
                                foreach (KeyValuePair<string, int> vl2 in d1)
                                {
                                    string ss2 = vl2.Key;
                                    string[] s2 = ss2.Split(',');
                                    // When no sequence matches, the contribution keeps its default
                                    // IdSATPartida and its id is not queued in
                                    // idSATPartidaToUpdate.
                                    if (secuenciaFraccionArancelaria == s2[1])
                                    {
                                        idSATPartida = Int32.Parse(s2[0]);
                                        contribucion.IdSATPartida = idSATPartida;
                                        idSATPartidaToUpdate.Add(idSATPartida);
                                        break;
                                    }
                                }

                                break;
                            }
                        }
                        // An unknown pedimento throws, so the row is recorded as an ErrorRegister
                        // detail and is not added or counted.
                        if (!anyEx)
                        {
                            String msg = Resources.SupplyTrack.NotExistsPedimentoGLOSA.Replace("#File#", identity);
                            msg = msg.Replace("#PEDIMENTO#", patenteAduanal + numeroPedimento + claveSeccionAduanera);
                            throw new Exception(msg);
                        }

                        try
                        {
                            // Field 5 is stored as the raw string; the "ENTERO (2)" label is used
                            // only in the error detail and is not checked.
                            contribucion.ClaveContribucion = strArray[5];
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = gfli.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Clave de contribución";
                            detail.FieldType = "ENTERO (2)";
                            detail.FieldValue = detail.FieldValue = (strArray[0].Length <= 100) ? strArray[0] : strArray[0].Substring(0, 100) + "...";
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registerNumber;
                            gflb.InsertFileItemDetail(detail);
                        }
                        try
                        {
                            // Field 6 fills ClaveFormaPago. This position is where
                            // ProcessingFile556 reads the rate amount, so the two layouts differ
                            // from field 6 on.
                            contribucion.ClaveFormaPago = strArray[6];
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = gfli.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Clave de forma de pago";
                            detail.FieldType = "ENTERO (2)";
                            detail.FieldValue = detail.FieldValue = (strArray[0].Length <= 100) ? strArray[0] : strArray[0].Substring(0, 100) + "...";
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registerNumber;
                            gflb.InsertFileItemDetail(detail);
                        }
                        try
                        {
                            // The amount is parsed from field 7 with the current culture; on
                            // failure Importe stays at its default and only an ErrorField detail
                            // is written.
                            contribucion.Importe = decimal.Parse(strArray[7]);
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = gfli.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Importe de pago";
                            detail.FieldType = "NUMÉRICO (12,0)";
                            detail.FieldValue = detail.FieldValue = (strArray[0].Length <= 100) ? strArray[0] : strArray[0].Substring(0, 100) + "...";
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registerNumber;
                            gflb.InsertFileItemDetail(detail);
                        }

                        // Rows with field-level errors are still added and counted as correct.
                        contribuciones.Add(contribucion);
                        correctRegister++;

                        ante = idSATPartida;
                    }
                    catch (Exception ex)
                    {
                        // Covers the not-found exception and parse errors in the map keys. The row
                        // is skipped, but registerNumber still advances.
                        GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                        detail.IdFileItem = gfli.IdFileItem;
                        detail.DetailTypeCode = "ErrorRegister";
                        detail.ErrorMessage = "Error: " + ex.ToString();
                        detail.RegisterIndex = registerNumber;
                        gflb.InsertFileItemDetail(detail);
                    }
                    registerNumber++;
                }

                // Each partida id is kept once, so its contributions are saved in one call.
                IList<int> uniqueIdSATPartida = new List<int>();
                uniqueIdSATPartida = idSATPartidaToUpdate.Distinct().ToList();
                foreach (int id in uniqueIdSATPartida)
                {
                    parent = new SATPartida();
                    IList<SATPartidaContribucion> contribucionToUpdate = new List<SATPartidaContribucion>();
                    contribucionToUpdate = contribuciones.Where(s => s.IdSATPartida == id).ToList();
                    parent.IdSATPartida = id;
                    // Hands SetPartidaContribuciones a new SATPartida that has only its id set,
                    // together with that id's contributions from the whole file.
                    SetPartidaContribuciones(parent, contribucionToUpdate);
                }

                // Records the total and accepted line counts. Skipped if an exception escapes the
                // loop or the saving step.
                gflb.UpdateFileItem(gfli, registerNumber, correctRegister);
            }
            catch (Exception ex)
            {
                // Logs a file-level failure with no register index. The file item keeps the state
                // it had when InsertFileItem created it.
                GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                detail.IdFileItem = gfli.IdFileItem;
                detail.DetailTypeCode = "ErrorRegister";
                detail.ErrorMessage = "Error: " + ex.ToString();
                gflb.InsertFileItemDetail(detail);
            }
        }
        
    }
}
