// Written for the build: no first-commit file holds WorkSchedule; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class WorkSchedule
    {
        public bool Friday { get; set; }
        public int IdEntity { get; set; } = -1;
        public int IdLocation { get; set; } = -1;
        public int IdWorkSchedule { get; set; } = -1;
        public bool Monday { get; set; }
        public bool Saturday { get; set; }
        public bool Sunday { get; set; }
        public bool Thursday { get; set; }
        public bool Tuesday { get; set; }
        public bool Wednesday { get; set; }
        public IList<SupplyTrack.Objects.WorkScheduleHoliday> WorkScheduleHolidays { get; set; } = new List<SupplyTrack.Objects.WorkScheduleHoliday>();
        public int Year { get; set; }
    }
}
