// Written for the build: no first-commit file holds MaterialStructure; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class MaterialStructure
    {
        public decimal BaseQty { get; set; }
        public string Description { get; set; }
        public DateTime? EndDate { get; set; }
        public bool ERPEnable { get; set; }
        /// <summary>
        /// IdCompany, IdMaterialStructure, IdPartModel, IdProcessingFile and IdUMBase start at -1
        /// when not assigned, while the nullable IdPartModelParent, IdUM and Item start at null.
        /// </summary>
        public int IdCompany { get; set; } = -1;
        public string IDListMaterialStructure { get; set; }
        public int IdMaterialStructure { get; set; } = -1;
        public int IdPartModel { get; set; } = -1;
        public int? IdPartModelParent { get; set; }
        public int IdProcessingFile { get; set; } = -1;
        public int? IdUM { get; set; }
        public int IdUMBase { get; set; } = -1;
        public int? Item { get; set; }
        public int ItemDisplay { get; set; }
        public SupplyTrack.Objects.PartObjectType MaterialType { get; set; }
        public decimal RequiredQty { get; set; }
        public decimal ScrapQty { get; set; }
        /// <summary>
        /// A plain DateTime, so an unset start reads DateTime.MinValue, whereas EndDate above can
        /// be null.
        /// </summary>
        public DateTime StartDate { get; set; }
        public string Tipo { get; set; }
        public decimal WasteQty { get; set; }
        public string NumeroParteCompania { get; set; }
        /// <summary>
        /// Stored rather than computed from RequiredQty, ScrapQty and WasteQty, so whoever fills
        /// the object must set it.
        /// </summary>
        public decimal TotalQty { get; set; }
    }
}
