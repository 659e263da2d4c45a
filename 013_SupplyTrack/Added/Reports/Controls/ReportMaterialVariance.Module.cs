// Written for the build: the module of the material variance report (ReportControl.Module is abstract and the
// first-commit control does not give it): the variances of the materials' quantities are an inventory report.
using SupplyTrack.Tools;

namespace SupplyTrack.WEB.Controls
{
    public partial class ReportMaterialVariance
    {
        public override ReportModule Module
        {
            get { return ReportModule.Inventarios; }
        }
    }
}
