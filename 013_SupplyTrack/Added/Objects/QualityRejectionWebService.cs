// Written for the build: no first-commit file holds QualityRejectionWebService; its members are the ones its callers use
// (QualityRejection.GetQualityRejectionData orders these columns of the list and removes KeyProperty).
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class QualityRejectionWebService : Generic
    {
        public string PartNumber { get; set; }
        public decimal Quantity { get; set; }
        public System.DateTime Date { get; set; }
        public string Type { get; set; }
        public string Comments { get; set; }
        public bool Plant { get; set; }
        public bool Returned { get; set; }
        public string Local { get; set; }
        public string Order { get; set; }
        public string Observations { get; set; }
        public string Account { get; set; }
        public string SubAccount { get; set; }
        public string CostCenterNumber { get; set; }
        public string LineNumber { get; set; }
    }
}
