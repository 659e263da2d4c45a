// Written for the build: no first-commit file holds DataMassLoading_StandardBOM; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Holds one loaded row in which quantities, dates and units are all strings. Only the two int
    /// ids and the two bools are typed.
    /// </summary>
    [Serializable]
    public class DataMassLoading_StandardBOM
    {
        /// <summary>
        /// BaseQuantity, RequiredQuantity, ScrapQuantity and WasteQuantity are text, so any
        /// arithmetic on them needs a parse, and null means unset.
        /// </summary>
        public string BaseQuantity { get; set; }
        public string EndDate { get; set; }
        public int IdProcessingFile { get; set; } = -1;
        /// <summary>
        /// IdProcessingFile starts at -1, while IdDataMassLoading_StandardBOM has no initializer
        /// and starts at 0.
        /// </summary>
        public int IdDataMassLoading_StandardBOM { get; set; }
        public bool IsValid { get; set; }
        public string Item { get; set; }
        /// <summary>
        /// ItemDisplay is a separate string from Item, and the class keeps the two in step in no
        /// way.
        /// </summary>
        public string ItemDisplay { get; set; }
        public string LogMessage { get; set; }
        public string MaterialType { get; set; }
        public string PartModel { get; set; }
        public string PartModelParent { get; set; }
        public string RequiredQuantity { get; set; }
        public string ScrapQuantity { get; set; }
        public string StartDate { get; set; }
        public string UOM { get; set; }
        public string UOMBase { get; set; }
        public string WasteQuantity { get; set; }
        public bool CanDeleted { get; set; }
        public string Company { get; set; }
        public string MaterialNumberType { get; set; }
        public string PartNumber { get; set; }
        public string Status { get; set; }
    }
}
