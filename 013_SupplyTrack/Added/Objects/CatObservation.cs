// Written for the build: no first-commit file holds CatObservation; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class CatObservation : Generic
    {
        public string Description { get; set; }
        public int IdCatalog { get; set; } = -1;
        public string Name { get; set; }
    }
}
