/*
 * Business layer for carrier releases: every method builds a fresh CarrierReleaseDAL, fills a
 * CarrierRelease with ids or filters, and returns or forwards the DAL's result. The three
 * pickup-confirmation writes share the inherited mapper with the DAL and run inside one mapper
 * transaction, rolling back before rethrowing on failure. The finder-based selects stamp company
 * and culture onto the finder first, and single-row lookups take the first match.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using System.Web;
using IBatisNet.DataMapper;
using SupplyTrack.Exceptions;

namespace SupplyTrack.BLL
{
    public class CarrierReleaseBLL : GenericBLL<CarrierRelease, CarrierReleaseDAL, int, CarrierRelease>
    {
        /// <summary>
        /// Static, so all CarrierReleaseBLL instances share it and it holds the LoginInfo of the
        /// instance built last; the selects take culture from it but company from the inherited li.
        /// </summary>
        private static LoginInfo login;
        public CarrierReleaseBLL(LoginInfo li)
            : base(li)
        {
            login = li;
        }

        /// <summary>
        /// Returns the first row in the DAL's order when several match the release detail id, and
        /// null when none do.
        /// </summary>
        public CarrierRelease BLRelatedRelease(int idReleaseDetail)
        {
            CarrierReleaseDAL dal = new CarrierReleaseDAL();
            CarrierRelease carrR = new CarrierRelease();

            carrR.IdReleaseDetail = idReleaseDetail;
            IList<CarrierRelease> list = dal.BLRelatedRelease(carrR);

            if (list.Count > 0)
                return list[0];
            else
                return null;
        }

        /// <summary>
        /// Overwrites finder.IdCompany and finder.Culture, so caller-set values there are ignored
        /// and the caller's object stays changed after the call.
        /// </summary>
        public IList<CarrierRelease> SelectAllCarrierRelease(CarrierRelease finder)
        {

            CarrierReleaseDAL dal = new CarrierReleaseDAL();
            finder.IdCompany = li.IdCompany;

            finder.Culture = login.Culture;
            return dal.Select(finder);
        }

        public CarrierRelease SelectDefaultCarrier(int IdReleaseDetail)
        {
            CarrierReleaseDAL dal = new CarrierReleaseDAL();
            CarrierRelease carrierRelease = new CarrierRelease();
            // Gives the DAL the inherited mapper, which BLRelatedRelease, UpdateCarrierRelease and
            // SelectAuthorizedDate leave unassigned.
            dal.Map = mapper;

            carrierRelease.IdReleaseDetail = IdReleaseDetail;
            IList<CarrierRelease> list = dal.SelectDefaultCarrier(carrierRelease);

            if (list.Count > 0)
                return list[0];
            else
                return null;
        }

        public void UpdateCarrierRelease(int idCarrier, int idReleaseDetail)
        {
            CarrierReleaseDAL dal = new CarrierReleaseDAL();
            CarrierRelease carrierRelease = new CarrierRelease();
            carrierRelease.IdCarrier = idCarrier;
            carrierRelease.IdReleaseDetail = idReleaseDetail;
            dal.UpdateCarrier(carrierRelease);
        }

        /// <summary>
        /// Assumes a row exists: an empty result makes list[0] throw instead of yielding a default
        /// date, and extra rows are ignored.
        /// </summary>
        public DateTime SelectAuthorizedDate(int IdReleaseDetail)
        {
            CarrierReleaseDAL dal = new CarrierReleaseDAL();
            CarrierRelease carrierRelease = new CarrierRelease();
            carrierRelease.IdReleaseDetail = IdReleaseDetail;
            IList<CarrierRelease> list = dal.SelectAuthorizedDate(carrierRelease);
            return list[0].AuthorizationDate;
        }

        public IList<CarrierRelease> SelectCarrierReleaseDefinite(CarrierRelease finder)
        {
            CarrierReleaseDAL dal = new CarrierReleaseDAL();
            finder.IdCompany = li.IdCompany;
            finder.Culture = login.Culture;
            return dal.SelectCarrierReleaseDefinite(finder);
        }

        public void InsertPickupConfirmation(CarrierRelease param)
        {

            CarrierReleaseDAL dal = new CarrierReleaseDAL();
            dal.Map = mapper;

            // The try spans BeginTransaction, the DAL call and CommitTransaction, so a failure in
            // any of them lands in a handler below.
            try
            {
                mapper.BeginTransaction();
                try
                {
                    dal.InsertPickupConfirmation(param);
                }
                catch (Exception ex)
                {
                    // Every DAL error, a SupplyTrackException included, is rewrapped as a plain
                    // Exception with tier and method in its message, so it skips the
                    // SupplyTrackException handler and reaches the general one.
                    throw new Exception("Error - Tier:DAL; Location:CarrierReleaseBLL.cs; Class:CarrierReleaseDAL; Method:InsertPickupConfirmation;\n" + ex.Message);
                }
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                // Only errors from BeginTransaction or CommitTransaction arrive here, because the
                // inner catch already rewrapped the DAL's; rollback is tried only while the mapper
                // reports a started session.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                // Needs a current ASP.NET request, since HttpContext.Current supplies the URL
                // stored with the original error, connection and login.
                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

        }

        /// <summary>
        /// Same transaction and error handling as InsertPickupConfirmation, around the cargo pickup
        /// insert.
        /// </summary>
        public void InsertCargoPickupConfirmation(CarrierRelease param)
        {

            CarrierReleaseDAL dal = new CarrierReleaseDAL();
            dal.Map = mapper;

            try
            {
                mapper.BeginTransaction();
                try
                {
                    dal.InsertCargoPickupConfirmation(param);
                }
                catch (Exception ex)
                {
                    throw new Exception("Error - Tier:DAL; Location:CarrierReleaseBLL.cs; Class:CarrierReleaseDAL; Method:InsertCargoPickupConfirmation;\n" + ex.Message);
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

                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

        }


        /// <summary>
        /// Same transaction and error handling as InsertPickupConfirmation, around the pickup
        /// confirmation update.
        /// </summary>
        public void UpdatePickupConfirmation(CarrierRelease param)
        {

            CarrierReleaseDAL dal = new CarrierReleaseDAL();
            dal.Map = mapper;

            try
            {
                mapper.BeginTransaction();
                try
                {
                    dal.UpdatePickupConfirmation(param);
                }
                catch (Exception ex)
                {
                    throw new Exception("Error - Tier:DAL; Location:CarrierReleaseBLL.cs; Class:CarrierReleaseDAL; Method:UpdatePickupConfirmation;\n" + ex.Message);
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

                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

        }
    }
}
