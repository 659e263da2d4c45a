/*
 * Runs the batch load of entry numbers staged for one processing file. Run keeps fetching the next
 * unprocessed staged row and checks that the processing file has not been stopped or failed. It
 * then validates the row's patent and entry number, and hands valid rows to InsertEntryNumber,
 * which inserts only entry numbers not already registered. After each row the processed count and
 * the staged row are saved. Once no unprocessed row remains, the file is marked completed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.BLL;
namespace SupplyTrack.Objects
{
    public class EntryNumberProcessFile : SupplyTrack.Tools.AbstractProcessFile
    {
        /// <summary>
        /// Throws on every call; Run reads its rows through EntryNumberBLL instead.
        /// </summary>
        public override Tools.AbstractProcessFile GetObjectoFromRow()
        {
            throw new NotSupportedException();
        }
        public override void Run()
        {
            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;

            EntryNumberBLL entryNumberBLL = new EntryNumberBLL(loginInfo);
            DAL.ProcessingFilesDAL processingFilesDAL = new DAL.ProcessingFilesDAL();
            DataMassLoading_EntryNumbers obj = new DataMassLoading_EntryNumbers();
            SupplyTrack.Objects.ProcessingFiles pfs = new ProcessingFiles();
            ProcessingFilesBLL processingFilesBLL = new ProcessingFilesBLL(loginInfo);
            PatentXEntityBLL patentXEntityBLL = new PatentXEntityBLL(loginInfo);
            // The loop ends when this select returns null. It depends on the update at the end of
            // each pass taking the row out of this select's results; otherwise the same row would
            // be fetched again.
            obj = entryNumberBLL.SelectUnprocessRecordEntryNumberDataMassLoading(new DataMassLoading_EntryNumbers { IdProcessingFile = IdProcess });
            string logMessage = string.Empty;
            while (obj != null)
            {
                pfs.IdProcessingFile = IdProcess;
                pfs.ProcessType = "EntryNumbers";
                // The status is reread before every row, so a stop or failure set elsewhere halts
                // the loop before the next row is touched.
                pfs = processingFilesBLL.SelectProcessingFilesDetail(pfs);
                SupplyTrack.Enums.ProcessStatusType estatus = SupplyTrack.Enums.ProcessStatusTool.GetEnum(pfs.ProcessStatusType);
                if (estatus == SupplyTrack.Enums.ProcessStatusType.Stopped || estatus == SupplyTrack.Enums.ProcessStatusType.Failed)
                {
                    break;
                }
                try
                {
                    
                    // Only the first patent matching the row's number within the login's company
                    // is used.
                    PatentXEntity patentXEntity = patentXEntityBLL.SelectPatent(new PatentXEntityFinder() { Number = obj.NumeroPatente, IdCompany = loginInfo.IdCompany }).FirstOrDefault();
                    // A row is rejected when no such patent exists or when the patent found does
                    // not pass IsAmericanPatent.
                    if (patentXEntity == null || !patentXEntityBLL.IsAmericanPatent(patentXEntity))
                    {
                        obj.LogMessage = Resources.LogMessages.NotExistsPatent;
                        obj.IsValid = false;
                        logMessage = logMessage + obj.LogMessage + "<br> ";
                    }
                    else if (string.IsNullOrWhiteSpace(obj.EntryNumber))
                    {
                        obj.IsValid = false;
                        obj.LogMessage = Resources.LogMessages.EntryNumberError;
                        logMessage = logMessage + obj.LogMessage + "<br> ";
                    }
                    else
                    {
                        InsertEntryNumber(ref obj, patentXEntity.IdPatent);
                        // IsValid follows whether LogMessage is blank after the insert attempt;
                        // InsertEntryNumber sets it only when the entry number is already
                        // registered.
                        obj.IsValid = string.IsNullOrWhiteSpace(obj.LogMessage);
                        if (!obj.IsValid)
                            logMessage = logMessage + obj.LogMessage + "<br> ";
                    }
                }
                catch (Exception err)
                {
                    // On an exception the error is logged and the message with its id replaces the
                    // row's LogMessage; IsValid is left as it was.
                    int errorLog = ErrorLog.Insert(err);
                     logMessage = Resources.Errors.AnErrorOccurredWithTheId+ errorLog;
                     obj.LogMessage = logMessage;
                }
                // The count and both saves run for every row, valid, invalid or failed.
                pfs.ProcessedRecords = ++ProcessedRecords;
                processingFilesDAL.Update(pfs);
                entryNumberBLL.UpdateEntryNumberDataMassLoading(obj);
                obj = entryNumberBLL.SelectUnprocessRecordEntryNumberDataMassLoading(new DataMassLoading_EntryNumbers() { IdProcessingFile = IdProcess });
                logMessage = string.Empty;
            }
            // Selected again after the loop. After a break the current row was never updated, so
            // it is still returned and the status is not changed to completed.
            obj = entryNumberBLL.SelectUnprocessRecordEntryNumberDataMassLoading(new DataMassLoading_EntryNumbers() { IdProcessingFile = IdProcess });
            if (obj == null)
            {
                pfs.ProcessStatusSTR = SupplyTrack.Enums.ProcessStatusTool.GetCode(SupplyTrack.Enums.ProcessStatusType.Completed);
                pfs.LastModificationDateUTC = DateTime.UtcNow;
                pfs.LastStatusChangedUTC = DateTime.UtcNow;
                processingFilesDAL.UpdateStatusProcess(pfs);
            }
        }
        /// <summary>
        /// Builds an entry number with origin 'D' for the given patent and the row's processing
        /// file. It inserts it only when a select with those values finds nothing; otherwise it
        /// sets a duplicate message with the row's patent number in place of {0}. obj is passed by
        /// ref but not reassigned, so its LogMessage reaches the caller through the same object.
        /// </summary>
        public void InsertEntryNumber(ref DataMassLoading_EntryNumbers obj, int idPatente)
        {
            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
            DAL.EntryNumberDAL entryNumberDAL = new DAL.EntryNumberDAL();
            EntryNumberBLL entryNumberBLL = new EntryNumberBLL(loginInfo);
            clsEntryNumber item = new clsEntryNumber();
            IList<clsEntryNumber> lstItems = new List<clsEntryNumber>();
            item.EntryNumber = obj.EntryNumber;
            item.Origin = 'D';
            item.IdProcessingFile = obj.IdProcessingFile;
            item.IdPatente = idPatente;
            lstItems = entryNumberBLL.Select(item);
            if (lstItems.Count > 0)
            {
                obj.LogMessage = Resources.LogMessages.EntryNumberAlreadyRegistered;
                obj.LogMessage = Resources.LogMessages.EntryNumberAlreadyRegistered.Replace("{0}", obj.NumeroPatente);

            }
            else
            {
                entryNumberBLL.Insert(item);
            }
        }
    }
}
