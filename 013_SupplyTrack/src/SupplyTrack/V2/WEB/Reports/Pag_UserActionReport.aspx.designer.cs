namespace SupplyTrack.WEB.Reports
{
    public partial class Pag_UserActionReport
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::SupplyTrack.WEB.Controls.AbstractReport AbstractReport1;

        protected global::SupplyTrack.WEB.UserControls.UserActionReportFilters RVFilter;

        protected global::System.Web.UI.UpdatePanel updatepanelrelease;

        protected global::System.Web.UI.WebControls.GridView grdUserAction;

        protected global::SupplyTrack.WEB.Sections.ModalProgress ModalProgress;
    }
}
