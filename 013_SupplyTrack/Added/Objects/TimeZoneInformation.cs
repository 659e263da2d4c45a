// Written for the build: no first-commit file holds TimeZoneInformation; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class TimeZoneInformation
    {
        public string Bias { get; set; }
        public string DisplayName { get; set; }
        public static SupplyTrack.Objects.TimeZoneInformation[] EnumZones() { throw new NotImplementedException(); }
        public int Index { get; set; }
    }
}
