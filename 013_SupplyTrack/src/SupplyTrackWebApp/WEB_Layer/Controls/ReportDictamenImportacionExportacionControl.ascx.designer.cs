namespace SupplyTrack.WEB.Controls
{
    public partial class ReportDictamenImportacionExportacion
    {
        protected global::System.Web.UI.WebControls.Label LabelOperationType;
        protected global::System.Web.UI.WebControls.RadioButtonList radioOperationType;
        protected global::System.Web.UI.WebControls.Label lblPatent;
        protected global::System.Web.UI.WebControls.TextBox txtPatent;
        protected global::System.Web.UI.WebControls.Label lblStartDate;
        protected global::SupplyTrack.WEB.UserControls.DateTimePicker dtpStartDate;
        protected global::System.Web.UI.WebControls.Label lblEndDate;
        protected global::SupplyTrack.WEB.UserControls.DateTimePicker dtpEndDate;
    }
}
