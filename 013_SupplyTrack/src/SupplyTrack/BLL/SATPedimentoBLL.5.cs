/*
 * Reads a pipe-delimited GLOSA 555 file line by line and turns each data row into a
 * SATPartidaCuentaAduanera record tied to an existing pedimento and partida. Progress and errors
 * are logged through GLOSAFilesLoadedBLL. The caller supplies two lookup maps with comma-joined
 * string keys. One maps patente, pedimento number and section key to a pedimento id. The other
 * maps partida id and partida number to the pedimento id. A log item is created first and field
 * and row failures are written as details under it. After the loop, records are grouped by partida
 * id and passed to SetPartidaCuentasAduaneras, then the log item is updated with row counts.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections;
using System.Collections.Generic;

using BrimelorD.Logic;
using Brimelor.Shared.Interfaces;

using SupplyTrack.Objects;
using SupplyTrack.DAL;
using IBatisNet.DataMapper;
using System.Linq;
using System.IO;
using InventoryEngine.Shared.Data;
using System.Transactions;
using Brimelor.Shared;
using XmlV2Class;
// using SupplyTrack.BLL.GLOSA; // namespace declared nowhere
using SupplyTrack.SharepointWCF2;
using Microsoft.Web.GeneratedImage;

namespace SupplyTrack.BLL
{
    public partial class SATPedimentoBLL : GenericBLL<SATPedimento, SATPedimentoDAL, int, SATPedimentoFinder>
    {
        /// <summary>
        /// Procesamiento del archivo 555 de GLOSA
        /// </summary>
        public void ProcessingFile555(int idfile, StreamReader reader, string identity, Dictionary<string, int> SATPedimentoMap, Dictionary<string, int> SATPedimentoPartidaMap)
        {
            // The log item is inserted outside the try block, so a failure here reaches the
            // caller. Every detail written later hangs off fileItem.IdFileItem, which is why this
            // insert must happen before any line is read.
            GLOSAFilesLoadedBLL loadedBLL = new GLOSAFilesLoadedBLL(this.ApplicationInstance);
            GLOSAFilesLoadedItem fileItem = new GLOSAFilesLoadedItem();
            fileItem = loadedBLL.InsertFileItem(idfile, identity);
            try
            {
                // The first line is read and discarded as a header, so data rows start at the
                // second line. On an empty stream this returns null, the loop below never runs,
                // and the item is updated with 0 total and 0 succeeded.
                string linea = reader.ReadLine();
                string[] currentLine;
                // registerIndex is the zero-based index of the data row, counted after the header.
                // It is stored on each error detail and, after the loop, passed as the total row
                // count.
                int registerIndex = 0;
                // registerSucced counts only rows that reach the end of the inner try. A row that
                // fails the pedimento lookup is not counted. A row with individual bad fields
                // still is.
                int registerSucced = 0;
                int idPedimento = 0;
                int idPartida = 0;
                int idPartidaOld = 0;

                string patenteAduanal = string.Empty;
                string numeroPedimento = string.Empty;
                string claveSeccion = string.Empty;
                string numeroPartida = string.Empty;

                // Holds every built record across the whole file. It is split by partida id only
                // after all lines are read.
                IList<SATPartidaCuentaAduanera> partidaCuentaAduaneraList = new List<SATPartidaCuentaAduanera>();
                SATPartida satPartida = new SATPartida();
                // Receives one partida id per row whose partida number matched. Ids may repeat and
                // are made distinct before grouping.
                IList<int> idSATPartidaList = new List<int>();

                while ((linea = reader.ReadLine()) != null)
                {
                    try
                    {
                        SATPartidaCuentaAduanera partidaCuentaAduanera = new SATPartidaCuentaAduanera();
                        // A row with fewer columns than expected makes the affected currentLine[n]
                        // reads throw IndexOutOfRangeException. Each per-field catch below turns
                        // that into an ErrorField detail instead of losing the row.
                        currentLine = linea.Split('|');

                        // The four key fields are reset on every row, so a field that fails to
                        // read stays empty. It never carries the previous row's value into the
                        // pedimento lookup.
                        patenteAduanal = string.Empty;
                        numeroPedimento = string.Empty;
                        claveSeccion = string.Empty;
                        numeroPartida = string.Empty;

                        try
                        {
                            // Values longer than the field width are cut from the left. For
                            // example, "34201" becomes "3420". Shorter values are kept as they
                            // are.
                            if (currentLine[0].Length > 4) currentLine[0] = currentLine[0].Substring(0, 4);
                            patenteAduanal = currentLine[0];
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detailItem = new GLOSAFilesLoadedItemDetail();
                            detailItem.IdFileItem = fileItem.IdFileItem;
                            detailItem.DetailTypeCode = "ErrorField";
                            detailItem.FieldName = "Patente Aduanal";
                            detailItem.FieldType = "CARACTER (4)";
                            // Each ErrorField detail stores the row's first column as FieldValue,
                            // capped at 100 characters plus "...", together with the full
                            // exception text and the row index.
                            detailItem.FieldValue = (currentLine[0].Length <= 100 ? currentLine[0] : currentLine[0].Substring(0, 100) + "...");
                            detailItem.ErrorMessage = "Error: " + ex.ToString();
                            detailItem.RegisterIndex = registerIndex;
                            loadedBLL.InsertFileItemDetail(detailItem);
                        }
                        try
                        {
                            // The pedimento number is cut to 7 characters. For example, "12345678"
                            // becomes "1234567". Column 3 is never read; the partida number comes
                            // from column 4.
                            if (currentLine[1].Length > 7) currentLine[1] = currentLine[1].Substring(0, 7);
                            numeroPedimento = currentLine[1];
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detailItem = new GLOSAFilesLoadedItemDetail();
                            detailItem.IdFileItem = fileItem.IdFileItem;
                            detailItem.DetailTypeCode = "ErrorField";
                            detailItem.FieldName = "Numero de pedimento";
                            detailItem.FieldType = "CARACTER (7)";
                            detailItem.FieldValue = (currentLine[0].Length <= 100 ? currentLine[0] : currentLine[0].Substring(0, 100) + "...");
                            detailItem.ErrorMessage = "Error: " + ex.ToString();
                            detailItem.RegisterIndex = registerIndex;
                            loadedBLL.InsertFileItemDetail(detailItem);
                        }
                        try
                        {
                            if (currentLine[2].Length > 3) currentLine[2] = currentLine[2].Substring(0, 3);
                            claveSeccion = currentLine[2];
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detailItem = new GLOSAFilesLoadedItemDetail();
                            detailItem.IdFileItem = fileItem.IdFileItem;
                            detailItem.DetailTypeCode = "ErrorField";
                            detailItem.FieldName = "Clave de sección aduanera de despacho";
                            detailItem.FieldType = "CARACTER (3)";
                            detailItem.FieldValue = (currentLine[0].Length <= 100 ? currentLine[0] : currentLine[0].Substring(0, 100) + "...");
                            detailItem.ErrorMessage = "Error: " + ex.ToString();
                            detailItem.RegisterIndex = registerIndex;
                            loadedBLL.InsertFileItemDetail(detailItem);
                        }
                        try
                        {
                            numeroPartida = currentLine[4];
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detailItem = new GLOSAFilesLoadedItemDetail();
                            detailItem.IdFileItem = fileItem.IdFileItem;
                            detailItem.DetailTypeCode = "ErrorField";
                            detailItem.FieldName = "Secuencia de fracción arancelaria";
                            detailItem.FieldType = "ENTERO (5)";
                            detailItem.FieldValue = (currentLine[0].Length <= 100 ? currentLine[0] : currentLine[0].Substring(0, 100) + "...");
                            detailItem.ErrorMessage = "Error: " + ex.ToString();
                            detailItem.RegisterIndex = registerIndex;
                            loadedBLL.InsertFileItemDetail(detailItem);
                        }
                        //buscando el pedimento que pertence a la cuenta aduanera                   
                        bool founded = false;
                        // This is a linear scan over every entry of SATPedimentoMap for each row,
                        // so cost grows with rows times map size. The first entry whose three key
                        // parts all match wins.
                        foreach (KeyValuePair<string, int> kp in SATPedimentoMap)
                        {
                            string key = kp.Key;
                            Int32 pedimentoId = kp.Value;

                            // The key is expected as "patente,pedimento,section", for example
                            // "3420,1234567,470". A key with fewer than three comma parts throws
                            // here, which the row catch records as an ErrorRegister.
                            string[] keys = key.Split(',');
                            string patenteAduanalCurrent = keys[0] ;
                            string numeroPedimentoCurrent = keys[1];
                            string claveSeccionCurrent = keys[2];

                            // Comparison is ordinal and exact. The row values have already been
                            // truncated, so the map keys must use the same widths to match.
                            if (patenteAduanal == patenteAduanalCurrent && numeroPedimento == numeroPedimentoCurrent && claveSeccion == claveSeccionCurrent)
                            {
                                idPedimento = pedimentoId;
                                founded = true;

                                //Buscando la partida que pertence a la cuenta aduanera  
                                Dictionary<string, int> SATPedimentoPartida = new Dictionary<string, int>();
                                // Only partidas belonging to the matched pedimento are searched.
                                // Their keys are "partidaId,partidaNumber", for example "15,2".
                                SATPedimentoPartida = SATPedimentoPartidaMap.Where(p => p.Value == idPedimento).ToDictionary(p => p.Key, p => p.Value); ;
                                foreach (KeyValuePair<string, int> kp1 in SATPedimentoPartida)
                                {
                                    string key1 = kp1.Key;
                                    string[] keys1 = key1.Split(',');

                                    // With numeroPartida "2" and key "15,2", this matches and
                                    // idPartida becomes 15. If no partida matches, the record gets
                                    // no IdSATPartida here. It is still added and counted, but the
                                    // grouping below only visits ids collected from matches.
                                    if (numeroPartida == keys1[1])
                                    {
                                        // int.Parse throws on a non-numeric first key part. The
                                        // row catch then logs the whole row as an ErrorRegister.
                                        idPartida = int.Parse(keys1[0]);
                                        partidaCuentaAduanera.IdSATPartida = idPartida;
                                        idSATPartidaList.Add(idPartida);
                                        break;
                                    }
                                }

                                break;
                            }
                        }
                        // When no pedimento matches, the row is abandoned before any of the
                        // remaining fields are read.
                        if (!founded)
                        {
                            string message = Resources.SupplyTrack.NotExistsPedimentoGLOSA.Replace("#File#", identity);
                            message = message.Replace("#PEDIMENTO#", patenteAduanal + numeroPedimento + claveSeccion);
                            // The message is built from the NotExistsPedimentoGLOSA resource, with
                            // #File# replaced by the identity and #PEDIMENTO# by the three key
                            // values concatenated. Throwing sends the row to the ErrorRegister
                            // catch, so it is neither added nor counted as succeeded.
                            throw new Exception(message);
                        }

                        try
                        {
                            partidaCuentaAduanera.ClaveInstitucionEmisora = currentLine[5];
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detailItem = new GLOSAFilesLoadedItemDetail();
                            detailItem.IdFileItem = fileItem.IdFileItem;
                            detailItem.DetailTypeCode = "ErrorField";
                            detailItem.FieldName = "Clave de institución emisora";
                            detailItem.FieldType = "ENTERO (2)";
                            detailItem.FieldValue = (currentLine[0].Length <= 100 ? currentLine[0] : currentLine[0].Substring(0, 100) + "...");
                            detailItem.ErrorMessage = "Error: " + ex.ToString();
                            detailItem.RegisterIndex = registerIndex;
                            loadedBLL.InsertFileItemDetail(detailItem);
                        }
                        try
                        {
                            partidaCuentaAduanera.NumeroCuenta = currentLine[6];
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detailItem = new GLOSAFilesLoadedItemDetail();
                            detailItem.IdFileItem = fileItem.IdFileItem;
                            detailItem.DetailTypeCode = "ErrorField";
                            detailItem.FieldName = "Número de cuenta";
                            detailItem.FieldType = "ENTERO (17)";
                            detailItem.FieldValue = (currentLine[0].Length <= 100 ? currentLine[0] : currentLine[0].Substring(0, 100) + "...");
                            detailItem.ErrorMessage = "Error: " + ex.ToString();
                            detailItem.RegisterIndex = registerIndex;
                            loadedBLL.InsertFileItemDetail(detailItem);
                        }
                        try
                        {
                            // The folio is cut to 17 characters, the same way the key fields are
                            // truncated above.
                            if (currentLine[7].Length > 17) currentLine[7] = currentLine[7].Substring(0, 17);
                            partidaCuentaAduanera.FolioConstancia = currentLine[7];
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detailItem = new GLOSAFilesLoadedItemDetail();
                            detailItem.IdFileItem = fileItem.IdFileItem;
                            detailItem.DetailTypeCode = "ErrorField";
                            detailItem.FieldName = "Folio de la constancia";
                            detailItem.FieldType = "CARACTER (17)";
                            detailItem.FieldValue = (currentLine[0].Length <= 100 ? currentLine[0] : currentLine[0].Substring(0, 100) + "...");
                            detailItem.ErrorMessage = "Error: " + ex.ToString();
                            detailItem.RegisterIndex = registerIndex;
                            loadedBLL.InsertFileItemDetail(detailItem);
                        }
                        try
                        {
                            // DateTime.Parse uses the current culture, so the accepted date format
                            // depends on the thread culture the process runs under.
                            partidaCuentaAduanera.FechaConstancia = DateTime.Parse(currentLine[8]);
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detailItem = new GLOSAFilesLoadedItemDetail();
                            detailItem.IdFileItem = fileItem.IdFileItem;
                            detailItem.DetailTypeCode = "ErrorField";
                            detailItem.FieldName = "Fecha de la constancia";
                            detailItem.FieldType = "FECHA";
                            detailItem.FieldValue = (currentLine[0].Length <= 100 ? currentLine[0] : currentLine[0].Substring(0, 100) + "...");
                            detailItem.ErrorMessage = "Error: " + ex.ToString();
                            detailItem.RegisterIndex = registerIndex;
                            loadedBLL.InsertFileItemDetail(detailItem);
                        }
                        try
                        {
                            partidaCuentaAduanera.ClaveGarantia = currentLine[9];
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detailItem = new GLOSAFilesLoadedItemDetail();
                            detailItem.IdFileItem = fileItem.IdFileItem;
                            detailItem.DetailTypeCode = "ErrorField";
                            detailItem.FieldName = "Clave de garantía";
                            detailItem.FieldType = "ENTERO(2)";
                            detailItem.FieldValue = (currentLine[0].Length <= 100 ? currentLine[0] : currentLine[0].Substring(0, 100) + "...");
                            detailItem.ErrorMessage = "Error: " + ex.ToString();
                            detailItem.RegisterIndex = registerIndex;
                            loadedBLL.InsertFileItemDetail(detailItem);
                        }
                        try
                        {
                            // decimal.Parse also follows the current culture for decimal and group
                            // separators. A failed parse leaves the property at its default value,
                            // and the row is still kept.
                            partidaCuentaAduanera.ValorUnitarioTitulo = decimal.Parse(currentLine[10]);
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detailItem = new GLOSAFilesLoadedItemDetail();
                            detailItem.IdFileItem = fileItem.IdFileItem;
                            detailItem.DetailTypeCode = "ErrorField";
                            detailItem.FieldName = "Valor unitario del titulo";
                            detailItem.FieldType = "NUMÉRICO(14,4)";
                            detailItem.FieldValue = (currentLine[0].Length <= 100 ? currentLine[0] : currentLine[0].Substring(0, 100) + "...");
                            detailItem.ErrorMessage = "Error: " + ex.ToString();
                            detailItem.RegisterIndex = registerIndex;
                            loadedBLL.InsertFileItemDetail(detailItem);
                        }
                        try
                        {
                            partidaCuentaAduanera.TotalGarantia = decimal.Parse(currentLine[11]);
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detailItem = new GLOSAFilesLoadedItemDetail();
                            detailItem.IdFileItem = fileItem.IdFileItem;
                            detailItem.DetailTypeCode = "ErrorField";
                            detailItem.FieldName = "Total de la garantía";
                            detailItem.FieldType = "NUMÉRICO(14,2)";
                            detailItem.FieldValue = (currentLine[0].Length <= 100 ? currentLine[0] : currentLine[0].Substring(0, 100) + "...");
                            detailItem.ErrorMessage = "Error: " + ex.ToString();
                            detailItem.RegisterIndex = registerIndex;
                            loadedBLL.InsertFileItemDetail(detailItem);
                        }
                        try
                        {
                            partidaCuentaAduanera.CantidadUMC = decimal.Parse(currentLine[12]);
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detailItem = new GLOSAFilesLoadedItemDetail();
                            detailItem.IdFileItem = fileItem.IdFileItem;
                            detailItem.DetailTypeCode = "ErrorField";
                            detailItem.FieldName = "Cantidad en unidades de medida del precio estimado";
                            detailItem.FieldType = "NUMÉRICO(14,4)";
                            detailItem.FieldValue = (currentLine[0].Length <= 100 ? currentLine[0] : currentLine[0].Substring(0, 100) + "...");
                            detailItem.ErrorMessage = "Error: " + ex.ToString();
                            detailItem.RegisterIndex = registerIndex;
                            loadedBLL.InsertFileItemDetail(detailItem);
                        }
                        try
                        {
                            partidaCuentaAduanera.TitulosAsignados = decimal.Parse(currentLine[13]);
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detailItem = new GLOSAFilesLoadedItemDetail();
                            detailItem.IdFileItem = fileItem.IdFileItem;
                            detailItem.DetailTypeCode = "ErrorField";
                            detailItem.FieldName = "Títulos asignados";
                            detailItem.FieldType = "NUMÉRICO(11,4)";
                            detailItem.FieldValue = (currentLine[0].Length <= 100 ? currentLine[0] : currentLine[0].Substring(0, 100) + "...");
                            detailItem.ErrorMessage = "Error: " + ex.ToString();
                            detailItem.RegisterIndex = registerIndex;
                            loadedBLL.InsertFileItemDetail(detailItem);
                        }

                        // The record is added even if some of its fields failed, because per-field
                        // errors are only logged. Only the pedimento lookup and failures outside
                        // the field try blocks drop a row.
                        partidaCuentaAduaneraList.Add(partidaCuentaAduanera);

                        registerSucced++;
                        idPartidaOld = idPartida;
                    }
                    catch (Exception ex)
                    {
                        // Row-level failures are logged with type ErrorRegister and the row index,
                        // but without field name or value. Processing then continues with the next
                        // line.
                        GLOSAFilesLoadedItemDetail detailItem = new GLOSAFilesLoadedItemDetail();
                        detailItem.IdFileItem = fileItem.IdFileItem;
                        detailItem.DetailTypeCode = "ErrorRegister";
                        detailItem.ErrorMessage = "Error: " + ex.ToString();
                        detailItem.RegisterIndex = registerIndex;
                        loadedBLL.InsertFileItemDetail(detailItem);
                    }

                    // The index advances for good and failed rows alike, so after the loop it
                    // equals the number of data lines read.
                    registerIndex++;
                }


                IList<int> idPartidaList = new List<int>();
                // Duplicates are removed so each partida is handled once. For example, matched ids
                // [15, 15, 22] give two iterations, one for 15 and one for 22.
                idPartidaList = idSATPartidaList.Distinct().ToList(); 
                foreach (int id in idPartidaList)
                {
                    satPartida = new SATPartida();
                    IList<SATPartidaCuentaAduanera> partidaCuentasAduanerasList = new List<SATPartidaCuentaAduanera>();

                    // This selects every record from the file that belongs to the current partida,
                    // so all of its customs-account rows are passed together.
                    partidaCuentasAduanerasList = partidaCuentaAduaneraList.Where(p => p.IdSATPartida == id).ToList();
                    satPartida.IdSATPartida = id;
                    // The SATPartida passed here is a new object with only IdSATPartida set. Any
                    // other data SetPartidaCuentasAduaneras needs has to come from the id.
                    SetPartidaCuentasAduaneras(satPartida, partidaCuentasAduanerasList);
                }



                // The log item is updated with the total rows read and the rows that succeeded.
                // This line is only reached if grouping and the calls above finish without
                // throwing.
                loadedBLL.UpdateFileItem(fileItem, registerIndex, registerSucced);
            }
            catch (Exception ex)
            {
                // This is the catch for failures outside the per-row handling, such as in grouping
                // or the final update. The detail carries no row index, and the log item's counts
                // are not updated on this path.
                GLOSAFilesLoadedItemDetail detailItem = new GLOSAFilesLoadedItemDetail();
                detailItem.IdFileItem = fileItem.IdFileItem;
                detailItem.DetailTypeCode = "ErrorRegister";
                detailItem.ErrorMessage = "Error: " + ex.ToString();
                loadedBLL.InsertFileItemDetail(detailItem);
            }
        }

    }
}
