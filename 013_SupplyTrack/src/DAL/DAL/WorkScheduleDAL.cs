using System;
using SupplyTrack.Objects;
namespace SupplyTrack.DAL
{
    public class WorkScheduleDAL : GenericDAL<WorkSchedule, Int32, WorkScheduleFinder>
    {
        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="WorkScheduleDAL"/> class.
        /// </summary>
        public WorkScheduleDAL()
        {
            // the name of the operation that executes the stored proc
            this.selectString = "SelectWorkSchedule";
            // the name of the operation that executes the stored proc
            this.selectObjectString = "SelectObjectWorkSchedule";
            // the name of the operation that executes the stored proc
            this.insertString = "InsertObjectWorkSchedule";
            // the name of the operation that executes the stored proc
            this.updateString = "UpdateObjectWorkSchedule";
            // the name of the operation that executes the stored proc
            this.physicalDeleteString = "PhysicalDeleteWorkSchedule";
        }
    }
}
