/*
 * Loads material target quantities from a staged mass-load batch, one unprocessed row at a time.
 * Before each row, the batch's processing record is re-read, and the loop stops if the batch has
 * been aborted or marked incomplete. Each row's material number is resolved to a company part. If
 * the quantity text parses as a decimal, that part's existing target quantity is updated, or a new
 * one is inserted. The finally block always counts the row, saves the batch progress and the row's
 * log, and fetches the next row. When no unprocessed rows remain afterwards, the batch is marked
 * completed.
 */
using System;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Enums;
using SupplyTrack.Factories;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using Resources;
using System.Linq;

namespace SupplyTrack.DataMassLoading
{
    public class MaterialTargetQuantities : AbstractProcessFile
    {
        public override void Run()
        {
            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
            MaterialTargetQuantitiesDAL materialTargetQuantitiesDAL = new MaterialTargetQuantitiesDAL();
            ParteDAL parteDAL = new ParteDAL();
            ProcessingFiles l_ProcessingFilesDetail = new ProcessingFiles();
            DataMassLoading_MaterialTargetQuantities l_DataMassLoadingMaterialTargetQuantities = new DataMassLoading_MaterialTargetQuantities();
            // Fetches the first unprocessed staged row for this batch. If it is null, the loop is
            // skipped, but the completion check after the loop still runs.
            l_DataMassLoadingMaterialTargetQuantities = materialTargetQuantitiesDAL.SelectDataMassLoadingMaterialTargetQuantitiesUnprocess(new DataMassLoading_MaterialTargetQuantities { IdProcessingFile = IdProcess });
            ProcessingFilesDAL processingFilesDAL = new ProcessingFilesDAL();
            ProcessingFilesBLL processingFilesBLL = new ProcessingFilesBLL(loginInfo);
            PartsByProductionLines l_PartsByProductionLines = new PartsByProductionLines();

            string strLog;
            while (l_DataMassLoadingMaterialTargetQuantities != null)
            {

                strLog = string.Empty;
                // Id and type are set again on every pass because the select below replaces this
                // object with the stored record.
                l_ProcessingFilesDetail.IdProcessingFile = IdProcess;
                l_ProcessingFilesDetail.ProcessType = "MaterialTargetQuantities";
                // The record is re-read before each row so that a status change made elsewhere,
                // such as an abort, takes effect between rows.
                l_ProcessingFilesDetail = processingFilesBLL.SelectProcessingFilesDetail(l_ProcessingFilesDetail);
                ProcessStatusType l_Status = ProcessStatusTool.GetEnum(l_ProcessingFilesDetail.ProcessStatusType);
                // The break skips the try/finally, so the current row is neither counted nor
                // saved. It therefore stays unprocessed, and the check after the loop does not
                // mark the batch completed.
                if (l_Status == ProcessStatusType.Aborted || l_Status == ProcessStatusType.Incompleted)
                {
                    break;
                }

                try
                {
                    if (!string.IsNullOrWhiteSpace(l_DataMassLoadingMaterialTargetQuantities.MaterialNumber))
                    {
                        // Looks up the part by its company part number within this company and
                        // uses only the first match.
                        Parte l_Parte = (parteDAL.SelectPartXNumber(new ParteModeloFinder { NumeroParteCompania = l_DataMassLoadingMaterialTargetQuantities.MaterialNumber, IdCompania = IdCompany })).FirstOrDefault();
                        if (l_Parte != null)
                        {
                            l_DataMassLoadingMaterialTargetQuantities.IdParte = l_Parte.IdParte;

                            // An existing target quantity is looked up by part id alone, which
                            // decides between the update branch and the insert branch.
                            MaterialTargetQuantity l_MaterialTargetQuantityFind = materialTargetQuantitiesDAL.SelectTargetQuantitiesExist(new MaterialTargetQuantity { IdParte = l_DataMassLoadingMaterialTargetQuantities.IdParte });
                            // Stays 0 unless TryParse succeeds, and it is only used when TryParse
                            // succeeds.
                            Decimal l_TargetQuantity = 0;

                            if (l_MaterialTargetQuantityFind != null)
                            {
                                if (!string.IsNullOrWhiteSpace(l_DataMassLoadingMaterialTargetQuantities.TargetQuantity))
                                {
                                    // TryParse uses the current culture. For example, "12.5"
                                    // becomes 12.5 where the decimal separator is a dot, while
                                    // "abc" fails and only adds a log message.
                                    if (Decimal.TryParse(l_DataMassLoadingMaterialTargetQuantities.TargetQuantity, out l_TargetQuantity))
                                    {
                                        // Adds exactly one to Hits, which counts only rows that
                                        // led to a write. The value is copied onto the batch
                                        // record so the finally block saves it.
                                        Hits = ++Hits;
                                        l_ProcessingFilesDetail.Hits = Hits;
                                        l_MaterialTargetQuantityFind.TargetQuantity = l_TargetQuantity;
                                        l_MaterialTargetQuantityFind.IdProcessingFile = IdProcess;
                                        materialTargetQuantitiesDAL.UpdateMaterialTargetQuantities(l_MaterialTargetQuantityFind);
                                        l_DataMassLoadingMaterialTargetQuantities.IsValid = true;
                                        // Only the update path writes a success text, so a
                                        // successful insert leaves the row's log empty.
                                        strLog += Resources.SupplyTrack.Update;
                                    }
                                    else
                                    {
                                        // A failed row keeps IsValid unset and only records the
                                        // reason, but it is still counted as processed in the
                                        // finally block.
                                        strLog = strLog + LogMessages.TargetQuantityMustBeNumber + "<br>";
                                    }
                                }
                                else
                                {
                                    strLog = strLog + Resources.SupplyTrack.TargetQuantityMandatory + "<br>";
                                }
                            }
                            else
                            {
                                if (!string.IsNullOrWhiteSpace(l_DataMassLoadingMaterialTargetQuantities.TargetQuantity))
                                {
                                    if (Decimal.TryParse(l_DataMassLoadingMaterialTargetQuantities.TargetQuantity, out l_TargetQuantity))
                                    {
                                        Hits = ++Hits;
                                        l_ProcessingFilesDetail.Hits = Hits;
                                        l_MaterialTargetQuantityFind = new MaterialTargetQuantity();
                                        l_MaterialTargetQuantityFind.TargetQuantity = l_TargetQuantity;
                                        l_MaterialTargetQuantityFind.IdParte = l_DataMassLoadingMaterialTargetQuantities.IdParte;
                                        l_MaterialTargetQuantityFind.IdProcessingFile = IdProcess;
                                        materialTargetQuantitiesDAL.Insert(l_MaterialTargetQuantityFind);
                                        l_DataMassLoadingMaterialTargetQuantities.IsValid = true;
                                    }
                                    else
                                    {
                                        strLog = strLog + LogMessages.TargetQuantityMustBeNumber + "<br>";
                                    }
                                }
                                else
                                {
                                    strLog = strLog + Resources.SupplyTrack.TargetQuantityMandatory + "<br>";
                                }
                            }
                        }
                        else
                        {
                            // The unknown number is appended to the message so the row's log shows
                            // which value failed.
                            strLog += LogMessages.InvalidPartNumber + " :" + l_DataMassLoadingMaterialTargetQuantities.MaterialNumber + "<br>";
                        }
                    }
                    else
                    {
                        strLog = strLog + Resources.SupplyTrack.MaterialNumberMandatory + "<br>";
                    }
                    // Assigned even when empty, so the saved log reflects this run only.
                    l_DataMassLoadingMaterialTargetQuantities.LogMessage = strLog;
                }
                catch (Exception ex)
                {
                    // The exception is stored in the error log. The row's message is replaced by
                    // the error id, which drops any text gathered before the failure.
                    int idError = ErrorLog.Insert(ex);
                    strLog = Errors.AnErrorOccurredWithTheId + idError;
                    l_DataMassLoadingMaterialTargetQuantities.LogMessage = strLog;
                }
                finally
                {
                    // Runs for every row that reached the try, whether it succeeded, failed
                    // validation or threw. For example, 10 rows with 3 bad quantities give 10
                    // processed records and 7 hits.
                    ProcessedRecords++;
                    l_ProcessingFilesDetail.ProcessedRecords = ProcessedRecords;
                    processingFilesDAL.Update(l_ProcessingFilesDetail);
                    materialTargetQuantitiesDAL.UpdateDataMassLoadingMaterialTargetQuantities(l_DataMassLoadingMaterialTargetQuantities);
                    // The loop ends only when this select returns null.
                    l_DataMassLoadingMaterialTargetQuantities = materialTargetQuantitiesDAL.SelectDataMassLoadingMaterialTargetQuantitiesUnprocess(new DataMassLoading_MaterialTargetQuantities { IdProcessingFile = IdProcess });
                }
            }
            // Queried again to tell a natural end from a break: after a break the current row is
            // still unprocessed, so the status stays unchanged.
            l_DataMassLoadingMaterialTargetQuantities = materialTargetQuantitiesDAL.SelectDataMassLoadingMaterialTargetQuantitiesUnprocess(new DataMassLoading_MaterialTargetQuantities { IdProcessingFile = IdProcess });
            if (l_DataMassLoadingMaterialTargetQuantities == null)
            {
                // The status change and modification time are both stamped with the same UTC
                // clock.
                l_ProcessingFilesDetail.ProcessStatusSTR = ProcessStatusTool.GetCode(ProcessStatusType.Completed);
                l_ProcessingFilesDetail.LastModificationDateUTC = DateTime.UtcNow;
                l_ProcessingFilesDetail.LastStatusChangedUTC = DateTime.UtcNow;
                processingFilesDAL.UpdateStatusProcess(l_ProcessingFilesDetail);
            }
        }
    }
}
