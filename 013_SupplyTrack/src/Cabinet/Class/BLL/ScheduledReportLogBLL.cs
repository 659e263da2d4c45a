/*
 * Business layer for scheduled report log rows; the generic base does inserts, and
 * UpdateEndExecution goes straight to the DAL.
 */
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class ScheduledReportLogBLL : GenericBLL<SupplyTrack.Objects.ScheduledReportLog, SupplyTrack.DAL.ScheduledReportLogDAL, int, Objects.ScheduledReportLog>
    {
        public ScheduledReportLogBLL(SupplyTrack.Objects.LoginInfo info) :
            base(info)
        {

        }

        public override int Insert(ScheduledReportLog gen)
        {
            return base.Insert(gen);
        }

        public void UpdateEndExecution(ScheduledReportLog _ScheduledReportLog)
        {
            // A new DAL instance is made on each call; nothing is cached.
            ScheduledReportLogDAL dao = new ScheduledReportLogDAL();
            dao.UpdateEndExecution(_ScheduledReportLog);
        }
    }
}
