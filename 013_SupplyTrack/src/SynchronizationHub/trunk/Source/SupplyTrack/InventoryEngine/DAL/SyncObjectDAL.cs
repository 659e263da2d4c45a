/*
 * Data access for sync objects. Each operation builds a templated command whose template name is
 * derived from a CLR type name, binds parameters and runs it. There are readers for pending
 * objects and companies, and an update that commits one synced object.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.InventoryEngine.BLL;
using InventoryEngine.Shared;
using InventoryEngine.Shared.Communication;
using Brimelor.Shared.ORM.DataAccess;
using InventoryEngine.Shared.Communication.Synchronization;

namespace SupplyTrack.InventoryEngine.DAL
{
    class SyncObjectDAL : GenericServerDAL<SyncObjectBLL>
    {

        internal SyncObjectDAL(SyncObjectBLL bll) : base(bll) { }

        internal int SelectSyncObjects<T>(int IdSynchronization, int IdCompany, string DischargeMode, string TaxID, ObjectReaderDelegate<T> action)
        {
            // Drops the first four characters, so T = SyncCompany gives "Company". The result
            // names both the command template and the @ObjectType parameter, so a template must
            // exist for each T used.
            string ObjectType = typeof(T).Name.Substring(4);      // No incluye el prefijo Sync

            return CreateTemplateCommand(ObjectType)
                .AddParameter("@IdSynchronization", IdSynchronization)
                .AddParameter("@ObjectType", ObjectType)
                .AddParameter("@IdCompany", IdCompany)
                .AddParameter("@DischargeMode", DischargeMode)
                .AddParameter("@TaxID", TaxID)
                .ExecuteReader(action);
        }

        internal IList<SyncCompany> SelectSyncCompanyObjects()
        {
            return CreateTemplateCommand("Company")
                .ExecuteObjects<SyncCompany>();
        }

        internal SyncCompany SelectSyncCompany(int IdEntidad)
        {
            DataCommand command = CreateTemplateCommand("SelectSyncCompany");
            command.AddParameter("@IdEntidad", IdEntidad);

            SyncCompany SyncObject = command.ExecuteObject<SyncCompany>();

            return SyncObject;
        }

        internal void SyncObject(int IdCompany, int IdSyncWindow, SyncObject syncObject)
        {
            // The template is picked from the runtime type, so an object of class SyncCompany runs
            // "CommitSyncCompany". AddParameters then adds parameters taken from the object after
            // the two key parameters.
            string command = "Commit" + syncObject.GetType().Name;
            DataCommand cmd = CreateTemplateCommand(command);

            cmd.AddParameter("@pk_Company", IdCompany);
            cmd.AddParameter("@pk_IdSyncWindow", IdSyncWindow);
            cmd.AddParameters(syncObject);

            cmd.ExecuteUpdate();
        }

    }
}
