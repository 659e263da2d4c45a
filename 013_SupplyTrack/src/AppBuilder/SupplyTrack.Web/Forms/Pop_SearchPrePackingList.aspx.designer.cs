namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_SearchPrePackingList
    {
        protected global::System.Web.UI.WebControls.Label lblMessages;

        protected global::Obout.Grid.Grid grdPrePackingNumber;

        protected global::Obout.Grid.GridTemplate part;
    }
}
