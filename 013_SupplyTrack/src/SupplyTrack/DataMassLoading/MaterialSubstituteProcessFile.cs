/*
 * Processes the staged material-substitute records of one processing file, one record at a time.
 * Run fetches a record and re-reads the processing file's status, stopping on Aborted or Failed.
 * It then validates the required fields, looks up the substitute model or part and the material
 * structure, and inserts a MaterialSubstitute. Each record gets its validity and joined messages
 * written back, the processed count is saved on the processing file, and the next record is
 * fetched. If no record remains afterwards, the file is marked Successful.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Enums;
using SupplyTrack.DAL;

namespace SupplyTrack.DataMassLoading
{
    public class MaterialSubstituteProcessFile : SupplyTrack.Tools.AbstractProcessFile
    {

        #region Methods

        /// <summary>
        /// Método que ejecuta el Procesamiento de los Archivos
        /// </summary>
        public override void Run()
        {
            LoginInfo login = LoginInfo.CurrentLoginInfo;
            MaterialStructureBLL MaterialBLL = new MaterialStructureBLL(login);
            DataMassLoading_MaterialSubstitute objDataMass = new DataMassLoading_MaterialSubstitute();
            ProcessingFiles processFiles = new ProcessingFiles();
            ProcessingFilesBLL proFilesBLL = new ProcessingFilesBLL(login);
            ProcessingFilesDAL proFilesDAL = new ProcessingFilesDAL();           

            // Fetches the first record to process. The loop below ends only when this fetch
            // returns null.
            objDataMass = MaterialBLL.SelectProcessedRecord_MaterialSubstitute(idProcess);

            ParteModeloFinder numberob = new ParteModeloFinder();
            numberob.IdCompania = IdCompany;
            IList<Parte> parts;

            MaterialStructureFinder objMaterialStructureFinder = new MaterialStructureFinder();
            ParteBLL parteBLL = new ParteBLL(login);
            MaterialStructure material = new MaterialStructure();
            List<string> messageList = new List<string>();

            while (objDataMass != null)
            {

                //Asiganamos los atributos para poder ejecutar el Status
                processFiles.IdProcessingFile = IdProcess;
                processFiles.ProcessType = "MaterialSubstitute";
                // Reloads the processing file on every pass, so a status change made while the
                // loop runs is seen before the next record. The reloaded object is also the one
                // updated below.
                processFiles = proFilesBLL.SelectProcessingFilesDetail(processFiles);
                ProcessStatusType currentStatus = ProcessStatusTool.GetEnum(processFiles.ProcessStatusType);
                //Revisar si el proceso fue abortado o fallido
                if (currentStatus == ProcessStatusType.Aborted || currentStatus == ProcessStatusType.Failed)
                {
                    // Stops before the current record is validated or written back.
                    break;
                }


                try
                {
                    // Each empty field adds its own message. For example, a record missing both
                    // ModelNumber and StartDate gets two messages and skips the lookups and the
                    // insert below.
                    if (string.IsNullOrEmpty(objDataMass.ModelNumber)) messageList.Add(Resources.LogMessages.ModelNumberEmpty);
                    if (string.IsNullOrEmpty(objDataMass.MaterialNumber)) messageList.Add(Resources.LogMessages.MaterialNumberEmpty);
                    if (string.IsNullOrEmpty(objDataMass.StartDate)) messageList.Add(Resources.LogMessages.StartDateEmpty);
                    if (string.IsNullOrEmpty(objDataMass.MaterialSubstituteNumber)) messageList.Add(Resources.LogMessages.MaterialSubstituteEmpty);
                    if (string.IsNullOrEmpty(objDataMass.MaterialSubstituteType)) messageList.Add(Resources.LogMessages.TypeMaterialEmpty);

                    if (messageList.Count == 0)
                    {
                        
                        // M looks the substitute number up as a model and P looks it up as a part,
                        // both within the company set on numberob.
                        if (objDataMass.MaterialSubstituteType == "M")
                        {
                            numberob.NumeroParteCompania = objDataMass.MaterialSubstituteNumber;
                            parts = parteBLL.SelectModelXNumber(numberob);
                        }
                        else if(objDataMass.MaterialSubstituteType == "P")
                        {
                            numberob.NumeroParteCompania = objDataMass.MaterialSubstituteNumber;
                            parts = parteBLL.SelectPartXNumber(numberob);
                        }
                        else
                        {
                            parts = null;
                        }
                        
                        
                        objMaterialStructureFinder.numberPartParent = objDataMass.ModelNumber;
                        objMaterialStructureFinder.numberPart = objDataMass.MaterialNumber;
                        // Convert.ToDateTime parses the text using the current culture. Text it
                        // cannot parse throws, and the catch below turns that into an error
                        // message for this record.
                        objMaterialStructureFinder.StartDate = Convert.ToDateTime(objDataMass.StartDate);
                        if (objDataMass.EndDate != null) objMaterialStructureFinder.EndDate = Convert.ToDateTime(objDataMass.EndDate);
                        else objMaterialStructureFinder.EndDate = null;

                        
                        material = MaterialBLL.selectMaterialStructureDataMass(objMaterialStructureFinder);

                        if (material == null)
                        {
                            // No structure matched the parent, material and dates, so nothing is
                            // inserted and the record stays invalid.
                            messageList.Add(Resources.LogMessages.MaterialNotFound);
                        }else if(material != null && parts[0] != null)
                        {
                            MaterialSubstitute entity = new MaterialSubstitute();
                            entity.IdMaterialStructure = material.IdMaterialStructure;
                            entity.IdPartModel = parts[0].IdParte;
                            entity.RequiredQty = objDataMass.RequiredQty;
                            entity.WasteQty = objDataMass.WasteQty;
                            entity.ScrapQty = objDataMass.ScrapQty;
                            entity.Priority = objDataMass.Priority;

                            MaterialBLL.InsertSubstitute(entity);
                        }

                        
                    }
                }
                catch (Exception ex)
                {
                    // ErrorLog.Insert stores the exception, and the id it returns is added to this
                    // record's message. The loop then goes on to the next record.
                    int idLog = ErrorLog.Insert(ex);
                    messageList.Add(Resources.Errors.AnErrorOccurredWithTheId + idLog);
                }

                // IsValid is only ever set to true here. A record with any message keeps the value
                // it was fetched with.
                if (messageList.Count == 0) objDataMass.IsValid = true;
                // Messages are joined with <br>, so two messages A and B become A<br>B, and an
                // empty list gives an empty string.
                objDataMass.LogMessage = string.Join("<br>", messageList);

                // The chained assignment increments the ProcessedRecords property and copies the
                // new count onto processFiles, for example from 2 to 3 for both.
                processFiles.ProcessedRecords = ProcessedRecords = ProcessedRecords + 1;
                proFilesBLL.Update(processFiles);

                MaterialBLL.UpdateDataMassLoading_MaterialSubstitute(objDataMass);

                objDataMass = MaterialBLL.SelectProcessedRecord_MaterialSubstitute(IdProcess);
                messageList = new List<string>();
            }

            objDataMass = MaterialBLL.SelectProcessedRecord_MaterialSubstitute(IdProcess);

            // Marks the file Successful and stamps both UTC times only when no record is left to
            // fetch. Otherwise the status is left as it is.
            if (objDataMass == null)
            {
                processFiles.ProcessStatusSTR = ProcessStatusTool.GetCode(ProcessStatusType.Successful);
                processFiles.LastModificationDateUTC = DateTime.UtcNow;
                processFiles.LastStatusChangedUTC = DateTime.UtcNow;
                proFilesDAL.UpdateStatusProcess(processFiles);
            }

        }//End Run()


        #endregion Methods


    }   
}
