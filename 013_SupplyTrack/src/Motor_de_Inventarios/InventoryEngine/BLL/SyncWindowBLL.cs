/*
 * Business layer for synchronization windows of the inventory engine, bound to a server session.
 * Every method except CreateExpressWindow builds a new SyncWindowDAL over this instance and
 * forwards its arguments unchanged. This class therefore adds no checks of its own.
 */
using System;
using SupplyTrack.Objects;
using SupplyTrack.InventoryEngine.DAL;
using Brimelor.Shared.ORM.DataAccess;
using SupplyTrack.Shared.Communication;

namespace SupplyTrack.BLL
{
    public class SyncWindowBLL : InventoryEngine.BLL.GenericServerBLL
    {


        public SyncWindowBLL(InventoryEngine.ServerSession session)
            : base(session)
        {
        }

        #region Public methods

        public Objects.SyncWindow OpenWindow(int IdCompany, string Responsible, SyncWindowStatus Status,
               char RequestDataBaseControlBy, string CompaniesIDs)
        {
            SyncWindowDAL syncWindowDAL = new SyncWindowDAL(this);
            return syncWindowDAL.OpenWindow(IdCompany, Responsible, Status, RequestDataBaseControlBy, CompaniesIDs);
        }

        public void CloseWindow(int IdSyncWindow, string Responsible, SyncWindowStatus Status)
        {
            SyncWindowDAL syncWindowDAL = new SyncWindowDAL(this);
            // CloseWindow returns nothing, so the only failure a caller sees here is an exception
            // from the DAL.
            syncWindowDAL.CloseWindow(IdSyncWindow, Responsible, Status);
        }

        public SyncWindow SelectByGuid(Guid guid)
        {
            SyncWindowDAL syncWindowDAL = new SyncWindowDAL(this);
            return syncWindowDAL.SelectByGuid(guid);
        }

        public SyncWindow SelectByPrimaryKey(int IdSyncWindow)
        {
            SyncWindowDAL syncWindowDAL = new SyncWindowDAL(this);
            return syncWindowDAL.SelectByPrimaryKey(IdSyncWindow);
        }

        /// <summary>
        /// Crea la ventana de sincronización para la sincronización express
        /// </summary>
        public SyncWindow.Express CreateExpressWindow(int IdCompany, string Responsible)
        {
            // Unlike the other methods, no DAL is used; the express window is built directly from
            // the session with the company and responsible person.
            var syncWindow = new SyncWindow.Express(Session, IdCompany, Responsible);
            return syncWindow;
        }

        public SyncWindow CheckOpenWindow(int IdSyncWindow)
        {
            SyncWindowDAL syncWindowDAL = new SyncWindowDAL(this);
            // Returns whatever window the DAL's CheckOpenWindow gives back for this id.
            return syncWindowDAL.CheckOpenWindow(IdSyncWindow);
        }

        #endregion Public methods
    }
}
