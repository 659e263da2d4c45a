// Written for the build: no first-commit file holds DischargeReportModelFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class DischargeReportModelFinder
    {
        public int IdCompany { get; set; } = -1;
        public string TaxID { get; set; }
        public string ReportBy { get; set; }
        public string CustomCode { get; set; }
        public string YearPayment { get; set; }
        public string InitialMonth { get; set; }
        public bool Bimonthly { get; set; }
        public bool FirstFortnight { get; set; }
        public bool SecondFortnight { get; set; }
    }
}
