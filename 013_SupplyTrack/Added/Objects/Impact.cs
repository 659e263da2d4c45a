// Written for the build: no first-commit file holds Impact; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Impact
    {
        public string Culture { get; set; }
        public string DisplayName { get; set; }
        public int IDImpact { get; set; }
    }
}
