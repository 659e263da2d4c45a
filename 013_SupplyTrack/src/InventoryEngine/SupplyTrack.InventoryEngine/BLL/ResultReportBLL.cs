/*
 * Passes a synchronized result report to the data layer, tagged with the id of its sync window.
 * The constructor hands the session to the base class and builds the data object around this
 * instance.
 */
using BrimelorD.Logic.Common;
using BrimelorD.Logic.BLL;
using Brimelor.Shared.ORMapping;
using SupplyTrack.Objects;
// using SupplyTrack.InventoryEngine.Objects; // namespace declared nowhere
using SupplyTrack.InventoryEngine.DAL;

namespace SupplyTrack.InventoryEngine.BLL
{
    public class ResultReportBLL : GenericServerBLL
    {
        private readonly ResultReportDAL dal;

        public ResultReportBLL(ServerSession session)
            : base(session)
        {
            dal = new ResultReportDAL(this);
        }

        public void SyncObject(SupplyTrack.Objects.SyncWindow window, global::InventoryEngine.Shared.Communication.Synchronization.SyncResultReport syncObj)
        {
            // Only the window's id goes on to the data layer; no other part of the window is read
            // here.
            dal.SyncObject(window.IdSyncWindow, syncObj);
        }

    }
}
