using SupplyTrack.InventoryEngine.DAL;
using SupplyTrack.Objects;

using InventoryEngine.Shared.Communication.Synchronization;
using System.Data.SqlClient;

namespace SupplyTrack.InventoryEngine.BLL {
    /// <summary>
    /// Generated automatically by CodeGenerator on 01/31/2011 02:43:43 p.m..
    /// This class represents the business logic of the ResultPositive object.
    /// </summary>
    public class ResultPositiveBLL : GenericServerBLL
    {
		private readonly ResultPositiveDAL dal;

		/// <summary>
		/// Default constructor.
		/// </summary>
		/// <param name="session">Server session information.</param>
		public ResultPositiveBLL(ServerSession session): base(session) {
			dal = new ResultPositiveDAL( this );
		}

		public void SyncObject(SyncWindow window, SyncResultPositive syncObj) 	{
			dal.SyncObject(window.IdSyncWindow, syncObj);
		}

        internal void UpdateImportExportFormQuantities(SyncImportExportFormDetail syncResultPositive) {
            dal.UpdateImportExportFormQuantities(syncResultPositive);
        }

        internal void UpdateAvailableQuantityInvoiceDetail(SyncInvoiceDetail syncInvoiceDetail) {
            dal.UpdateAvailableQuantityInvoiceDetail(syncInvoiceDetail);
        }
    }
}
