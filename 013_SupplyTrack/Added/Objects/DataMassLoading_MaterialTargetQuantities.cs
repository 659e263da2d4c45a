// Written for the build: no first-commit file holds DataMassLoading_MaterialTargetQuantities; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public partial class DataMassLoading_MaterialTargetQuantities
    {
        public int IdParte { get; set; } = -1;
        public int IdProcessingFile { get; set; } = -1;
        public bool IsValid { get; set; }
        public string LogMessage { get; set; }
        public string MaterialNumber { get; set; }
        public string TargetQuantity { get; set; }
        public bool CanDeleted { get; set; }
        public string Status { get; set; }
    }
}
