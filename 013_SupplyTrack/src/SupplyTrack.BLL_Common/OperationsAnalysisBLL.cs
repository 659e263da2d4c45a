/*
 * Business-layer entry point for operations analysis that gets its generic behavior from
 * GenericBLL and adds one supplier query. The query builds a fresh data-access object per call and
 * passes the filters straight through.
 */
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Servicios.OpAnalysis;

namespace SupplyTrack.BLL
{
    public class OperationsAnalysisBLL : GenericBLL<OperationsAnalysis, OperationsAnalysisDAL, int, OperationsAnalysisFinder>
    {
        public OperationsAnalysisBLL(LoginInfo li) : base(li) { }

        public List<AnalyticsSupplier> GetSuppliersByResponsibleAndCompany(AnalyticsFilters filters)
        {
            OperationsAnalysisDAL dal = new OperationsAnalysisDAL();
            // ToList materializes the DAL's sequence, so the caller gets a concrete,
            // already-enumerated list.
            return dal.SelectSuppliersByResponsibleAndCompany(filters).ToList();
        }

    }
}
