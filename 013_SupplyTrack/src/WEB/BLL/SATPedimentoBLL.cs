/*
 * Loads a pipe-delimited file of goods recipients ("destinatarios") and attaches each recipient to
 * an existing SATPedimento. A file record is opened first, and each data line is split into
 * columns. Every column is cut to its maximum width, and the first three columns are matched
 * against SATPedimentoMap to find the owning pedimento id. Problems with a single field, a whole
 * line, or the whole run are written as detail rows under the file record instead of being
 * rethrown. After all lines are read, the recipients are grouped by pedimento id and handed to
 * SetPedimentoDestinatarios, and the file record is updated with line and success counts.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Util;
using System.Linq;
using BrimelorD.Logic;
using System.Collections;
using Brimelor.Shared;

namespace SupplyTrack.BLL{
	/// <summary>
	/// BLL for Table SATPedimento.
	/// </summary>	
	public partial class SATPedimentoBLL : GenericBLL<SATPedimento,SATPedimentoDAL,int,SATPedimentoFinder> {

        /// <summary>
        /// Each key of SATPedimentoMap is expected to be "patente,numpedimento,clave" joined by
        /// commas, and its value is the pedimento id. The reader is consumed to its end but is not
        /// closed here, and identity is used only as the file label in log rows and the not-found
        /// message.
        /// </summary>
        public void ProcessingFile520(int idfile, System.IO.StreamReader reader, string identity, Dictionary<string, int> SATPedimentoMap) {
          

            // The file record is created outside the try block, so a failure while inserting it
            // reaches the caller and no lines are read. Every later error row is linked to this
            // record through item.IdFileItem.
            GLOSAFilesLoadedBLL filesBLL = new GLOSAFilesLoadedBLL(li);
            GLOSAFilesLoadedItem item = new GLOSAFilesLoadedItem();
            item = filesBLL.InsertFileItem(idfile, identity);


            try {                            
                // This first line is read and then overwritten by the loop condition, so it is
                // never parsed and is not counted in index.
                string line = reader.ReadLine();
                string[] cols;

                int idSATPedimentoMaster = 0;
                int idSATPedimento = 0;

                var sATPedimentoDestinatarios = new List<SATPedimentoDestinatario>();
                var itemMaster = new SATPedimento();

                ////Lista de Ids de Pedimentos afectados
                IList<int> listIdSATPedimentos = new List<int>();

                // addCount counts lines that reached the end of the per-line block, while index
                // counts every line read after the first, including failed ones; both go to
                // UpdateFileItem.
                int addCount = 0;
                int index = 0;

                // Each iteration handles one line inside its own try, so a failure on one line is
                // logged with its index and the next line is still read.
                while ((line = reader.ReadLine()) != null) {
                    try {

                        var destindoDestino = new SATPedimentoDestinatario();

                        // A line with fewer than eleven columns makes the later cols[n] accesses
                        // throw IndexOutOfRangeException. That exception is caught by the catch of
                        // the field involved, which logs an "ErrorField" row and leaves the field
                        // at its default.
                        cols = line.Split(new Char[] { '|' });                    
                        string patente = string.Empty;
                        string numpedimento = string.Empty;
                        string clave_seccion_aduane = string.Empty;

                        try {
                            // Values longer than the column width are truncated rather than
                            // rejected, e.g. "34201" becomes "3420". The truncated value is
                            // written back into cols, so the lookup below compares the cut value.
                            if (cols[0].Length > 4) cols[0] = cols[0].Substring(0, 4);
                            patente = cols[0];                            
                        } catch (Exception ex) {
                            GLOSAFilesLoadedItemDetail errorReg = new GLOSAFilesLoadedItemDetail();
                            errorReg.IdFileItem = item.IdFileItem;                            
                            errorReg.DetailTypeCode = "ErrorField";
                            errorReg.FieldName = "Patente Aduanal";
                            errorReg.FieldType = "CARACTER (4)";
                            errorReg.FieldValue = cols[0].Length <= 100 ? cols[0] : cols[0].Substring(0, 100) + "...";                            
                            errorReg.ErrorMessage = "Error: " + ex.ToString();
                            errorReg.RegisterIndex = index;                            
                            filesBLL.InsertFileItemDetail(errorReg);
                        }

                        // When this field fails, numpedimento stays empty, so the lookup below
                        // finds no match unless a map key has an empty middle part. The line is
                        // then rejected as not found.
                        try {
                            if (cols[1].Length > 7) cols[1] = cols[1].Substring(0, 7);
                            numpedimento = cols[1];
                        } catch (Exception ex) {
                            GLOSAFilesLoadedItemDetail errorReg = new GLOSAFilesLoadedItemDetail();
                            errorReg.IdFileItem = item.IdFileItem;
                            errorReg.DetailTypeCode = "ErrorField";
                            errorReg.FieldName = "Numero de pedimento";
                            errorReg.FieldType = "CARACTER (7)";
                            errorReg.FieldValue = cols[0].Length <= 100 ? cols[0] : cols[0].Substring(0, 100) + "...";
                            errorReg.ErrorMessage = "Error: " + ex.ToString();
                            errorReg.RegisterIndex = index;
                            filesBLL.InsertFileItemDetail(errorReg);
                        }

                        try {
                            if (cols[2].Length > 3) cols[2] = cols[2].Substring(0, 3);
                            clave_seccion_aduane = cols[2];
                        } catch (Exception ex) {
                            GLOSAFilesLoadedItemDetail errorReg = new GLOSAFilesLoadedItemDetail();
                            errorReg.IdFileItem = item.IdFileItem;
                            errorReg.DetailTypeCode = "ErrorField";
                            errorReg.FieldName = "Clave de sección aduanera de despacho";
                            errorReg.FieldType = "CARACTER (3)";
                            errorReg.FieldValue = cols[0].Length <= 100 ? cols[0] : cols[0].Substring(0, 100) + "...";
                            errorReg.ErrorMessage = "Error: " + ex.ToString();
                            errorReg.RegisterIndex = index;
                            filesBLL.InsertFileItemDetail(errorReg);
                        }

                        // The map is scanned linearly for every line, so the cost grows with lines
                        // times map entries. A key that splits into fewer than three parts throws
                        // IndexOutOfRangeException, and that line is logged as an "ErrorRegister".
                        bool IsFindRecord = false;                        
                        foreach(var item2 in SATPedimentoMap) {
                            var key = item2.Key;
                            var value = item2.Value;
                            var keys = key.Split(new Char[] { ',' });

                            // All three parts must match exactly and case-sensitively. For
                            // example, columns "3420|1234567|470|..." match the key
                            // "3420,1234567,470". The first matching entry wins.
                            if (patente == keys[0] && numpedimento == keys[1] && clave_seccion_aduane == keys[2]) {
                                idSATPedimento = value;                                
                                IsFindRecord = true;
                                // The id is added once per matching line, so this list can hold
                                // duplicates. They are removed with Distinct before the grouping
                                // step.
                                listIdSATPedimentos.Add(value);
                                destindoDestino.IdSATPedimento = value;
                                break;
                            }                                                            
                        }

                        // An unmatched line is rejected by throwing an exception, so it skips all
                        // recipient fields and goes to the per-line catch. It is not added and not
                        // counted in addCount.
                        if (!IsFindRecord) {//no se encontro el pedimento GLOSA
                            string strEx = Resources.SupplyTrack.NotExistsPedimentoGLOSA;
                            strEx = strEx.Replace("#File#", identity);
                            // The three key parts are joined with no separator here, e.g.
                            // "34201234567470", so the message shows the pedimento as one run of
                            // characters.
                            strEx = strEx.Replace("#PEDIMENTO#", patente + numpedimento + clave_seccion_aduane);
                            throw new Exception(strEx);
                        }
                        

                        try {
                            if (cols[3].Length > 17) cols[3] = cols[3].Substring(0, 17);
                            // An empty column is stored as null rather than "", and the same rule
                            // applies to every recipient field below. A field that fails in its
                            // try block is left unset, but the recipient is still added.
                            destindoDestino.IdentificadorFiscal = cols[3] != "" ? cols[3] : null;
                        } catch (Exception ex) {
                            GLOSAFilesLoadedItemDetail errorReg = new GLOSAFilesLoadedItemDetail();
                            errorReg.IdFileItem = item.IdFileItem;
                            errorReg.DetailTypeCode = "ErrorField";
                            errorReg.FieldName = "Identificación fiscal del destinatario";
                            errorReg.FieldType = "CARACTER (17)";
                            errorReg.FieldValue = cols[0].Length <= 100 ? cols[0] : cols[0].Substring(0, 100) + "...";
                            errorReg.ErrorMessage = "Error: " + ex.ToString();
                            errorReg.RegisterIndex = index;
                            filesBLL.InsertFileItemDetail(errorReg);
                        }

                        try {
                            // The widths used here (17, 120, 80, 10, 10, 10, 80, 3) match the
                            // FieldType text recorded in each catch. Keep each pair in step if a
                            // width changes.
                            if (cols[4].Length > 120) cols[4] = cols[4].Substring(0, 120);
                            destindoDestino.Nombre = cols[4] != "" ? cols[4] : null;
                        } catch (Exception ex) {
                            GLOSAFilesLoadedItemDetail errorReg = new GLOSAFilesLoadedItemDetail();
                            errorReg.IdFileItem = item.IdFileItem;
                            errorReg.DetailTypeCode = "ErrorField";
                            errorReg.FieldName = "Nombre del destinatario de la mercancía";
                            errorReg.FieldType = "CARACTER (120)";
                            errorReg.FieldValue = cols[0].Length <= 100 ? cols[0] : cols[0].Substring(0, 100) + "...";
                            errorReg.ErrorMessage = "Error: " + ex.ToString();
                            errorReg.RegisterIndex = index;
                            filesBLL.InsertFileItemDetail(errorReg);
                        }

                        try {
                            if (cols[5].Length > 80) cols[5] = cols[5].Substring(0, 80);
                            destindoDestino.Calle = cols[5] != "" ? cols[5] : null;
                        } catch (Exception ex) {
                            GLOSAFilesLoadedItemDetail errorReg = new GLOSAFilesLoadedItemDetail();
                            errorReg.IdFileItem = item.IdFileItem;
                            errorReg.DetailTypeCode = "ErrorField";
                            errorReg.FieldName = "Calle del domicilio del destinatario";
                            errorReg.FieldType = "CARACTER (80)";
                            errorReg.FieldValue = cols[0].Length <= 100 ? cols[0] : cols[0].Substring(0, 100) + "...";
                            errorReg.ErrorMessage = "Error: " + ex.ToString();
                            errorReg.RegisterIndex = index;
                            filesBLL.InsertFileItemDetail(errorReg);
                        }

                        try {
                            if (cols[6].Length > 10) cols[6] = cols[6].Substring(0, 10);
                            destindoDestino.NumeroInterior = cols[6] != "" ? cols[6] : null;
                        } catch (Exception ex) {
                            GLOSAFilesLoadedItemDetail errorReg = new GLOSAFilesLoadedItemDetail();
                            errorReg.IdFileItem = item.IdFileItem;
                            errorReg.DetailTypeCode = "ErrorField";
                            errorReg.FieldName = "Numero interior del domicilio del destinatario";
                            errorReg.FieldType = "CARACTER (10)";
                            errorReg.FieldValue = cols[0].Length <= 100 ? cols[0] : cols[0].Substring(0, 100) + "...";
                            errorReg.ErrorMessage = "Error: " + ex.ToString();
                            errorReg.RegisterIndex = index;
                            filesBLL.InsertFileItemDetail(errorReg);
                        }

                        try {
                            if (cols[7].Length > 10) cols[7] = cols[7].Substring(0, 10);
                            destindoDestino.NumeroExterior = cols[7] != "" ? cols[7] : null;
                        } catch (Exception ex) {
                            GLOSAFilesLoadedItemDetail errorReg = new GLOSAFilesLoadedItemDetail();
                            errorReg.IdFileItem = item.IdFileItem;
                            errorReg.DetailTypeCode = "ErrorField";
                            errorReg.FieldName = "Numero exterior del destinatario del destinatario";
                            errorReg.FieldType = "CARACTER (10)";
                            errorReg.FieldValue = cols[0].Length <= 100 ? cols[0] : cols[0].Substring(0, 100) + "...";
                            errorReg.ErrorMessage = "Error: " + ex.ToString();
                            errorReg.RegisterIndex = index;
                            filesBLL.InsertFileItemDetail(errorReg);
                        }

                        try {
                            if (cols[8].Length > 10) cols[8] = cols[8].Substring(0, 10);
                            destindoDestino.CodigoPostal = cols[8] != "" ? cols[8] : null;
                        } catch (Exception ex) {
                            GLOSAFilesLoadedItemDetail errorReg = new GLOSAFilesLoadedItemDetail();
                            errorReg.IdFileItem = item.IdFileItem;
                            errorReg.DetailTypeCode = "ErrorField";
                            errorReg.FieldName = "Código postal del domicilio del destinatario";
                            errorReg.FieldType = "CARACTER (10)";
                            errorReg.FieldValue = cols[0].Length <= 100 ? cols[0] : cols[0].Substring(0, 100) + "...";
                            errorReg.ErrorMessage = "Error: " + ex.ToString();
                            errorReg.RegisterIndex = index;
                            filesBLL.InsertFileItemDetail(errorReg);
                        }

                        try {
                            if (cols[9].Length > 80) cols[9] = cols[9].Substring(0, 80);
                            destindoDestino.CiudadMunicipio = cols[9] != "" ? cols[9] : null;
                        } catch (Exception ex) {
                            GLOSAFilesLoadedItemDetail errorReg = new GLOSAFilesLoadedItemDetail();
                            errorReg.IdFileItem = item.IdFileItem;
                            errorReg.DetailTypeCode = "ErrorField";
                            errorReg.FieldName = "Municipio/cuidad del domicilio del destinatario";
                            errorReg.FieldType = "CARACTER (80)";
                            errorReg.FieldValue = cols[0].Length <= 100 ? cols[0] : cols[0].Substring(0, 100) + "...";
                            errorReg.ErrorMessage = "Error: " + ex.ToString();
                            errorReg.RegisterIndex = index;
                            filesBLL.InsertFileItemDetail(errorReg);
                        }

                        try {
                            if (cols[10].Length > 3) cols[10] = cols[10].Substring(0, 3);
                            destindoDestino.ClavePais = cols[10] != "" ? cols[10] : null;
                        } catch (Exception ex) {
                            GLOSAFilesLoadedItemDetail errorReg = new GLOSAFilesLoadedItemDetail();
                            errorReg.IdFileItem = item.IdFileItem;
                            errorReg.DetailTypeCode = "ErrorField";
                            errorReg.FieldName = "Clave de país del domicilio del destinatario";
                            errorReg.FieldType = "CARACTER (3)";
                            errorReg.FieldValue = cols[0].Length <= 100 ? cols[0] : cols[0].Substring(0, 100) + "...";
                            errorReg.ErrorMessage = "Error: " + ex.ToString();
                            errorReg.RegisterIndex = index;
                            filesBLL.InsertFileItemDetail(errorReg);
                        }    



                        // Only lines that matched a pedimento reach this point. Such a line is
                        // kept even if some of its recipient fields were logged as errors.
                        sATPedimentoDestinatarios.Add(destindoDestino);
                        addCount++;
                        idSATPedimentoMaster = idSATPedimento;
                    } catch(Exception ex) {
                        GLOSAFilesLoadedItemDetail errorReg = new GLOSAFilesLoadedItemDetail();
                        errorReg.IdFileItem = item.IdFileItem;
                        errorReg.DetailTypeCode = "ErrorRegister";
                        errorReg.ErrorMessage = "Error: " + ex.ToString();
                        errorReg.RegisterIndex = index;
                        filesBLL.InsertFileItemDetail(errorReg);
                    }
                    // index is incremented after the catch, so it advances for failed lines too. A
                    // line's RegisterIndex is therefore its zero-based position after the
                    // discarded first line.
                    index++;
                }

                var pedTest = new List<int>();
                // Distinct gives each pedimento id once, in order of first appearance.
                // SetPedimentoDestinatarios is therefore called once per pedimento, with all of
                // that pedimento's recipients from the file together.
                pedTest = listIdSATPedimentos.Distinct().ToList();

                foreach(var item2 in pedTest) {

                    // The SATPedimento passed on has only IdSATPedimento set. Its recipients come
                    // from filtering the full list by IdSATPedimento, which each recipient
                    // received at the lookup step.
                    itemMaster = new SATPedimento();
                    var newDestinatarios = new List<SATPedimentoDestinatario>();
                    newDestinatarios = sATPedimentoDestinatarios.Where(st => st.IdSATPedimento == item2).ToList();

                    itemMaster.IdSATPedimento = item2;
                    // An exception from SetPedimentoDestinatarios is not caught per pedimento. It
                    // stops the remaining pedimentos, falls to the outer catch, and UpdateFileItem
                    // is never reached.
                    this.SetPedimentoDestinatarios(itemMaster, newDestinatarios);
                }
                
                // The counts are written only after every line has been read and every pedimento
                // has been passed on. On an early failure, the file record keeps whatever
                // InsertFileItem gave it.
                filesBLL.UpdateFileItem(item, index, addCount);
            } catch(Exception ex) {
                GLOSAFilesLoadedItemDetail errorReg = new GLOSAFilesLoadedItemDetail();
                errorReg.IdFileItem = item.IdFileItem;
                errorReg.DetailTypeCode = "ErrorRegister";
                errorReg.ErrorMessage = "Error: " + ex.ToString();
                filesBLL.InsertFileItemDetail(errorReg);
            }
        }
    }
}
