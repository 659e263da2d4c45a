namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_RelacionDocumentos
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::SupplyTrack.WEB.Controls.ReportRelacionDocumentos ctrlReportRelacionDocumentos;

        protected global::System.Web.UI.WebControls.Label lblErrorGenerarReporte;
    }
}
