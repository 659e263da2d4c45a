// Written for the build: no first-commit file holds CaseSolution; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class CaseSolution
    {
        public bool Active { get; set; }
        public string Code { get; set; }
        public string Culture { get; set; }
        public string DisplayName { get; set; }
        public int IDCaseSolution { get; set; } = -1;
        public string strSearch { get; set; }
    }
}
