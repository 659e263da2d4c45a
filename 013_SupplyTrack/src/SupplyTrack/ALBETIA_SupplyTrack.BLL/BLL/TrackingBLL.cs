/*
 * Reads carriers and tracking data and inserts tracking records, each through a TrackingDAL that
 * is given the inherited mapper. Every method wraps its DAL call in a transaction on that mapper:
 * begin, call, then commit. On failure it rolls back if a session is open, rethrows a
 * SupplyTrackException unchanged, and wraps anything else in SupplyTrackUnhandledException with
 * the connection, the user's login and the current request URL. Because of that URL, these methods
 * expect to run inside an HTTP request.
 */
#region

using System;
using System.Collections.Generic;
using System.Web;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;

#endregion

namespace SupplyTrack.BLL
{
    public class TrackingBLL : GenericBLL<Tracking, TrackingDAL, int, TrackingFinder>
    {
        #region Inherited Constructors

        public TrackingBLL(LoginInfo loginInfo) : base(loginInfo)
        {
        }

        #endregion

        public Tracking SelectTransportCompany(Tracking param)
        {
            var tracking = new TrackingDAL();
            tracking.Map = mapper;
            var returnObj = new Tracking();
            try
            {
                // Even this read runs in a transaction, so a failure rolls back through the same
                // catch blocks as a write.
                mapper.BeginTransaction();
                returnObj = tracking.SelectTransportCompany(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException)
            {
                // Rollback happens only when the mapper reports a started session; otherwise the
                // exception is rethrown without it.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return returnObj;
        }

        /// <summary>
        /// Overrides the inherited Insert to run inside a transaction. It stores the id the DAL
        /// returns on the passed object and returns that same id.
        /// </summary>
        public override int Insert(Tracking tracking)
        {
            var trackingDAO = new TrackingDAL();
            trackingDAO.Map = mapper;

            try
            {
                mapper.BeginTransaction();

                try
                {
                    tracking.IdTracking = trackingDAO.Insert(tracking);

                }
                catch  (Exception ex)
                {
                    // Any DAL failure, a SupplyTrackException included, becomes a plain Exception
                    // here. It therefore always leaves through the outer general catch and ends up
                    // wrapped in SupplyTrackUnhandledException, with this location text in the
                    // wrapped message.
                    throw new Exception("Error - Tier:DAL; Location:TrackingBLL.cs; Class:TrackingDAL; Method:Insert;\n" + ex.Message);
                }

                mapper.CommitTransaction();

            }
            catch (SupplyTrackException)
            {

                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw;
            }
            catch (Exception ex)
            {

                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return tracking.IdTracking;
        }

        /// <summary>
        /// Returns the carriers for idCompany. The empty list is replaced by the DAL result on
        /// success, and failures throw instead of returning it.
        /// </summary>
        public IList<Tracking> SelectCarriers(int idCompany)
        {
            var trackingDAO = new TrackingDAL();
            trackingDAO.Map = mapper;
            IList<Tracking> list = new List<Tracking>();

            try
            {
                mapper.BeginTransaction();
                list = trackingDAO.SelectCarriers(idCompany);
                mapper.CommitTransaction();

            }
            catch (SupplyTrackException)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw;
            }
            catch (Exception ex)
            {

                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return list;
        }

        /// <summary>
        /// Same shape as Insert: DAL errors are rewrapped with a SelectTracking location message
        /// before the outer handlers roll back and wrap them again.
        /// </summary>
        public IList<Tracking> SelectTracking(TrackingFinder finder)
        {
            var trackingDAO = new TrackingDAL();
            IList<Tracking> list = new List<Tracking>();
            trackingDAO.Map = mapper;

            try
            {
                mapper.BeginTransaction();

                try
                {
                    list = trackingDAO.SelectTracking(finder);
                }
                catch (Exception ex)
                {
                    throw new Exception("Error - Tier:DAL; Location:TrackingBLL.cs; Class:TrackingDAL; Method:SelectTracking;\n" + ex.Message);
                }

                mapper.CommitTransaction();

            }
            catch (SupplyTrackException)
            {

                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw;
            }
            catch (Exception ex)
            {

                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return list;
        }
    }
}
