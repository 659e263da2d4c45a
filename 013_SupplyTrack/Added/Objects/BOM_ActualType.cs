// Written for the build: no first-commit file holds BOM_ActualType; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class BOM_ActualType
    {
        public List<SupplyTrack.Objects.Material_StructureActualType> Material_StructureActual2 { get; set; }
    }
}
