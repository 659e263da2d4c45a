/*
 * Loads a pipe-delimited text file of identifier records and attaches each record to an existing
 * partida. A file item is registered first. Each data line is split, and its key fields are
 * matched against two caller-supplied maps to find the pedimento id and then the partida id. The
 * remaining fields fill an identifier object. Field and row failures are written as detail records
 * through one GLOSAFilesLoadedBLL instance instead of stopping the load. After the last line,
 * identifiers are grouped per distinct partida id and saved, and the file item is updated with the
 * counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public partial class SATPedimentoBLL : GenericBLL<SupplyTrack.Objects.SATPedimento, SATPedimentoDAL, int, SupplyTrack.Objects.SATPedimentoFinder>
    {
        /// <summary>
        /// SATPedimentoMap keys must be "PatenteAduanal,NumeroPedimento,SeccionDespacho", with the
        /// pedimento id as value. SATPedimentoPartidaMap keys must be "partidaId,SecuenciaPartida",
        /// with the owning pedimento id as value. A key with fewer comma parts makes the index
        /// throw, which fails the current row. The reader is read to its end. The identity is used
        /// both to register the file item and in the not-found message.
        /// </summary>
        public void ProcessingFile554(int idfile, System.IO.StreamReader reader, string identity, Dictionary<string, int> SATPedimentoMap, Dictionary<string, int> SATPedimentoPartidaMap)
        {
            // One instance serves the whole run; every error detail and the final count update go
            // through it, tied to item.IdFileItem.
            SupplyTrack.BLL.GLOSAFilesLoadedBLL bll = new SupplyTrack.BLL.GLOSAFilesLoadedBLL(this.li);
            SupplyTrack.Objects.GLOSAFilesLoadedItem item = new SupplyTrack.Objects.GLOSAFilesLoadedItem();
            // Registered before the try so both catch blocks can use item.IdFileItem; if this call
            // throws, nothing is logged and the exception leaves the method.
            item = bll.InsertFileItem(idfile, identity);

            try
            {
                // The first line is read and discarded, so it acts as a header and the loop starts
                // at the second line. An empty stream gives null here, and the loop then ends at
                // once.
                string File = reader.ReadLine();
                string[] Fields;
                // Zero-based index of the data line being processed; it advances for every line,
                // failed or not, so at the end it equals the number of data lines.
                int RegisterIndex = 0;
                // Counts only lines that get through field loading without an exception escaping
                // to the row handler.
                int RowsLoaded = 0;
                // Not reset per line, so it holds the last matched pedimento id.
                int SATPedimentoID = 0;
                int ticket = 0;
                int SATPartidaID = 0;
                string prev_PatenteAduanal = string.Empty;
                string prev_NumeroPedimento = string.Empty;
                // Collects every parsed identifier across the file; these are grouped by
                // IdSATPartida after the loop.
                IList<SupplyTrack.Objects.SATPartidaIdentificador> SATPartidaIdentificadores = new List<SupplyTrack.Objects.SATPartidaIdentificador>();
                SupplyTrack.Objects.SATPartida t = new SupplyTrack.Objects.SATPartida();
                // Holds one entry per matched line, so the same partida id can appear many times;
                // duplicates are removed after the loop.
                IList<int> SATPartidaIDs = new List<int>();
                while ((File = reader.ReadLine()) != null)
                {
                    try
                    {
                        SupplyTrack.Objects.SATPartidaIdentificador t1 = new SupplyTrack.Objects.SATPartidaIdentificador();
                        // Fields are zero-based positions, and field 3 is never read. A line with
                        // too few fields makes the per-field index throw, which is logged and
                        // leaves that variable empty.
                        Fields = File.Split('|');

                        // Reset per line, so a field that fails to load stays empty rather than
                        // keeping the previous line's value.
                        string PatenteAduanal = string.Empty;
                        string NumeroPedimento = string.Empty;
                        string SeccionDespacho = string.Empty;
                        string SecuenciaPartida = string.Empty;

                        #region Loading Fields
                        {
                            #region PatenteAduanal
                            try
                            {
                                // Values longer than the column are cut without notice, e.g.
                                // "123456" becomes "1234"; shorter values are kept as they are.
                                if (Fields[0].Length > 4) Fields[0] = Fields[0].Substring(0, 4);
                                PatenteAduanal = Fields[0];
                            }
                            catch (Exception ex)
                            {
                                // Field errors are logged as ErrorField with the row index and the
                                // exception text, and processing of the line continues with the
                                // next field.
                                SupplyTrack.Objects.GLOSAFilesLoadedItemDetail t2 = new SupplyTrack.Objects.GLOSAFilesLoadedItemDetail();
                                t2.IdFileItem = item.IdFileItem;
                                t2.DetailTypeCode = "ErrorField";
                                t2.FieldName = "Patente Aduanal";
                                t2.FieldType = "CARACTER (4)";
                                t2.FieldValue = Fields[0].Length <= 100 ? Fields[0] : Fields[0].Substring(0, 100) + "...";
                                t2.ErrorMessage = "Error: " + ex.ToString();
                                t2.RegisterIndex = RegisterIndex;
                                bll.InsertFileItemDetail(t2);
                            }
                            #endregion PatenteAduanal
                            #region NumeroPedimento
                            try
                            {
                                if (Fields[1].Length > 7) Fields[1] = Fields[1].Substring(0, 7);
                                NumeroPedimento =Fields[1];
                            }
                            catch (Exception ex)
                            {
                                SupplyTrack.Objects.GLOSAFilesLoadedItemDetail t2 = new SupplyTrack.Objects.GLOSAFilesLoadedItemDetail();
                                t2.IdFileItem = item.IdFileItem;
                                t2.DetailTypeCode = "ErrorField";
                                t2.FieldName = "Numero de pedimento";
                                t2.FieldType = "CARACTER (7)";
                                t2.FieldValue = Fields[0].Length <= 100 ? Fields[0] : Fields[0].Substring(0, 100) + "...";
                                t2.ErrorMessage = "Error: " + ex.ToString();
                                t2.RegisterIndex = RegisterIndex;
                                bll.InsertFileItemDetail(t2);
                            }
                            #endregion NumeroPedimento
                            #region SeccionDespacho
                            try
                            {
                                if (Fields[2].Length > 3) Fields[2] = Fields[2].Substring(0, 3);
                                SeccionDespacho = Fields[2];
                            }
                            catch (Exception ex)
                            {
                                SupplyTrack.Objects.GLOSAFilesLoadedItemDetail t2 = new SupplyTrack.Objects.GLOSAFilesLoadedItemDetail();
                                t2.IdFileItem = item.IdFileItem;
                                t2.DetailTypeCode = "ErrorField";
                                t2.FieldName = "Clave de sección aduanera de despacho";
                                t2.FieldType = "CARACTER (3)";
                                t2.FieldValue = Fields[0].Length <= 100 ? Fields[0] : Fields[0].Substring(0, 100) + "...";
                                t2.ErrorMessage = "Error: " + ex.ToString();
                                t2.RegisterIndex = RegisterIndex;
                                bll.InsertFileItemDetail(t2);
                            }
                            #endregion SeccionDespacho
                            #region SecuenciaPartida
                            try
                            {
                                // No length limit is applied here. The value is compared as text
                                // against the second part of the partida keys, so "3" and "03" do
                                // not match.
                                SecuenciaPartida = Fields[4];
                            }
                            catch (Exception ex)
                            {
                                SupplyTrack.Objects.GLOSAFilesLoadedItemDetail t2 = new SupplyTrack.Objects.GLOSAFilesLoadedItemDetail();
                                t2.IdFileItem = item.IdFileItem;
                                t2.DetailTypeCode = "ErrorField";
                                t2.FieldName = "Secuencia de fracción arancelaria";
                                t2.FieldType = "ENTERO (5)";
                                t2.FieldValue = Fields[0].Length <= 100 ? Fields[0] : Fields[0].Substring(0, 100) + "...";
                                t2.ErrorMessage = "Error: " + ex.ToString();
                                t2.RegisterIndex = RegisterIndex;
                                bll.InsertFileItemDetail(t2);
                            }
                            #endregion SecuenciaPartida
                            #region Searching id from globals
                            // Linear scan of the whole map for each line, so cost grows with the
                            // number of lines times the number of map entries.
                            bool found = false;
                            foreach (KeyValuePair<string, int> t2 in SATPedimentoMap)
                            {
                                string key = t2.Key;
                                int value = t2.Value;
                                string[] keys = key.Split(',');
                                // Exact, case-sensitive comparison after truncation. Example: the
                                // line "1234|5678901|470|x|3|AB" gives the key "1234,5678901,470";
                                // if the map holds that key with value 10, SATPedimentoID becomes
                                // 10.
                                if (PatenteAduanal == keys[0] && NumeroPedimento == keys[1] && SeccionDespacho == keys[2])
                                {
                                    SATPedimentoID = value;
                                    found = true;
                                    Dictionary<string, int> t3 = new Dictionary<string, int>();
                                    // Narrows the partida map to entries owned by the matched
                                    // pedimento. Continuing the example, the entry "55,3" with
                                    // value 10 matches sequence "3" and gives partida 55.
                                    t3 = SATPedimentoPartidaMap.Where(p => p.Value == value)
                                    .ToDictionary(p => p.Key, p => p.Value);
                                    foreach (KeyValuePair<string, int> t4 in t3)
                                    {
                                        string key2 = t4.Key;
                                        string[] keys2 = key2.Split(',');
                                        if (SecuenciaPartida == keys2[1])
                                        {
                                            // A non-numeric first key part throws FormatException
                                            // here, which fails the whole row.
                                            SATPartidaID = int.Parse(keys2[0]);
                                            t1.IdSATPartida = SATPartidaID;
                                            SATPartidaIDs.Add(SATPartidaID);
                                            break;
                                        }
                                    }
                                    // Stops at the first matching pedimento key. If no partida
                                    // sequence matched, t1 keeps its unset IdSATPartida, but the
                                    // line is still loaded and counted.
                                    break;
                                }
                            }
                            // An unknown pedimento aborts only this line: the exception is caught
                            // below and logged as ErrorRegister, and the line is neither added nor
                            // counted.
                            if(!found)
                            {
                                // The message comes from a resource template with the #File# and
                                // #PEDIMENTO# placeholders replaced; the pedimento text is the
                                // three fields joined without separators.
                                string ErrMsg = Resources.SupplyTrack.NotExistsPedimentoGLOSA.Replace("#File#", identity);
                                ErrMsg = ErrMsg.Replace("#PEDIMENTO#", PatenteAduanal + NumeroPedimento + SeccionDespacho);
                                throw new Exception(ErrMsg);
                            }
                            #endregion Searching id from globals
                            #region ClaveIdentificador
                            try
                            {
                                if (Fields[5].Length > 2) Fields[5]  = Fields[5] .Substring(0, 2);
                                t1.ClaveIdentificador =  Fields[5];
                            }
                            catch (Exception ex)
                            {
                                SupplyTrack.Objects.GLOSAFilesLoadedItemDetail t2 = new SupplyTrack.Objects.GLOSAFilesLoadedItemDetail();
                                t2.IdFileItem = item.IdFileItem;
                                t2.DetailTypeCode = "ErrorField";
                                t2.FieldName = "Clave de caso";
                                t2.FieldType = "CARACTER (2)";
                                t2.FieldValue = Fields[0].Length <= 100 ? Fields[0] : Fields[0].Substring(0, 100) + "...";
                                t2.ErrorMessage = "Error: " + ex.ToString();
                                t2.RegisterIndex = RegisterIndex;
                                bll.InsertFileItemDetail(t2);
                            }
                            #endregion ClaveIdentificador
                            #region Complemento1
                            try
                            {
                                if (Fields[6].Length > 20) Fields[6]  = Fields[6] .Substring(0, 20);
                                // Empty values are stored as null, and Complemento2 below follows
                                // the same rule.
                                t1.Complemento1 = !string.IsNullOrEmpty(Fields[6]) ? Fields[6]  : null;
                            }
                            catch (Exception ex)
                            {
                                SupplyTrack.Objects.GLOSAFilesLoadedItemDetail t2 = new SupplyTrack.Objects.GLOSAFilesLoadedItemDetail();
                                t2.IdFileItem = item.IdFileItem;
                                t2.DetailTypeCode = "ErrorField";
                                t2.FieldName = "Identificador del caso";
                                t2.FieldType = "CARACTER (20)";
                                t2.FieldValue = Fields[0].Length <= 100 ? Fields[0] : Fields[0].Substring(0, 100) + "...";
                                t2.ErrorMessage = "Error: " + ex.ToString();
                                t2.RegisterIndex = RegisterIndex;
                                bll.InsertFileItemDetail(t2);
                            }
                            #endregion Complemento1
                            #region Complemento2
                            try
                            {
                                if (Fields[7].Length > 30) Fields[7]  = Fields[7] .Substring(0, 30);
                                t1.Complemento2 = !string.IsNullOrEmpty(Fields[7]) ? Fields[7]  : null;
                            }
                            catch (Exception ex)
                            {
                                SupplyTrack.Objects.GLOSAFilesLoadedItemDetail t2 = new SupplyTrack.Objects.GLOSAFilesLoadedItemDetail();
                                t2.IdFileItem = item.IdFileItem;
                                t2.DetailTypeCode = "ErrorField";
                                t2.FieldName = "Complemento del caso";
                                t2.FieldType = "CARACTER (30)";
                                t2.FieldValue = Fields[0].Length <= 100 ? Fields[0] : Fields[0].Substring(0, 100) + "...";
                                t2.ErrorMessage = "Error: " + ex.ToString();
                                t2.RegisterIndex = RegisterIndex;
                                bll.InsertFileItemDetail(t2);
                            }
                            #endregion Complemento2
                            // Reached unless the pedimento lookup or the partida id parse threw;
                            // field-level errors above do not block it.
                            SATPartidaIdentificadores.Add(t1);
                            RowsLoaded++;
                            ticket = SATPartidaID;
                        }
                        #endregion Loading Fields

                    }
                    catch (Exception ex)
                    {
                        // Catches the not-found exception and anything else outside the field
                        // blocks, such as an int.Parse failure.
                        SupplyTrack.Objects.GLOSAFilesLoadedItemDetail t1 = new SupplyTrack.Objects.GLOSAFilesLoadedItemDetail();
                        t1.IdFileItem = item.IdFileItem;
                        t1.DetailTypeCode = "ErrorRegister";
                        t1.ErrorMessage = "Error: " + ex.ToString();
                        t1.RegisterIndex = RegisterIndex;
                        bll.InsertFileItemDetail(t1);
                    }
                    // Sits outside the try, so a failing line still advances the index used by
                    // later detail records.
                    RegisterIndex++;
                }
                IList< int> t5 = new List<int>();
                // Each distinct partida id is saved once, with all the identifiers collected for
                // it.
                t5 = SATPartidaIDs.Distinct().ToList(); 
                foreach(int id in t5)
                {
                    t = new SupplyTrack.Objects.SATPartida();                
                    IList<SupplyTrack.Objects.SATPartidaIdentificador> tuples = new List<SupplyTrack.Objects.SATPartidaIdentificador>();
                    // Only identifiers whose IdSATPartida equals a collected id are selected, so
                    // lines whose sequence matched no partida are left out unless their unset id
                    // equals one of them.
                    tuples = SATPartidaIdentificadores.Where(a => a.IdSATPartida == id).ToList();
                    t.IdSATPartida = id;
                    // Called once per partida after the whole file is read. A failure here skips
                    // the count update and is logged by the outer catch.
                    this.SetPartidaIdentificadores(t, tuples);
                }
                // RegisterIndex is the total number of data lines and RowsLoaded the number
                // loaded; e.g. 10 lines with 2 unknown pedimentos give 10 and 8.
                bll.UpdateFileItem(item, RegisterIndex, RowsLoaded);
            }
            catch (Exception ex)
            {
                // Catches failures outside the per-line handler, such as a read error or a save
                // failure. This detail has no RegisterIndex, and the file item counts are not
                // updated.
                SupplyTrack.Objects.GLOSAFilesLoadedItemDetail t1 = new SupplyTrack.Objects.GLOSAFilesLoadedItemDetail();
                t1.IdFileItem = item.IdFileItem;
                t1.DetailTypeCode = "ErrorRegister";
                t1.ErrorMessage = "Error: " + ex.ToString();
                bll.InsertFileItemDetail(t1);
            }
        }
    }
}
