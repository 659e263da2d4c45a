// Written for the build: no first-commit file holds GoodsTransferProof2; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class GoodsTransferProof2
    {
        public bool Active { get; set; }
        public string AdministrationCode { get; set; }
        public string Comments { get; set; }
        public string Company { get; set; }
        public string Customer { get; set; }
        public bool IsComplementary { get; set; }
        public DateTime IssueDate { get; set; }
        public string Items { get; set; }
        public string Number { get; set; }
        public DateTime PeriodEndDate { get; set; }
        public DateTime PeriodStartDate { get; set; }
    }
}
