// Written for the build: no first-commit file holds DataMassLoading_UOMConversions; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public partial class DataMassLoading_UOMConversions
    {
        public string CustomerNumber { get; set; }
        public string DestinationUnit { get; set; }
        /// <summary>
        /// Factor is a string, so a conversion factor is not parsed or range-checked when it is
        /// assigned.
        /// </summary>
        public string Factor { get; set; }
        /// <summary>
        /// Unlike IdProcessingFile, this id has no initializer, so a new instance reads 0 here but
        /// -1 there; a test for -1 on this property never matches an untouched instance.
        /// </summary>
        public int IdDataMassLoadingUOMConversions { get; set; }
        public int IdProcessingFile { get; set; } = -1;
        public bool IsValid { get; set; }
        public string LogMessage { get; set; }
        public string ModelNumber { get; set; }
        public string OriginUnit { get; set; }
        public string PartNumber { get; set; }
        public string SupplierNumber { get; set; }
        public bool CanDeleted { get; set; }
        public int FillAll { get; set; }
        public int Internalid { get; set; }
        public int LimitFillAll { get; set; }
        public int StartFillAll { get; set; }
        public string Status { get; set; }
    }
}
