// Written for the build: no first-commit file holds DataMassLoading_UpdateMaterialDescriptionSpanish; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class DataMassLoading_UpdateMaterialDescriptionSpanish
    {
        public int IdDataMassLoading_UpdateMaterialDescriptionSpanish { get; set; } = -1;
        public int IdProcessingFile { get; set; } = -1;
        public bool IsValid { get; set; }
        public string LogMessage { get; set; }
        public string MaterialNumber { get; set; }
        public char MaterialType { get; set; }
        public string SpanishDescription { get; set; }
        public bool CanDeleted { get; set; }
        public string Status { get; set; }
    }
}
