/*
 * Business-layer class for AccessLog records that adds one lookup on top of the generic base. The
 * lookup creates its own AccessLogDAL, hands it the shared mapper and returns what the DAL's
 * SelectLastIP gives back.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;

using IBatisNet.Common.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Tools;
using SupplyTrack.Exceptions;

namespace SupplyTrack.BLL
{
    [System.ComponentModel.DataObject]
    public class AccessLogBLL
        : GenericBLL<AccessLog, AccessLogDAL,int,AccessLog>
    {
        
        public AccessLogBLL(LoginInfo li)
            : base(li)
        {
        }

        /// <summary>
        /// Whatever the DAL returns, null included, replaces the placeholder object. Any failure
        /// becomes a plain Exception holding only the message, so the original type and inner
        /// exception are lost.
        /// </summary>
        public virtual AccessLog SelectLastIP(AccessLog param)
        {
            AccessLogDAL dal = new AccessLogDAL();
            dal.Map = mapper;

            AccessLog objt = new AccessLog();

            try
            {
                objt = dal.SelectLastIP(param);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return objt;
        }
    }
}
