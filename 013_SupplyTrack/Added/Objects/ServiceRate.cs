// Written for the build: no first-commit file holds ServiceRate; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ServiceRate
    {
        public decimal Cost { get; set; }
        public DateTime? EndDate { get; set; }
        public int IdCountry { get; set; } = -1;
        public int IdEquipment { get; set; } = -1;
        public int IdService { get; set; } = -1;
        public int IdServiceRate { get; set; } = -1;
        public DateTime? InitialDate { get; set; }
        public string Type { get; set; }
    }
}
