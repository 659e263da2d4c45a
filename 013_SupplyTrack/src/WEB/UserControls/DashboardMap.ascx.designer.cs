namespace SupplyTrack.WEB.UserControls
{
    public partial class DashboardMap
    {
        protected global::System.Web.UI.WebControls.Label lblErrorMapa;

        protected global::DrameTec.Window.Dialog dlgTarjeta;

        protected global::SupplyTrack.WEB.UserControls.TarjetaTrafico TarjetaTrafico;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.WebControls.HiddenField hdnTraficoActual;

        protected global::System.Web.UI.WebControls.HiddenField hdnIds;
    }
}
