// Written for the build: no first-commit file holds TransferProofFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Search criteria for transfer proofs. The defaults differ by field, so "not set" must be
    /// tested against the matching value.
    /// </summary>
    [Serializable]
    public class TransferProofFinder
    {
        /// <summary>
        /// ExactNumber and Number are separate strings. Both read null when unset.
        /// </summary>
        public string ExactNumber { get; set; }
        /// <summary>
        /// These Ids default to -1. IdCustomer, IdPart and IdTransferProofDestination, below, have
        /// no initializer and read 0.
        /// </summary>
        public int IdCompany { get; set; } = -1;
        /// <summary>
        /// Nullable, so an unset value reads null.
        /// </summary>
        public int? IdLogTransferenceAfter { get; set; }
        public int IdTransferProof { get; set; } = -1;
        public int IdTransferProofDetail { get; set; } = -1;
        public string IdUbicacionOBRILIO { get; set; }
        public string Number { get; set; }
        public string Culture { get; set; }
        public string DocumentReference { get; set; }
        /// <summary>
        /// The quantity bounds are decimals that read 0 when unset.
        /// </summary>
        public decimal EndQuantity { get; set; }
        public int IdCustomer { get; set; }
        public int IdPart { get; set; }
        public int IdTransferProofDestination { get; set; }
        /// <summary>
        /// Each date bound reads DateTime.MinValue until assigned.
        /// </summary>
        public System.DateTime ImpoExpoEndDate { get; set; }
        public System.DateTime ImpoExpoStartDate { get; set; }
        /// <summary>
        /// IsComplementary keeps null apart from false, unlike the bool on the proof itself.
        /// </summary>
        public bool? IsComplementary { get; set; }
        public System.DateTime IssueEndDate { get; set; }
        public System.DateTime IssueStartDate { get; set; }
        public System.DateTime PeriodEndDate { get; set; }
        public System.DateTime PeriodStartDate { get; set; }
        public decimal StartQuantity { get; set; }
    }
}
