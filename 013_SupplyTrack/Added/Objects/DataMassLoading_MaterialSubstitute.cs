// Written for the build: no first-commit file holds DataMassLoading_MaterialSubstitute; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class DataMassLoading_MaterialSubstitute
    {
        /// <summary>
        /// StartDate and EndDate are strings, so ordering them as text misleads: ordinal comparison
        /// ranks "2" above "10".
        /// </summary>
        public string EndDate { get; set; }
        public int IdDataMassLoading_MaterialSubstitute { get; set; }
        /// <summary>
        /// There is no initializer here, so this id starts at 0, the same as
        /// IdDataMassLoading_MaterialSubstitute.
        /// </summary>
        public int IdProcessingFile { get; set; }
        public bool IsValid { get; set; }
        public string LogMessage { get; set; }
        public string MaterialNumber { get; set; }
        public string MaterialSubstituteNumber { get; set; }
        public string MaterialSubstituteType { get; set; }
        public string ModelNumber { get; set; }
        public int Priority { get; set; }
        /// <summary>
        /// RequiredQty, ScrapQty and WasteQty are non-nullable decimals, and Priority is an int. An
        /// unassigned value reads 0, indistinguishable from a loaded zero.
        /// </summary>
        public decimal RequiredQty { get; set; }
        public decimal ScrapQty { get; set; }
        public string StartDate { get; set; }
        public decimal WasteQty { get; set; }
        public bool CanDeleted { get; set; }
        public string Status { get; set; }
    }
}
