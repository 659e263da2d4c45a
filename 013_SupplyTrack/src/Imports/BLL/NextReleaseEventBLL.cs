/*
 * Reads next-release events for a finder inside a transaction on the BLL's shared mapper.
 */
using System;
using System.Collections.Generic;
using System.Web;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using System.Collections;

using Brimelor.Shared.Email;
using Brimelor.Shared.Email.Operation;
using Brimelor.Shared.Email.Base;
using Brimelor.Shared.Email.Entity;

using System.Xml.Serialization;
using System.Security.Permissions;
using System.Security.Principal;
namespace SupplyTrack.BLL
{
    public class NextReleaseEventBLL : GenericBLL<NextReleaseEvent, NextReleaseEventDAL, int, NextReleaseEventFinder>
    {
        #region Constructor

        public NextReleaseEventBLL(LoginInfo info)
            : base(info)
        {
        }

        #endregion

        public IList<NextReleaseEvent> SelectAllNextReleaseEvent(NextReleaseEventFinder param)
        {
            // The empty list is either replaced by the DAL's result or dropped when the catch
            // throws, so callers always get exactly what the DAL returned.
            IList<NextReleaseEvent> results = new List<NextReleaseEvent> { };
            NextReleaseEventDAL dao = new NextReleaseEventDAL();
            dao.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                results = dao.SelectAllNextReleaseEvent(param);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                // Any failure is rolled back and raised again as a plain Exception. Its message
                // names the DAL method and appends the inner message, and the original exception
                // is not attached as InnerException.
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Class:NextReleaseEventDAL; Method:SelectAllNextReleaseEvent;\n" + ex.Message);
            }
            return results;
        }
    }
}
