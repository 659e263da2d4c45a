// Written for the build: no first-commit file holds DataMassLoading_UnitsOfMeasure; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public partial class DataMassLoading_UnitsOfMeasure
    {
        /// <summary>
        /// Every code and description here is a plain string, with no length or format rule applied
        /// on assignment.
        /// </summary>
        public string COVECode { get; set; }
        public string DescriptionEnglish { get; set; }
        public string DescriptionSpanish { get; set; }
        public string FDACode { get; set; }
        /// <summary>
        /// Starts at -1, while IdDataMassLoadingUnitsOfMeasure has no initializer and starts at 0,
        /// so the two ids of a fresh instance carry different unset values.
        /// </summary>
        public int IdProcessingFile { get; set; } = -1;
        /// <summary>
        /// IsValid and CanDeleted both start false until set.
        /// </summary>
        public bool IsValid { get; set; }
        public string LogMessage { get; set; }
        public string MXCustomsCode { get; set; }
        public string UMCodeEnglish { get; set; }
        public string UMCodeSpanish { get; set; }
        public string UMType { get; set; }
        public int IdDataMassLoadingUnitsOfMeasure { get; set; }
        public string USCustomsCode { get; set; }
        public bool CanDeleted { get; set; }
        public int FillAll { get; set; }
        public int Internalid { get; set; }
        public int LimitFillAll { get; set; }
        public int StartFillAll { get; set; }
        public string Status { get; set; }
    }
}
