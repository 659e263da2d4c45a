// Written for the build: no first-commit file holds DataMassLoading_TransferProof; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public partial class DataMassLoading_TransferProof
    {
        /// <summary>
        /// Apart from the ints and the two bools, every member is a string, including the period,
        /// date and flag-like values.
        /// </summary>
        public string ADACE { get; set; }
        public string CustomerNumber { get; set; }
        public string ExpeditionDate { get; set; }
        public string Folio { get; set; }
        /// <summary>
        /// Both ids start at -1 rather than 0 until assigned.
        /// </summary>
        public int IdDataMassLoadingTransferProof { get; set; } = -1;
        public int IdProcessingFile { get; set; } = -1;
        public string IsComplementary { get; set; }
        public bool IsValid { get; set; }
        public string LogMessage { get; set; }
        /// <summary>
        /// PeriodMonth and PeriodYear are strings, so comparing them as text ranks "9" above "12".
        /// A numeric check needs a parse first.
        /// </summary>
        public string PeriodMonth { get; set; }
        public string PeriodYear { get; set; }
        public bool CanDeleted { get; set; }
        /// <summary>
        /// FillAll, Internalid, LimitFillAll and StartFillAll are plain ints starting at 0.
        /// </summary>
        public int FillAll { get; set; }
        public int Internalid { get; set; }
        public int LimitFillAll { get; set; }
        public int StartFillAll { get; set; }
        public string Status { get; set; }
    }
}
