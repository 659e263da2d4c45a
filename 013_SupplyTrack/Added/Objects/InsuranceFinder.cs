// Written for the build: no first-commit file holds InsuranceFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class InsuranceFinder
    {
        public DateTime? EndValidityDate { get; set; }
        public bool FindSameCoverage { get; set; }
        public int IdCompany { get; set; } = -1;
        public int IdIncoterm { get; set; } = -1;
        public int IdServiceInvoice { get; set; } = -1;
        public string InsuranceType { get; set; }
        public string MaterialsInvoiceNationality { get; set; }
        public string MaterialsInvoiceType { get; set; }
        public DateTime? StartValidityDate { get; set; }
        public int IdInsurance { get; set; }
        public string InsuranceNumber { get; set; }
    }
}
