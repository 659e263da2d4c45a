/*
 * Sends the master-file list of companies to an external application as one service process tied
 * to the company-synchronization service type. The request side reads nothing from the input
 * stream and only marks progress as complete. The response side selects the sync companies through
 * a BLL bound to the session and streams each one, advancing progress per object. Direct reads of
 * service objects are refused.
 */
using System;
using System.Collections.Generic;

using SupplyTrack.Objects;
using SupplyTrack.Exceptions;

using SupplyTrack.InventoryEngine.Service;
using SupplyTrack.InventoryEngine.BLL;
using SupplyTrack.Tools;

using InventoryEngine.Shared.Communication;
using InventoryEngine.Shared.Communication.CommonData;
using InventoryEngine.Shared.Communication.Maquiladora;
using InventoryEngine.Shared.Communication.MasterFileSync;
using InventoryEngine.Shared.Communication.Synchronization;
using InventoryEngine.Shared.Tools;

namespace SupplyTrack.InventoryEngine.Processes
{
    public class CompanySynchronizationProcess : ServiceProcess
    {

        private readonly SyncObjectBLL syncObjectBLL;

        public CompanySynchronizationProcess(ServerSession session, ExternalApplication application)
            : base(ServiceType.SendMasterFileSynchronizationCompany, session, application)
        {
            this.syncObjectBLL = new SyncObjectBLL(this.Session);
        }

        override protected void read_request(ServiceStream input, ProgressMeter progress, Queue<ServiceObject> service_objects)
        {
            // The input stream and queue are not read. Progress is simply set to 1 of 1.
            progress.Status = "Sending companies...";
            progress.Total = 1;
            progress.Value = 1;
        }

        override protected void write_response(ServiceStream output, ProgressMeter progress)
        {
            var sync_company_list = this.syncObjectBLL.SelectSyncCompany();

            // Progress is reset to count the companies actually sent. With 5 companies it moves
            // from 0/5 to 5/5, and an empty list leaves it at 0/0.
            progress.Total = sync_company_list.Count;
            progress.Value = 0;

            foreach (SyncCompany sync_company in sync_company_list)
            {
                output.SendObject(sync_company);

                progress.Value += 1;
            }
        }

        override protected void finished_connection(){
        }

        public override void read_service_objects(Queue<ServiceObject> service_objects)
        {
            // This process has no service objects to read, so any direct call fails with
            // NotSupportedException.
            throw new NotSupportedException();
        }
    }
}
