/*
 * Business layer for scheduled report modules: on top of the GenericBLL operations it adds a list
 * query and a single-item query, each creating a fresh ReportModuleDAL and passing the filter
 * object straight through.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;


namespace SupplyTrack.BLL
{
    public class ReportModuleBLL : GenericBLL<ScheduledReportModule, ReportModuleDAL , int, ScheduledReportModule>
    {
        public ReportModuleBLL(LoginInfo info) : base(info)
        {

        }
        public IList<ScheduledReportModule> SelectAllReportModule(ScheduledReportModule obj)
        {
            ReportModuleDAL dal = new ReportModuleDAL();
            return dal.SelectAllReportModule(obj);
        }
        public ScheduledReportModule SelectReportModule(ScheduledReportModule obj)
        {
            ReportModuleDAL dal = new ReportModuleDAL();

            
            return dal.SelectReportModule(obj);
        }
    }
}
