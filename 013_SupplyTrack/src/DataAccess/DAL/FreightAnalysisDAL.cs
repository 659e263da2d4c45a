/*
 * Gives freight-analysis records read-only access through a single generic select statement.
 */
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class FreightAnalysisDAL : GenericDAL<
   FreightAnalysis,
      int,
         FreightAnalysisFinder>
    {
        public FreightAnalysisDAL()
        {
            base.selectString = "SelectFreightAnalysis";
        }
    }
}
