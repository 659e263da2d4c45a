namespace SupplyTrack.WEB.Reports
{
    public partial class Pag_RAOCE
    {
        protected global::SupplyTrack.WEB.Controls.AbstractReport AbstractReport1;
        protected global::System.Web.UI.WebControls.Label lblStartDate;
        protected global::System.Web.UI.WebControls.TextBox txtStartDate;
        protected global::DrameTec.Calendar2.Calendar calStartDate;
        protected global::AjaxControlToolkit.MaskedEditExtender meeStartDate;
        protected global::System.Web.UI.WebControls.Label lblEndDate;
        protected global::System.Web.UI.WebControls.TextBox txtEndDate;
        protected global::DrameTec.Calendar2.Calendar calEndDate;
        protected global::AjaxControlToolkit.MaskedEditExtender meeEndDate;
        protected global::System.Web.UI.WebControls.GridView gvSummary;
        protected global::System.Web.UI.WebControls.GridView gvReport;
    }
}
