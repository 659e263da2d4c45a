/*
 * Provides list, single-record, insert and update access to consumption order details through
 * ConsumptionOrderDetailDAL, using a new DAL for each call. All four methods share one error
 * pattern. A SupplyTrackException is rethrown as is, and any other exception is wrapped in
 * SupplyTrackUnhandledException with the connection, the user's login and the current request URL.
 * In both cases the inherited mapper's transaction is rolled back first if its session is open.
 * The wrapping path reads HttpContext.Current.Request, so it expects to run inside an HTTP
 * request.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Web;

namespace SupplyTrack.BLL
{
    public class ConsumptionOrderDetailBLL : GenericBLL<ConsumptionOrderDetail, ConsumptionOrderDetailDAL, int, ConsumptionOrderDetailFinder>
    {
        public ConsumptionOrderDetailBLL(LoginInfo li)
            : base(li)
        {
        }

        /// <summary>
        /// Returns whatever the DAL's finder-based Select yields for the criteria; the filtering
        /// rules live in the DAL.
        /// </summary>
        public IList<ConsumptionOrderDetail> Get(ConsumptionOrderDetailFinder objConsumtionOrderDetailFinder)
        {
            try
            {
                ConsumptionOrderDetailDAL objConsumptionOrderDetailDAL = new ConsumptionOrderDetailDAL();
                return objConsumptionOrderDetailDAL.Select(objConsumtionOrderDetailFinder);
            }
            catch (SupplyTrack.Exceptions.SupplyTrackException ex)
            {
                // Project exceptions pass through unwrapped; this clause has to precede the
                // general catch, since C# rejects a derived-type catch placed after a base-type
                // one.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                // Wraps an unexpected failure with context: the connection, the login from the
                // stored LoginInfo, and the absolute URI of the current request.
                throw new Exceptions.SupplyTrackUnhandledException(ex, this.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Looks up one detail by its integer id through the DAL's Select overload that takes an
        /// int.
        /// </summary>
        public ConsumptionOrderDetail GetByID(int idConsumptionOrderDetail)
        {
            try
            {
                ConsumptionOrderDetailDAL objConsumptionOrderDetailDAL = new ConsumptionOrderDetailDAL();
                return objConsumptionOrderDetailDAL.Select(idConsumptionOrderDetail);
            }
            catch (SupplyTrack.Exceptions.SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new Exceptions.SupplyTrackUnhandledException(ex, this.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }


        /// <summary>
        /// Inserts the detail through the DAL; nothing is returned to the caller.
        /// </summary>
        public void Add(ConsumptionOrderDetail objConsumptionOrderDetail)
        {
            try
            {
                ConsumptionOrderDetailDAL objConsumptionOrderDetailDAL = new ConsumptionOrderDetailDAL();
                objConsumptionOrderDetailDAL.Insert(objConsumptionOrderDetail);
            }
            catch (SupplyTrack.Exceptions.SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new Exceptions.SupplyTrackUnhandledException(ex, this.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        public void Update(ConsumptionOrderDetail objConsumptionOrderDetail)
        {
            try
            {
                ConsumptionOrderDetailDAL objConsumptionOrderDetailDAL = new ConsumptionOrderDetailDAL();
                objConsumptionOrderDetailDAL.Update(objConsumptionOrderDetail);
            }
            catch (SupplyTrack.Exceptions.SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new Exceptions.SupplyTrackUnhandledException(ex, this.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }
    }
}
