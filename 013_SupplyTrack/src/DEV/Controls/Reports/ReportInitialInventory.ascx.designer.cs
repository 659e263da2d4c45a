namespace SupplyTrack.WEB.Controls
{
    public partial class ReportInitialInventory
    {
        protected global::System.Web.UI.WebControls.RadioButton rdbCompany;
        protected global::System.Web.UI.WebControls.DropDownList ddlCompany;
        protected global::System.Web.UI.WebControls.RadioButton rdbRFC;
        protected global::SupplyTrack.WEB.UserControls.DateTimePicker dtpPaymentDate;
        protected global::System.Web.UI.WebControls.TextBox txtReportNumber;
    }
}
