// Written for the build: no first-commit file holds WorkScheduleHoliday; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class WorkScheduleHoliday
    {
        public DateTime Date { get; set; }
        public int IdWorkSchedule { get; set; } = -1;
    }
}
