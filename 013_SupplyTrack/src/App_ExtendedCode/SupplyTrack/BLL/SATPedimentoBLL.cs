/*
 * Loads parsed, pipe-delimited Pedimento text files into the database: .558 lines carry
 * observations for partidas and .701 lines carry rectification data. Each method first registers
 * the file through GLOSAFilesLoadedBLL. It then discards the first line and splits every later
 * line on '|'. Each line's patente, número and aduana are looked up in a caller-supplied map whose
 * keys are those three values joined by commas and whose values are SATPedimento ids. A bad field
 * is logged as an ErrorField detail and the line carries on, while an unknown pedimento or any
 * other failure logs the whole line as ErrorRegister and skips it. At the end the counts of lines
 * read and lines accepted are stored on the file record.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using System.Xml.Serialization;
using System.IO;
using System.Linq;
using Brimelor.Logic;
using System.Xml.XPath;
using SupplyTrack.Utilities.Tools;

namespace SupplyTrack.BLL
{
    /*
     * *
     * This class is used to process "Pedimento" .549, .701, .558 files after it has been parsed by Brimelor service 
     * */
    /// <summary>
    /// Business logic of the SATPedimento Type.
    /// </summary>
    public partial class SATPedimentoBLL : GenericBLL<SATPedimento, SATPedimentoDAL, Int32, SATPedimentoFinder>
    {
        /// <summary>
        /// Processing .558
        /// </summary>
        /// <param name="idfile"> Current file number being processed by Brimelor service</param>
        /// <param name="reader"></param>
        /// <param name="identity">The filename that is being processed</param>
        /// <param name="SATPedimentoMap"> A dictionary containing the Patent number, unique number for Pedimento and "aduana" of the current file</param>
        /// <param name="SATPedimentoPartidaMap"></param>
        public void ProcessingFile558(int idfile, StreamReader reader, string identity, Dictionary<string, int> SATPedimentoMap, Dictionary<string, int> SATPedimentoPartidaMap)
        {
            // The file is registered before the try, so a failure in InsertFileItem reaches the
            // caller instead of being logged. The returned item's IdFileItem links every detail
            // logged below to this file.
            GLOSAFilesLoadedBLL bllGlosaFile = new GLOSAFilesLoadedBLL(li);
            GLOSAFilesLoadedItem fileItem = new GLOSAFilesLoadedItem();
            fileItem = bllGlosaFile.InsertFileItem(idfile, identity);
            try
            {
                // The line read here is thrown away, because the loop condition reads again before
                // any line is used. The file's first line is therefore never treated as data.
                String line = reader.ReadLine();


                Int32 length = 0;
                Int32 idSATPedimento;
                Int32 idSATPartida = 0;
                Int32 countRegister = 0;
                Int32 countRegisterOk = 0;
                // Zero-based position of the current data line, not counting the discarded first
                // line. It is stored on every logged detail, and after the loop it equals the
                // number of data lines read.
                Int32 registerIndex = 0;

                Int32 idSATPedimentoCurr = 0;
                Int32 idSATPedimentoPrev = 0;
                Int32 idSATPartidaPrev = 0;

                String patenteAduanal;
                String numeroPedimento;
                String aduanaEntradaSalida;

                // Holds one SATPartida for each accepted line. After the loop, lines that belong
                // to the same partida are grouped out of this list by IdSATPartida.
                IList<SATPartida> entitiesSATPartida = new List<SATPartida>();
                SATPartida entitySATPartidaT = new SATPartida();
                // Receives one partida id for each line that matched a fraccion, so it can hold
                // repeats. It is made distinct after the loop.
                IList<Int32> partidasId = new List<Int32>();
                SATPartida entitySATPartida;
                IList<Int32> ids;

                while ((line = reader.ReadLine()) != null)
                {
                    try
                    {


                        // A new entity for each line keeps values from a failed or partial line
                        // out of the next one.
                        entitySATPartida = new SATPartida();
                        // Split always returns at least one element, so fields[0] exists. A short
                        // line makes higher indexes throw, and each field's own try turns that
                        // into an ErrorField detail.
                        String[] fields = line.Split('|');

                        // These are declared outside the loop, so they are reset for each line. A
                        // missing field then compares as empty instead of reusing the previous
                        // line's value.
                        patenteAduanal = String.Empty;
                        numeroPedimento = String.Empty;
                        aduanaEntradaSalida = String.Empty;
                        String fraccionArancelaria = String.Empty;

                        try
                        {
                            // Values longer than the column are cut, not rejected: a patente of
                            // '123456' is kept as '1234'.
                            if (fields[0].Length > 4)
                                fields[0] = fields[0].Substring(0, 4);
                            patenteAduanal = fields[0];
                        }
                        catch (Exception ex)
                        {
                            // Each field error is written as a separate detail with the field's
                            // name, its declared type, the full exception text and the line index.
                            // FieldValue is always taken from fields[0], cut to 100 characters
                            // with '...' appended.
                            GLOSAFilesLoadedItemDetail entityDetail = new GLOSAFilesLoadedItemDetail();
                            entityDetail.IdFileItem = fileItem.IdFileItem;
                            entityDetail.DetailTypeCode = "ErrorField";
                            entityDetail.FieldName = "Patente Aduanal";
                            entityDetail.FieldType = "CARACTER (4)";
                            entityDetail.FieldValue = fields[0].Length <= 100 ? fields[0] : fields[0].Substring(0, 100) + "...";
                            entityDetail.ErrorMessage = "Error: " + ex.ToString();
                            entityDetail.RegisterIndex = registerIndex;
                            bllGlosaFile.InsertFileItemDetail(entityDetail);
                        }
                        try
                        {
                            // Número is cut to 7 characters and aduana to 3 characters, before the
                            // map comparison below.
                            if (fields[1].Length > 7)
                                fields[1] = fields[1].Substring(0, 7);
                            numeroPedimento = fields[1];
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail entityDetail = new GLOSAFilesLoadedItemDetail();
                            entityDetail.IdFileItem = fileItem.IdFileItem;
                            entityDetail.DetailTypeCode = "ErrorField";
                            entityDetail.FieldName = "Numero de pedimento";
                            entityDetail.FieldType = "CARACTER (7)";
                            entityDetail.FieldValue = fields[0].Length <= 100 ? fields[0] : fields[0].Substring(0, 100) + "...";
                            entityDetail.ErrorMessage = "Error: " + ex.ToString();
                            entityDetail.RegisterIndex = registerIndex;
                            bllGlosaFile.InsertFileItemDetail(entityDetail);
                        }
                        try
                        {
                            if (fields[2].Length > 3)
                                fields[2] = fields[2].Substring(0, 3);
                            aduanaEntradaSalida = fields[2];
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail entityDetail = new GLOSAFilesLoadedItemDetail();
                            entityDetail.IdFileItem = fileItem.IdFileItem;
                            entityDetail.DetailTypeCode = "ErrorField";
                            entityDetail.FieldName = "Clave de sección aduanera de despacho";
                            entityDetail.FieldType = "CARACTER (3)";
                            entityDetail.FieldValue = fields[0].Length <= 100 ? fields[0] : fields[0].Substring(0, 100) + "...";
                            entityDetail.ErrorMessage = "Error: " + ex.ToString();
                            entityDetail.RegisterIndex = registerIndex;
                            bllGlosaFile.InsertFileItemDetail(entityDetail);
                        }
                        try
                        {
                            // The fraccion is copied with no length cut. It is later compared as
                            // text against a partida-map key, so '00012' and '12' do not match.
                            fraccionArancelaria = fields[4];
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail entityDetail = new GLOSAFilesLoadedItemDetail();
                            entityDetail.IdFileItem = fileItem.IdFileItem;
                            entityDetail.DetailTypeCode = "ErrorField";
                            entityDetail.FieldName = "Secuencia de fracción arancelaria";
                            entityDetail.FieldType = "ENTERO (5)";
                            entityDetail.FieldValue = fields[0].Length <= 100 ? fields[0] : fields[0].Substring(0, 100) + "...";
                            entityDetail.ErrorMessage = "Error: " + ex.ToString();
                            entityDetail.RegisterIndex = registerIndex;
                            bllGlosaFile.InsertFileItemDetail(entityDetail);
                        }

                        // Scans the pedimento map in order and splits each key on commas into
                        // patente, número and aduana, all compared exactly. For example, fields
                        // '3420', '1234567', '470' match the key '3420,1234567,470'.
                        Boolean identifier = false;
                        foreach (KeyValuePair<String, int> item in SATPedimentoMap)
                        {
                            String[] key = item.Key.Split(',');
                            if (patenteAduanal.Equals(key[0]) && numeroPedimento.Equals(key[1]) && aduanaEntradaSalida.Equals(key[2]))
                            {
                                idSATPedimento = item.Value;
                                identifier = true;
                                Dictionary<String, int> localMap = new Dictionary<string, int>();
                                // Keeps only the partida-map entries whose value is this
                                // pedimento's id. Each key of those entries is read as 'partida
                                // id,fraccion'.
                                localMap = SATPedimentoPartidaMap.Where(p => p.Value == item.Value).ToDictionary(p => p.Key, p => p.Value);
                                foreach (KeyValuePair<String, int> newItem in localMap)
                                {
                                    String keyLocal = newItem.Key;
                                    String[] virtual_row = keyLocal.Split(',');
                                    // The first entry whose fraccion equals field 4 supplies the
                                    // partida id, and Int32.Parse throws on a non-numeric id,
                                    // which drops the whole line as ErrorRegister. If no entry
                                    // matches, the entity keeps its default IdSATPartida and
                                    // nothing is added to partidasId, so the line still counts as
                                    // accepted but gets no group of its own below.
                                    if (fraccionArancelaria.Equals(virtual_row[1]))
                                    {
                                        idSATPartida = Int32.Parse(virtual_row[0]);
                                        entitySATPartida.IdSATPartida = idSATPartida;
                                        partidasId.Add(idSATPartida);
                                        break;
                                    }
                                }                      

                                break;
                            }
                        }
                        // An unknown pedimento throws, so the per-line catch logs the resource
                        // message and countRegisterOk is not incremented. In that message #File#
                        // becomes the file name and #PEDIMENTO# becomes the three parts joined
                        // with no separator.
                        if (!identifier)
                        {
                            String mensaje = Resources.SupplyTrack.NotExistsPedimentoGLOSA.Replace("#File#", identity);
                            mensaje = mensaje.Replace("#PEDIMENTO#", patenteAduanal + numeroPedimento + aduanaEntradaSalida);
                            throw new Exception(mensaje);
                        }
                        try
                        {
                            // fields[6] is read before fields[5], so a line with only six fields
                            // sets neither Observaciones nor SecuenciaObservacion. Observations
                            // longer than 120 characters are cut.
                            if (fields[6].Length > 120)
                                fields[6] = fields[6].Substring(0, 120);
                            entitySATPartida.Observaciones = fields[6];
                            entitySATPartida.SecuenciaObservacion = fields[5];
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail entityDetail = new GLOSAFilesLoadedItemDetail();
                            entityDetail.IdFileItem = fileItem.IdFileItem;
                            entityDetail.DetailTypeCode = "ErrorField";
                            entityDetail.FieldName = "Observaciones";
                            entityDetail.FieldType = "CARACTER (120)";
                            entityDetail.FieldValue = fields[0].Length <= 100 ? fields[0] : fields[0].Substring(0, 100) + "...";
                            entityDetail.ErrorMessage = "Error: " + ex.ToString();
                            entityDetail.RegisterIndex = registerIndex;
                            bllGlosaFile.InsertFileItemDetail(entityDetail);
                        }

                        // This step is reached even when some field steps above logged errors.
                        // countRegisterOk therefore counts lines whose pedimento matched, not
                        // lines free of field errors.
                        entitiesSATPartida.Add(entitySATPartida);
                        countRegisterOk++;
                        idSATPartidaPrev = idSATPartida;
                    }
                    catch (Exception ex)
                    {
                        // A failure anywhere in the line, including the unknown-pedimento throw,
                        // is logged once as ErrorRegister with this line's index. registerIndex
                        // still advances below, so the loop carries on with the next line.
                        GLOSAFilesLoadedItemDetail entityDetail = new GLOSAFilesLoadedItemDetail();
                        entityDetail.IdFileItem = fileItem.IdFileItem;
                        entityDetail.DetailTypeCode = "ErrorRegister";
                        entityDetail.ErrorMessage = "Error: " + ex.ToString();
                        entityDetail.RegisterIndex = registerIndex;
                        bllGlosaFile.InsertFileItemDetail(entityDetail);
                    }
                    registerIndex++;
                }

                // Removing repeated ids means each partida is handed on once, however many
                // observation lines it had.
                partidasId = partidasId.Distinct().ToList();
                ids = new List<Int32>(partidasId);

                foreach (int id in ids)
                {
                    entitySATPartidaT = new SATPartida();
                    IList<SATPartida> entitiesSATPartidaLocal = new List<SATPartida>();
                    // Collects the accepted lines for this partida and orders them numerically by
                    // SecuenciaObservacion, so '10', '2', '1' become 1, 2, 10 rather than the text
                    // order 1, 10, 2. A non-numeric sequence throws when the list is built. That
                    // lands in the outer catch and stops both the remaining partidas and the file
                    // update.
                    entitiesSATPartidaLocal = entitiesSATPartida.Where(x => x.IdSATPartida == id).ToList();
                    entitiesSATPartidaLocal = new List<SATPartida>(entitiesSATPartidaLocal.OrderBy(x => Convert.ToInt32(x.SecuenciaObservacion)));
                    // A fresh entity that carries only the id is passed along with the ordered
                    // lines, so SetPartidaObservaciones gets all of one partida's observations in
                    // a single call.
                    entitySATPartidaT.IdSATPartida = id;
                    SetPartidaObservaciones(entitySATPartidaT, entitiesSATPartidaLocal);
                }

                // Stores lines read and lines accepted: for example, 10 data lines with 2 unknown
                // pedimentos store 10 and 8. This call is skipped if anything above reaches the
                // outer catch.
                bllGlosaFile.UpdateFileItem(fileItem, registerIndex, countRegisterOk);
            }
            catch (Exception ex)
            {
                // Catches failures outside a single line's handling, such as a read error or a
                // failure while grouping. The detail is logged as ErrorRegister with no
                // RegisterIndex, and the file's counts are left unset.
                GLOSAFilesLoadedItemDetail entityDetail = new GLOSAFilesLoadedItemDetail();
                entityDetail.IdFileItem = fileItem.IdFileItem;
                entityDetail.DetailTypeCode = "ErrorRegister";
                entityDetail.ErrorMessage = "Error: " + ex.ToString();
                bllGlosaFile.InsertFileItemDetail(entityDetail);
            }
        }

        /// <summary>
        /// Processing .701
        /// </summary>
        /// <param name="idfile"></param>
        /// <param name="reader"></param>
        /// <param name="identity"></param>
        /// <param name="SATPedimentoMap"></param>
        public void ProcessingFile701(int idfile, StreamReader reader, string identity, Dictionary<string, int> SATPedimentoMap)
        {
            // Registered before the try, as in the .558 path, so a failure here reaches the
            // caller.
            GLOSAFilesLoadedBLL bllGlosaFile = new GLOSAFilesLoadedBLL(li);
            GLOSAFilesLoadedItem fileItem = new GLOSAFilesLoadedItem();
            fileItem = bllGlosaFile.InsertFileItem(idfile, identity);
            try
            {
                // The first line is read and discarded; the loop condition reads the next line
                // before any data is used.
                string line = reader.ReadLine();

                int registerIndex = 0;
                int countRegisterOk = 0;

                // Unlike the .558 path, each line is saved as soon as it is processed. Lines saved
                // before a later failure remain saved.
                while ((line = reader.ReadLine()) != null)
                {
                    try
                    {
                        // One rectification record is built for each line. Fields whose step fails
                        // stay unset, but the record is still saved as long as its pedimento
                        // matched.
                        SATPedimentoRectificacion entity = new SATPedimentoRectificacion();
                        String[] fields = line.Split('|');

                        String patenteAduanal = String.Empty;
                        String numeroPedimento = String.Empty;
                        String aduanaEntradaSalida = String.Empty;

                        // The first three fields are cut to 4, 7 and 3 characters and form the
                        // lookup key, the same way as in the .558 path.
                        try
                        {
                            if (fields[0].Length > 4)
                                fields[0] = fields[0].Substring(0, 4);
                            patenteAduanal = fields[0];
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail entityDetail = new GLOSAFilesLoadedItemDetail();
                            entityDetail.IdFileItem = fileItem.IdFileItem;
                            entityDetail.DetailTypeCode = "ErrorField";
                            entityDetail.FieldName = "Patente Aduanal";
                            entityDetail.FieldType = "CARACTER (4)";
                            entityDetail.FieldValue = fields[0].Length <= 100 ? fields[0] : fields[0].Substring(0, 100) + "...";
                            entityDetail.ErrorMessage = "Error: " + ex.ToString();
                            entityDetail.RegisterIndex = registerIndex;
                            bllGlosaFile.InsertFileItemDetail(entityDetail);
                        }
                        try
                        {
                            if (fields[1].Length > 7)
                                fields[1] = fields[1].Substring(0, 7);
                            numeroPedimento = fields[1];
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail entityDetail = new GLOSAFilesLoadedItemDetail();
                            entityDetail.IdFileItem = fileItem.IdFileItem;
                            entityDetail.DetailTypeCode = "ErrorField";
                            entityDetail.FieldName = "Numero de pedimento";
                            entityDetail.FieldType = "CARACTER (7)";
                            entityDetail.FieldValue = fields[0].Length <= 100 ? fields[0] : fields[0].Substring(0, 100) + "...";
                            entityDetail.ErrorMessage = "Error: " + ex.ToString();
                            entityDetail.RegisterIndex = registerIndex;
                            bllGlosaFile.InsertFileItemDetail(entityDetail);
                        }
                        try
                        {
                            if (fields[2].Length > 3)
                                fields[2] = fields[2].Substring(0, 3);
                            aduanaEntradaSalida = fields[2];
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail entityDetail = new GLOSAFilesLoadedItemDetail();
                            entityDetail.IdFileItem = fileItem.IdFileItem;
                            entityDetail.DetailTypeCode = "ErrorField";
                            entityDetail.FieldName = "Clave de sección aduanera de despacho";
                            entityDetail.FieldType = "CARACTER (3)";
                            entityDetail.FieldValue = fields[0].Length <= 100 ? fields[0] : fields[0].Substring(0, 100) + "...";
                            entityDetail.ErrorMessage = "Error: " + ex.ToString();
                            entityDetail.RegisterIndex = registerIndex;
                            bllGlosaFile.InsertFileItemDetail(entityDetail);
                        }

                        Boolean identifier = false;
                        // The first exact match on the comma-joined 'patente,número,aduana' key
                        // supplies IdSATPedimento, and the scan stops there.
                        foreach (KeyValuePair<String, int> item in SATPedimentoMap)
                        {
                            String key = item.Key;
                            Int32 value = item.Value;
                            String[] virtual_row = key.Split(',');
                            if (patenteAduanal.Equals(virtual_row[0])
                                && numeroPedimento.Equals(virtual_row[1])
                                && aduanaEntradaSalida.Equals(virtual_row[2]))
                            {
                                entity.IdSATPedimento = value;
                                identifier = true;
                                break;
                            }
                        }
                        // An unknown pedimento throws before any later field is read. The line is
                        // logged as ErrorRegister, nothing is saved for it, and it is not counted.
                        if (!identifier)
                        {
                            String mensaje = Resources.SupplyTrack.NotExistsPedimentoGLOSA.Replace("#File#", identity);
                            mensaje = mensaje.Replace("#PEDIMENTO#", patenteAduanal + numeroPedimento + aduanaEntradaSalida);
                            throw new Exception(mensaje);
                        }
                        try
                        {
                            // Fields are read in the order 3, 9, 5, 6, 7, and each has its own
                            // try. A missing index therefore affects only that field.
                            if (fields[3].Length > 3)
                                fields[3] = fields[3].Substring(0, 3);
                            entity.ClaveDocumentoOriginal = fields[3];
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail entityDetail = new GLOSAFilesLoadedItemDetail();
                            entityDetail.IdFileItem = fileItem.IdFileItem;
                            entityDetail.DetailTypeCode = "ErrorField";
                            entityDetail.FieldName = "Clave de documento";
                            entityDetail.FieldType = "CARACTER (3)";
                            entityDetail.FieldValue = fields[0].Length <= 100 ? fields[0] : fields[0].Substring(0, 100) + "...";
                            entityDetail.ErrorMessage = "Error: " + ex.ToString();
                            entityDetail.RegisterIndex = registerIndex;
                            bllGlosaFile.InsertFileItemDetail(entityDetail);
                        }
                        try
                        {
                            // DateTime.Parse follows the current culture, so the date layout it
                            // accepts depends on the server's culture settings. A missing or
                            // unparsable field 9 leaves FechaPagoOriginal unset.
                            entity.FechaPagoOriginal = DateTime.Parse(fields[9]);
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail entityDetail = new GLOSAFilesLoadedItemDetail();
                            entityDetail.IdFileItem = fileItem.IdFileItem;
                            entityDetail.DetailTypeCode = "ErrorField";
                            entityDetail.FieldName = "Fecha de Pago";
                            entityDetail.FieldType = "FECHA";
                            entityDetail.FieldValue = fields[0].Length <= 100 ? fields[0] : fields[0].Substring(0, 100) + "...";
                            entityDetail.ErrorMessage = "Error: " + ex.ToString();
                            entityDetail.RegisterIndex = registerIndex;
                            bllGlosaFile.InsertFileItemDetail(entityDetail);
                        }
                        try
                        {
                            // Fields 5 and 6 are copied as they are, with no length cut.
                            entity.NumeroPedimentoOriginal = fields[5];
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail entityDetail = new GLOSAFilesLoadedItemDetail();
                            entityDetail.IdFileItem = fileItem.IdFileItem;
                            entityDetail.DetailTypeCode = "ErrorField";
                            entityDetail.FieldName = "Numero de pedimento original";
                            entityDetail.FieldType = "CARACTER (7)";
                            entityDetail.FieldValue = fields[0].Length <= 100 ? fields[0] : fields[0].Substring(0, 100) + "...";
                            entityDetail.ErrorMessage = "Error: " + ex.ToString();
                            entityDetail.RegisterIndex = registerIndex;
                            bllGlosaFile.InsertFileItemDetail(entityDetail);
                        }
                        try
                        {
                            entity.PatenteAduanalOriginal = fields[6];
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail entityDetail = new GLOSAFilesLoadedItemDetail();
                            entityDetail.IdFileItem = fileItem.IdFileItem;
                            entityDetail.DetailTypeCode = "ErrorField";
                            entityDetail.FieldName = "Patente aduanal original";
                            entityDetail.FieldType = "CARACTER (4)";
                            entityDetail.FieldValue = fields[0].Length <= 100 ? fields[0] : fields[0].Substring(0, 100) + "...";
                            entityDetail.ErrorMessage = "Error: " + ex.ToString();
                            entityDetail.RegisterIndex = registerIndex;
                            bllGlosaFile.InsertFileItemDetail(entityDetail);
                        }
                        try
                        {
                            if (fields[12].Length > 3)
                                fields[12] = fields[12].Substring(0, 3);
                            // An empty field 7 is stored as null rather than as an empty string.
                            entity.SeccionAduaneraDespachoOriginal = (fields[7] != "") ? fields[7] : null;
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail entityDetail = new GLOSAFilesLoadedItemDetail();
                            entityDetail.IdFileItem = fileItem.IdFileItem;
                            entityDetail.DetailTypeCode = "ErrorField";
                            entityDetail.FieldName = "Clave de sección aduanera de despacho original";
                            entityDetail.FieldType = "CARACTER (3)";
                            entityDetail.FieldValue = fields[0].Length <= 100 ? fields[0] : fields[0].Substring(0, 100) + "...";
                            entityDetail.ErrorMessage = "Error: " + ex.ToString();
                            entityDetail.RegisterIndex = registerIndex;
                            bllGlosaFile.InsertFileItemDetail(entityDetail);
                        }

                        // Saving happens inside the line's try, so a failure while saving is
                        // logged as ErrorRegister for this line, the count is not incremented, and
                        // the loop continues.
                        SetPedimentoRectificacion(entity);
                        countRegisterOk++;
                    }
                    catch (Exception ex)
                    {
                        GLOSAFilesLoadedItemDetail entityDetail = new GLOSAFilesLoadedItemDetail();
                        entityDetail.IdFileItem = fileItem.IdFileItem;
                        entityDetail.DetailTypeCode = "ErrorRegister";
                        entityDetail.ErrorMessage = "Error: " + ex.ToString();
                        entityDetail.RegisterIndex = registerIndex;
                        bllGlosaFile.InsertFileItemDetail(entityDetail);
                    }
                    registerIndex++;
                }
                // Stores the number of data lines read and the number of rectifications saved.
                // This call is skipped if the outer catch fires.
                bllGlosaFile.UpdateFileItem(fileItem, registerIndex, countRegisterOk);
            }
            catch (Exception ex)
            {
                // Failures outside a single line are logged as ErrorRegister with no
                // RegisterIndex, and the file's counts are not updated.
                GLOSAFilesLoadedItemDetail entityDetail = new GLOSAFilesLoadedItemDetail();
                entityDetail.IdFileItem = fileItem.IdFileItem;
                entityDetail.DetailTypeCode = "ErrorRegister";
                entityDetail.ErrorMessage = "Error: " + ex.ToString();
                bllGlosaFile.InsertFileItemDetail(entityDetail);
            }
        }

    }
}
