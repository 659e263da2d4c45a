namespace SupplyTrack.WEB.Reports
{
    public partial class Pag_ReporteVolumetrico
    {
        protected global::SupplyTrack.WEB.Controls.AbstractReport AbstractReport1;

        protected global::SupplyTrack.WEB.Controls.ReporteVolumetricoFilter RVFilter;

        protected global::System.Web.UI.HtmlControls.HtmlTable Table1;

        protected global::System.Web.UI.WebControls.Label lblCovesCreados;

        protected global::Dundas.Charting.WebControl.Chart Chart1;

        protected global::System.Web.UI.WebControls.Label lblFacturasProcesadas;

        protected global::Dundas.Charting.WebControl.Chart Chart2;

        protected global::System.Web.UI.WebControls.Label lblCantidadOperaciones;

        protected global::System.Web.UI.WebControls.GridView grdCantidadOperaciones;

        protected global::System.Web.UI.WebControls.Label lblValorOperaciones;

        protected global::System.Web.UI.WebControls.GridView grdValoresOperaciones;
    }
}
