namespace SupplyTrack.WEB.Reports
{
    public partial class Pag_ReportePedimentos
    {
        protected global::SupplyTrack.WEB.Controls.AbstractReport AbstractReport1;

        protected global::SupplyTrack.WEB.UserControls.ReportePedimentosFilter RPFilter;

        protected global::System.Web.UI.HtmlControls.HtmlTable Table1;

        protected global::Dundas.Charting.WebControl.Chart Chart1;

        protected global::Dundas.Charting.WebControl.Chart Chart2;

        protected global::Dundas.Charting.WebControl.Chart Chart3;

        protected global::Dundas.Charting.WebControl.Chart Chart4;

        protected global::System.Web.UI.WebControls.GridView grdPedimentosReport;
    }
}
