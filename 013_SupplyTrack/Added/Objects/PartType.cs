// Written for the build: no first-commit file holds PartType; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class PartType
    {
        public string Culture { get; set; }
    }
}
