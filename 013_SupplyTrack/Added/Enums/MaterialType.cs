// Written for the build: no first-commit file holds MaterialType; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Enums
{
    // an enum: ParteModelo.MaterialType returns MaterialType.RM_TOOLS etc., which as instance properties of a class bound to
    // the getter itself (endless recursion)
    [Serializable]
    public enum MaterialType
    {
        FG_NA,
        FG_SEMITERMINADO,
        FG_TERMINADO,
        RawMaterial,
        RM_MATERIA_PRIMA,
        RM_MISCELANEOUS,
        RM_SPARE_PARTS,
        RM_TOOLS,
    }
}
