// Written for the build: TaskBLL.SelectTaskByCode, the task of a code (ConsumptionOrderBatchCases looks up the
// "GenerateConsumption" task to list its runs); null when no task has that code. TaskDAL.SelectTaskByTaskCode (007).
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public partial class TaskBLL
    {
        public Task SelectTaskByCode(string taskCode)
        {
            return Dal.SelectTaskByTaskCode(taskCode);
        }
    }
}
