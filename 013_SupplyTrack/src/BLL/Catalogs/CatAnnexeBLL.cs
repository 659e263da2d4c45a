/*
 * Business logic for annex catalog entries, built on the generic catalog base and adding two
 * reads. Each read makes a new CatAnnexeDAL, gives it the inherited shared mapper, and passes the
 * call through. On failure it rolls back any open mapper session. Project SupplyTrackException
 * errors are rethrown as they are. Any other error is wrapped with the connection, the user's
 * login and the current request URL.
 */
using System;
using System.Web;
using System.Collections.Generic;
using System.ComponentModel;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Inherits the standard catalog operations; the annex type and the CatalogFinder filter are
    /// fixed by the generic arguments.
    /// </summary>
    public class CatAnnexeBLL : GenericCatalogBLL<CatAnnexe, CatAnnexeDAL, int, CatalogFinder>
    {
        public CatAnnexeBLL(LoginInfo info) : base(info) { }


        public IList<CatAnnexe> SelectServiceAnnexe()
        {
            CatAnnexeDAL dal = new CatAnnexeDAL();
            dal.Map = mapper;

            CatalogFinder param = new CatalogFinder();
            // The finder is fixed to type code "S", active rows only and the caller's culture, so
            // callers pass no filter of their own.
            param.Type = "S";
            param.Activo = true;
            param.Culture = culture;
            IList<CatAnnexe> list = null;
            try
            {
                list = dal.Select(param);

            }
            catch (SupplyTrackException se)
            {
                // Rollback is attempted only when the mapper has a session open, so a plain read
                // outside a transaction goes straight to the rethrow.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw se;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                // The wrapper reads the URL from HttpContext.Current, so this branch assumes it
                // runs inside a web request.
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return list;
        }

        /// <summary>
        /// Carga los datos en un objeto del tipo CatAnnexe basado
        /// en los filtros que se le indiquen en CatalogFinder.
        /// </summary>
        /// <param name="param">Los filtros para el query.</param>
        /// <returns>Los datos se cargan en un objeto del tipo CatAnnexe</returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual CatAnnexe SelectObject(CatalogFinder param)
        {
            // Same shape as SelectServiceAnnexe, but the caller supplies the filters and a single
            // object is returned.
            CatAnnexeDAL dal = new CatAnnexeDAL();
            dal.Map = mapper;
            CatAnnexe ccc;
            try
            {
                ccc = dal.SelectObject(param);
            }
            catch (SupplyTrackException se)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw se;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return ccc;
        }
    }
}
