namespace SupplyTrack
{
    public partial class Pop_SearchReleaseDetails
    {
        protected global::System.Web.UI.WebControls.Label lblMessages;

        protected global::Obout.Grid.Grid grdReleaseDetails;
    }
}
