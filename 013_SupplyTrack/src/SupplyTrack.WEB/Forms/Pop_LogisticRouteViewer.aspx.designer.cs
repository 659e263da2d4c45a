namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_LogisticRouteViewer
    {
        protected global::System.Web.UI.WebControls.Label lblError;

        protected global::System.Web.UI.WebControls.HiddenField hdnInitialParameters;

        protected global::System.Web.UI.WebControls.HiddenField hdnTipoTransporte;
    }
}
