// Written for the build: data access of WorkScheduleHoliday (its statements in the WorkScheduleHoliday SqlMap), with the members its callers use.
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class WorkScheduleHolidayDAL : GenericDAL<WorkScheduleHoliday, int, WorkScheduleFinder>
    {
        public WorkScheduleHolidayDAL()
        {
            selectString = "SelectWorkScheduleHoliday";
            selectObjectString = "SelectObjectWorkScheduleHoliday";
            insertString = "InsertObjectWorkScheduleHoliday";
            updateString = "UpdateObjectWorkScheduleHoliday";
            physicalDeleteString = "PhysicalDeleteWorkScheduleHoliday";
            physicalDeleteObjectString = "PhysicalDeleteObjectWorkScheduleHoliday";
        }
    }
}
