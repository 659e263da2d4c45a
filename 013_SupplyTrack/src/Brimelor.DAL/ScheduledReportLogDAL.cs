/*
 * Writes scheduled report log records: the constructor names the insert statement, and
 * UpdateEndExecution records the end of a run. UpdateEndExecution joins a caller's open session or
 * opens a transaction of its own.
 */
using System;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
namespace SupplyTrack.DAL {
    public class ScheduledReportLogDAL : GenericDAL<ScheduledReportLog, int, ScheduledReportLog> {
        public ScheduledReportLogDAL() { insertString = "InsertObjectScheduledReportLog"; }        
        public void UpdateEndExecution(ScheduledReportLog _ScheduledReportLog) {
            if (mapper == null)
                mapper = Mapper.Instance();
            try {
                if (mapper.IsSessionStarted) {
                    mapper.Update("UpdateEndExecution", _ScheduledReportLog);
                } else {
                    mapper.BeginTransaction();
                    mapper.Update("UpdateEndExecution", _ScheduledReportLog);
                    mapper.CommitTransaction();
                }
            } catch (Exception ex) {
                // Rolls back whenever a session is open, including a transaction the caller began,
                // then logs the error and rethrows with throw; so the original stack trace is
                // kept.
                if (mapper.IsSessionStarted) {
                    mapper.RollBackTransaction();
                }
                ErrorLog.Insert(ex);
                throw;
            }
        }        
    }
}
