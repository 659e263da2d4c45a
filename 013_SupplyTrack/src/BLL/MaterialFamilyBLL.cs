/*
 * Reads material families for a finder through MaterialFamilyDAL, wrapping each read in a
 * transaction on the BLL's shared mapper. The three public methods follow the same steps: hand the
 * mapper to the DAL, begin, query, commit, and on failure roll back only if a session was started.
 * A SupplyTrackException is passed up as it is. Any other error is wrapped in
 * SupplyTrackUnhandledException with the connection, the login and the current request URL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.ComponentModel;

using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;

namespace SupplyTrack.BLL
{
    public class MaterialFamilyBLL : GenericBLL<MaterialDescription, MaterialFamilyDAL, Int32, MaterialDescriptionFinder>
    {

        #region Constructor

        public MaterialFamilyBLL(LoginInfo info)
            : base(info)
        {
        }

        #endregion

        #region MÉTODOS INTERNOS

        /// <summary>
        /// DataObjectMethod marks this as a Select method, so data-source designers such as
        /// ObjectDataSource can list it.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual IList<MaterialFamily> SelectAllFamilies(MaterialFamilyFinder finder)
        {

            MaterialFamilyDAL dao = new MaterialFamilyDAL();
            // Giving the DAL this BLL's mapper lets its query run in the transaction begun on that
            // same mapper below.
            dao.Map = this.mapper;
            IList<MaterialFamily> results = null;
            try
            {
                mapper.BeginTransaction();
                results = dao.SelectAllFamilies(finder);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                // The IsSessionStarted check means that a failure inside BeginTransaction itself
                // does not lead to a rollback on a session that never opened.
                if (mapper.IsSessionStarted)
                {
                    mapper.RollBackTransaction();
                }

                throw ex;
            }

            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                {
                    mapper.RollBackTransaction();
                }

                // The wrapper reads HttpContext.Current.Request, so this path expects to run
                // inside an HTTP request.
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return results;
        }

        /// <summary>
        /// Uses the same transaction and error handling as SelectAllFamilies, delegating to the
        /// DAL's SelectMaterialFamily2.
        /// </summary>
        public virtual IList<MaterialFamily> SelectMaterialFamily2(MaterialFamilyFinder finder)
        {

            MaterialFamilyDAL dao = new MaterialFamilyDAL();
            dao.Map = this.mapper;
            IList<MaterialFamily> results = null;
            try
            {
                mapper.BeginTransaction();
                results = dao.SelectMaterialFamily2(finder);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                {
                    mapper.RollBackTransaction();
                }

                throw ex;
            }

            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                {
                    mapper.RollBackTransaction();
                }

                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return results;
        }

        /// <summary>
        /// Same steps again, passing the finder unchanged to SelectMaterialFamilyByMultiple.
        /// </summary>
        public virtual IList<MaterialFamily> SelectMaterialFamilyByMultiple(MaterialFamilyFinder finder)
        {

            MaterialFamilyDAL dao = new MaterialFamilyDAL();
            dao.Map = this.mapper;
            IList<MaterialFamily> results = null;
            try
            {
                mapper.BeginTransaction();
                results = dao.SelectMaterialFamilyByMultiple(finder);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                {
                    mapper.RollBackTransaction();
                }

                throw ex;
            }

            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                {
                    mapper.RollBackTransaction();
                }

                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return results;
        }

        #endregion
    }
}
