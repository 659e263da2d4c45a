// Written for the build: no first-commit file holds AnalyticsFilters (the filters the operations-analysis service
// receives; AnalyticsResult extends it). Members are the ones OperationsAnalysis.asmx.cs and OperationsAnalysisDAL use.
using System;

namespace SupplyTrack.Servicios.OpAnalysis
{
    [Serializable]
    public class AnalyticsFilters
    {
        public int IdCompany { get; set; } = -1;
        public int IdSupplier { get; set; } = -1;
        public DateTime DateStart { get; set; }
        public DateTime DateEnd { get; set; }
        public string Culture { get; set; } = "en-US";
        /// <summary>true: all the suppliers of the company, not only the ones the user is responsible for.</summary>
        public bool FullAccess { get; set; }
        /// <summary>The responsible user; null when FullAccess.</summary>
        public string LoginUser { get; set; }
    }
}
