/*
 * Schedule log persistence that uses the GenericBLL insert and sends its own update straight to
 * ScheduleLogDAL.UpdateScheduleLog.
 */
namespace SupplyTrack.BLL
{
    public class ScheduleLogBLL : GenericBLL<Objects.ScheduleLog, DAL.ScheduleLogDAL, int, Objects.ScheduleLog>
    {
        // Constructor
        public ScheduleLogBLL(Objects.LoginInfo info)
            : base(info)
        {

        }

        // INSERT
        public override int Insert(Objects.ScheduleLog gen)
        {
            return base.Insert(gen);
        }

        // Update
        public void UpdateScheduleLog(Objects.ScheduleLog _ScheduleLog)
        {
            DAL.ScheduleLogDAL _ScheduleLogDAL = new DAL.ScheduleLogDAL();
            _ScheduleLogDAL.UpdateScheduleLog(_ScheduleLog);
        }
    }
}
