// Written for the build: no first-commit file holds DataMassLoading_PartsByProductionLine; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public partial class DataMassLoading_PartsByProductionLine
    {
        public int? IdLine { get; set; }
        public int? IdParte { get; set; }
        public int IdProcessingFile { get; set; } = -1;
        public bool IsValid { get; set; }
        public string LineNumber { get; set; }
        public string LogMessage { get; set; }
        public string MaterialNumber { get; set; }
        public bool CanDeleted { get; set; }
        public string Status { get; set; }
    }
}
