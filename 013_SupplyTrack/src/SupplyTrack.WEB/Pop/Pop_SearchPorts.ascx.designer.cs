namespace SupplyTrack
{
    public partial class Pop_SearchPorts
    {
        protected global::System.Web.UI.WebControls.Label lblMessages;
        protected global::Obout.Grid.Grid grdPorts;
    }
}
