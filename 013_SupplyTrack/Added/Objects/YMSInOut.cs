// Written for the build: no first-commit file holds YMSInOut; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class YMSInOut
    {
        public string Code { get; set; }
        public DateTime DateIn { get; set; }
        public string Identifier { get; set; }
        public int IdRoadVehicleType { get; set; } = -1;
        public int IdYMSInOut { get; set; } = -1;
        public int IdYMSReception { get; set; } = -1;
        public bool? Loaded { get; set; }
        public bool? Out { get; set; }
        public DateTime? DateOut { get; set; }
        public int? IdEquipment { get; set; }
    }
}
