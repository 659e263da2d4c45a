namespace SupplyTrack.WEB.Reports
{
    public partial class Pag_ReporteFacturas
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::SupplyTrack.WEB.Controls.AbstractReport AbstractReport1;

        protected global::SupplyTrack.WEB.Controls.ReporteFacturasFilter RFFilter;

        protected global::System.Web.UI.UpdatePanel updatepanelrelease;

        protected global::System.Web.UI.WebControls.GridView grdFacturas;

        protected global::SupplyTrack.WEB.Sections.ModalProgress ModalProgress;
    }
}
