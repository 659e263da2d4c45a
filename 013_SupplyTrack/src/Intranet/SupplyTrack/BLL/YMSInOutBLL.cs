/*
 * Wraps the data-access object for YMS in/out records in business-layer calls, and each call
 * creates a fresh DAL bound to the mapper inherited from the base class. Most public methods share
 * one pattern: begin a transaction on the mapper, make a single DAL call, commit, and on failure
 * roll back if a session is open before rethrowing. A SupplyTrackException passes through as is,
 * while any other exception is wrapped with the connection, the user login and the current request
 * URL. DeleteYMSInOutByReceptionYMS is the exception, calling the DAL with no transaction handling
 * at all.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.XPath;
using System.Collections;
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;

namespace SupplyTrack.BLL
{
    public class YMSInOutBLL : GenericBLL<YMSInOut, YMSInOutDAL, int, YMSInOut>
    {
        #region Constructor
        public YMSInOutBLL(LoginInfo info)
            : base(info)
        {
        }
        #endregion

        #region IUDS
        /// <summary>
        /// Insert de una instancia de la tabla ymsinout
        /// </summary>
        /// <param name="ymsInOut">Instancia de la tabla ymsinout</param>
        /// <returns></returns>
        public override int Insert(YMSInOut ymsInOut)
        {
            YMSInOutDAL ymsInOutDAL = new YMSInOutDAL();
            // Assigning the mapper makes the DAL work through the same object whose transaction is
            // begun and committed below; every method here repeats this before touching the DAL.
            ymsInOutDAL.Map = this.mapper;
            try
            {
                this.mapper.BeginTransaction();

                #region dal
                try
                {
                    // The key returned by the DAL is written back onto the caller's object, so the
                    // argument itself carries the new id after the call, and the same value is
                    // returned at the end.
                    ymsInOut.IdYMSInOut = ymsInOutDAL.Insert(ymsInOut);
                }
                catch (Exception e)
                {
                    // Any DAL failure, a SupplyTrackException included, is rewrapped here as a
                    // plain Exception that keeps only the message. It therefore skips the
                    // SupplyTrackException handler below and ends up wrapped as unhandled; only
                    // exceptions raised outside this inner try can match that first handler.
                    throw (new Exception("Error - Tier:DAL; Location:YMSInOutBLL.cs; Class:YMSInOutDAL; Method:Insert;\n"
                        + e.Message));
                }
                #endregion

                #region commit
                this.mapper.CommitTransaction();
                #endregion
            }
            catch (SupplyTrackException ste)
            {
                // The rollback is guarded by IsSessionStarted, so a failure raised while no
                // session is open goes straight to the rethrow.
                if (this.mapper.IsSessionStarted)
                    this.mapper.RollBackTransaction();

                throw ste;
            }
            catch (Exception e)
            {
                if (this.mapper.IsSessionStarted)
                    this.mapper.RollBackTransaction();

                // Building the wrapper reads HttpContext.Current, so this path assumes it runs
                // inside an HTTP request. The wrapper records the connection, the login from the
                // base class's login info and the request URL.
                throw new SupplyTrackUnhandledException(e, this.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return ymsInOut.IdYMSInOut;
        }

        /// <summary>
        /// Actualiza de manera integral la intancia de la tabla ymsinout
        /// </summary>
        /// <param name="ymsInOut">Intancia de la tabla ymsinout</param>
        public override void Update(YMSInOut ymsInOut)
        {
            YMSInOutDAL ymsInOutDAL = new YMSInOutDAL();
            ymsInOutDAL.Map = this.mapper;
            try
            {
                this.mapper.BeginTransaction();

                #region dal
                try
                {
                    // Unlike Insert, nothing is written back to the argument and nothing is
                    // returned.
                    ymsInOutDAL.Update(ymsInOut);
                }
                catch (Exception e)
                {
                    throw (new Exception("Error - Tier:DAL; Location:YMSInOutBLL.cs; Class:YMSInOutDAL; Method:Update;\n"
                        + e.Message));
                }
                #endregion

                #region commit
                this.mapper.CommitTransaction();
                #endregion
            }
            catch (SupplyTrackException ste)
            {
                if (this.mapper.IsSessionStarted)
                    this.mapper.RollBackTransaction();

                throw ste;
            }
            catch (Exception e)
            {
                if (this.mapper.IsSessionStarted)
                    this.mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(e, this.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }
        #endregion
        /// <summary>
        /// Seleccionar instancias de inout x tipo de transporte
        /// </summary>
        /// <param name="culture"></param>
        /// <returns></returns>
        public IList<YMSInOut> SelectTransportType(string culture)
        {
            YMSInOutDAL ymsInOutDAL = new YMSInOutDAL();
            // The empty list is overwritten by the DAL result, so on success the caller gets
            // exactly the list the DAL produced.
            IList<YMSInOut> lstymsInOuts = new List<YMSInOut>();
            ymsInOutDAL.Map = this.mapper;

            try
            {
                // Even this read runs inside a begin/commit pair, which keeps the same rollback
                // and wrapping behaviour as the writes.
                this.mapper.BeginTransaction();

                #region dal
                try
                {
                    // The culture string is passed to the DAL unchanged.
                    lstymsInOuts = ymsInOutDAL.SelectTransportType(culture);
                }
                catch (Exception e)
                {
                    throw (new Exception("Error - Tier:DAL; Location:YMSInOutBLL.cs; Class:YMSInOutDAL; Method:SelectTransportType;\n"
                        + e.Message));
                }
                #endregion

                #region commit
                this.mapper.CommitTransaction();
                #endregion
            }
            catch (SupplyTrackException ste)
            {
                if (this.mapper.IsSessionStarted)
                    this.mapper.RollBackTransaction();

                throw ste;
            }
            catch (Exception e)
            {
                if (this.mapper.IsSessionStarted)
                    this.mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(e, this.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return lstymsInOuts;
        }

        /// <summary>
        /// Obtener registros de inout correspondientes a la recepcion
        /// </summary>
        /// <param name="idReception"></param>
        /// <returns></returns>
        public IList<YMSInOut> SelectYMSInOut(int idReception)
        {
            YMSInOutDAL ymsInOutDAL = new YMSInOutDAL();
            IList<YMSInOut> lstymsInOuts = new List<YMSInOut>();
            ymsInOutDAL.Map = this.mapper;

            try
            {
                this.mapper.BeginTransaction();

                #region dal
                try
                {
                    // Records are filtered by the reception id, and the list is returned as the
                    // DAL produced it.
                    lstymsInOuts = ymsInOutDAL.SelectYMSInOut(idReception);
                }
                catch (Exception e)
                {
                    throw (new Exception("Error - Tier:DAL; Location:YMSInOutBLL.cs; Class:YMSInOutDAL; Method:SelectYMSInOut;\n"
                        + e.Message));
                }
                #endregion

                #region commit
                this.mapper.CommitTransaction();
                #endregion
            }
            catch (SupplyTrackException ste)
            {
                if (this.mapper.IsSessionStarted)
                    this.mapper.RollBackTransaction();

                throw ste;
            }
            catch (Exception e)
            {
                if (this.mapper.IsSessionStarted)
                    this.mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(e, this.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return lstymsInOuts;
        }

        /// <summary>
        /// Borrar en forma física una instancia de YMSInout
        /// </summary>
        /// <param name="idYMSInOut"></param>
        public void DeleteYMSInOut(int idYMSInOut)
        {
            YMSInOutDAL ymsInOutDAL = new YMSInOutDAL();
            ymsInOutDAL.Map = this.mapper;
            try
            {
                mapper.BeginTransaction();
                #region dal
                try
                {
                    // Removes the row through the DAL's PhysicalDelete, inside the transaction
                    // begun above.
                    ymsInOutDAL.PhysicalDelete(idYMSInOut);
                }
                catch (Exception e)
                {
                    throw (new Exception("Error - Tier:DAL; Location:YMSInOutBLL.cs; Class:YMSInOutDAL; Method:DeleteYMSInOut;\n"
                        + e.Message));
                }
                #endregion
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ste)
            {
                if (this.mapper.IsSessionStarted)
                    this.mapper.RollBackTransaction();

                throw ste;
            }
            catch (Exception e)
            {
                if (this.mapper.IsSessionStarted)
                    this.mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(e, this.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        ///Obtiene un arreglo de strings con los IdYMSTransport y Código del tipo de transporte que corresponde al IdYMSInOut pasado
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<YMSInOut> SelectTransportTypeXCode(YMSInOut param)
        {
            YMSInOutDAL ymsInOutDAL = new YMSInOutDAL();
            ymsInOutDAL.Map = this.mapper;
            // Starts as null, but a DAL failure always ends in an exception, so the caller never
            // receives this initial null from a failed call.
            IList<YMSInOut> retList = null;

            try
            {
                mapper.BeginTransaction();
                // There is no inner try here. A SupplyTrackException from the DAL reaches the
                // first handler and is rethrown as is, and any other error is wrapped as unhandled
                // without the DAL location prefix.
                retList = ymsInOutDAL.SelectTransportTypeXCode(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ste)
            {
                if (this.mapper.IsSessionStarted)
                    this.mapper.RollBackTransaction();

                throw ste;
            }
            catch (Exception e)
            {
                if (this.mapper.IsSessionStarted)
                    this.mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(e, this.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return retList;
        }

        /// <summary>
        /// Calls the DAL on the shared mapper without beginning, committing or rolling back a
        /// transaction. Every failure, a SupplyTrackException included, becomes a plain Exception
        /// holding only the DAL message behind a location prefix.
        /// </summary>
        public void DeleteYMSInOutByReceptionYMS(int IdYMSReception)
        {
            YMSInOutDAL ymsInOutDAL = new YMSInOutDAL();
            ymsInOutDAL.Map = mapper;
            try
            {
                ymsInOutDAL.DeleteYMSInOutByReceptionYMS(IdYMSReception);
            }
            catch (Exception e)
            {
                throw new Exception("Error - Tier:DAL; Location:YMSInOutBLL.cs; Class:YMSInOutDAL; Method:DeleteYMSInOutByReceptionYMS;\n" + e.Message);
            }
        }
    }
}
