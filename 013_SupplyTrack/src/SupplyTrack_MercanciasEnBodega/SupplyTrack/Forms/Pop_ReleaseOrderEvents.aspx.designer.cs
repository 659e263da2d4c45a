namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_ReleaseOrderEvents
    {
        protected global::System.Web.UI.WebControls.Label lblMessages;

        protected global::Obout.Grid.Grid grdReleases;
    }
}
