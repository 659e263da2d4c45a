/*
 * Queries ScheduledReportModule records, either as a full list or as a single object, through the
 * SelectAllReportModule and SelectReportModule statements. No constructor sets generic statement
 * names here, so only these two methods name statements in this class.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
namespace SupplyTrack.DAL {
    public class ReportModuleDAL : GenericDAL<ScheduledReportModule, int, ScheduledReportModule> {
        public IList<ScheduledReportModule> SelectAllReportModule(ScheduledReportModule obj) {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<ScheduledReportModule>("SelectAllReportModule", obj);
        }
        public ScheduledReportModule SelectReportModule(ScheduledReportModule obj) {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<ScheduledReportModule>("SelectReportModule", obj);
        }
    }
}
