// Written for the build: data access of ScheduledReport (its statements in the ScheduledReport SqlMap), with the members its callers use.
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class ScheduledReportDAL : GenericDAL<ScheduledReport, int, ScheduledReport>
    {
        public ScheduledReportDAL()
        {
            selectString = "SelectScheduledReport";
            selectObjectString = "SelectObjectScheduledReport";
            insertString = "InsertObjectScheduledReport";
            updateString = "UpdateObjectScheduledReport";
            physicalDeleteString = "PhysicalDeleteScheduledReport";
        }

        public IList<ScheduledReport> SelectAllReports(ScheduledReport obj)
        {
            return Map.QueryForList<ScheduledReport>("SelectAllReports", obj);
        }

        public ScheduledReport SelectReport(ScheduledReport obj)
        {
            return Map.QueryForObject<ScheduledReport>("SelectReport", obj);
        }
    }
}
