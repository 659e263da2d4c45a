/*
 * Starts background processing of an uploaded file from a session-enabled page web method. It
 * loads the file's record by id and builds a processor for its process type from that record's
 * fields. It then registers the processor in the shared ProcessFileControl under the file id,
 * unless one is already there. Finally it fetches the registered processor by id and hands it to
 * RunProcessFile.
 */
using SupplyTrack.BLL;
using SupplyTrack.DataAccess;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_DataMassLoading : SupplyTrackPage
    {
        #region Methods

        /// <summary>
        /// Start Processing File
        /// </summary>
        [System.Web.Services.WebMethod(true)]
        public static void StartProcessingFile(int idProcessingFile)
        {
            ProcessingFilesBLL processingfilesbll = new ProcessingFilesBLL(getLoginInfo());
            ProcessingFiles pf = processingfilesbll.SelectProcessingFilesById(idProcessingFile);
            Tools.AbstractProcessFile aProcess;
            // The process type picks the concrete processor class. Types without a case, and
            // LocationBalance, register nothing here, so the later lookup finds only what an
            // earlier call registered.
            switch (pf.IdTableByProcessType)
            {
                case (int)Enumerations.ProccessType.LocationBalance:
                    break;

                case (int)Enumerations.ProccessType.LocationMaintenance:
                    aProcess = new DataMassLoading.InventoryAdjustmentProcessFile();
                    aProcess.IdProcess = pf.IdProcessingFile;
                    aProcess.Hits = pf.Hits;
                    aProcess.IdCompany = pf.IdCompany;
                    aProcess.IdTableByProcessType = pf.IdTableByProcessType;
                    aProcess.ProcessedRecords = pf.ProcessedRecords;
                    aProcess.ProcessingFile = pf.ProcessingFile;
                    // The Get check keeps a single processor per file id. On a repeat call, the
                    // instance already registered stays and the newly built one is dropped.
                    if (ProcessFileControl.Get(pf.IdProcessingFile) == null)
                        ProcessFileControl.Add(aProcess);
                    break;
                case (int)Enumerations.ProccessType.MaterialVariances:
                    aProcess = new DataMassLoading.MaterialVariancesProcessFile();
                    aProcess.IdProcess = pf.IdProcessingFile;
                    aProcess.Hits = pf.Hits;
                    aProcess.IdCompany = pf.IdCompany;
                    aProcess.IdTableByProcessType = pf.IdTableByProcessType;
                    aProcess.ProcessedRecords = pf.ProcessedRecords;
                    aProcess.ProcessingFile = pf.ProcessingFile;
                    if (ProcessFileControl.Get(pf.IdProcessingFile) == null)
                        ProcessFileControl.Add(aProcess);
                    break;
            }
            // Cancel is set only for DataDictionary files, which still reach RunProcessFile but
            // carry the cancel flag.
            bool Cancel = false;
            if (pf.IdTableByProcessType == (int)Enumerations.ProccessType.DataDictionary)
            {
                Cancel = true;
            }
            // The processor comes from the shared control rather than from aProcess, so an
            // instance registered earlier takes precedence.
            var proc = ProcessFileControl.GetProcess(idProcessingFile);
            processingfilesbll.RunProcessFile(proc, System.Web.HttpContext.Current, idProcessingFile, Cancel);
        }

        #endregion Methods
    }
}
