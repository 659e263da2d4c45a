namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_SearchShip
    {
        protected global::System.Web.UI.WebControls.Label lblMessages;
        protected global::Obout.Grid.Grid grdShip;
    }
}
