/*
 * Looks up data dictionary columns and tables through a DataDictionaryDAL bound to the mapper of
 * the base class, and returns the DAL result unchanged. All four lookups share the same error
 * handling: any session the mapper has open is rolled back, then a SupplyTrackException is
 * rethrown as is, and any other exception is wrapped in a SupplyTrackUnhandledException together
 * with the connection, the login and the current request URL. No method here begins a transaction
 * itself, so the rollback affects a session the caller already opened on the same mapper.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using System.Web;
using SupplyTrack.Exceptions;

namespace SupplyTrack.BLL
{
    public class DataDictionaryBLL : GenericBLL<DataDictionary, DataDictionaryDAL, int, DataDictionaryFinder>
    {
        public DataDictionaryBLL(LoginInfo info) : base(info) { }

        public DDColumn GetColumnByPublicCode(DataDictionaryFinder param)
        {
            DataDictionaryDAL objDAL = new DataDictionaryDAL();
            // Setting Map makes the DAL run on the same mapper whose session the catch blocks
            // check and roll back.
            objDAL.Map = mapper;

            // This stays null when the DAL finds no column, and callers receive that null.
            DDColumn objResult = null;

            try
            {
                objResult = objDAL.SelectColumnByPublicCode(param);
            }
            catch (SupplyTrackException ex)
            {
                // The rollback runs only if a session is open, so a failed read outside a
                // transaction just rethrows.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                // Building the wrapper reads HttpContext.Current's request URL, so this path
                // expects to run inside an HTTP request.
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return objResult;
        }

        /// <summary>
        /// Same pattern as the public-code lookup, but the DAL selects the column by its ID.
        /// </summary>
        public DDColumn GetColumnByID(DataDictionaryFinder param)
        {
            DataDictionaryDAL objDAL = new DataDictionaryDAL();
            objDAL.Map = mapper;

            DDColumn objResult = null;

            try
            {
                objResult = objDAL.SelectColumnByID(param);
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return objResult;
        }

        /// <summary>
        /// Returns the list of columns the DAL finds for the table ID in the finder, or null if the
        /// DAL gives null.
        /// </summary>
        public IList<DDColumn> GetColumnsByTableID(DataDictionaryFinder param)
        {
            DataDictionaryDAL objDAL = new DataDictionaryDAL();
            objDAL.Map = mapper;

            IList<DDColumn> objResult = null;

            try
            {
                objResult = objDAL.SelectColumnsByTableID(param);
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return objResult;
        }

        /// <summary>
        /// Returns a single table, selected by the ID in the finder.
        /// </summary>
        public DDTable GetTableByID(DataDictionaryFinder param)
        {
            DataDictionaryDAL objDAL = new DataDictionaryDAL();
            objDAL.Map = mapper;

            DDTable objResult = null;

            try
            {
                objResult = objDAL.SelectTableByID(param);
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return objResult;
        }
    }
}
