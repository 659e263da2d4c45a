/*
 * Business layer for the synchronization hub. It passes reads of pending sync objects and sync
 * companies straight to a SyncObjectDAL built over the same server session. It wraps each write of
 * a synced object in a locked, committed transaction.
 */
using System.Collections.Generic;
using SupplyTrack.InventoryEngine.DAL;
using InventoryEngine.Shared.Communication.Synchronization;
using InventoryEngine.Shared.Exceptions;
using InventoryEngine.Shared.Communication;
using Brimelor.Shared.ORM.DataAccess;

namespace SupplyTrack.InventoryEngine.BLL
{
    public class SyncObjectBLL : GenericServerBLL
    {

        /// <summary>
        /// Per-instance lock, so only SyncObject calls on the same SyncObjectBLL are serialized;
        /// separate instances do not block each other.
        /// </summary>
        private readonly object lock_sync;
        
        private readonly SyncObjectDAL dal;
        
        public SyncObjectBLL(ServerSession session)
            : base(session)
        {
            this.dal = new SyncObjectDAL(this);
            lock_sync = new object();
        }

        /// <summary>
        /// Método delegado utilizado para la actualizar los registros con el estado
        /// del proceso de sincronización
        /// </summary>
        /// <param name="count">Total de registros que han sido actualizados</param>
        public delegate void UpdateStatus(long count);

        /// <summary>
        /// Records reach the caller through action as they are read, and the DAL's int result is
        /// returned unchanged.
        /// </summary>
        public int SelectSyncObjects<T>(int IdSynchronization, int IdCompany, string DischargeMode, string TaxID, ObjectReaderDelegate<T> action) where T : ServiceObject
        {
            return dal.SelectSyncObjects(IdSynchronization, IdCompany, DischargeMode, TaxID,action);
        }

        public IList<SyncCompany> SelectSyncCompany()
        {
            return dal.SelectSyncCompanyObjects();
        }

        public SyncCompany SelectSyncCompany(int IdEntidad)
        {
            return dal.SelectSyncCompany(IdEntidad);
        }


        public void SyncObject(int IdCompany, int IdSyncWindow, SyncObject syncObject)
        {
            lock (this.lock_sync)
            {
                using (DataTransaction tran = Session.Connection.CreateTransaction())
                {
                    dal.SyncObject(IdCompany, IdSyncWindow, syncObject);
                    // Commit is set only after the DAL write returns, so if that write throws, the
                    // transaction is disposed with Commit still unset.
                    tran.Commit = true;
                }
            }
        }



    }
}
