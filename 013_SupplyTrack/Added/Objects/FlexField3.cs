// Written for the build: no first-commit file holds FlexField3; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class FlexField3
    {
        public List<object> FlexFields { get; set; }
        public static SupplyTrack.Objects.FlexField3 LoadFromFile(string p0) { throw new NotImplementedException(); }
    }
}
