// Written for the build: no first-commit file holds CatGuardHouse; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class CatGuardHouse : Generic
    {
        public int IdCatalog { get; set; } = -1;
        public string Description { get; set; }
        public int IdLocation { get; set; }
    }
}
