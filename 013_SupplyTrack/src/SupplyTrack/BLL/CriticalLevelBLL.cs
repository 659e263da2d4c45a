/*
 * Adds two list queries to the generic CriticalLevel BLL, with a CriticalLevel object serving as
 * the finder. Each method builds a fresh CriticalLevelDAL, passes the caller's finder straight
 * through and returns the list the DAL gives back. If the query throws, the inherited mapper's
 * transaction is rolled back before a new exception is raised.
 */
#region #using directives

using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Exceptions;
using SupplyTrack.Tools;
using SupplyTrack.Events;

#endregion
namespace SupplyTrack.BLL
{
    public class CriticalLevelBLL : GenericBLL<CriticalLevel, CriticalLevelDAL, int, CriticalLevel>
    {
        public CriticalLevelBLL(LoginInfo info)
            : base(info)
        {
        }
        /// <summary>
        /// Method to select Critical Level list
        /// </summary>
        public IList<CriticalLevel> SelectCriticalLevelLng(CriticalLevel criticalLevelFinder)
        {
            CriticalLevelDAL dal = new CriticalLevelDAL();
            IList<CriticalLevel> list = new List<CriticalLevel>();
            try
            {
                list = dal.SelectCriticalLevelLng(criticalLevelFinder);
            }
            catch (Exception e)
            {
                mapper.RollBackTransaction();
                // Only the message survives: callers receive a plain Exception, without the
                // original exception type or stack trace.
                throw new Exception(e.Message);
            }
            return list;
        }
        /// <summary>
        /// Method to select Critical Level list by Id
        /// </summary>
        public IList<CriticalLevel> SelectCriticalLevelId(CriticalLevel criticalLevelFinder)
        {
            // Same flow as SelectCriticalLevelLng; only the DAL query called differs.
            CriticalLevelDAL dal = new CriticalLevelDAL();
            IList<CriticalLevel> list = new List<CriticalLevel>();
            try
            {
                list = dal.SelectCriticalLevelId(criticalLevelFinder);
            }
            catch (Exception e)
            {
                mapper.RollBackTransaction();
                throw new Exception(e.Message);
            }
            return list;
        }
    }
}
