/*
 * Reads, inserts and deletes the parameter rows of scheduled reports through named iBATIS
 * statements, creating the mapper on first use. None of these methods opens a transaction or
 * catches errors, so failures reach the caller directly.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.DAL
{
    public class ScheduledReportConfigParameterDAL : GenericDAL<ScheduledReportConfigParameters, int, ScheduledReportConfigParameters>
    {
        public ScheduledReportConfigParameterDAL()
        {
            // Single-object selects in the base class use this statement name.
            selectObjectString = "selectObjectStringScheduledReportConfigParameters";            
        }

        public IList<ScheduledReportConfigParameters> SelectByIdSchedule(int idScheduleREport)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            // The schedule id is passed as the bare parameter value rather than inside an object.
            return mapper.QueryForList<ScheduledReportConfigParameters>("SelectByIdSchedule", idScheduleREport);
        }

        public IList<ScheduledReportConfigParameters> SelectScheduledReportConfigParameters(ScheduledReportConfigParameters obj)
        {
             if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
             return mapper.QueryForList<ScheduledReportConfigParameters>("SelectScheduledReportConfigParameters", obj);
        }

        public void DeletecheduledReportConfigParameters(ScheduledReportConfigParameters obj)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Delete("DeletecheduledReportConfigParameters", obj);
           
        }

        public void InsertScheduledReportConfigParameters(ScheduledReportConfigParameters obj)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Insert("InsertScheduledReportConfigParameters", obj);
        }
    }
}
