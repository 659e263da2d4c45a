// Written for the build: no first-commit file holds ServiceRateFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ServiceRateFinder
    {
        public string Culture { get; set; }
        public DateTime? CurrentDate { get; set; }
        public string CurrentServiceRate { get; set; }
        public DateTime? EndDate { get; set; }
        public bool ExistingPeriod { get; set; }
        public int IdCountry { get; set; } = -1;
        public int IdEquipment { get; set; } = -1;
        public int IdService { get; set; } = -1;
        public int IdServiceRate { get; set; } = -1;
        public DateTime? InitialDate { get; set; }
        public string Type { get; set; }
    }
}
