/*
 * Adds batch insert and single delete for logistic-route ways on top of the generic business-logic
 * base. The batch insert begins a transaction on the inherited mapper and sends each item through
 * a new DAL instance. It commits once after the loop, or rolls back and rethrows if any step
 * fails. Application exceptions are rethrown as they are, and any other exception is wrapped with
 * the connection, login and request URL. The delete goes straight to the DAL.
 */
namespace SupplyTrack.BLL
{
    using System;
    using System.Collections.Generic;
    using Exceptions = SupplyTrack.Exceptions;

    using IBatisNet.Common;
    using IBatisNet.DataMapper;
    using SupplyTrack.Objects;

    /// <summary>
    /// BusinessLogic that encapsulates DataAccess Object.
    /// </summary>


    public class ViasXRutaLogisticaBLL : GenericBLL<SupplyTrack.Objects.ViasXRutaLogistica, SupplyTrack.DAL.ViasXRutaLogisticaDAL, int, SupplyTrack.Objects.ViasXRutaLogisticaFinder>
    {
        /// <summary>
        /// The login info is handed to the base constructor, which keeps it for later use such as
        /// the li.Login read when wrapping errors.
        /// </summary>
        public ViasXRutaLogisticaBLL(LoginInfo info) : base(info) { }
        /// <summary>
        /// An empty list still begins and commits a transaction with no inserts in it.
        /// </summary>
        public void InsertViasXRutaLogistica(System.Collections.Generic.List<SupplyTrack.Objects.ViasXRutaLogistica> param)
        {
            try
            {
                // The transaction starts before the loop, so CommitTransaction runs only after the
                // last insert returns; a throw from any insert skips the commit and goes to a
                // rollback handler.
                this.mapper.BeginTransaction();
                // A single DAL instance is reused for every item in the list.
                SupplyTrack.DAL.ViasXRutaLogisticaDAL objDAO = new SupplyTrack.DAL.ViasXRutaLogisticaDAL();
                foreach (SupplyTrack.Objects.ViasXRutaLogistica obj in param)
                {
                    objDAO.InsertViasXRutaLogistica(obj);
                }
                mapper.CommitTransaction();

            }
            catch (Exceptions.SupplyTrackException appEx)
            {
                // IsSessionStarted is checked so RollBackTransaction runs only when a session was
                // actually opened, for example not when BeginTransaction itself failed.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw appEx;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                // Other exceptions are wrapped with the connection, login and current request URL;
                // reading HttpContext.Current.Request means this path expects to run inside a web
                // request.
                throw new Exceptions.SupplyTrackUnhandledException(ex, this.Connection, this.li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri); 
            }
        }

        public void DeleteViaXRutaLogistica(SupplyTrack.Objects.ViasXRutaLogistica param)
        {
            // The delete runs without a transaction or exception handling here, so any error
            // reaches the caller unwrapped.
            SupplyTrack.DAL.ViasXRutaLogisticaDAL objDAO = new SupplyTrack.DAL.ViasXRutaLogisticaDAL();
            objDAO.DeleteViaXRutaLogistica(param);
        }
        
    }
}
