/*
 * Historical-cost data access that names select, single select, insert and update statements, and
 * adds one update that also writes a log action entry.
 */
using SupplyTrack.Objects;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace SupplyTrack.DAL
{
    public class HistoricalCostDAL : GenericDAL<HistoricalCost, int, SupplyTrack.Objects.HistoricalCostFinder>
    {
        public HistoricalCostDAL()
        {
            selectString = "SelectHistoricalCost";
            selectObjectString = "SelectObjectHistoricalCost";
            insertString = "InsertHistoricalCost";
            updateString = "UpdateObjectHistoricalCost";
        }

        public void UpdateAllFinalDates(HistoricalCost obj)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Update("UpdateAllFinalDates", obj);
            // The log entry is written only after the update call returns, so a failing update
            // leaves no log record.
            SupplyTrack.BLL.LogActionBLL.InsertLogAction(SupplyTrack.BLL.BLLAction.Update, typeof(HistoricalCost), obj);
        }
    }
}
