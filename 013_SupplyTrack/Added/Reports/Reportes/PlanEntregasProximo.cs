// Written for the build: the report class generated for PlanEntregasProximo.rpt, which its first-commit CachedPlanEntregasProximo creates and no
// first-commit file holds (the .rpt file is not in the repository; the class names it, as its generated siblings do).
using CrystalDecisions.CrystalReports.Engine;

namespace SupplyTrack.Reportes
{
    public class PlanEntregasProximo : ReportClass
    {
        public override string ResourceName
        {
            get { return "PlanEntregasProximo.rpt"; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "SupplyTrack.Reportes.PlanEntregasProximo.rpt"; }
            set { }
        }
    }
}
