/*
 * Business-layer access to CargoExtra records, built on GenericBLL. Each method creates a fresh
 * CargoExtraDAL, and all but the last hand it the inherited mapper so the work runs on the shared
 * session. The two selects turn any data-layer failure into a SupplyTrackUnhandledException after
 * rolling back an open session. The two updates each wrap a single DAL call in a begin/commit
 * transaction and roll back on error.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using System.Web;

namespace SupplyTrack.BLL
{
    public class CargoExtraBLL : GenericBLL<CargoExtra, CargoExtraDAL, int, CargoExtraFinder>
    {
        public CargoExtraBLL(LoginInfo info) : base(info)
        {
        }

        public CargoExtra SelectOrderService(int idOrderDetail)
        {
            CargoExtraDAL CargoExtraDAL = new CargoExtraDAL();
            CargoExtra ls = new CargoExtra();
            CargoExtraDAL.Map = mapper;
            try
            {
                // Any DAL exception is rewrapped here as a plain Exception whose message names the
                // tier, class and method, so the general catch below is the one that handles it.
                try
                {
                    ls = CargoExtraDAL.SelectOrderService(idOrderDetail);
                }
                catch (Exception exc)
                {
                    throw new Exception("Error - Tier:DAL; Location:CargoExtraBLL.cs; Class:CargoExtraDAL; Method:SelectOrderService;\n" + exc.Message, exc);
                }
            }
            catch (SupplyTrackException sExc)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw sExc;
            }
            catch (Exception exc)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                // The wrapper records the connection, the login and the current request URL, so
                // this path reads HttpContext.Current and needs a live web request.
                throw new SupplyTrackUnhandledException(exc, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            // Returns whatever the DAL returned, null included; the object created at the start is
            // always replaced when the call succeeds.
            return ls;
        }

        /// <summary>
        /// Same error handling as SelectOrderService, returning the DAL's list for the given
        /// CargoExtra filter.
        /// </summary>
        public IList<CargoExtra> SelectCargoExtraXDocumento(CargoExtra ce)
        {
            CargoExtraDAL CargoExtraDAL = new CargoExtraDAL();
            IList<CargoExtra> ls = new List<CargoExtra>();
            CargoExtraDAL.Map = mapper;
            try
            {
                try
                {
                    ls = CargoExtraDAL.SelectCargoExtraXDocumento(ce);
                }
                catch (Exception exc)
                {
                    throw new Exception("Error - Tier:DAL; Location:CargoExtraBLL.cs; Class:CargoExtraDAL; Method:SelectCargoExtraXDocumento;\n" + exc.Message, exc);
                }
            }
            catch (SupplyTrackException sExc)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw sExc;
            }
            catch (Exception exc)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(exc, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return ls;
        }

        public void UpdateCargoExtraDetalleFS(CargoExtra param)
        {
            CargoExtraDAL CargoExtraDAL = new CargoExtraDAL();
            CargoExtraDAL.Map = mapper;
            try
            {
                // Begin, update and commit form one transaction; if the DAL call or the commit
                // throws, the catch rolls back only when a session is open and then rethrows the
                // same exception.
                mapper.BeginTransaction();
                CargoExtraDAL.UpdateCargoExtraDetalleFS(param);
                mapper.CommitTransaction();
            }
            catch (Exception exc)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw exc;
            }
        }

        /// <summary>
        /// Same transaction pattern as UpdateCargoExtraDetalleFS, around the DAL's
        /// UpdateCargoExtraAndTotalsDetalleFS call.
        /// </summary>
        public void UpdateCargoExtraAndTotalsDetalleFS(CargoExtra param)
        {
            CargoExtraDAL CargoExtraDAL = new CargoExtraDAL();
            CargoExtraDAL.Map = mapper;
            try
            {
                mapper.BeginTransaction();
                CargoExtraDAL.UpdateCargoExtraAndTotalsDetalleFS(param);
                mapper.CommitTransaction();
            }
            catch (Exception exc)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw exc;
            }
        }

        public CargoExtra selectCargoExtraByDocumentServicePackingOrdenDetail(CargoExtra obj)
        {
            CargoExtraDAL CargoExtraDAL = new CargoExtraDAL();

            // Map is not assigned and no handler wraps this call, so DAL exceptions reach the
            // caller unchanged and no rollback is attempted.
            return CargoExtraDAL.selectCargoExtraByDocumentServicePackingOrdenDetail(obj);
        }
    }
}
