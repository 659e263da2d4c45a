/*
 * Offers a single report-index lookup for a logged-in user by passing the caller's ReportsIndex
 * filter to a new ReportsIndexDAL and returning its result unchanged.
 */
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System.Data.SqlClient;

namespace SupplyTrack.BLL
{
    public class ReportsIndexBLL : GenericBLL<ReportsIndex, ReportsIndexDAL, int, ReportsIndex>
    {
        public ReportsIndexBLL(LoginInfo info) : base(info)
        {
       
        }
        public ReportsIndex SelectReportsIndex(ReportsIndex obj)
        {
           ReportsIndexDAL objDAL = new ReportsIndexDAL();
           return objDAL.SelectReportsIndex(obj);
        }
    }
}
