// Written for the build: no first-commit file holds Cause; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Cause
    {
        public string Culture { get; set; }
        public string Description { get; set; }
        public int IdCause { get; set; } = -1;
    }
}
