namespace SupplyTrack.WEB.Reports
{
    public partial class TargetInventoryReport
    {
        protected global::SupplyTrack.WEB.Controls.AbstractReport AbstractReport1;
        protected global::SupplyTrack.WEB.UserControls.TargetInventoryFilter tgInventory;
    }
}
