/*
 * Loads one GLOSA 504 text file of pipe-separated container records and logs how the load went.
 * The caller passes an open reader and a map from a comma-joined key of patente, pedimento number
 * and customs section to a pedimento id. Each record is matched against that map. A file item is
 * registered first, and every field or record failure is written as a detail row under it. Matched
 * containers are then grouped by pedimento id and passed to SetPedimentoContenedores one pedimento
 * at a time, and the file item is updated with the line and record counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.BLL.Login;
using SupplyTrack.BLL.Common;
using SupplyTrack.Data.Common;
using SupplyTrack.Objects;
using SupplyTrack.Objects.Common;
using System.Collections;
using System.Data;
using System.IO;
using System.Transactions;

namespace SupplyTrack.BLL
{
    #region BLL
    public partial class SATPedimentoBLL : GenericBLL<SATPedimento, SupplyTrack.DAL.SATPedimentoDAL, int, SATPedimentoFinder>
    {
        #region "GLOSA"
        /// <summary>
        /// Each SATPedimentoMap key must split on commas into at least three parts, in the order
        /// patente, pedimento number, section. If a key has fewer parts, the lookup throws and that
        /// record is logged as failed. identity is used only to register the file item and to fill
        /// the not-found message.
        /// </summary>
        public void ProcessingFile504(int idfile, StreamReader reader, string identity, Dictionary<string, int> SATPedimentoMap)
        {
            // The file item is registered outside the try, so a failure here reaches the caller
            // instead of being logged as a detail. Every later detail row depends on
            // filesLoadedItem.IdFileItem.
            GLOSAFilesLoadedBLL filesLoadedLB = new GLOSAFilesLoadedBLL(li);
            GLOSAFilesLoadedItem filesLoadedItem = new GLOSAFilesLoadedItem();
            filesLoadedItem = filesLoadedLB.InsertFileItem(idfile, identity);
            
            
            string linea;
            string[] datosarray;
            int registerIndex = 0;
            int registersInserted = 0;
            IList<SATPedimentoContenedor> pedimento504File;
            SATPedimento pedimentoToUpdate;
            IList<int> idspedimentosToProcess;
            int recentIdSATPedimento;
            int lastIdSATPedimento = 0;
            SATPedimentoContenedor pedimentoContainer;
            string patenteAduanal;
            string pedimentoStr;
            string ClaveSeccionAduanera;
            string pedimentoFileID;
            Exception exception;
            bool hasPedimento;
            GLOSAFilesLoadedItemDetail itemDetail;
            try
            {
                // The first line is read and dropped before the loop, so it is never parsed or
                // counted. registerIndex 0 therefore refers to the second physical line.
                linea = reader.ReadLine();
                registersInserted = 0;
                
 
                pedimento504File = new List<SATPedimentoContenedor>();
                pedimentoToUpdate = new SATPedimento();
                idspedimentosToProcess = new List<int>();
                recentIdSATPedimento = 0;
                lastIdSATPedimento = 0;
                registerIndex = 0;
                while ((linea = reader.ReadLine()) != null)
                {

                    try
                    {
                        pedimentoContainer = new Objects.SATPedimentoContenedor();
                        // Split always returns at least one element, so datosarray[0] exists. A
                        // later index throws IndexOutOfRangeException when the line has too few
                        // fields, and that field's own catch logs it.
                        datosarray = linea.Split('|');
                        patenteAduanal = string.Empty;
                        pedimentoStr = string.Empty;
                        ClaveSeccionAduanera = string.Empty;
                        #region Patente Aduanal
                        try
                        {
                            // Values longer than the field width are cut and shorter ones are
                            // kept. For example, "34521" becomes "3452", "34" stays "34", and an
                            // empty field stays empty.
                            if (datosarray[0].Length > 4)
                                datosarray[0] = datosarray[0].Substring(0, 4);
                            patenteAduanal = datosarray[0];
                        }
                        catch (Exception ex)
                        {
                            exception = ex;
                            // A field failure is logged as ErrorField with the current
                            // registerIndex, and the record carries on with patenteAduanal left
                            // empty. Only the lookup below can reject the record.
                            itemDetail = new GLOSAFilesLoadedItemDetail();
                            itemDetail.IdFileItem = filesLoadedItem.IdFileItem;
                            itemDetail.DetailTypeCode = "ErrorField";
                            itemDetail.FieldName = "Patente Aduanal";
                            itemDetail.FieldType = "CARACTER (4)";
                            // The stored value is datosarray[0], cut to 100 characters with "..."
                            // appended when longer.
                            itemDetail.FieldValue = datosarray[0].Length > 100 ? itemDetail.FieldValue = datosarray[0].Substring(0, 100) + "..." : itemDetail.FieldValue = datosarray[0];
                            itemDetail.ErrorMessage = "Error: " + exception.ToString();
                            itemDetail.RegisterIndex = registerIndex;
                            filesLoadedLB.InsertFileItemDetail(itemDetail);
                        }
                        #endregion
                        #region Numero de Pedimento
                        try
                        {
                            if (datosarray[1].Length > 7)
                                datosarray[1] = datosarray[1].Substring(0, 7);
                            pedimentoStr = datosarray[1];
                        }
                        catch (Exception ex)
                        {
                            exception = ex;
                            itemDetail = new GLOSAFilesLoadedItemDetail();
                            itemDetail.IdFileItem = filesLoadedItem.IdFileItem;
                            itemDetail.DetailTypeCode = "ErrorField";
                            itemDetail.FieldName = "Numero de pedimento";
                            itemDetail.FieldType = "CARACTER (7)";
                            itemDetail.FieldValue = datosarray[0].Length > 100 ? itemDetail.FieldValue = datosarray[0].Substring(0, 100) + "..." : itemDetail.FieldValue = datosarray[0];
                            itemDetail.ErrorMessage = "Error: " + exception.ToString();
                            itemDetail.RegisterIndex = registerIndex;
                            filesLoadedLB.InsertFileItemDetail(itemDetail);
                        }
                        #endregion
                        #region Clave Seccion Aduanera
                        try
                        {
                            if (datosarray[2].Length > 3)
                                datosarray[2] = datosarray[2].Substring(0, 3);
                            ClaveSeccionAduanera = datosarray[2];
                        }
                        catch (Exception ex)
                        {
                            exception = ex;
                            itemDetail = new GLOSAFilesLoadedItemDetail();
                            itemDetail.IdFileItem = filesLoadedItem.IdFileItem;
                            itemDetail.DetailTypeCode = "ErrorField";
                            itemDetail.FieldName = "Clave de sección aduanera de despacho";
                            itemDetail.FieldType = "CARACTER (3)";
                            itemDetail.FieldValue = datosarray[0].Length > 100 ? itemDetail.FieldValue = datosarray[0].Substring(0, 100) + "..." : itemDetail.FieldValue = datosarray[0];
                            itemDetail.ErrorMessage = "Error: " + exception.ToString();
                            itemDetail.RegisterIndex = registerIndex;
                            filesLoadedLB.InsertFileItemDetail(itemDetail);
                        }
                        #endregion
                        // The key parts are compared in order, and the first matching map entry
                        // wins. For example, the line "3452|1234567|470|ABCU1234567|22" matches
                        // the key "3452,1234567,470", and its value becomes the container's
                        // IdSATPedimento.
                        hasPedimento = false;
                        foreach (KeyValuePair<string,int> entry in SATPedimentoMap)
                        {
                            string key = entry.Key;
                            int value = entry.Value;
                            string[] messages = key.Split(',');
                            if (patenteAduanal == messages[0] && pedimentoStr == messages[1] &&
                                ClaveSeccionAduanera == messages[2])
                            {
                                recentIdSATPedimento = value;
                                hasPedimento = true;
                                // One id is added per matched record, so a pedimento with five
                                // containers adds its id five times. Duplicates are removed after
                                // the loop.
                                idspedimentosToProcess.Add(value);
                                pedimentoContainer.IdSATPedimento = value;
                                break;
                            }
                        }
                        // An unmatched record throws the resource message with the file identity
                        // and the joined key filled in. The per-record catch logs it as
                        // ErrorRegister, so the record is neither added nor counted.
                        if (!hasPedimento)
                        {
                            pedimentoFileID = Resources.SupplyTrack.NotExistsPedimentoGLOSA;
                            pedimentoFileID = pedimentoFileID.Replace("#File#", identity);
                            pedimentoFileID = pedimentoFileID.Replace("#PEDIMENTO#",patenteAduanal+pedimentoStr+ClaveSeccionAduanera);
                            throw new Exception(pedimentoFileID);
                        }
 

                        #region Numero de Contenedor
                        try
                        {
                            // The container number is limited to 12 characters. A missing fourth
                            // field is logged, and the container is kept with no number.
                            if (datosarray[3].Length > 12)
                                datosarray[3] = datosarray[3].Substring(0, 12);
                            pedimentoContainer.NumeroContenedor = datosarray[3];
                        }
                        catch (Exception ex)
                        {
                            exception = ex;
                            itemDetail = new GLOSAFilesLoadedItemDetail();
                            itemDetail.IdFileItem = filesLoadedItem.IdFileItem;
                            itemDetail.DetailTypeCode = "ErrorField";
                            itemDetail.FieldName = "Numero del contenedor";
                            itemDetail.FieldType = "CARACTER (12)";
                            itemDetail.FieldValue = datosarray[0].Length > 100 ? itemDetail.FieldValue = datosarray[0].Substring(0, 100) + "..." : itemDetail.FieldValue = datosarray[0];
                            itemDetail.ErrorMessage = "Error: " + exception.ToString();
                            itemDetail.RegisterIndex = registerIndex;
                            filesLoadedLB.InsertFileItemDetail(itemDetail);
                        }
                        #endregion
                        #region Clave Tipo de Contenedor
                        try
                        {
                            // The type key is stored as text, with no truncation or parsing. Only
                            // a missing fifth field fails here.
                            pedimentoContainer.ClaveTipoContenedor = datosarray[4];
                        }
                        catch (Exception ex)
                        {
                            exception = ex;
                            itemDetail = new GLOSAFilesLoadedItemDetail();
                            itemDetail.IdFileItem = filesLoadedItem.IdFileItem;
                            itemDetail.DetailTypeCode = "ErrorField";
                            itemDetail.FieldName = "Clave de tipo de contenedor";
                            itemDetail.FieldType = "ENTERO(2)";
                            itemDetail.FieldValue = datosarray[0].Length > 100 ? itemDetail.FieldValue = datosarray[0].Substring(0, 100) + "..." : itemDetail.FieldValue = datosarray[0];
                            itemDetail.ErrorMessage = "Error: " + exception.ToString();
                            itemDetail.RegisterIndex = registerIndex;
                            filesLoadedLB.InsertFileItemDetail(itemDetail);
                        }
                        #endregion
 
                        // The container is added even if some field catches fired, with those
                        // fields left unset. It is counted only because its pedimento was found.
                        pedimento504File.Add(pedimentoContainer);
                        registersInserted = registersInserted + 1;
                        lastIdSATPedimento = recentIdSATPedimento;

                    }
                    catch (Exception ex)
                    {
                        // Any exception not caught by a field block lands here, including an
                        // unmatched pedimento. The whole record is logged as ErrorRegister and the
                        // loop moves on to the next line.
                        exception = ex;
                        itemDetail = new GLOSAFilesLoadedItemDetail();
                        itemDetail.IdFileItem = filesLoadedItem.IdFileItem;
                        itemDetail.DetailTypeCode = "ErrorRegister";
                        itemDetail.ErrorMessage = "Error: " + exception.ToString();
                        itemDetail.RegisterIndex = registerIndex;
                        filesLoadedLB.InsertFileItemDetail(itemDetail);
                    }
                    // The index advances for every line, failed or not, so after the loop it
                    // equals the number of data lines read.
                    registerIndex++;
                }
                IList<int> idspedimentosToProcess2 = new List<int>();
                // Each pedimento is processed once, no matter how many of its containers appeared
                // in the file.
                idspedimentosToProcess2 = idspedimentosToProcess.Distinct().ToList();
                foreach (int id in idspedimentosToProcess2)
                {
                    pedimentoToUpdate = new SATPedimento();
                    IList<SATPedimentoContenedor> pedimentosToUpdate = new List<SATPedimentoContenedor>();
                    // Only the containers read from this file for that id are selected. A fresh
                    // SATPedimento carrying just the id is paired with them.
                    pedimentosToUpdate = pedimento504File.Where(s => s.IdSATPedimento == id).ToList();
                    pedimentoToUpdate.IdSATPedimento = id;

                    SetPedimentoContenedores(pedimentoToUpdate, pedimentosToUpdate);


                }
                // Both counts are written. For example, 10 data lines with 2 unmatched pedimentos
                // give registerIndex 10 and registersInserted 8.
                filesLoadedLB.UpdateFileItem(filesLoadedItem, registerIndex, registersInserted);

            }
            catch (Exception ex)
            {
                // A failure outside the per-record handling, such as reading the stream or
                // grouping, lands here. The detail has no RegisterIndex, and UpdateFileItem is
                // skipped, so the counts are never written.
                exception = ex;
                itemDetail = new GLOSAFilesLoadedItemDetail();
                itemDetail.IdFileItem = filesLoadedItem.IdFileItem;
                itemDetail.DetailTypeCode = "ErrorRegister";
                itemDetail.ErrorMessage = "Error: " + exception.ToString();
                filesLoadedLB.InsertFileItemDetail(itemDetail);
            }
        }
        #endregion
    }
    #endregion
}
