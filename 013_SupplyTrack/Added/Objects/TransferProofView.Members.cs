// Written for the build: the members of TransferProofView that its callers use and its first-commit file lacks.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public partial class TransferProofView
    {
        public bool Active { get; set; }
        public string AdministrationCode { get; set; }
        public string Comments { get; set; }
        public int IdCompany { get; set; } = -1;
        public int IdCustomer { get; set; } = -1;
        public int IdTransferProof { get; set; } = -1;
        public bool IsComplementary { get; set; }
        public DateTime IssueDate { get; set; }
        public string Number { get; set; }
        public DateTime PeriodEndDate { get; set; }
        public string PeriodMonth { get; set; }
        public DateTime PeriodStartDate { get; set; }
        public string PeriodYear { get; set; }
    }
}
