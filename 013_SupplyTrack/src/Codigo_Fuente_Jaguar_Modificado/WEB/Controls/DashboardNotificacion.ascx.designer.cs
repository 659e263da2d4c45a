namespace SupplyTrack.WEB.Controls
{
    public partial class DashboardNotificaciones
    {
        protected global::System.Web.UI.WebControls.HiddenField hdnIsUrgent;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdShipment;
        protected global::System.Web.UI.WebControls.ImageButton imgbtnMensajes;
        protected global::System.Web.UI.WebControls.Image imgbtnRiesgos;
        protected global::System.Web.UI.WebControls.ImageButton imgbtnUrgente;
    }
}
