namespace SupplyTrack.WEB.Reports
{
    public partial class ConsumptionOrderBatchCases
    {
        protected global::SupplyTrack.WEB.UserControls.DateTimePicker dtpStartDate;
        protected global::SupplyTrack.WEB.UserControls.DateTimePicker dtpEndDate;
    }
}
