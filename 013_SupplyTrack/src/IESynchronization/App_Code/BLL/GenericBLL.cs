/*
 * Business-layer wrapper over ResultNegativeDAL for synchronized negative results. Each method
 * forwards straight to the data layer and adds no logic of its own.
 */
using System.Data.SqlClient;
using SupplyTrack.Objects;
using Brimelor.Shared.ORM.BusinessLogic;
using Brimelor.Shared.ORM.DataAccess;
using Brimelor.Shared.ORM.IBatisNet.Common.Pagination;
using Brimelor.Shared.ORM.Objects;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Tools;
using Exceptions=Brimelor.Shared.ORM.Objects.Exceptions;
using SupplyTrack.InventoryEngine.BLL;
using InventoryEngine.Shared.Communication.Synchronization;

namespace SupplyTrack.InventoryEngine.BLL
{
    public class ResultNegativeBLL : GenericServerBLL
    {
        private readonly SupplyTrack.InventoryEngine.DAL.ResultNegativeDAL dal;

        public ResultNegativeBLL(ServerSession session) : base(session)
        {
            // The DAL is built once, kept readonly and handed this BLL instance, so every call on
            // this object goes through the same DAL.
            dal = new SupplyTrack.InventoryEngine.DAL.ResultNegativeDAL(this);
        }

        public void SyncObject(SyncWindow window, SyncResultNegative syncObj)
        {
            // Only the window's IdSyncWindow is passed to the DAL. A null window throws
            // NullReferenceException before the DAL is reached.
            dal.SyncObject(window.IdSyncWindow, syncObj);
        }

        internal void UpdateAvailableQuantityInvoiceDetail(SyncResultNegative syncResultNegative)
        {
            // Because this method is internal, only code in the same assembly can update the
            // available invoice-detail quantity through it.
            dal.UpdateAvailableQuantityInvoiceDetail(syncResultNegative);
        }
    }
}
