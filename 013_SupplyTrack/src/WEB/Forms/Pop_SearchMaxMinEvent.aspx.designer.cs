namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_SearchMaxMinEvent
    {
        protected global::System.Web.UI.WebControls.Label lblMessages;
        protected global::Obout.Grid.Grid grdMaxMinEvent;
    }
}
