// Written for the build: the report class generated for LoginCodeBar.rpt, which its first-commit CachedLoginCodeBar creates and no
// first-commit file holds (the .rpt file is not in the repository; the class names it, as its generated siblings do).
using CrystalDecisions.CrystalReports.Engine;

namespace SupplyTrack.Reportes
{
    public class LoginCodeBar : ReportClass
    {
        public override string ResourceName
        {
            get { return "LoginCodeBar.rpt"; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "SupplyTrack.Reportes.LoginCodeBar.rpt"; }
            set { }
        }
    }
}
