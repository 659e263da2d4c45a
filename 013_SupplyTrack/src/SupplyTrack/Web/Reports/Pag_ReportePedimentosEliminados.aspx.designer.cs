namespace SupplyTrack.WEB.Reports
{
    public partial class Pag_ReportePedimentosEliminados
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::SupplyTrack.WEB.Controls.AbstractReport AbstractReport1;

        protected global::System.Web.UI.UpdatePanel updatepanelrelease;

        protected global::SupplyTrack.WEB.UserControls.ReportePedimentosEliminadosFilter RVFilter;

        protected global::System.Web.UI.HtmlControls.HtmlTable Table1;

        protected global::System.Web.UI.UpdatePanel updatepanel1;

        protected global::System.Web.UI.WebControls.GridView grdPedimentosReport;

        protected global::SupplyTrack.WEB.Sections.ModalProgress ModalProgress;
    }
}
