/*
 * Business access for Reason records, plus a report that runs a stored procedure directly.
 */
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
	public class ReasonBLL : GenericBLL<Reason, ReasonDAL, int, ReasonFinder>
	{
		public ReasonBLL(LoginInfo loginInfo) : base(loginInfo) {}


	    public Reason GetReason(int idReason)
	    {
	        ReasonDAL reasonDAL = new ReasonDAL();
	        // Passes the logged-in user's culture along with the id.
	        return reasonDAL.SelectReasonByID(idReason, li.Culture);
	    }

        public System.Data.DataSet GenerateWMSCrossDockReport(System.Data.SqlClient.SqlParameter[] arrParameters)
        {
            // Runs against the configured connection string rather than through the mapper, so it
            // is outside any session this BLL holds.
            return Tools.DataSetHelper.ExecuteDataset(Tools.ApplicationSettings.ConnectionString, System.Data.CommandType.StoredProcedure, "ST_WMSCrossDockReport", arrParameters);
        }
    }
}
