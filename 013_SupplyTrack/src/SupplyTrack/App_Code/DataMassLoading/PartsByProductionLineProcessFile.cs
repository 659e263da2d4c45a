/*
 * Works through the staging rows of one uploaded parts-by-production-line file, linking each part
 * to a production line of the company. On each pass it re-reads the processing file to honour a
 * stop or cancel. It then resolves the row's line and material numbers, checks that the pair is
 * not already linked, and inserts the link when no message was collected. The row and counters are
 * written back and the next unprocessed row is fetched. When none is left after the loop, the file
 * is marked Completed.
 */
using System;
using System.Linq;
using SupplyTrack.DAL;
using SupplyTrack.Enums;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using IProcessingFilesDAL = SupplyTrack.DAL.ProcessingFilesDAL;
using ProcessingFilesBLL = SupplyTrack.BLL.ProcessingFilesBLL;
using ProcessingFiles = SupplyTrack.Objects.ProcessingFiles;

namespace SupplyTrack.DataMassLoading
{
    public class PartsByProductionLineProcessFile : AbstractProcessFile
    {
        public override void Run()
        {
            var loguser = LoginInfo.CurrentLoginInfo;
            var partsByLineDAL = new PartsByProductionLinesDAL();
            var lineDAL = new LineDAL();
            var parteDAL = new ParteDAL();
            var pf = new ProcessingFiles();

            // Null here means the file has no unprocessed rows, so the loop is skipped and only
            // the completion check runs.
            var quedsto = partsByLineDAL.SelectPartsByProductionLineUnprocessedRecord(new DataMassLoading_PartsByProductionLine
                                                                                     {
                                                                                        IdProcessingFile = IdProcess
                                                                                     });
                                                 
            var pfHandlerDAL = new IProcessingFilesDAL();
            var pfHandlerBLL = new ProcessingFilesBLL(loguser);
            // One link object is reused for every row; its three fields are overwritten before
            // each insert.
            var pbllp = new PartsByProductionLines();

            while (quedsto != null)
            {
                // Messages build up per row, each ending in <br>, so a row with both an unknown
                // line and an unknown part reports both.
                var errormsg = string.Empty;
                pf.IdProcessingFile = IdProcess;
                pf.ProcessType = "PartsByProductionLine";
                pf = pfHandlerBLL.SelectProcessingFilesDetail(pf);

                #region Process Status
                var processStatus = ProcessStatusTool.GetEnum(pf.ProcessStatusType);
                // A stop or cancel ends the loop before the current row, which then stays
                // unprocessed and keeps the Completed status from being written below.
                if (processStatus == ProcessStatusType.Stopped || processStatus == ProcessStatusType.Canceled) { break; }
                #endregion
                
                try
                {
                    // Only the first line matching the number within the company is used.
                    var idline = lineDAL.SelectLine(new LineFinder() { IdCompany = IdCompany, Number = quedsto.LineNumber }).FirstOrDefault();
                    if (idline != null)
                        quedsto.IdLine = idline.IdLine;
                    else
                        errormsg += Resources.LogMessages.InvalidLineNumber + " :" + quedsto.LineNumber + "<br> ";

                    var idpart = parteDAL.SelectPartXNumber(new ParteModeloFinder()
                    {
                        NumeroParteCompania = quedsto.MaterialNumber,
                        IdCompania = IdCompany
                    }).FirstOrDefault();

                    if (idpart != null)
                        quedsto.IdParte = idpart.IdParte;
                    else
                        errormsg += Resources.LogMessages.InvalidPartNumber + " :" + quedsto.MaterialNumber + "<br>";

                    // The duplicate check runs only when both lookups succeeded, since it needs
                    // both ids.
                    if (idpart != null && idline != null)
                    {
                        var partDelete = partsByLineDAL.SelectPartsByProductionLine(new PartsByProductionLines
                        {
                            IdLine = idline.IdLine,
                            IdParte = idpart.IdParte
                        });

                        // The placeholders are replaced longest first: replacing ## first would
                        // turn ### into the line number followed by a stray #.
                        if (partDelete != null)
                            errormsg += Resources.SupplyTrack.PartsByProductionLinesAlreadyExists.Replace("###", quedsto.MaterialNumber).Replace("##", quedsto.LineNumber) + "<br>";
                    }

                    quedsto.LogMessage = errormsg;

                    // The gate is the message text, so any reported problem, including an existing
                    // link, skips the insert and leaves IsValid unset.
                    if (string.IsNullOrWhiteSpace(errormsg))
                    {
                        pf.Hits = ++Hits;

                        // Both ids are present here because each failed lookup adds a message.
                        pbllp.IdLine = quedsto.IdLine.Value;
                        pbllp.IdParte = quedsto.IdParte.Value;
                        pbllp.IdProcessingFile = quedsto.IdProcessingFile;                        

                        partsByLineDAL.InsertPartByProductionLine(pbllp);
                        // IsValid is set only after the insert returns, so a row whose insert
                        // throws is not marked valid.
                        quedsto.IsValid = true;
                    }
                }
                catch (Exception ex)
                {
                    // The logged exception's id replaces any validation text in the row's message.
                    var intCausa = ErrorLog.Insert(ex);
                    errormsg = Resources.Errors.AnErrorOccurredWithTheId + intCausa;
                    quedsto.LogMessage = errormsg;
                }

                pf.ProcessedRecords = ++ProcessedRecords;
                pfHandlerDAL.Update(pf);
                // Writing the row back is what lets the next select return a different row; the
                // loop ends only on null or a status break.
                partsByLineDAL.UpdateDataMassLoading_PartsByProductionLines(quedsto);
                quedsto = partsByLineDAL.SelectPartsByProductionLineUnprocessedRecord(new DataMassLoading_PartsByProductionLine { IdProcessingFile = IdProcess });
            }

            // Completion is recorded only when no unprocessed row remains, using the processing
            // file last read in the loop.
            quedsto = partsByLineDAL.SelectPartsByProductionLineUnprocessedRecord(new DataMassLoading_PartsByProductionLine { IdProcessingFile = IdProcess });
            if (quedsto == null)
            {
                pf.ProcessStatusSTR = ProcessStatusTool.GetCode(ProcessStatusType.Completed);
                pf.LastModificationDateUTC = DateTime.UtcNow;
                pf.LastStatusChangedUTC = DateTime.UtcNow;
                pfHandlerDAL.UpdateStatusProcess(pf);
            }
        }
    }
}
