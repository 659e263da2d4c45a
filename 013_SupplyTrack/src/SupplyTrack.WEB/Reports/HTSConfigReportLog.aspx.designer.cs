namespace SupplyTrack.WEB.Reports
{
    public partial class Pag_HTSConfigReportLog
    {
        protected global::SupplyTrack.WEB.Controls.AbstractReport AbstractReport1;

        protected global::SupplyTrack.WEB.UserControls.HTSConfigReportLogFilter FilterHCRL;
    }
}
