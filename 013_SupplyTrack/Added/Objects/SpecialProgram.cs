// Written for the build: no first-commit file holds SpecialProgram; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class SpecialProgram
    {
        public string Culture { get; set; }
        public string Description { get; set; }
        public int IdSpecialProgram { get; set; } = -1;
    }
}
