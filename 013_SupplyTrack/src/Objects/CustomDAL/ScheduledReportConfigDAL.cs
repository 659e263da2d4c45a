/*
 * Reads and writes scheduled report configurations through named iBATIS statements, and each
 * method creates the shared mapper instance on first use. Only UpdateNextExecution manages a
 * transaction: it joins an open session or wraps the update in its own, and on failure it rolls
 * back, logs and rethrows. The other methods call the mapper directly, with no transaction or
 * error handling of their own.
 */
using System;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.Tools;


namespace SupplyTrack.DAL
{
    public class ScheduledReportConfigDAL: GenericDAL<ScheduledReportConfig, int, ScheduledReportConfig>
    {
        public IList<ScheduledReportConfig> GetReportsToSend()
        {
             if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
             // No parameter object is passed, so which reports are returned is decided entirely by
             // the GetReportsToSend statement.
             return mapper.QueryForList<ScheduledReportConfig>("GetReportsToSend", null);        
        }

        public void UpdateNextExecution(ScheduledReportConfig _ScheduledReportConfig)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            try
            {
                if (this.mapper.IsSessionStarted)
                {
                    this.mapper.Update("UpdateNextExecution", _ScheduledReportConfig);
                }
                else
                {
                    this.mapper.BeginTransaction();
                    this.mapper.Update("UpdateNextExecution", _ScheduledReportConfig);
                    this.mapper.CommitTransaction();
                }
            }
            catch (Exception ee)
            {
                // Rollback happens only while a session is open, and then the error is logged and
                // rethrown to the caller.
                if (this.mapper.IsSessionStarted)
                {
                    this.mapper.RollBackTransaction();
                }
                SupplyTrack.Objects.ErrorLog.Insert(ee);
                throw;
            }
        }

        public int InsertScheduledReportConfig(ScheduledReportConfig obj)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            // The statement must return a boxed int, which is unboxed as the new id; a null or any
            // other type makes the cast throw.
            return (int)this.mapper.Insert("InsertScheduledReportConfig", obj);
           
        }

        public void UpdateScheduledReportConfigFORM(ScheduledReportConfig obj)
        {
           if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
             mapper.Update("UpdateScheduledReportConfigFORM", obj);
        }

        public IList<ScheduledReportConfig> SelectScheduledReportConfigFORM(ScheduledReportConfig obj)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<ScheduledReportConfig>("SelectScheduledReportConfigFORM", obj);
        }

        public ScheduledReportConfig SelectScheduledReportConfigById(ScheduledReportConfig obj)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<ScheduledReportConfig>("SelectScheduledReportConfigById", obj);
        }
    }
}
