// Written for the build: no first-commit file holds DocumentFieldEnable2; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class DocumentFieldEnable2
    {
        public List<object> DocumentRouleEnabled { get; set; }
        public static SupplyTrack.Objects.DocumentFieldEnable2 LoadFromFile(string p0) { throw new NotImplementedException(); }
    }
}
