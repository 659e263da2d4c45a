// Written for the build: no first-commit file holds DataMassLoading_Material; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Holds one loaded row as settable properties and is marked [Serializable]. Every member other
    /// than the two int ids and the two bools is a string, including the size and weight fields.
    /// </summary>
    [Serializable]
    public class DataMassLoading_Material
    {
        public string Company { get; set; }
        public string Country { get; set; }
        public string EnglishDescription { get; set; }
        public string High { get; set; }
        /// <summary>
        /// IdProcessingFile starts at -1, while IdDataMassLoading_Material has no initializer and
        /// starts at 0.
        /// </summary>
        public int IdProcessingFile { get; set; } = -1;
        public int IdDataMassLoading_Material { get; set; }
        /// <summary>
        /// IsValid and CanDeleted both start false, and LogMessage and Status start null.
        /// </summary>
        public bool IsValid { get; set; }
        public string Length { get; set; }
        public string LogMessage { get; set; }
        public string MaterialNumber { get; set; }
        public string MexicanHTS { get; set; }
        public string NetWeight { get; set; }
        public string ProcurementType { get; set; }
        public string PUM { get; set; }
        public string SpanishDescription { get; set; }
        public string Type { get; set; }
        public string USHTS { get; set; }
        public string Weight { get; set; }
        public string Width { get; set; }
        public bool CanDeleted { get; set; }
        public string Status { get; set; }
    }
}
