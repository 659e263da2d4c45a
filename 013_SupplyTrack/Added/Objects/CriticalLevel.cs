// Written for the build: no first-commit file holds CriticalLevel; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class CriticalLevel
    {
        public string Code { get; set; }
        public int IdCriticalLevel { get; set; } = -1;
        public string Culture { get; set; }
        public string Description { get; set; }
    }
}
