// Written for the build: no first-commit file holds TransferProof; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class TransferProof
    {
        public bool Active { get; set; }
        public string AdministrationCode { get; set; }
        public int IdCompany { get; set; } = -1;
        public int IdCustomer { get; set; } = -1;
        public int IdTransferProof { get; set; } = -1;
        public bool IsComplementary { get; set; }
        public DateTime IssueDate { get; set; }
        public string Number { get; set; }
        public DateTime PeriodEndDate { get; set; }
        public DateTime PeriodStartDate { get; set; }
        /// <summary>The period is the whole month: from its first day to its last.</summary>
        public void SetPeriod(int year, int month)
        {
            PeriodStartDate = new DateTime(year, month, 1);
            PeriodEndDate = PeriodStartDate.AddMonths(1).AddDays(-1);
        }
    }
}
