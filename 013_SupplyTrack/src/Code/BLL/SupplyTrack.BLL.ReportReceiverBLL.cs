/*
 * Forwards selects, inserts and deletes of ReportReceiver records to a new ReportReceiverDAL
 * created for each call, with no checks of its own. The login info given to the constructor goes
 * only to GenericBLL, and the ReportReceiver type serves both as the entity and as the search
 * object.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using IBatisNet.DataMapper;
using SupplyTrack.Tools;
using SupplyTrack.Exceptions;


namespace SupplyTrack.BLL{
    /// <summary>
    /// Esta clase ReportReceiver-BLL tiene la implementación de su clase
    /// </summary>
    public class ReportReceiverBLL : GenericBLL<SupplyTrack.Objects.ReportReceiver, SupplyTrack.DAL.ReportReceiverDAL, System.Int32, SupplyTrack.Objects.ReportReceiver>
    {
        public ReportReceiverBLL(LoginInfo info)
            : base(info)
        {
        }

        /// <summary>
        /// The passed object acts as the filter; the mapped query decides which of its fields are
        /// used.
        /// </summary>
        public IList<ReportReceiver> SelectReportReceiver(ReportReceiver obj) {
            ReportReceiverDAL objReportReceiverDAL=new ReportReceiverDAL();
            return objReportReceiverDAL.SelectReportReceiver(obj);
        }

        public void InsertReportReceiver(ReportReceiver obj){
            ReportReceiverDAL objReportReceiverDAL = new ReportReceiverDAL();
            objReportReceiverDAL.InsertReportReceiver(obj);
        }

        public void DeleteReportReceiver(ReportReceiver obj)
        {
            ReportReceiverDAL objReportReceiverDAL = new ReportReceiverDAL();
            objReportReceiverDAL.DeleteReportReceiver(obj);
        }
    }
}
