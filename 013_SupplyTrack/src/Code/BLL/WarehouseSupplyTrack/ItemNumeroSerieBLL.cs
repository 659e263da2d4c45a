/*
 * Business rules for item serial numbers: reads, inserts and physical deletes through
 * ItemNumeroSerieDAL. Each DAL is bound to this instance's shared mapper, so writes run in the
 * mapper's transaction.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using System.Web;

namespace SupplyTrack.BLL
{   
    public class ItemNumeroSerieBLL: GenericBLL<ItemNumeroSerie, ItemNumeroSerieDAL, int, ItemNumeroSerieFinder>
    {
        #region Constructor

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        /// <param name="info"></param>
        public ItemNumeroSerieBLL(LoginInfo info)
            : base(info)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Binds the shared mapper to a new DAL and returns its rows unchanged, with no exception
        /// wrapping.
        /// </summary>
        public IList<ItemNumeroSerie> Select(ItemNumeroSerieFinder finder)
        {
            ItemNumeroSerieDAL objItemNumeroSerieDAL = new ItemNumeroSerieDAL();
            objItemNumeroSerieDAL.Map = this.mapper;

            IList<ItemNumeroSerie> objList = objItemNumeroSerieDAL.Select(finder);
            return objList;
        }
        public void DeleteSerialNumber(ItemNumeroSerie itemNumeroSerie)
        {
            try
            {
                // Begin, delete and commit run on the same mapper. Only SupplyTrackException is
                // caught: it is rolled back if a session is open and rethrown. Any other exception
                // type leaves without a rollback here.
                this.mapper.BeginTransaction();
                ItemNumeroSerieDAL ItemNumeroSerieDal = new ItemNumeroSerieDAL();
                ItemNumeroSerieDal.Map = this.mapper;
                ItemNumeroSerieDal.PhysicalDelete(itemNumeroSerie);
                this.mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                if (this.mapper.IsSessionStarted)
                    this.mapper.RollBackTransaction();

                throw ex;
            }
        }
        public void InsertSerialNumber(ItemNumeroSerie itemNumeroSerie)
        {
            try
            {
                this.mapper.BeginTransaction();
                ItemNumeroSerieDAL ItemNumeroSerieDal = new ItemNumeroSerieDAL();
                ItemNumeroSerieDal.Map = this.mapper;
                ItemNumeroSerieDal.Insert(itemNumeroSerie);
                this.mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                // Rolls back only when the mapper reports an open session.
                if (this.mapper.IsSessionStarted)
                    this.mapper.RollBackTransaction();

                throw ex;
            }
            catch (Exception ex)
            {
                if (this.mapper.IsSessionStarted)
                    this.mapper.RollBackTransaction();

                // Any other error is wrapped with the connection, login and request URL after the
                // rollback.
                throw new SupplyTrackUnhandledException(ex, this.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        #endregion




    }
}
