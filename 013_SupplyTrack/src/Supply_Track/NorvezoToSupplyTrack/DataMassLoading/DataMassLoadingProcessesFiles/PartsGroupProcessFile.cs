/*
 * Assigns parts to material groups from a staged mass-load batch, one row at a time. For each row,
 * the batch status is re-read, and processing stops on abort or incomplete. The material number
 * must match an existing part of type 'P' in the company, and the group name must match a material
 * group; both are checked independently, and every failure is collected in the row's log. Only a
 * row with an empty log updates the part's group. The finally block counts the row, saves the
 * batch progress and the row, and fetches the next row. Once none remain, the batch is marked
 * completed.
 */
using System;
using System.Linq;
using SupplyTrack.Tools;
using SupplyTrack.Factories;
using Resources;
using SupplyTrack.DAL;
using SupplyTrack.Enums;
using SupplyTrack.BLL;
using SupplyTrack.Objects;


namespace SupplyTrack.DataMassLoading
{
    public class PartsGroupProcessFile : AbstractProcessFile
    {
        public override void Run()
        {
            ParteModeloDAL parteDAL = new ParteModeloDAL();
            MaterialGroupDAL materialDescriptionDAL = new MaterialGroupDAL();
            ProcessingFilesDAL processingFilesDAL = new ProcessingFilesDAL();
            DataMassLoading_PartsGroup l_DataMassLoading_PartsGroup = new DataMassLoading_PartsGroup();
            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
            ParteModelo parteFound = new ParteModelo();
            MaterialDescription materialDescription = new MaterialDescription();
            ProcessingFiles l_ProcessingFilesDetail = new ProcessingFiles();
            ProcessingFilesBLL processingFilesBLL = new ProcessingFilesBLL(loginInfo);

            string strLog = string.Empty;

            // The first unprocessed row, or null when the batch has nothing left, in which case
            // only the completion check below runs.
            l_DataMassLoading_PartsGroup = materialDescriptionDAL.SelectPartsGroupUnprocessedRecord(new DataMassLoading_PartsGroup { IdProcessingFile = IdProcess });

            while (l_DataMassLoading_PartsGroup != null)
            {
                strLog = string.Empty;

                l_ProcessingFilesDetail.IdProcessingFile = IdProcess;
                l_ProcessingFilesDetail.ProcessType = "PartsGroup";
                // Re-read on every pass so that an abort made elsewhere stops the loop before the
                // next row.
                l_ProcessingFilesDetail = processingFilesBLL.SelectProcessingFilesDetail(l_ProcessingFilesDetail);
                ProcessStatusType l_Status = ProcessStatusTool.GetEnum(l_ProcessingFilesDetail.ProcessStatusType);
                // Breaking here skips the finally block, so the row stays unprocessed and the
                // batch is not marked completed.
                if (l_Status == ProcessStatusType.Aborted || l_Status == ProcessStatusType.Incompleted)
                {
                    break;
                }

                try
                {
                    if (!string.IsNullOrWhiteSpace(l_DataMassLoading_PartsGroup.MaterialNumber))
                    {
                        // Only parts with Tipo 'P' in this company match, and the first match
                        // supplies the part id.
                        parteFound = (parteDAL.SelectPartModelNumberAlreadyExists(new ParteModeloFinder { IdCompania = IdCompany, NumeroParteCompania = l_DataMassLoading_PartsGroup.MaterialNumber, Tipo = 'P' })).FirstOrDefault();

                        if (parteFound != null)
                        {
                            l_DataMassLoading_PartsGroup.IdParte = parteFound.IdParte;
                        }
                        else
                        {
                            // The {0} placeholder in the message is replaced with the unmatched
                            // material number.
                            strLog = strLog + LogMessages.PartNotExist.Replace("{0}", l_DataMassLoading_PartsGroup.MaterialNumber) + "<br> ";
                        }
                    }
                    else
                    {
                        strLog = strLog + LogMessages.PartMandatory + "<br> ";
                    }

                    // The group name is checked even when the part check failed, so the log lists
                    // every problem. For example, a blank number together with an unknown name
                    // yields two messages.
                    if (!string.IsNullOrWhiteSpace(l_DataMassLoading_PartsGroup.Name))
                    {
                        materialDescription = (materialDescriptionDAL.Select(new MaterialDescriptionFinder { IdCompany = IdCompany, Name = l_DataMassLoading_PartsGroup.Name })).FirstOrDefault();

                        if (materialDescription != null)
                        {
                            // The material entry's IdMaterial serves as the group id stored on the
                            // row.
                            l_DataMassLoading_PartsGroup.IdMaterialGroup = materialDescription.IdMaterial;
                        }
                        else
                        {
                            strLog = strLog + LogMessages.NameGroupNotExists + "<br> ";
                        }
                    }
                    else
                    {
                        strLog = strLog + LogMessages.NameGroupMandatory + "<br> ";
                    }

                    l_DataMassLoading_PartsGroup.LogMessage = strLog;

                    // An empty log means both lookups succeeded and both ids were assigned above,
                    // which is why the .Value calls below have values.
                    if (string.IsNullOrWhiteSpace(strLog))
                    {
                        l_DataMassLoading_PartsGroup.IsValid = true;
                        // IsValid is set before the update, so it is already true on the row if
                        // UpdateGroup throws.
                        parteDAL.UpdateGroup(new Parte { IdParte = l_DataMassLoading_PartsGroup.IdParte.Value, IdGroup = l_DataMassLoading_PartsGroup.IdMaterialGroup.Value });
                    }
                }
                catch (Exception ex)
                {
                    // The row's message becomes the error id, replacing any validation text
                    // gathered before the exception.
                    int idError = ErrorLog.Insert(ex);
                    strLog = Errors.AnErrorOccurredWithTheId + idError;
                    l_DataMassLoading_PartsGroup.LogMessage = strLog;
                }
                finally
                {
                    // Counts every row that reached the try, valid or not. Unlike the
                    // target-quantity process, no hit count is kept here.
                    ProcessedRecords++;
                    l_ProcessingFilesDetail.ProcessedRecords = ProcessedRecords;
                    processingFilesDAL.Update(l_ProcessingFilesDetail);
                    materialDescriptionDAL.UpdateDataMassLoading_PartsGroup(l_DataMassLoading_PartsGroup);
                    // The loop ends only when this select finds no unprocessed row.
                    l_DataMassLoading_PartsGroup = materialDescriptionDAL.SelectPartsGroupUnprocessedRecord(new DataMassLoading_PartsGroup { IdProcessingFile = IdProcess });
                }
            }

            // Queried again so that a batch left by the abort break is not marked completed.
            l_DataMassLoading_PartsGroup = materialDescriptionDAL.SelectPartsGroupUnprocessedRecord(new DataMassLoading_PartsGroup{ IdProcessingFile = IdProcess});

            if (l_DataMassLoading_PartsGroup == null)
            {
                l_ProcessingFilesDetail.ProcessStatusSTR = ProcessStatusTool.GetCode(ProcessStatusType.Completed);
                l_ProcessingFilesDetail.LastModificationDateUTC = DateTime.UtcNow;
                l_ProcessingFilesDetail.LastStatusChangedUTC = DateTime.UtcNow;
                processingFilesDAL.UpdateStatusProcess(l_ProcessingFilesDetail);
            }
        }

    }
}
