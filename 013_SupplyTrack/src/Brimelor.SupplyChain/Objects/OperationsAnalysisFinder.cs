/*
 * Subclass of OperationsAnalysis adding only a public parameterless constructor.
 */
using System.Web;

namespace SupplyTrack.Objects
{
    public class OperationsAnalysisFinder : OperationsAnalysis
    {
        public OperationsAnalysisFinder()
        { }
}
}
