// Written for the build: no first-commit file holds MaterialType; its members are the ones its callers use.
using System;

namespace SupplyTrack.Enums
{
    [Serializable]
    public enum MaterialType
    {
        FG_NA,
        FG_SEMITERMINADO,
        FG_TERMINADO,
        RM_MATERIA_PRIMA,
        RawMaterial = RM_MATERIA_PRIMA,
        RM_MISCELANEOUS,
        RM_SPARE_PARTS,
        RM_TOOLS
    }
}
