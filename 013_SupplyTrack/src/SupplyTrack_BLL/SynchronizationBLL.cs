/*
 * Business layer for synchronization records, working over a server session. Every method forwards
 * straight to one SynchronizationDAL created in the constructor. A record is created with
 * InsertSynchronization, which returns its id; that id then keys the version, existence,
 * destroy-object and delete calls. The two internal version queries are visible only inside this
 * assembly.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.InventoryEngine;
using SupplyTrack.InventoryEngine.BLL;
using SupplyTrack.InventoryEngine.DAL;
using global::InventoryEngine.Shared.Communication.Actions;
using global::InventoryEngine.Shared.Communication;

namespace SupplyTrack.BLL
{

    public class SynchronizationBLL : GenericServerBLL
    {

        #region Constructors

        public SynchronizationBLL(ServerSession session)
            : base(session)
        {
            // The DAL receives this BLL, so it depends on the session state held by the base
            // class.
            dal = new SynchronizationDAL(this);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Assigned once in the constructor and never replaced.
        /// </summary>
        private readonly SynchronizationDAL dal;

        #endregion

        #region Business Methods

        /// <summary>
        /// Returns the id of the new synchronization, which the other methods then take as
        /// IdSynchronization.
        /// </summary>
        public Int32 InsertSynchronization(Int32 IdCompany, String IdUser)
        {
            return dal.InsertSynchronization(IdCompany, IdUser);
        }

        public void InsertSynchronizationVersion(Int32 IdSynchronization, ProcessVersion version)
        {
            dal.InsertSynchronizationVersion(IdSynchronization, version);
        }

        public void DeleteSynchronization(Int32 IdSynchronization)
        {
            dal.DeleteSynchronization(IdSynchronization);
        }

        public void UpdateSynchronizationVersionExists(Int32 IdSynchronization, Int32 IdCompany, string DischargeMode, string TaxID, string ObjectType)
        {
             dal.UpdateSynchronizationVersionExists(IdSynchronization, IdCompany, DischargeMode, TaxID, ObjectType);
        }

        public IList<DestroyObject> SelectDestroyObjects(Int32 IdSynchronization)
        {
            return dal.SelectDestroyObjects(IdSynchronization);
        }

        /// <summary>
        /// ObjectTypes is passed through as a single string, and the DAL query decides how it is
        /// read.
        /// </summary>
        internal IList<ProcessVersion> SelectExistsVersions(Int32 IdSyncWindow, Int32 IdSynchronization, string ObjectTypes)
        {
            return dal.SelectExistsVersions(IdSyncWindow, IdSynchronization, ObjectTypes);
        }

        internal ProcessVersion SelectVersionsForObject(ServiceObject block)
        {
            return dal.SelectVersionsForObject(block);
        }
        #endregion

    }
}
