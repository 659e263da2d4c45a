// Written for the build: no first-commit file holds DataMassLoading_MaterialVariances; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public partial class DataMassLoading_MaterialVariances
    {
        public int IdPart { get; set; } = -1;
        public int IdProcessingFile { get; set; } = -1;
        public bool IsValid { get; set; }
        public string LogMessage { get; set; }
        public string ModifiedDate { get; set; }
        public string PartNumber { get; set; }
        public string UnitOfMeasurement { get; set; }
        public int? UOM { get; set; }
        public decimal? VarianceQuantity { get; set; }
        public string WorkOrder { get; set; }
        public bool CanDeleted { get; set; }
        public string Status { get; set; }
    }
}
