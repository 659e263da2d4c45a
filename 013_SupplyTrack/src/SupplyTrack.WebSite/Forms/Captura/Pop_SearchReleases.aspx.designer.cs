namespace SupplyTrack
{
    public partial class Pop_SearchReleases
    {
        protected global::System.Web.UI.WebControls.Label lblMessages;

        protected global::Obout.Grid.Grid grdReleases;
    }
}
