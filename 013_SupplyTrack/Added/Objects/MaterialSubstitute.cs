// Written for the build: no first-commit file holds MaterialSubstitute; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class MaterialSubstitute
    {
        public string IDListMaterialStructure { get; set; }
        public int IdMaterialStructure { get; set; } = -1;
        public int IdMaterialSubstitute { get; set; } = -1;
        public int IdPartModel { get; set; } = -1;
        public string NumeroParteCompania { get; set; }
        public int Priority { get; set; }
        public decimal RequiredQty { get; set; }
        public decimal ScrapQty { get; set; }
        public decimal WasteQty { get; set; }
        public string Description { get; set; }
        public decimal TotalQty { get; set; }
    }
}
