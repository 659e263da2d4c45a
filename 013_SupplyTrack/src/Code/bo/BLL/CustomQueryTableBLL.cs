/*
 * Reads the tables and columns offered for building custom queries, using a fresh
 * CustomQueryTableDAL in each call. Every method gives the DAL this BLL's mapper, so the query
 * runs in the session the error handling checks. All methods share one error path. A
 * SupplyTrackException rolls back any open transaction and is rethrown. Any other exception rolls
 * back and is wrapped in SupplyTrackUnhandledException, together with the connection, the user
 * login and the current request URL. A successful call returns the DAL's list as is.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Data.SqlClient;
using SupplyTrack.Tools;
using SupplyTrack.Exceptions;

namespace SupplyTrack.BLL
{
    public class CustomQueryTableBLL : GenericBLL<CustomQueryTable, CustomQueryTableDAL, int, CustomQueryTable>
    {

        public CustomQueryTableBLL(LoginInfo info)
            : base(info)
        {
        }

        #region Metodos Generados

        /// <summary>
        /// Obtiene la lista de tablas disponibles para generar consultas personalizadas 
        /// </summary>
        /// <param name="param">Objeto CustomQueryTable</param>
        /// <returns>Lista de CustomQueryTable</returns>
        public IList<CustomQueryTable> SelectTable(CustomQueryTable param)
        {
            CustomQueryTableDAL _dal = new CustomQueryTableDAL();
            // Sharing mapper makes the DAL use the same session that the catch blocks below test
            // and roll back.
            _dal.Map = mapper;

            // Stays null only when the DAL throws, and in that case the return is never reached.
            IList<CustomQueryTable> _lst = null;
            try
            {
                _lst = _dal.SelectTable(param);
            }
            catch (SupplyTrackException expRepetPk)
            {
                // Rolls back only when a session is open, so a failure before any session started
                // is rethrown without touching the mapper.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw expRepetPk;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                // HttpContext.Current is read directly to get the URL, so building this wrapper
                // depends on running inside a web request.
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return _lst;
        }

        /// <summary>
        /// Obtiene la lista de columnas disponibles para generar consultas personalizadas de una tabla 
        /// </summary>
        /// <param name="param">Objeto CustomQueryTable</param>
        /// <returns>Lista de CustomQueryTable</returns>
        public IList<CustomQueryTable> SelectColumn(CustomQueryTable param)
        {
            // Same DAL setup and error handling as SelectTable; here the DAL returns the columns
            // for the table described by param.
            CustomQueryTableDAL _dal = new CustomQueryTableDAL();
            _dal.Map = mapper;

            IList<CustomQueryTable> _lst = null;
            try
            {
                _lst = _dal.SelectColumn(param);
            }
            catch (SupplyTrackException expRepetPk)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw expRepetPk;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return _lst;
        }

        /// <summary>
        /// Obtiene la lista de nombre de columnas disponibles para generar consultas personalizadas de una tabla 
        /// </summary>
        /// <param name="param">Objeto CustomQueryTable</param>
        /// <returns>Lista de CustomQueryTable</returns>
        public IList<CustomQueryTable> SelectColumnDescription(CustomQueryTable param)
        {
            // Same pattern as SelectColumn, but the DAL query returns the column names used as
            // descriptions.
            CustomQueryTableDAL _dal = new CustomQueryTableDAL();
            _dal.Map = mapper;

            IList<CustomQueryTable> _lst = null;
            try
            {
                _lst = _dal.SelectColumnDescription(param);
            }
            catch (SupplyTrackException expRepetPk)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw expRepetPk;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return _lst;
        }

        /// <summary>
        /// Obtiene la lista de tablas disponibles para generar consultas personalizadas 
        /// </summary>        
        /// <returns>Lista de CustomQueryTable</returns>
        public IList<CustomQueryTable> SelectTableCode()
        {
            // Takes no filter, so the DAL alone decides which rows form the list; error handling
            // matches SelectTable.
            CustomQueryTableDAL _dal = new CustomQueryTableDAL();
            _dal.Map = mapper;

            IList<CustomQueryTable> _lst = null;
            try
            {
                _lst = _dal.SelectTableCode();
            }
            catch (SupplyTrackException expRepetPk)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw expRepetPk;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return _lst;
        }

        /// <summary>
        /// Obtiene la lista de columnas disponibles para generar consultas personalizadas de una tabla 
        /// </summary>        
        /// <returns>Lista de CustomQueryTable</returns>
        public IList<CustomQueryTable> SelectColumnCode()
        {
            // Unfiltered column list with the same mapper sharing and rollback rules as the other
            // methods.
            CustomQueryTableDAL _dal = new CustomQueryTableDAL();
            _dal.Map = mapper;

            IList<CustomQueryTable> _lst = null;
            try
            {
                _lst = _dal.SelectColumnCode();
            }
            catch (SupplyTrackException expRepetPk)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw expRepetPk;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return _lst;
        }

        #endregion
    }
}
