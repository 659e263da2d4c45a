// Written for the build: no first-commit file holds ST_DataSeparatedType; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ST_DataSeparatedType
    {
        public int Index { get; set; }
        public int Size { get; set; }
        public string SQLTypeValue { get; set; }
        public string Type { get; set; }
    }
}
