/*
 * Exposes four ledger-account queries, each a thin wrapper that runs one LedgerAccountDAL method
 * for a LedgerAccountFinder inside its own transaction on the class's shared mapper. Every method
 * follows the same steps: build a DAL bound to the mapper, begin, query, commit, and on failure
 * roll back an open session before rethrowing. SupplyTrackException passes through unchanged,
 * while any other exception is wrapped with the connection, login and request URL, which requires
 * HttpContext.Current.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Collections.Generic;
using System.Web;
using System.Net.Mail;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Clase de BLL para la tabla de LedgerAccount
    /// </summary>
    public class LedgerAccountBLL : GenericBLL<LedgerAccount, LedgerAccountDAL, int, LedgerAccountFinder>
    {
        public LedgerAccountBLL(LoginInfo info)
            : base(info)
        {
        }

        #region SELECT
        /// <summary>
        /// Metodo que obtiene de la base de datos un Subaccount
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual IList<LedgerAccount> SelectBySubAccount(LedgerAccountFinder param)
        {
            // Binding the DAL to this.mapper makes the query run inside the transaction begun
            // below.
            SupplyTrack.DAL.LedgerAccountDAL dal = new SupplyTrack.DAL.LedgerAccountDAL();
            dal.Map = this.mapper;
            IList<LedgerAccount> lstResult = null;
            try
            {
                // BeginTransaction comes before the query and CommitTransaction only after it
                // succeeds; if the query throws, the commit is skipped and the catch rolls back.
                mapper.BeginTransaction();
                lstResult = dal.SelectBySubAccount(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                // The IsSessionStarted check covers a failure thrown before or inside
                // BeginTransaction, when there may be no session to roll back.
                if (mapper.IsSessionStarted) { mapper.RollBackTransaction(); }
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) { mapper.RollBackTransaction(); }
                throw new SupplyTrackUnhandledException(ex, Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            // lstResult starts as null and is only returned after a successful commit, so callers
            // get either the DAL's list or an exception.
            return lstResult;
        }


       
         /// <summary>
        /// Bug#4932 Causa de la revision 
        /// Metodo que se conecta al metodo de DAL para traer todas las cuentas de mayor sin importar en que compañia esten
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual IList<LedgerAccount> SelectAllLedgerAccount(LedgerAccountFinder param)
        {
            // Same transaction pattern as SelectBySubAccount; only the DAL method differs, so a
            // change to the error handling has to be repeated in all four methods.
            SupplyTrack.DAL.LedgerAccountDAL dal = new SupplyTrack.DAL.LedgerAccountDAL();
            dal.Map = this.mapper;
            IList<LedgerAccount> lstResult = null;
            try
            {
                mapper.BeginTransaction();
                lstResult = dal.SelectAllLedgerAccount(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted) { mapper.RollBackTransaction(); }
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) { mapper.RollBackTransaction(); }
                throw new SupplyTrackUnhandledException(ex, Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return lstResult;
        }

          /// <summary>
        /// Metodo que se conecta al dal para traer todas las cuentas de mayor relacionadas a un costo
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual IList<LedgerAccount> SelectByCostCenter(LedgerAccountFinder param)
        {
            SupplyTrack.DAL.LedgerAccountDAL dal = new SupplyTrack.DAL.LedgerAccountDAL();
            dal.Map = this.mapper;
            IList<LedgerAccount> lstResult = null;
            try
            {
                mapper.BeginTransaction();
                // The finder is passed through unchanged; which of its fields drive the
                // cost-center filter is decided in LedgerAccountDAL.SelectByCostCenter.
                lstResult = dal.SelectByCostCenter(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted) { mapper.RollBackTransaction(); }
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) { mapper.RollBackTransaction(); }
                throw new SupplyTrackUnhandledException(ex, Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return lstResult;
        }


        /// <summary>
         /// BUG 6386
         /// Se utiliza CUANDO SE TRAEN LAS CUENTAS DE MAYOR SE TRAEN TODAS LAS CUENTAS HIJAS Y RELACIONADAS
         /// </summary>
         /// <param name="param"></param>
         /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual IList<LedgerAccount> SelectAccountRelated(LedgerAccountFinder param)
        {
            SupplyTrack.DAL.LedgerAccountDAL dal = new SupplyTrack.DAL.LedgerAccountDAL();
            dal.Map = this.mapper;
            IList<LedgerAccount> lstResult = null;
            try
            {
                mapper.BeginTransaction();
                // Whether child and related accounts come back is decided by the DAL query; this
                // layer adds no filtering or merging of the returned list.
                lstResult = dal.SelectAccountRelated(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stex)
            {
                if (mapper.IsSessionStarted) { mapper.RollBackTransaction(); }
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) { mapper.RollBackTransaction(); }
                throw new SupplyTrackUnhandledException(ex, Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return lstResult;
        }
        #endregion
    }
}
