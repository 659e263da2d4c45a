namespace SupplyTrack.WEB.Reports
{
    public partial class ValoresTipoOperacion
    {
        protected global::SupplyTrack.WEB.Controls.AbstractReport abstractReport;

        protected global::SupplyTrack.WEB.UserControls.ValoresTipoOperacionFilter vtpFilter;
    }
}
