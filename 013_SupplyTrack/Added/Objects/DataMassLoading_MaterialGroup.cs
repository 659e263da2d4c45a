// Written for the build: no first-commit file holds DataMassLoading_MaterialGroup; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public partial class DataMassLoading_MaterialGroup
    {
        public string Culture { get; set; }
        public string Description { get; set; }
        public int IdMaterialGroup { get; set; } = -1;
        public int IdProcessingFile { get; set; } = -1;
        public bool IsValid { get; set; }
        public string LogMessage { get; set; }
        public string Name { get; set; }
        public bool CanDeleted { get; set; }
        public string Status { get; set; }
    }
}
