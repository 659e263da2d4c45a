/*
 * Lists, inserts and deletes ReportReceiver rows through named iBATIS statements, taking the
 * shared mapper singleton on first use. Receivers can be listed either by a scheduled report
 * configuration id or by the filled fields of a ReportReceiver object.
 */
using System.Collections;
using SupplyTrack.Objects;
using System.Collections.Generic;
using System.Data.SqlClient;
using Brimelor.Shared;
using System.ServiceModel;

namespace SupplyTrack.DAL
{
    public class ReportReceiverDAL:GenericDAL<ReportReceiver,int,ReportReceiver>
    {
        #region METHODS

        public ReportReceiverDAL()
        {
        }

        public IList<ReportReceiver> SelectObjectReportReceiver(int IdScheduledReportConfig)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            // The configuration id is passed bare, and the matching receivers come back as a list.
            return mapper.QueryForList<ReportReceiver>("SelectObjectReportReceiver", IdScheduledReportConfig);
        }

        public IList<ReportReceiver> SelectReportReceiver(ReportReceiver obj)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<ReportReceiver>("SelectReportReceiver", obj);
        }

        public void InsertReportReceiver(ReportReceiver obj)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Insert("InsertReportReceiver", obj);
        }

        public void DeleteReportReceiver(ReportReceiver obj)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            // Deletes using the whole object, so the statement chooses which of its fields
            // identify the rows.
            mapper.Delete("DeleteReportReceiver", obj);
        }
        #endregion
    }
}
