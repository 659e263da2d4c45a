/*
 * Stores schedule log rows through the iBATIS mapper: inserts go through the base class using the
 * statement set in the constructor, and UpdateScheduleLog runs one update either inside the
 * caller's open session or in its own transaction.
 */
using System;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.DAL
{
    public class ScheduleLogDAL : GenericDAL<ScheduleLog, int, ScheduleLog>
    {
        public ScheduleLogDAL()
        {
            // GenericDAL's insert uses this statement name.
            insertString = "InsertScheduleLog";
           
        }

         public void UpdateScheduleLog(ScheduleLog _ScheduleLog)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            try
            {
                if (this.mapper.IsSessionStarted)
                {
                    this.mapper.Update("UpdateScheduleLog", _ScheduleLog);
                }
                else
                {
                    this.mapper.BeginTransaction();
                    this.mapper.Update("UpdateScheduleLog", _ScheduleLog);
                    this.mapper.CommitTransaction();
                }
            }
            catch (Exception ee)
            {

                // Rolls back whatever transaction the session holds, logs the error and then
                // rethrows, so the caller still sees the failure.
                if (this.mapper.IsSessionStarted)
                {
                    this.mapper.RollBackTransaction();
                }

                SupplyTrack.Objects.ErrorLog.Insert(ee);
                throw;
            }
        }
    }
}
