namespace SupplyTrack.WEB.Reports
{
    public partial class Pag_ReporteActivosFijos
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::SupplyTrack.WEB.Controls.AbstractReport AbstractReport1;

        protected global::SupplyTrack.WEB.UserControls.ReporteActivosFijosFilter RVFilter;

        protected global::System.Web.UI.UpdatePanel updatepanel1;

        protected global::System.Web.UI.WebControls.GridView grdActivosFijos;

        protected global::SupplyTrack.WEB.Sections.ModalProgress ModalProgress;
    }
}
