// Written for the build: no first-commit file holds StringResult; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class StringResult
    {
        public bool BoolResult { get; set; }
    }
}
