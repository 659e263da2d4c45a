// Written for the build: no first-commit file holds Licence; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Licence
    {
        public static object GetLevelString(SupplyTrack.Objects.LicenseLevel p0) { throw new NotImplementedException(); }
        public string Level { get; set; }
        public string ServiceNumber { get; set; }
    }
}
