/*
 * Generic business logic for pre-BL packages, plus one delete that runs inside a mapper
 * transaction. On failure it rolls back, rethrows SupplyTrackException unchanged, and wraps any
 * other error with the connection, login and request URL.
 */
using System;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using IBatisNet.DataMapper;
using System.Web;

namespace SupplyTrack.BLL
{
    public class PreBLPackageBLL : GenericBLL<PreBLPackage, PreBLPackageDAL, int, PreBLPackageFinder>
    {
        public PreBLPackageBLL(LoginInfo info)
            : base(info)
        {
        }

        public void DeleteInvoiceRelationInOldPrepacking(PreBLPackageFinder param)
        {
            PreBLPackageDAL dal = new PreBLPackageDAL();
            dal.Map = mapper;
            try
            {
                mapper.BeginTransaction();
                dal.DeleteInvoiceRelationInOldPrepacking(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                // The rollback only runs when IsSessionStarted is true, because the failure may
                // have come from BeginTransaction itself before a session existed.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                // This path reads HttpContext.Current.Request, so it expects to run inside a web
                // request.
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }
    }
}
