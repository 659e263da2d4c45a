// Written for the build: the mass-loading process of identifiers per tariff item (case "IdentificadoresXFraccion" of
// Pag_DataMassLoading), no first-commit file holds it. It goes as its sibling NormasXFraccionProcessFile does: each
// pending row of DataMassLoading_IdentificadoresXFraccion of the file is validated (identifier key, tariff item,
// customs-entry key or "ALL", operation type "A"/1/2), a valid row inserts or updates its IdentificadoresXFraccion
// (the one of the same identifier, tariff item and entry key), the row keeps its log, and the file ends Finished.
using System;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Enums;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.DataMassLoading
{
    /// <summary>
    /// Works through the pending mass-loading rows of one processing file, one at a time, turning
    /// each into an identifier-per-tariff-item record. Each pass rereads the file's processing
    /// record so that a pause or cancel set elsewhere stops the loop before the next row. The pass
    /// then resolves the row's keys through the BLLs into ids, building a log of every failed
    /// lookup. Only a row with an empty log is saved, through InsertUpdate. The row's log, validity
    /// and the file's Hits and ProcessedRecords counters are written back after every row. The file
    /// is marked Finished only once the select returns no row.
    /// </summary>
    public class IdentificadoresXFraccionProcessFile : AbstractProcessFile
    {
        public override void Run()
        {
            // When the current LoginInfo has no login, the stored li values fill it in, so every
            // BLL built below works for that user, company, culture and rights.
            LoginInfo loginfo = LoginInfo.CurrentLoginInfo;
            if (string.IsNullOrEmpty(loginfo.Login) && !string.IsNullOrEmpty(liLogin))
            {
                loginfo.Login = liLogin;
                loginfo.IdCompany = liIdCompany;
                loginfo.Culture = liCulture;
                loginfo.Rights = liRights;
            }

            DataMassLoading_IdentificadoresXFraccionBLL dmlBLL = new DataMassLoading_IdentificadoresXFraccionBLL(loginfo);
            IdentificadoresXFraccionBLL identificadoresBLL = new IdentificadoresXFraccionBLL(loginfo);
            ProcessingFilesBLL objProcessingFilesBLL = new ProcessingFilesBLL(loginfo);
            ProcessingFilesDAL objProcesingFilesDAL = new ProcessingFilesDAL();
            ProcessingFiles obj = new ProcessingFiles();

            // Takes the file's next pending row; a null return means there is nothing left to
            // process.
            DataMassLoading_IdentificadoresXFraccion objInBase = dmlBLL.SelectDML_IdentificadoresXFraccion(new DataMassLoading_IdentificadoresXFraccion() { IdProcessingFile = this.IdProcess });

            while (objInBase != null)
            {
                // Starts as null; appending to a null string yields the appended text, and
                // IsNullOrWhiteSpace treats null as an empty log.
                string logMessage = null;

                obj.IdProcessingFile = IdProcess;
                obj.ProcessType = "IdentificadoresXFraccion";
                // Reloaded on every row, so the status check below sees changes made while the
                // file runs.
                obj = objProcessingFilesBLL.SelectProcessingFilesDetail(obj);

                ProcessStatusType pst = ProcessStatusTool.GetEnum(obj.ProcessStatusType);
                if (pst == ProcessStatusType.Cancelled || pst == ProcessStatusType.Canceled || pst == ProcessStatusType.Paused)
                    break;

                try
                {
                    IdentificadoresXFraccion item = new IdentificadoresXFraccion();
                    item.IdProcessingFile = IdProcess;

                    // An id of 0 or less means the identifier key is unknown; the row is logged
                    // and not saved.
                    int idIdentificador = identificadoresBLL.GetIdClaveIdentificadorByClave(objInBase.ClaveIdentificador);
                    if (idIdentificador > 0)
                        item.IdIdentificador = idIdentificador;
                    else
                        logMessage += Resources.LogMessages.InvalidIdentifier.Replace("#NumIdentifier#", objInBase.ClaveIdentificador) + "<br>";

                    // Empty complements are stored as null, not as empty strings.
                    item.Complemento1 = string.IsNullOrEmpty(objInBase.Complemento1) ? null : objInBase.Complemento1;
                    item.Complemento2 = string.IsNullOrEmpty(objInBase.Complemento2) ? null : objInBase.Complemento2;
                    item.Complemento3 = string.IsNullOrEmpty(objInBase.Complemento3) ? null : objInBase.Complemento3;

                    int? idFraccion = new FraccionBLL(loginfo).GetIdFraccionByFraccion(objInBase.Fraccion);
                    if (idFraccion != null && idFraccion > 0)
                        item.IdFraccion = idFraccion.Value;
                    else
                        logMessage += string.Format(Resources.LogMessages.HTSNotValid, objInBase.Fraccion) + "<br>";

                    // An empty entry key leaves IdClavePedimento unset; "ALL" stores null; any
                    // other key must resolve to an id. For example, "XYZ" with no match only adds
                    // a CodeNotExist line.
                    if (!string.IsNullOrEmpty(objInBase.ClavePedimento))
                    {
                        if (objInBase.ClavePedimento == "ALL")
                            item.IdClavePedimento = null;
                        else
                        {
                            int idClavePedimento = new PedimentoBLL(loginfo).SelectClavePedimentobyCode(objInBase.ClavePedimento);
                            if (idClavePedimento > 0)
                                item.IdClavePedimento = idClavePedimento;
                            else
                                logMessage += Resources.LogMessages.CodeNotExist + "<br>";
                        }
                    }

                    // "A" stores a null operation type, "1" and "2" are kept as given, and any
                    // other value, such as "3", adds a log line. An empty value leaves the type
                    // unset.
                    if (!string.IsNullOrEmpty(objInBase.TipoOperacion))
                    {
                        if (objInBase.TipoOperacion == "A")
                            item.TipoOperacion = null;
                        else if (objInBase.TipoOperacion == "1" || objInBase.TipoOperacion == "2")
                            item.TipoOperacion = objInBase.TipoOperacion;
                        else
                            logMessage += Resources.LogMessages.Unknownoperationtype + "<br>";
                    }

                    // A row with an unknown identifier and an unknown tariff item carries two log
                    // lines, so it is marked invalid and neither inserted nor updated.
                    if (string.IsNullOrWhiteSpace(logMessage))
                    {
                        objInBase.IsValid = true;
                        item.Origin = 'D';
                        InsertUpdate(identificadoresBLL, item);
                        obj.Hits = ++Hits;
                    }
                    else
                        objInBase.IsValid = false;
                }
                catch (Exception exc)
                {
                    // Any exception from the lookups or the save is recorded in the error log, and
                    // its id goes into the row's log.
                    int logId = ErrorLogBLL.InsertErrorLog(exc, loginfo);
                    logMessage += Resources.Errors.AnErrorOccurredWithTheId + logId.ToString() + "<br>";
                    objInBase.IsValid = false;
                }
                // Appends to whatever log the row already holds, rather than replacing it.
                objInBase.LogMessage += logMessage;

                // ProcessedRecords counts every row, valid or not; Hits counts only the rows
                // saved.
                obj.ProcessedRecords = ++ProcessedRecords;
                objProcesingFilesDAL.Update(obj);

                dmlBLL.UpdateDataMassLoading_IdentificadoresXFraccion(objInBase);
                objInBase = dmlBLL.SelectDML_IdentificadoresXFraccion(new DataMassLoading_IdentificadoresXFraccion() { IdProcessingFile = this.IdProcess });
            }

            // If the loop stopped on a pause or cancel, the select still returns a row, and the
            // status is left as it was.
            objInBase = dmlBLL.SelectDML_IdentificadoresXFraccion(new DataMassLoading_IdentificadoresXFraccion() { IdProcessingFile = this.IdProcess });
            if (objInBase == null)
            {
                obj.ProcessStatusSTR = ProcessStatusTool.GetCode(ProcessStatusType.Finished);
                obj.LastModificationDateUTC = DateTime.UtcNow;
                obj.LastStatusChangedUTC = DateTime.UtcNow;
                objProcesingFilesDAL.UpdateStatusProcess(obj);
            }
        }

        /// <summary>Updates the identifier of the same identifier, tariff item and entry key, or inserts it.</summary>
        private static void InsertUpdate(IdentificadoresXFraccionBLL bll, IdentificadoresXFraccion item)
        {
            // The match is by identifier, tariff item and entry key, so a null entry key ("ALL")
            // is matched as its own record.
            int? id = bll.SelectIdIdentificadorXFraccionByIdIdentificadorAndIdFraccionAndIdClavePedimento(item);
            if (id != null && id > 0)
            {
                item.IdIdentificadorXFraccion = id.Value;
                bll.UpdateIdentificadoresXFraccion(item);
            }
            else
                bll.InsertIdentificadoresXFraccion(item);
        }
    }
}
