/*
 * Passes affidavit-origin signature updates, backup inserts, history updates and queries from the
 * business layer to AffidavitOriginDAL. Each method builds a new DAL, gives it this object's
 * mapper so the call runs through the same data mapper as the rest of the BLL, and forwards the
 * argument unchanged. Most failures are wrapped in SupplyTrackUnhandledException with the
 * connection, the caller's login and the current request URL, so these methods expect to run
 * inside an HTTP request. The web-service query is different: it limits the search to the caller's
 * company, and on failure it rolls back any open mapper transaction before rethrowing.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.DAL;
using SupplyTrack.Tools;
using System.Data.SqlClient;
using System.Web;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// The generic base supplies the mapper, the Connection and li, which holds the caller's login
    /// and company. Rows are keyed by int and searched with AffidavitOriginFinder.
    /// </summary>
    public class AffidavitOriginBLL : GenericBLL<AffidavitOrigin, AffidavitOriginDAL,int, AffidavitOriginFinder>
    {
        public AffidavitOriginBLL(LoginInfo info) : base(info) { }

        

        public void UpdateAffidavitOriginSignature(AffidavitOrigin objAffidavitOrigin) {
            AffidavitOriginDAL affidavitOriginDAL = new AffidavitOriginDAL();
            // Assigning Map ties the DAL call to this BLL's mapper. Every method below repeats
            // this before calling the DAL.
            affidavitOriginDAL.Map = this.mapper;
            try
            {
                affidavitOriginDAL.UpdateAffidavitOriginSignature(objAffidavitOrigin);
            }
            catch (Exception ex)
            {
                // Building the exception reads HttpContext.Current.Request. Outside a web request
                // that property is null, so the wrap itself fails with a NullReferenceException.
                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }       
        }

        public int InsertAffidavitOriginBackup(AffidavitOrigin obj) {

            AffidavitOriginDAL affidavitOriginDAL = new AffidavitOriginDAL();
            affidavitOriginDAL.Map = mapper;
            try
            {
                // Returns the int that the DAL reports for the inserted backup row, unchanged.
                return affidavitOriginDAL.InsertAffidavitOriginBackup(obj);
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        public void InsertAffidavitOriginDetailsBackup(AffidavitOriginFinder objAffidavitOriginFinder) {

            AffidavitOriginDAL affidavitOriginDAL = new AffidavitOriginDAL();
            affidavitOriginDAL.Map = mapper;
            try
            {
                affidavitOriginDAL.InsertAffidavitOriginDetailsBackup(objAffidavitOriginFinder);
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        public void UpdatePtrsHistoryAffidavit(AffidavitOriginFinder objAffidavitOriginFinder)
        {
            AffidavitOriginDAL affidavitOriginDAL = new AffidavitOriginDAL();
            affidavitOriginDAL.Map = mapper;
            try
            {
                // Forwards the finder unchanged. Which history rows are touched is decided by the
                // finder's fields and the DAL.
                affidavitOriginDAL.UpdatePtrsHistoryAffidavit(objAffidavitOriginFinder);
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        public IList<AffidavitOrigin> SelectHistoryAffidavitOrigin(int idAffidavitOriginValid)
        {
            AffidavitOriginDAL affidavitOriginDAL = new AffidavitOriginDAL();

            // The DAL query takes a finder, so the id alone is wrapped in one. All other finder
            // fields keep their defaults.
            AffidavitOriginFinder objAffidavitOriginFinder = new AffidavitOriginFinder();
            objAffidavitOriginFinder.IdAffidavitOrigin = idAffidavitOriginValid;
            affidavitOriginDAL.Map = mapper;
            try
            {
              
                return affidavitOriginDAL.SelectHistoryAffidavitOrigin(objAffidavitOriginFinder);
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        public IList<AffidavitOrigin> SelectAffidavitOriginNotCIA(AffidavitOriginFinder param) {
            
            AffidavitOriginDAL objAffidavitOriginDAL = new AffidavitOriginDAL();
            objAffidavitOriginDAL.Map = this.mapper;
            try
            {
                return objAffidavitOriginDAL.SelectAffidavitOriginNotCIA(param);
                
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        public IList<ObjectWS> SelectAffidavitOriginWS() {

            AffidavitOriginDAL objAffidavitOriginDAL = new AffidavitOriginDAL();
            objAffidavitOriginDAL.Map = this.mapper;

            AffidavitOriginFinder param = new AffidavitOriginFinder();
            // Only the company filter is set, so results are limited to the logged-in user's
            // company.
            param.IdCompany = this.li.IdCompany;
            try
            {
                return objAffidavitOriginDAL.SelectAffidavitOriginWS(param);
            }
            catch (Exception ex)
            {
                // Rolls back only when the mapper reports a started session. It then rethrows the
                // original exception instead of wrapping it like the other methods.
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw ex;
            }
        }
        }
}
