/*
 * Processes the staged material-group rows of one processing file, one row at a time, until no
 * unprocessed row is left or the file's status is set to a forced stop. For each row it finds or
 * creates the material group by company and name. It then updates or inserts that group's
 * description for the row's culture. The outcome (IsValid and LogMessage) is written back to the
 * staging row. After every row the processed count is saved on the ProcessingFiles record, and
 * once no unprocessed row remains the file is marked Completed.
 */
using System;
using System.Linq;
using System.Data;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using System.Globalization;
using SupplyTrack.Enums;
using Brimelor.Logger.Delegates;
using System.Data.SqlClient;
using SupplyTrack.Tools;

namespace SupplyTrack.DataMassLoading
{
    public class MaterialGroupProcessFile : AbstractProcessFile
    {
        public override void Run()
        {
            MaterialGroupLngDAL materialGroupLngDAL = new MaterialGroupLngDAL();
            MaterialGroupDAL materialGroupDAL = new MaterialGroupDAL();
            ProcessingFilesDAL processingFilesDAL = new ProcessingFilesDAL();     

            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
            DataMassLoading_MaterialGroup dataMLMaterialGroup = new DataMassLoading_MaterialGroup();
            MaterialDescription materialGroupNew = new MaterialDescription();
            MaterialDescriptionLng materialGroupLngNew = new MaterialDescriptionLng();
            ProcessingFiles pf = new ProcessingFiles();
            ProcessingFilesBLL pfBLL = new ProcessingFilesBLL(loginInfo);
            // Fetches the first unprocessed staging row for this file; null means there is nothing
            // to do, and the loop is skipped.
            dataMLMaterialGroup = materialGroupLngDAL.SelectUnprocessRecordMaterialGroupDataMassLoading(new DataMassLoading_MaterialGroup() { IdProcessingFile = IdProcess });

            string errorLog = string.Empty;
            while (dataMLMaterialGroup != null)
            {         
                pf.IdProcessingFile = IdProcess;
                pf.ProcessType = "MaterialGroup";
                // The processing-file record is read again on every pass, so a stop set during the
                // run is seen before the next row is touched; pf is then reused for the progress
                // update below.
                pf = pfBLL.SelectProcessingFilesDetail(pf);
                ProcessStatusType processStatus = ProcessStatusTool.GetEnum(pf.ProcessStatusType);
                // On ForceStop or ForceFullStop the loop exits before touching this row, so the
                // row stays unprocessed.
                if (processStatus == ProcessStatusType.ForceFullStop || processStatus == ProcessStatusType.ForceStop)
                    break;

                try
                {
                    /*-Insert - Update  MaterialGroup*/
                    if (!string.IsNullOrWhiteSpace(dataMLMaterialGroup.Name))
                    {
                        // Looks the group up by company and name; if several match, the first one
                        // returned is used.
                        materialGroupNew = materialGroupDAL.Select(new MaterialDescriptionFinder() { IdCompany = IdCompany, Name = dataMLMaterialGroup.Name }).FirstOrDefault();
                        if (materialGroupNew != null)
                        {
                            dataMLMaterialGroup.IdMaterialGroup = materialGroupNew.IdMaterial;
                        }
                        else
                        {
                            materialGroupNew = new MaterialDescription();
                            materialGroupNew.IdCompany = IdCompany;
                            materialGroupNew.Name = dataMLMaterialGroup.Name;
                            materialGroupNew.Active = true;
                            materialGroupNew.IdProcessingFile = IdProcess;
                            // The id returned by Insert is written to both the new group and the
                            // staging row, so the description step below can link to it.
                            dataMLMaterialGroup.IdMaterialGroup = materialGroupNew.IdMaterial = materialGroupDAL.Insert(materialGroupNew);
                        }
                    }
                    else
                    {
                        // A blank name skips group lookup and creation, so IdMaterialGroup is not
                        // set here; the non-empty errorLog then keeps the description step from
                        // casting it.
                        errorLog = errorLog + Resources.LogMessages.NameGroupMandatory + "<br> ";                        
                    }
                    // Description is checked after the group step, so a row with a name but no
                    // description still creates the group, while its description is not written.
                    if (!string.IsNullOrWhiteSpace(dataMLMaterialGroup.Description))
                    {
                        materialGroupLngNew.Description = dataMLMaterialGroup.Description;
                    }
                    else
                    {
                        errorLog = errorLog + Resources.LogMessages.DescriptionMandatory + "<br> ";
                    }
                    try
                    {
                        // GetCultureInfo throws an ArgumentException subtype for a null or unknown
                        // culture name, and the catch below turns that into a CultureInvalid
                        // message.
                        CultureInfo culture = CultureInfo.GetCultureInfo(dataMLMaterialGroup.Culture);
                        if (culture != null)
                        {
                            // Writes the description only when both checks passed; with name and
                            // description both blank, errorLog holds NameGroupMandatory and
                            // DescriptionMandatory, each followed by "<br> ", and that text
                            // becomes the row's LogMessage.
                            if (string.IsNullOrWhiteSpace(errorLog))
                            {
                                // An existing description for this group and culture is updated in
                                // place; otherwise a new one is inserted, and either way the row
                                // is marked valid.
                                materialGroupLngNew = materialGroupLngDAL.Select(new MaterialDescriptionLngFinder() { IdMaterial = (int)dataMLMaterialGroup.IdMaterialGroup, Culture = dataMLMaterialGroup.Culture }).FirstOrDefault();
                                if (materialGroupLngNew != null)
                                {
                                    materialGroupLngNew.Description = dataMLMaterialGroup.Description;
                                    materialGroupLngNew.IdProcessingFile = (int)dataMLMaterialGroup.IdProcessingFile;
                                    materialGroupLngDAL.Update(materialGroupLngNew);
                                    dataMLMaterialGroup.IsValid = true;
                                }
                                else
                                {
                                    materialGroupLngNew = new MaterialDescriptionLng();
                                    materialGroupLngNew.IdMaterial = (int)dataMLMaterialGroup.IdMaterialGroup;
                                    materialGroupLngNew.IdProcessingFile = (int)dataMLMaterialGroup.IdProcessingFile;
                                    materialGroupLngNew.Description = dataMLMaterialGroup.Description;
                                    materialGroupLngNew.Culture = dataMLMaterialGroup.Culture;
                                    materialGroupLngDAL.Insert(materialGroupLngNew);
                                    dataMLMaterialGroup.IsValid = true;
                                }
                            }
                            else
                            {
                                dataMLMaterialGroup.IsValid = false;
                                dataMLMaterialGroup.LogMessage = errorLog;
                            }
                        }
                        else
                        {
                            dataMLMaterialGroup.IsValid = false;
                            dataMLMaterialGroup.LogMessage = errorLog;                  
                        }
                    }
                    catch (ArgumentException)
                    {
                        errorLog = errorLog + Resources.LogMessages.CultureInvalid + "<br>";
                        dataMLMaterialGroup.IsValid = false;
                        dataMLMaterialGroup.LogMessage = errorLog;
                    }
                }
                catch (Exception e)
                {
                    int idError = ErrorLog.Insert(e);
                    errorLog = Resources.Errors.AnErrorOccurredWithTheId + idError;
                    dataMLMaterialGroup.LogMessage = errorLog;
                }
                 
                // Counts every fetched row, valid or not, and saves the running total on the
                // processing-file record after each one.
                this.ProcessedRecords++;
                pf.ProcessedRecords = this.ProcessedRecords;
                processingFilesDAL.Update(pf);
                // The row's result is written back before the next unprocessed row is fetched;
                // errorLog is then cleared, so messages do not carry over to that row.
                materialGroupLngDAL.UpdateMaterialGroupDataMassLoading(dataMLMaterialGroup);
                dataMLMaterialGroup = materialGroupLngDAL.SelectUnprocessRecordMaterialGroupDataMassLoading(new DataMassLoading_MaterialGroup() { IdProcessingFile = IdProcess });
                errorLog = string.Empty;
            }

            // Checks again after the loop, so a run that ended on a forced stop with rows still
            // pending is not marked Completed.
            dataMLMaterialGroup = materialGroupLngDAL.SelectUnprocessRecordMaterialGroupDataMassLoading(new DataMassLoading_MaterialGroup() { IdProcessingFile = IdProcess });
            if (dataMLMaterialGroup == null)
            {
                pf.ProcessStatusSTR = ProcessStatusTool.GetCode(ProcessStatusType.Completed);
                pf.LastModificationDateUTC = DateTime.UtcNow;
                pf.LastStatusChangedUTC = DateTime.UtcNow;                
                processingFilesDAL.UpdateStatusProcess(pf);
            }
        }
    }
}
