/*
 * Sends one synchronized result report to the database by filling a named command template with
 * the report's fields and running it as an update. The class takes its business object through the
 * constructor and hands it to a generic base class, which provides CreateTemplateCommand.
 * SyncObject is the only operation added here.
 */
using SupplyTrack.InventoryEngine.BLL;
using InventoryEngine.Shared.Communication.Synchronization;
using Brimelor.Shared.ORM.DataAccess;

namespace SupplyTrack.InventoryEngine.DAL
{
    /// <summary>
    /// Data Access Layer para la entidad 'ResultReport'
    /// </summary>
    internal class ResultReportDAL : GenericServerDAL<ResultReportBLL>
    {
        #region Generated Code

        /// <summary>
        /// The business object is passed straight to the base class, and nothing else is set up.
        /// </summary>
        internal ResultReportDAL(ResultReportBLL bll)
            : base(bll)
        {
        }

        #endregion

        #region Custom Code

        internal void SyncObject(int IdSyncWindow, SyncResultReport syncObj)
        {
            // The parameter names added below must match the ones the "SyncObject" template uses,
            // so renaming either side alone breaks the call.
            DataCommand cmd = this.CreateTemplateCommand("SyncObject");
            cmd.AddParameter("@IdResultReport", syncObj.IdResultReport);
            cmd.AddParameter("@ReportName", syncObj.ReportName);
            cmd.AddParameter("@ReportDate", syncObj.ReportDate);
            cmd.AddParameter("@GuidIdCompany", syncObj.IdCompania);
            cmd.AddParameter("@Active", syncObj.Active);
            cmd.AddParameter("@BalanceValueBefore", syncObj.BalanceValueBefore);
            cmd.AddParameter("@BalanceQtyBefore", syncObj.BalanceQtyBefore);
            cmd.AddParameter("@InventoryValue", syncObj.InventoryValue);
            cmd.AddParameter("@FrozenInventoryValue", syncObj.FrozenInventoryValue);
            cmd.AddParameter("@NotFrozenInventoryValue", syncObj.NotFrozenInventoryValue);
            cmd.AddParameter("@DischargeValue", syncObj.DischargeValue);
            cmd.AddParameter("@BalanceValueAfter", syncObj.BalanceValueAfter);
            cmd.AddParameter("@BalanceQtyAfter", syncObj.BalanceQtyAfter);
            cmd.AddParameter("@GAPValue", syncObj.GAPValue);
            cmd.AddParameter("@TotalInventoryValue", syncObj.TotalInventoryValue);
            cmd.AddParameter("@SyncNumber", syncObj.SyncNumber);
            // Runs once, after all sixteen parameters are set, and nothing is read back.
            cmd.ExecuteUpdate();
        }
        #endregion
    }
}
