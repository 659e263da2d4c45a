/*
 * Queries and updates parts info records for a company, in particular the default route of a part.
 * GetPartInfo links a part to its record: it loads the part through ParteModeloBLL and returns the
 * first record in the company's no-coded list whose IsMatch accepts it. GetIdRoute and UpdateRoute
 * both build on that lookup. Every catch block rolls back the mapper when a session is open,
 * rethrows a SupplyTrackException as is and wraps anything else in SupplyTrackUnhandledException.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Web;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
#endregion
namespace SupplyTrack.BLL
{
    /// <summary>
    /// PartsInfoBLL business logic. 
    /// </summary>
    public class PartsInfoBLL : GenericBLL<PartsInfo, PartsInfoDAL, int, PartsInfoFinder>
    {
        #region [Constructor]
        /// <summary>
        /// PartsInfoBLL Constructor recibe logininfo.
        /// </summary>
        public PartsInfoBLL(LoginInfo info)
            : base(info)
        {
        }
        #endregion

        #region [Methods]
        /// <summary>
        /// Gets the list of PartsInfo not associated to a part.
        /// </summary>
        /// <returns>IList<PartsInfo></returns>
        public IList<PartsInfo> GetAvailablePartsInfo(int idCompany)
        {
            try
            {
                // The DAL is created without the mapper and no transaction is begun here, yet the
                // handler still rolls back whatever session the mapper has open.
                PartsInfoDAL dao = new PartsInfoDAL();
                return dao.GetAvailablePartsInfo(idCompany);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                {
                    mapper.RollBackTransaction();
                }
                //Throw error tro controller
                if (ex is SupplyTrackException)
                {
                    throw ex;
                }
                else
                {
                    throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
                }
            }
        }

        /// <summary>
        /// Gets the list of PartsInfo that have no parts coded.
        /// </summary>
        /// <returns>IList<PartsInfo></returns>
        public IList<PartsInfo> GetNoCodedPartsInfo(int idCompany)
        {
            try
            {
                PartsInfoDAL dao = new PartsInfoDAL();
                return dao.GetNoCodedPartsInfo(idCompany);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                {
                    mapper.RollBackTransaction();
                }
                //Throw error tro controller
                if (ex is SupplyTrackException)
                {
                    throw ex;
                }
                else
                {
                    throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
                }
            }
        }

        /// <summary>
        /// Gets the information related to a part
        /// </summary>
        /// <param name="p_idPart">Part ID</param>
        /// <returns>PartsInfo</returns>
        public PartsInfo GetPartInfo(int p_idPart, int idCompany)
        {
            try
            {
                ParteModeloBLL bllParteModelo = new ParteModeloBLL(this.li);
                // The part is loaded once by its id and is then compared with each candidate in
                // memory.
                ParteModelo bddPart = bllParteModelo.SelectParteById(new ParteModelo() { IdParte = p_idPart });

                // Candidates are limited to the no-coded records of idCompany. The scan stops at
                // the first IsMatch, so when several records match, the order returned by the DAL
                // decides which one is used.
                IList<PartsInfo> parts = GetNoCodedPartsInfo(idCompany);
                foreach (PartsInfo info in parts)
                {
                    if (info.IsMatch(bddPart))
                    {
                        return info;
                    }
                }
                // When nothing matches, the method returns null instead of throwing, so every
                // caller has to check for it.
                return null;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                {
                    mapper.RollBackTransaction();
                }
                //Throw error tro controller
                if (ex is SupplyTrackException)
                {
                    throw ex;
                }
                else
                {
                    throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
                }
            }
        }

        /// <summary>
        /// Gets the Route asociated to the Part
        /// </summary>
        /// <param name="p_idPart">Part ID</param>
        /// <returns>Route ID</returns>
        public int? GetIdRoute(int p_idPart, int idCompany)
        {
            // Null comes back both when no record matches and when the matched record has no
            // IdDefaultRoute, and the caller cannot tell these two cases apart.
            PartsInfo info = GetPartInfo(p_idPart, idCompany);
            if (info != null)
            {
                return info.IdDefaultRoute;
            }
            return null;
        }

        /// <summary>
        /// Updates the Route asociated to the Part
        /// </summary>
        /// <param name="p_idPart">Part ID</param>
        /// <param name="p_idRoute">Route ID</param>
        public void UpdateRoute(int p_idPart, int? p_idRoute, int idCompany)
        {
            try
            {
                PartsInfoDAL dao = new PartsInfoDAL();

                // The record is found by matching rather than by id, so only a part that matches a
                // no-coded record of idCompany can have its route changed.
                PartsInfo info = GetPartInfo(p_idPart, idCompany);
                if (info != null)
                {
                    // p_idRoute may be null and is copied onto the record unchanged before
                    // dao.Update.
                    info.IdDefaultRoute = p_idRoute;
                    dao.Update(info);
                }
                else
                {
                    // A missing record is raised as a NullReferenceException carrying the part id.
                    // It is not a SupplyTrackException, so the handler below rethrows it wrapped
                    // in SupplyTrackUnhandledException.
                    throw new NullReferenceException("There is not object PartsInfo for the part with the ID: " + p_idPart + ".");
                }
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                {
                    mapper.RollBackTransaction();
                }
                //Throw error tro controller
                if (ex is SupplyTrackException)
                {
                    throw ex;
                }
                else
                {
                    throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
                }
            }
        }
        #endregion
    }//end of class PartsInfoBLL
}//end of namespace SupplyTrack.BLL
