/*
 * Wraps SubMaquilaDAL calls so each runs inside its own mapper transaction and every failure
 * leaves as an exception after any open session is rolled back. Each method builds a fresh DAL,
 * hands it the BLL's mapper, begins a transaction, calls one DAL method and commits. DAL errors
 * are first rewrapped as a plain Exception carrying a tier, class and method prefix, then caught
 * by the general handler and turned into a SupplyTrackUnhandledException with the connection,
 * login and request URL.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using Brimelor.Shared;
using Brimelor.Exceptions;
using Brimelor.Data;
using SupplyTrack.DAL;
using System.Web;
using IBatisNet.DataMapper;
using Brimelor.BLL;
using SupplyTrack.Exceptions;

namespace SupplyTrack.BLL
{
    public class SubMaquilaBLL : GenericBLL<SubMaquila, SubMaquilaDAL, Int32, SubMaquila>
    {
        public SubMaquilaBLL(LoginInfo info) : base(info) { }

        public override Int32 Insert(SubMaquila subMaquila)
        {
             SubMaquilaDAL dal = new SubMaquilaDAL();
             // Giving the DAL the BLL's mapper makes its statement run in the transaction begun
             // below rather than on a separate mapper.
             dal.Map = mapper;
             try
             {
                 mapper.BeginTransaction();
                 try
                 {
                     // The key returned by the inherited Insert is written back onto the passed
                     // object and also returned at the end.
                     subMaquila.IdSubMaquilaMovement = dal.Insert(subMaquila);
                 } 
                 catch (Exception ex)
                 {
                     // Every DAL failure, including a SupplyTrackException, becomes a plain
                     // Exception here, so it skips the SupplyTrackException handler and ends in
                     // the general one below; only the inner message text is kept.
                     throw new Exception("Error - Tier:DAL; Location:SubMaquilaBLL.cs; Class:SubMaquilaDAL; Method:Insert;\n" + ex.Message);
                 }
                 mapper.CommitTransaction();
             }
             catch (SupplyTrackException ex)
             {
                 // Reached only by a SupplyTrackException from BeginTransaction or
                 // CommitTransaction, since DAL errors were already rewrapped.
                 if (mapper.IsSessionStarted)
                     mapper.RollBackTransaction();
                 throw ex;
             }
             catch (Exception ex)
             {
                 // Rollback is attempted only while the mapper reports an open session.
                 if (mapper.IsSessionStarted)
                     mapper.RollBackTransaction();
                 // Building the wrapped exception reads HttpContext.Current, so these methods
                 // expect to run within an HTTP request.
                 throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
             }
             return subMaquila.IdSubMaquilaMovement;
        }

        public void DeleteSubMaquilaMovement(SubMaquila param)
        {
            SubMaquilaDAL dal = new SubMaquilaDAL();
            dal.Map = mapper;
            try
            {
                mapper.BeginTransaction();
                try
                {
                    // Removes the row through the inherited PhysicalDelete, not through the DAL's
                    // DeleteSubMaquilaMovement statement.
                    dal.PhysicalDelete(param);
                }
                catch (Exception ex)
                {
                    throw new Exception("Error - Tier:DAL; Location:SubMaquilaBLL.cs; Class:SubMaquilaDAL; Method:DeleteSubMaquilaMovement;\n" + ex.Message);
                }
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        public IList<SubMaquila> SelectProcessDescription(SubMaquila param)
        {
            SubMaquilaDAL dal = new SubMaquilaDAL();
            IList<SubMaquila> liSubMaquila = new List<SubMaquila>();
            dal.Map = mapper;
            try
            {
                // Even the read-only list queries open and commit a transaction, giving them the
                // same rollback and exception wrapping as the writes.
                mapper.BeginTransaction();
                try
                {
                    liSubMaquila = dal.SelectProcessDescription(param);
                }
                catch (Exception ex)
                {
                    throw new Exception("Error - Tier:DAL; Location:SubMaquilaBLL.cs; Class:SubMaquilaDAL; Method:SelectProcessDescription;\n" + ex.Message);
                }
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return liSubMaquila;
        }

        public IList<SubMaquila> SelectPartesSubmaquila(SubMaquila param)
        {
            SubMaquilaDAL dal = new SubMaquilaDAL();
            IList<SubMaquila> liSubMaquila = new List<SubMaquila>();
            dal.Map = mapper;
            try
            {
                mapper.BeginTransaction();
                try
                {
                    liSubMaquila = dal.SelectPartesSubmaquila(param);
                }
                catch (Exception ex)
                {
                    throw new Exception("Error - Tier:DAL; Location:SubMaquilaBLL.cs; Class:SubMaquilaDAL; Method:SelectPartesSubmaquila;\n" + ex.Message);
                }
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return liSubMaquila;
        }

    }
}
