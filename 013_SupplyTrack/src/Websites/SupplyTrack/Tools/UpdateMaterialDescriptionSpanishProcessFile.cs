/*
 * Runs the mass-load job that replaces part or model descriptions with a Spanish text. Each staged
 * row of the current process is fetched in turn and checked for number length, material type and
 * description. Every matching part or model for the company then gets the new description. The
 * row's messages, validity and the job's processed count are saved after each row. When no staged
 * rows remain, the job is marked processed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Enums;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.DataMassLoading
{
    public class UpdateMaterialDescriptionSpanishProcessFile : AbstractProcessFile
    {
        public override void Run()
        {
            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
            ParteModeloBLL objParteModeloBLL = new ParteModeloBLL(loginInfo);
            DataMassLoading_UpdateMaterialDescriptionSpanish objDataMassLoading_UpdateMaterialDescriptionSpanish = new DataMassLoading_UpdateMaterialDescriptionSpanish();
            ProcessingFiles objProcessingFiles = new ProcessingFiles();
            ProcessingFilesBLL objProcessingFilesBLL = new ProcessingFilesBLL(loginInfo);
            string processIdRow = String.Empty;
            ProcessingFilesDAL objProcessingFilesDAL = new ProcessingFilesDAL();

            // The first staged row; null means nothing to process.
            objDataMassLoading_UpdateMaterialDescriptionSpanish = objParteModeloBLL.SelectProcessedRecord_UpdateMaterialDescriptionSpanish(this.IdProcess);
            ParteModeloFinder objParteModeloFinder = new ParteModeloFinder();
            objParteModeloFinder.IdCompania = this.IdCompany;
            IList<ParteModelo> ilstParteModelos;

            // One list is reused across rows and is replaced after each row is saved, so messages
            // never leak into the next row.
            List<string> validationMessages = new List<string>();

            while (objDataMassLoading_UpdateMaterialDescriptionSpanish != null)
            {
                objProcessingFiles.IdProcessingFile = this.IdProcess;
                objProcessingFiles.ProcessType = "UpdateMaterialDescriptionSpanish";
                // The status is re-read before every row so that a stop or cancel ends the loop
                // between rows.
                objProcessingFiles = objProcessingFilesBLL.SelectProcessingFilesDetail(objProcessingFiles);
                ProcessStatusType objProcessStatusType = ProcessStatusTool.GetEnum(objProcessingFiles.ProcessStatusType);
                if (objProcessStatusType == ProcessStatusType.Stopped || objProcessStatusType == ProcessStatusType.Canceled)
                {
                    break;
                }

                try
                {
                    // The type is uppercased first, so "p" and "m" pass the check below. A null
                    // type is allowed and skips the type check.
                    if (objDataMassLoading_UpdateMaterialDescriptionSpanish.MaterialType != null)
                        objDataMassLoading_UpdateMaterialDescriptionSpanish.MaterialType = Char.ToUpper(
                            (char)objDataMassLoading_UpdateMaterialDescriptionSpanish.MaterialType);
                    // Number and description limits are checked up front, so the database lookup
                    // runs only for rows with no message.
                    if (objDataMassLoading_UpdateMaterialDescriptionSpanish.MaterialNumber.Length > 50)
                        validationMessages.Add(Resources.LogMessages.MaterialNumberExceedCharacters);
                    if (objDataMassLoading_UpdateMaterialDescriptionSpanish.MaterialType != null &&
                        !(objDataMassLoading_UpdateMaterialDescriptionSpanish.MaterialType == 'P' ||
                        objDataMassLoading_UpdateMaterialDescriptionSpanish.MaterialType == 'M'))
                        validationMessages.Add(Resources.LogMessages.MaterialTypeNotValid);
                    if (String.IsNullOrEmpty(objDataMassLoading_UpdateMaterialDescriptionSpanish.SpanishDescription))
                        validationMessages.Add(Resources.LogMessages.SpanishDescriptionEmpty);
                    else
                        if (objDataMassLoading_UpdateMaterialDescriptionSpanish.SpanishDescription.Length > 250)
                            validationMessages.Add(Resources.LogMessages.SpanishDescriptionExceedCharacters);

                    if (validationMessages.Count == 0)
                    {
                        objParteModeloFinder.NumeroParteCompania = objDataMassLoading_UpdateMaterialDescriptionSpanish.MaterialNumber;
                        // A null material type is searched as 'A', while a given type is searched
                        // as itself.
                        objParteModeloFinder.Tipo = objDataMassLoading_UpdateMaterialDescriptionSpanish.MaterialType == null ?
                            'A' : (char)objDataMassLoading_UpdateMaterialDescriptionSpanish.MaterialType;
                        ilstParteModelos = objParteModeloBLL.SelectParteModeloDML(objParteModeloFinder);
                        if (ilstParteModelos.Count == 0)
                        {
                            validationMessages.Add(Resources.LogMessages.MaterialNotFound);
                        }
                        else
                        {
                            // Every match is updated, so one row can change several parts or
                            // models that share the number.
                            foreach (ParteModelo objParteModeloFinal in ilstParteModelos)
                            {
                                objParteModeloFinal.DescParte = objDataMassLoading_UpdateMaterialDescriptionSpanish.SpanishDescription;
                                objParteModeloBLL.UpdateParteModeloDML(objParteModeloFinal);
                            }
                        }
                    }

                }
                catch (Exception ex)
                {
                    // The error-log id becomes a row message, and the loop continues with the next
                    // row.
                    int logId = ErrorLog.Insert(ex);
                    validationMessages.Add(Resources.Errors.AnErrorOccurredWithTheId + logId);
                }

                // IsValid is set only here, when no message was collected. The log message is
                // written in every case, empty for a valid row.
                if (validationMessages.Count == 0)
                    objDataMassLoading_UpdateMaterialDescriptionSpanish.IsValid = true;

                objDataMassLoading_UpdateMaterialDescriptionSpanish.LogMessage = String.Join("<br>", validationMessages);

                // The counter is incremented and copied into the job record, which is then saved
                // after every row, including invalid ones.
                objProcessingFiles.ProcessedRecords = this.ProcessedRecords += 1;
                objProcessingFilesBLL.Update(objProcessingFiles);
                objParteModeloBLL.UpdateDataMassLoading_UpdateMaterialDescriptionSpanish(objDataMassLoading_UpdateMaterialDescriptionSpanish);
                // Fetching again is the only way to advance. The select must not return the row
                // just saved.
                objDataMassLoading_UpdateMaterialDescriptionSpanish = objParteModeloBLL.SelectProcessedRecord_UpdateMaterialDescriptionSpanish(this.IdProcess);
                validationMessages = new List<string>();
                processIdRow = String.Empty;
            }

            // Update the process status for if the process has no more lines.
            objDataMassLoading_UpdateMaterialDescriptionSpanish = objParteModeloBLL.SelectProcessedRecord_UpdateMaterialDescriptionSpanish(this.IdProcess);
            // Only an empty queue marks the job Processed. A stopped or canceled job keeps its
            // status.
            if (objDataMassLoading_UpdateMaterialDescriptionSpanish == null)
            {
                objProcessingFiles.ProcessStatusSTR = ProcessStatusTool.GetCode(ProcessStatusType.Processed);
                objProcessingFiles.LastModificationDateUTC = System.DateTime.UtcNow;
                objProcessingFiles.LastStatusChangedUTC = System.DateTime.UtcNow;
                objProcessingFilesDAL.UpdateStatusProcess(objProcessingFiles);
            }
        }

        /// <summary>
        /// Always throws, because rows come from the BLL select instead.
        /// </summary>
        public override AbstractProcessFile GetObjectoFromRow()
        {
            throw new NotSupportedException();
        }
    }
}
