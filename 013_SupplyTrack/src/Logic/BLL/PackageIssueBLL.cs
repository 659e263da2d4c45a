/*
 * Business layer for package issues. The two inserts call a new PackageIssueDAL directly, with no
 * transaction, and return or drop its result; SelectPackageIssue instead gives the DAL the
 * inherited mapper and runs its query between BeginTransaction and CommitTransaction, rolling back
 * before any rethrow.
 */
using System;
using System.Collections.Generic;
using System.Web;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;

namespace SupplyTrack.BLL
{
    public class PackageIssueBLL : GenericBLL<PackageIssue, PackageIssueDAL, int, PackageIssueFinder>
    {

        public PackageIssueBLL(LoginInfo info) : base(info)
        {

        }

        public int InsertPackageIssue(PackageIssue obj)
        {
            PackageIssueDAL dal = new PackageIssueDAL();
            int id = dal.InsertPackageIssue(obj);
            return id;
        }

        public void InsertPackageIssueDetail(PackageIssue obj)
        {
            PackageIssueDAL dal = new PackageIssueDAL();
            dal.InsertPackageIssueDetail(obj);
        }

        public IList<PackageIssue> SelectPackageIssue(PackageIssueFinder finder)
        {

            PackageIssueDAL dal = new PackageIssueDAL();
            IList<PackageIssue> list = new List<PackageIssue>();
            // Shares the inherited mapper, so the query goes through the mapper whose transaction
            // begins below.
            dal.Map = mapper;

            try
            {
                mapper.BeginTransaction();

                try
                {
                    list = dal.SelectPackageIssue(finder);
                }
                catch (Exception ex)
                {
                    // Rewraps any DAL error, a SupplyTrackException included, as a plain Exception
                    // naming tier and method, so it ends as a SupplyTrackUnhandledException from
                    // the last handler.
                    throw new Exception("Error - Tier:DAL; Location:PackageIssueBLL.cs; Class:PackageIssueDAL; Method:SelectPackageIssue;\n" + ex.Message);
                }

                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                // Only errors from BeginTransaction or CommitTransaction reach here, and rollback
                // needs a started session.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return list;
        }
    }
}
