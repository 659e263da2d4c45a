// Written for the build: data access of the inventory engine's data synchronizations (SynchronizationBLL), after the
// other server DALs (SyncWindowDAL, ExternalApplicationDAL): one template command per method, named as the method.
// ProcessVersion, DestroyObject and ServiceObject are InventoryEngine.Shared's (004_External).
using System;
using System.Collections.Generic;
using global::InventoryEngine.Shared.Communication;
using global::InventoryEngine.Shared.Communication.Actions;
using global::InventoryEngine.Shared.Communication.Synchronization;
using SupplyTrack.BLL;

namespace SupplyTrack.InventoryEngine.DAL
{
    internal class SynchronizationDAL : GenericServerDAL<SynchronizationBLL>
    {
        public SynchronizationDAL(SynchronizationBLL bll) : base(bll) { }

        /// <summary>Opens a synchronization of the company requested by the user; returns its id.</summary>
        internal Int32 InsertSynchronization(Int32 IdCompany, String IdUser)
        {
            return CreateTemplateCommand("InsertSynchronization")
                .AddParameter("@IdCompany", IdCompany)
                .AddParameter("@IdUser", IdUser)
                .ExecuteScalar<Int32>();
        }

        /// <summary>Keeps a version the client holds of an object.</summary>
        internal void InsertSynchronizationVersion(Int32 IdSynchronization, ProcessVersion version)
        {
            CreateTemplateCommand("InsertSynchronizationVersion")
                .AddParameter("@IdSynchronization", IdSynchronization)
                .AddParameter("@ObjectGuid", version.ObjectGuid)
                .AddParameter("@ObjectType", version.ObjectType)
                .AddParameter("@ObjectVersion", version.ObjectVersion)
                .ExecuteUpdate();
        }

        internal void DeleteSynchronization(Int32 IdSynchronization)
        {
            CreateTemplateCommand("DeleteSynchronization")
                .AddParameter("@IdSynchronization", IdSynchronization)
                .ExecuteUpdate();
        }

        /// <summary>Marks which of the client's versions of an object type still exist on the server.</summary>
        internal void UpdateSynchronizationVersionExists(Int32 IdSynchronization, Int32 IdCompany, string DischargeMode, string TaxID, string ObjectType)
        {
            CreateTemplateCommand("UpdateSynchronizationVersionExists")
                .AddParameter("@IdSynchronization", IdSynchronization)
                .AddParameter("@IdCompany", IdCompany)
                .AddParameter("@DischargeMode", DischargeMode)
                .AddParameter("@TaxID", TaxID)
                .AddParameter("@ObjectType", ObjectType)
                .ExecuteUpdate();
        }

        /// <summary>Objects the client holds that the server no longer has.</summary>
        internal IList<DestroyObject> SelectDestroyObjects(Int32 IdSynchronization)
        {
            return CreateTemplateCommand("SelectDestroyObjects")
                .AddParameter("@IdSynchronization", IdSynchronization)
                .ExecuteObjects<DestroyObject>();
        }

        /// <summary>Versions of the given object types (comma list) the window applied for the synchronization.</summary>
        internal IList<ProcessVersion> SelectExistsVersions(Int32 IdSyncWindow, Int32 IdSynchronization, string ObjectTypes)
        {
            return CreateTemplateCommand("SelectExistsVersions")
                .AddParameter("@IdSyncWindow", IdSyncWindow)
                .AddParameter("@IdSynchronization", IdSynchronization)
                .AddParameter("@ObjectTypes", ObjectTypes)
                .ExecuteObjects<ProcessVersion>();
        }

        /// <summary>Version the server now holds of a synced object.</summary>
        internal ProcessVersion SelectVersionsForObject(ServiceObject block)
        {
            SyncObject obj = (SyncObject)block;
            return CreateTemplateCommand("SelectVersionsForObject")
                .AddParameter("@ObjectGuid", obj.ObjectGuid)
                .AddParameter("@ObjectType", obj.ObjectType)
                .ExecuteObject<ProcessVersion>();
        }
    }
}
