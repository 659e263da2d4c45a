/*
 * Reads a pipe-delimited text file line by line, turns each data line into a SATPedimentoDescargo
 * and links it to a pedimento id by looking up the line's first three fields in SATPedimentoMap.
 * Every problem is recorded as a GLOSAFilesLoadedItemDetail row tied to the file item that is
 * inserted before reading starts. A bad field is logged as "ErrorField", and a whole line that
 * fails is logged as "ErrorRegister". After the last line, the accepted records are grouped by
 * pedimento id and each group is passed to SetPedimentoDescargos. The file item is then updated
 * with the count of lines read and the count accepted.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.IO;
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.SqlMap;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL{

    public partial class SATPedimentoBLL: GenericBLL<SATPedimento, SATPedimentoDAL, int, SATPedimentoFinder> {

        /// <summary>
        /// Procesa archivo 512
        /// </summary>
        public void ProcessingFile512(int idfile, StreamReader reader, string identity,
                                      Dictionary<string, int> SATPedimentoMap ) {

            // Every error row and the final count update go through this one instance.
            GLOSAFilesLoadedBLL filesLoadedBLL = new GLOSAFilesLoadedBLL(li);
            GLOSAFilesLoadedItem fileItem = new GLOSAFilesLoadedItem();

            // The file item must be inserted before the loop, because its IdFileItem is stamped on
            // every detail row written later. The empty object created just above is replaced
            // here.
            fileItem = filesLoadedBLL.InsertFileItem(idfile, identity);

            string entireline;
            string[] fields;
            // registerIndex counts only the lines added to lstAcusesPedimentos. The separate
            // counter i counts every line read after the first. i is written as RegisterIndex on
            // error rows and passed as the total to UpdateFileItem.
            int registerIndex = 0;
            IList<SATPedimentoDescargo> lstAcusesPedimentos = new List<SATPedimentoDescargo>();
            SATPedimento m = new SATPedimento();
            // Receives one id per matched line, so repeats are expected. They are removed before
            // grouping.
            IList<int> lstidPedimento = new List<int>();
            int idpedimento = 0;
            int currentSATPedimento = 0;
            int i = 0;
            
            try {
                // The first line is read and discarded before the loop starts, so it is never
                // parsed and never counted in i. For an empty file both reads return null and the
                // loop body never runs.
                entireline = reader.ReadLine();
                while ((entireline = reader.ReadLine()) != null) {
                    //Inicio de cada linea
                    try {
                        #region Parsing File


                        var detalle = new SATPedimentoDescargo();

                        // A line with too few fields makes fields[n] throw. The matching catch
                        // then reads fields[n] again for FieldValue, which throws a second time.
                        // That second exception reaches the per-line catch, so the whole line is
                        // logged as "ErrorRegister" rather than as a field error.
                        fields = entireline.Split('|');

                        string s1 = string.Empty;
                        string s2 = string.Empty;
                        string s3 = string.Empty;
                        // Only a failed quantity clears this flag. Failures in other fields still
                        // keep the record, with that property left at its default.
                        bool procesar = true;

                        try {
                            // Values are cut to the stated width before they are compared with the
                            // map. For example, "34201" becomes "3420".
                            if (fields[0].Length > 4) fields[0] = fields[0].Substring(0, 4);
                            s1 = fields[0];
                        } catch (Exception ex) {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = fileItem.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Patente Aduanal";
                            detail.FieldType = "CARACTER (4)";
                            // Long raw values are stored as their first 100 characters followed by
                            // "...".
                            detail.FieldValue = (fields[0].Length > 100 ? fields[0].Substring(0, 100) + "..." : fields[0]);
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = i;
                            filesLoadedBLL.InsertFileItemDetail(detail);
                        }

                        try {
                            if (fields[1].Length > 7) fields[1] = fields[1].Substring(0, 7);
                            s2 = fields[1];
                        } catch (Exception ex) {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = fileItem.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Numero de pedimento";
                            detail.FieldType = "CARACTER (7)";
                            detail.FieldValue = (fields[1].Length > 100 ? fields[1].Substring(0, 100) + "..." : fields[1]);
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = i;
                            filesLoadedBLL.InsertFileItemDetail(detail);
                        }


                        try {
                            if (fields[2].Length > 3) fields[2] = fields[2].Substring(0, 3);
                            s3 = fields[2];
                        } catch (Exception ex) {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = fileItem.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Clave de sección aduanera de despacho";
                            detail.FieldType = "CARACTER (3)";
                            detail.FieldValue = (fields[2].Length > 100 ? fields[2].Substring(0, 100) + "..." : fields[2]);
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = i;
                            filesLoadedBLL.InsertFileItemDetail(detail);
                        }

                        // Each map key is split on commas, and its first three parts are compared
                        // with the truncated s1, s2 and s3. For example, key "3420,1234567,470"
                        // matches a line starting "3420|1234567|470|". The first matching entry
                        // wins. A key with fewer than three parts throws, and the line is then
                        // logged as "ErrorRegister".
                        bool found = false;
                        foreach (KeyValuePair<string, int> entry in SATPedimentoMap) {

                            string key = entry.Key;
                            var idval = entry.Value;
                            string[] parts = key.Split(',');
                            if (s1 == parts[0] && s2 == parts[1] && s3 == parts[2]) {
                                currentSATPedimento = idval;
                                found = true;
                                // The id is recorded here, before the quantity is checked. A
                                // pedimento whose lines all fail the quantity check is still
                                // grouped later and gets an empty list.
                                lstidPedimento.Add(idval);
                                detalle.IdSATPedimento = idval;
                                break;
                            }

                        }

                        // No key matched, so the rest of the line is skipped. The resource message
                        // gets #File# replaced by identity and #PEDIMENTO# replaced by s1+s2+s3.
                        // The exception is caught by the per-line catch below.
                        if (!found) {
                            string err = Resources.SupplyTrack.NotExistsPedimentoGLOSA.Replace("#File#", identity);
                            err = err.Replace("#PEDIMENTO#", s1 + s2 + s3);
                            throw new Exception(err);
                        }

                        try {
                            #region Populate Pedimento

                            // Fields 3, 4 and 9 are copied as text without truncation. Their catch
                            // blocks can only be reached when the index is missing.
                            detalle.PatenteAduanalOriginal = fields[3];

                            #endregion
                        } catch (Exception ex) {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = fileItem.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Patente aduanal original";
                            detail.FieldType = "ENTERO (2)";
                            detail.FieldValue = (fields[3].Length > 100 ? fields[3].Substring(0, 100) + "..." : fields[3]);
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = i;
                            filesLoadedBLL.InsertFileItemDetail(detail);
                        }

                        try {
                            #region Populate Pedimento

                            detalle.NumeroPedimentoOriginal = fields[4];

                            #endregion
                        } catch (Exception ex) {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = fileItem.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Numero de pedimento original";
                            detail.FieldType = "ENTERO(7)";
                            detail.FieldValue = (fields[4].Length > 100 ? fields[4].Substring(0, 100) + "..." : fields[4]);
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = i;
                            filesLoadedBLL.InsertFileItemDetail(detail);
                        }


                        try {
                            if (fields[5].Length > 3) fields[5] = fields[5].Substring(0, 3);
                            detalle.AduanaOriginal = fields[5];
                        } catch (Exception ex) {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = fileItem.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Clave de sección aduanera de despacho original";
                            detail.FieldType = "CARACTER (3)";
                            detail.FieldValue = (fields[5].Length > 100 ? fields[5].Substring(0, 100) + "..." : fields[5]);
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = i;
                            filesLoadedBLL.InsertFileItemDetail(detail);
                        }

                        try {

                            if (fields[6].Length > 3) fields[6] = fields[6].Substring(0, 3);
                            detalle.ClaveDocumentoOriginal = fields[6];


                        } catch (Exception ex) {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = fileItem.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Clave de documento original";
                            detail.FieldType = "CARACTER (3)";
                            detail.FieldValue = (fields[6].Length > 100 ? fields[6].Substring(0, 100) + "..." : fields[6]);
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = i;
                            filesLoadedBLL.InsertFileItemDetail(detail);
                        }

                        try {
                            #region Populate Pedimento


                            // Parsed with DateTime.Parse. If parsing fails, FechaOperacionOriginal
                            // keeps its default value but the record is still kept.
                            detalle.FechaOperacionOriginal = DateTime.Parse(fields[7]);

                            #endregion
                        } catch (Exception ex) {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = fileItem.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Fecha de operación original";
                            detail.FieldType = "FECHA";
                            detail.FieldValue = (fields[7].Length > 100 ? fields[7].Substring(0, 100) + "..." : fields[7]);
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = i;
                            filesLoadedBLL.InsertFileItemDetail(detail);
                        }

                        try {

                            if (fields[8].Length > 8) fields[8] = fields[8].Substring(0, 10);
                            detalle.FraccionOriginal = fields[8];

                        } catch (Exception ex) {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = fileItem.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Fracción arancelaria original";
                            detail.FieldType = "CARACTER (8)";
                            detail.FieldValue = (fields[8].Length > 100 ? fields[8].Substring(0, 100) + "..." : fields[8]);
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = i;
                            filesLoadedBLL.InsertFileItemDetail(detail);
                        }

                        try {
                            #region Populate Pedimento

                            detalle.ClaveUnidadMedidaOriginal = fields[9];

                            #endregion
                        } catch (Exception ex) {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = fileItem.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Clave de unidad de medida original";
                            detail.FieldType = "ENTERO (2)";
                            detail.FieldValue = (fields[9].Length > 100 ? fields[9].Substring(0, 100) + "..." : fields[9]);
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = i;
                            filesLoadedBLL.InsertFileItemDetail(detail);
                        }

                        try {

                            // An empty quantity becomes "0" only when the document key in field 6
                            // (already cut to 3 characters) is "T3". Otherwise decimal.Parse("")
                            // throws, the error is logged, and the record is dropped.
                            if (string.IsNullOrEmpty(fields[10])) { if (fields[6] == "T3") { fields[10] = "0"; } }
                            detalle.CantidadDescargada = decimal.Parse(fields[10]);

                        } catch (Exception ex) {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = fileItem.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Cantidad de mercancía descargada";
                            detail.FieldType = "NUMÉRICO (15,3)";
                            string ss = string.Empty;
                            ss = (fields[10].Length > 100 ? fields[10].Substring(0, 100) + "..." : fields[10]);
                            // An empty raw quantity is logged as "0" rather than as an empty
                            // string.
                            detail.FieldValue = string.IsNullOrEmpty(ss) ? "0" : ss;
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = i;
                            filesLoadedBLL.InsertFileItemDetail(detail);
                            procesar = false;
                        }

                        // Only lines whose quantity parsed reach the list and advance
                        // registerIndex.
                        if (procesar) { lstAcusesPedimentos.Add(detalle); registerIndex++; };

                        #endregion
                        idpedimento = currentSATPedimento;

                    }
                    catch (Exception ex) {
                        // Catches an unmatched pedimento and exceptions thrown inside the field
                        // catch blocks. No FieldName is set, and the loop continues with the next
                        // line.
                        GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                        detail.IdFileItem = fileItem.IdFileItem;
                        detail.DetailTypeCode = "ErrorRegister";
                        detail.ErrorMessage = "Error: " + ex.ToString();
                        detail.RegisterIndex = i;
                        filesLoadedBLL.InsertFileItemDetail(detail);
                    }
                    // This runs after both the success path and the failure path, so data lines
                    // are numbered 0, 1, 2… whether or not they were accepted.
                    i += 1;
                }


                var d = new List<int>();
                // Removing repeats ensures each pedimento is handled once, even when many lines
                // reference it.
                d = lstidPedimento.Distinct().ToList();


                using (var enumerator = d.GetEnumerator()) {
                    while (enumerator.MoveNext()) {
                        int id = enumerator.Current;


                        // A fresh SATPedimento carrying only the id is paired with every accepted
                        // record from this file that has the same IdSATPedimento.
                        m = new SATPedimento();
                        var listdetails = new List<SATPedimentoDescargo>();
                        listdetails = lstAcusesPedimentos.Where(detalle => detalle.IdSATPedimento == id).ToList();
                        m.IdSATPedimento = id;

                        SetPedimentoDescargos(m, listdetails);
                    }
                }

                // For example, with 10 data lines where 1 is unmatched and 2 fail the quantity
                // check, i is 10 and registerIndex is 7. This step is skipped if grouping or
                // SetPedimentoDescargos throws.
                filesLoadedBLL.UpdateFileItem(fileItem, i, registerIndex);
            }
            catch (Exception ex) {
                // This catch handles failures from reading, grouping, SetPedimentoDescargos or
                // UpdateFileItem. The error row has no RegisterIndex, and the exception is not
                // rethrown, so the caller gets no signal beyond this row.
                GLOSAFilesLoadedItemDetail detail0 = new GLOSAFilesLoadedItemDetail();
                detail0.IdFileItem = fileItem.IdFileItem;
                detail0.DetailTypeCode = "ErrorRegister";
                detail0.ErrorMessage = "Error: " + ex.ToString();
                filesLoadedBLL.InsertFileItemDetail(detail0);
            }

        }

        //---------[ FIN 512 ]--------
    }
}
