// Written for the build: no first-commit file holds MaterialTypeMiscelaneousFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class MaterialTypeMiscelaneousFinder
    {
        public int IdCatalogo { get; set; } = -1;
        public int IdCompany { get; set; } = -1;
    }
}
