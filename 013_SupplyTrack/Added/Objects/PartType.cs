// Written for the build: no first-commit file holds PartType; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class PartType
    {
        public string Culture { get; set; }
        public int IdPartType { get; set; } = -1;
        public string Code_Desc { get; set; }
    }
}
