// Written for the build: no first-commit file holds DataSeparatedValues; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class DataSeparatedValues
    {
        public int Index { get; set; }
        public int Row { get; set; }
        public string Type { get; set; }
        public string Value { get; set; }
    }
}
