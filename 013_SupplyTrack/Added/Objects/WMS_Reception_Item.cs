// Written for the build: no first-commit file holds WMS_Reception_Item; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class WMS_Reception_Item
    {
        public static SupplyTrack.Objects.WMS_Reception_Item LoadFromString(string p0) { throw new NotImplementedException(); }
        public List<object> WMSReceptions { get; set; }
    }
}
