/*
 * Business layer for scheduled report configurations: the base class receives the login, and each
 * method opens its own ScheduledReportConfigDAL and forwards the call. Reading the reports to send
 * and updating a configuration's next execution are separate calls, so the caller decides when and
 * whether each report is advanced. The FORM methods read and write configurations independently of
 * that send cycle.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using Brimelor.Shared.Exceptions;
using Brimelor.Shared.Enums;
using Brimelor.Shared;
using System.Collections;
using Brimelor.Shared.Facturacion.Objects;
namespace SupplyTrack.BLL
{
    public class ScheduledReportConfigBLL : GenericBLL<ScheduledReportConfig, ScheduledReportConfigDAL, int, ScheduledReportConfig>
    {
        public ScheduledReportConfigBLL(LoginInfo info)
            : base(info)
        {
        }
        public IList<ScheduledReportConfig> GetReportsToSend()
        {
            // Only this query hands the base class's mapper to the DAL through Map; the other
            // methods use a DAL created without one.
            ScheduledReportConfigDAL objDAL = new ScheduledReportConfigDAL() { Map = mapper };
            return objDAL.GetReportsToSend();
        }
        public void UpdateNextExecution(ScheduledReportConfig _ScheduledReportConfig)
        {
            ScheduledReportConfigDAL scheduledReportConfigDAL = new ScheduledReportConfigDAL();
            scheduledReportConfigDAL.UpdateNextExecution(_ScheduledReportConfig);
        }

        public int InsertScheduledReportConfig(ScheduledReportConfig obj)
        {
            ScheduledReportConfigDAL scheduledReportConfigDAL = new ScheduledReportConfigDAL();
            return scheduledReportConfigDAL.InsertScheduledReportConfig(obj);
        }


        public void UpdateScheduledReportConfigFORM(ScheduledReportConfig obj)
        {
            ScheduledReportConfigDAL scheduledReportConfigDAL = new ScheduledReportConfigDAL();
            scheduledReportConfigDAL.UpdateScheduledReportConfigFORM(obj);
        }


        public IList<ScheduledReportConfig> SelectScheduledReportConfigFORM(ScheduledReportConfig obj)
        {
            ScheduledReportConfigDAL scheduledReportConfigDAL = new ScheduledReportConfigDAL();
            return scheduledReportConfigDAL.SelectScheduledReportConfigFORM(obj);
        }

        /// <summary>
        /// Takes a whole ScheduledReportConfig as the lookup argument rather than a bare id, and
        /// returns a single configuration.
        /// </summary>
        public ScheduledReportConfig SelectScheduledReportConfigById(ScheduledReportConfig obj)
        {
            ScheduledReportConfigDAL scheduledReportConfigDAL = new ScheduledReportConfigDAL();
            return scheduledReportConfigDAL.SelectScheduledReportConfigById(obj);
        }
    }
}
