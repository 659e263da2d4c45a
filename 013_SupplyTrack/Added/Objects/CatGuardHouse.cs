// Written for the build: no first-commit file holds CatGuardHouse; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class CatGuardHouse : Catalog
    {
        public int IdLocation { get; set; }
    }
}
