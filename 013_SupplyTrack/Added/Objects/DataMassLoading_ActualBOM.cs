// Written for the build: no first-commit file holds DataMassLoading_ActualBOM; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public partial class DataMassLoading_ActualBOM
    {
        public string FlexField { get; set; }
        public int? IdModel { get; set; }
        public int? IdPart { get; set; }
        public int? IdPreviousMaterialStructure { get; set; }
        /// <summary>
        /// Defaults to -1 rather than the int default 0, so a row built without a file id carries
        /// -1. The other ids here are nullable and start as null, which stays distinct from an id
        /// of 0.
        /// </summary>
        public int IdProcessingFile { get; set; } = -1;
        public int? IdSalesOrderDetail { get; set; }
        public int? IdUOM { get; set; }
        /// <summary>
        /// False on a new instance, so a row reads as invalid until something sets it; LogMessage
        /// and Status are null until assigned.
        /// </summary>
        public bool IsValid { get; set; }
        public int? Item { get; set; }
        public string LogMessage { get; set; }
        public string ModelNumber { get; set; }
        public string PartNumber { get; set; }
        /// <summary>
        /// RequiredQuantity is a whole int while Scrap is a decimal, and StartDate is kept as text:
        /// this class parses no dates or numbers.
        /// </summary>
        public int RequiredQuantity { get; set; }
        public string REV { get; set; }
        public string SalesOrderNumber { get; set; }
        public decimal Scrap { get; set; }
        public string StartDate { get; set; }
        public bool Subassembly { get; set; }
        public string TypeUOM { get; set; }
        public string UOM { get; set; }
        public bool CanDeleted { get; set; }
        public int LineNumber { get; set; }
        public string Status { get; set; }
    }
}
