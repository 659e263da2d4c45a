/*
 * Business-layer access to cost centers built on GenericBLL. It adds two select queries that pass
 * a CostCenterFinder to CostCenterDAL over the inherited mapper. A SupplyTrackException from the
 * DAL is rethrown after rolling back any open session. Any other exception is wrapped in a
 * SupplyTrackUnhandledException carrying the connection, login and request URL.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Web;
using SupplyTrack.Exceptions;

namespace SupplyTrack.BLL
{
    public class CostCenterBLL : GenericBLL<CostCenter, CostCenterDAL, int, CostCenterFinder>
    {
        public CostCenterBLL(LoginInfo loginInfo) : base(loginInfo)
        {
        }

        /// <summary>
        /// DataObjectMethod marks this as a Select method for data-source controls; because it is
        /// virtual, a subclass can replace the query.
        /// </summary>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
        public virtual IList<CostCenter> SelectCostCenterByNumber(CostCenterFinder param)
        {
            CostCenterDAL CostCenterDAL = new CostCenterDAL();
            CostCenterDAL.Map = mapper;
            // Stays null only when the call throws, and in that case nothing is returned.
            IList<CostCenter> ls = null;
            try
            {
                ls = CostCenterDAL.SelectCostCenterByNumber(param);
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
                // Reads HttpContext.Current, so this path needs a live web request.
                throw new SupplyTrackUnhandledException(exc, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return ls;
        }

        /// <summary>
        /// Same handling as SelectCostCenterByNumber, but it calls SelectCostCenterRelated.
        /// </summary>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
        public virtual IList<CostCenter> SelectCostCenterRelated(CostCenterFinder param)
        {
            CostCenterDAL CostCenterDAL = new CostCenterDAL();
            CostCenterDAL.Map = mapper;
            IList<CostCenter> ls = null;
            try
            {
                ls = CostCenterDAL.SelectCostCenterRelated(param);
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
    }
}
