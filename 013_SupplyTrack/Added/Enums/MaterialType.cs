// Written for the build: no first-commit file holds MaterialType; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Enums
{
    [Serializable]
    public class MaterialType
    {
        public SupplyTrack.Enums.MaterialType FG_NA { get; set; }
        public SupplyTrack.Enums.MaterialType FG_SEMITERMINADO { get; set; }
        public SupplyTrack.Enums.MaterialType FG_TERMINADO { get; set; }
        public static SupplyTrack.Enums.MaterialType RawMaterial { get; set; }
        public SupplyTrack.Enums.MaterialType RM_MATERIA_PRIMA { get; set; }
        public SupplyTrack.Enums.MaterialType RM_MISCELANEOUS { get; set; }
        public SupplyTrack.Enums.MaterialType RM_SPARE_PARTS { get; set; }
        public SupplyTrack.Enums.MaterialType RM_TOOLS { get; set; }
    }
}
