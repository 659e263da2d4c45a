// Written for the build: no first-commit file holds DataMassLoading_FraccionesxMateriales; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class DataMassLoading_FraccionesxMateriales
    {
        public string Country { get; set; }
        public string HTS { get; set; }
        public int IdProcessingFile { get; set; } = -1;
        public bool IsValid { get; set; }
        public string LogMessage { get; set; }
        public string MaterialNumber { get; set; }
        public string Type { get; set; }
        public int IdDataMassLoading_FraccionesxMateriales { get; set; }
        public bool CanDeleted { get; set; }
        public string Status { get; set; }
    }
}
